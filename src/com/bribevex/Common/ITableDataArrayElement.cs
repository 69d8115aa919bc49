namespace com.bribevex.Common
{
    /// <summary>
    /// 用于一些仅支持简单类型的C#容器，容纳复杂类型表
    /// </summary>
    public interface ITableDataArrayElement
    {
        /// <summary>
        /// 映射数据
        /// </summary>
        void MapData(ITableSerializer s, int lineIndex);

        /// <summary>
        /// 跳过字段
        /// </summary>
        void SkipField(ITableSerializer s, int lineIndex);

        /// <summary>
        /// 是否是有效数据
        /// </summary>
        bool Valid { get; }
    }
}
