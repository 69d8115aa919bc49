/*
 * Wheel row with item, amount and weight columns; every imported row adds its positive weight to
 * one shared total used as the draw range.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 转盘表：Weight为抽中权重，WeightTotle为所有正权重之和
    /// </summary>
    public class TableTemplateZhuanPan : TableTemplateBase
    {
        /// <summary>
        /// Static and only ever added to, so it sums every row imported since start; weights 10, 0
        /// and 30 give 40.
        /// </summary>
        public static int WeightTotle;

        public int ItemId;
        public float Count;
        public int Weight;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref ItemId).Parse(LineIndex, ref Count).Parse(LineIndex, ref Weight);
        }

        public override void PostImportData()
        {
            if (Weight > 0)
                WeightTotle += Weight;
        }
    }
}
