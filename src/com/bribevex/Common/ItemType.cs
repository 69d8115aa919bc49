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
        /// Value 2 is not used in this enum.
        /// </summary>
        REFRESH = 3,     // 刷新道具
        BOMB = 4,        // 炸弹道具
        RED_PACK_CHIP = 5,   // 大额红包碎片
        PHONE_CHIP = 6,      // 话费碎片
        TIME = 8,        // 加时道具
    }
}
