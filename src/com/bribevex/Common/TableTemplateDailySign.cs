/*
 * Daily sign row: two comma-separated lists in which ItemID[i] pairs with ItemNum[i].
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 每日签到表：每天最多三种奖励
    /// </summary>
    public class TableTemplateDailySign : TableTemplateBase
    {
        public int[] ItemID;
        public float[] ItemNum;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref ItemID).Parse(LineIndex, ref ItemNum);
        }
    }
}
