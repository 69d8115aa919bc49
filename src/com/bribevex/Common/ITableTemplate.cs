namespace com.bribevex.Common
{
    /// <summary>
    /// 策划表字典
    /// </summary>
    public interface ITableTemplateBase : IData
    {
        /// <summary>
        /// 键
        /// </summary>
        int TemplateId { get; }

        /// <summary>
        /// 第几行
        /// </summary>
        int LineIndex { get; }

        /// <summary>
        /// 映射数据
        /// </summary>
        void MapData(ITableSerializer s);
    }
    
    /// <summary>
    /// 策划枚举值声明
    /// </summary>
    public interface ITableTemplateEnum
    {
        /// <summary>
        /// 类别
        /// </summary>
        string EnumString { get; }
        
        /// <summary>
        /// 策划备注
        /// </summary>
        string Comment { get; }
    }
}
