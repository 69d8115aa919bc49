namespace com.bribevex.Common
{
    /// <summary>
    /// 道具类型
    /// </summary>
    public enum ItemType
    {
        //<=10000是单机游戏道具
        GOLD = 1,        //金币
        /// <summary>
        /// Values 2 to 4 are not used in this enum.
        /// </summary>
        RED_PACK_CHIP = 5,   // 大额红包碎片
        PHONE_CHIP = 6,      // 话费碎片
    }
}
