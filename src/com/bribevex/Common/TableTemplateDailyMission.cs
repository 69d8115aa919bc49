/*
 * Daily mission row with eight columns: key, type, target count, description, then two item id and
 * amount pairs.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 每日任务表：Type为PASS_COUNT或USE_ITEM_COUNT，完成Count次可领两种奖励
    /// </summary>
    public class TableTemplateDailyMission : TableTemplateBase
    {
        public string Type;
        public int Count;
        public string Desc;
        public int Item1ID;
        public float Item1Num;
        public int Item2ID;
        public float Item2Num;

        public override void MapData(ITableSerializer s)
        {
            // The field order here must match the column order in the table, because each Parse
            // call takes the next column.
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref Type).Parse(LineIndex, ref Count).Parse(LineIndex, ref Desc)
                .Parse(LineIndex, ref Item1ID).Parse(LineIndex, ref Item1Num).Parse(LineIndex, ref Item2ID).Parse(LineIndex, ref Item2Num);
        }
    }
}
