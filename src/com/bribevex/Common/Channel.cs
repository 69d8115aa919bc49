namespace com.bribevex.Common
{
    /// <summary>
    /// 渠道号
    /// </summary>
    public enum Channel
    {
        /// <summary>
        /// Numbering starts at 1, so a zeroed field names no channel. IOSDefault sits at 10000,
        /// well apart from the others.
        /// </summary>
        Default =1,
        UC = 2,   // UC流量互推
        TAP = 3,  // TAP流量互推
        YiJie4399 = 4,  //一界开发渠道包
        DefaultB =5,  //备份兜底渠道包
        YiJie360 = 6, // yj360
        YiJie_JinLi = 7, // yj_gj
        YiJie_Dl = 8, // yj_dl
        IOSDefault = 10000,
        
    }
}
