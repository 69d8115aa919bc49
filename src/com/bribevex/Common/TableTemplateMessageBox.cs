/*
 * Message box row: key column, then the cancel and confirm button texts in that column order.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 弹框按钮文字表：键是MessageBoxDictType
    /// </summary>
    public class TableTemplateMessageBox : TableTemplateBase
    {
        public string CancelText;
        public string ConfirmText;

        public override void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId).Parse(LineIndex, ref CancelText).Parse(LineIndex, ref ConfirmText);
        }
    }
}
