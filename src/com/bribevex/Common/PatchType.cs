namespace com.bribevex.Common
{
    public enum PatchType
    {
        /// <summary>
        /// All is 0, so an unset field means every check.
        /// </summary>
        All = 0,          // 所有检测
        OnlyResource = 1, // 仅检测资源
        OnlyCode = 2,     // 仅检测代码
        OnlyData = 3,     // 仅检测配置数据
    }
}
