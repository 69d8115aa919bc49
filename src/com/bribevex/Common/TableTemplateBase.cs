/*
 * Base for one table row: subclasses read their columns in MapData, and PostImportData runs
 * afterwards for work that needs the parsed values.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 策划表行的基类：第一列是键TemplateId，MapData按列顺序读取其余字段
    /// </summary>
    public abstract class TableTemplateBase : ITableTemplateBase
    {
        /// <summary>
        /// Kept as a field so subclasses can pass it by ref to the serializer, which a property
        /// cannot be.
        /// </summary>
        protected int _templateId;

        public int TemplateId
        {
            get { return _templateId; }
        }

        /// <summary>
        /// MapData reads row LineIndex, so this must be set before MapData is called.
        /// </summary>
        public int LineIndex { get; set; }

        public abstract void MapData(ITableSerializer s);

        public virtual void PostImportData()
        {
        }
    }
}
