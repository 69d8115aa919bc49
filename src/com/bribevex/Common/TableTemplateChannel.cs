/*
 * One channel row: the key column first, then one text column for the log upload address.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 渠道表：键是Channel
    /// </summary>
    public class TableTemplateChannel : TableTemplateBase
    {
        public string LogUploadURI;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref LogUploadURI);
        }
    }
}
