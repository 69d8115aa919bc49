/*
 * Map coordinate row: after the key column it reads three float columns, itemX, itemY and
 * contentY, in that order.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 关卡地图坐标表：键是关卡号
    /// </summary>
    public class TableTemplateCoordinate : TableTemplateBase
    {
        public float itemX;
        public float itemY;
        public float contentY;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref itemX).Parse(LineIndex, ref itemY).Parse(LineIndex, ref contentY);
        }
    }
}
