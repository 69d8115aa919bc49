/*
 * Numbers the Android platforms and channels from 0 to 12, and the iOS ones in a separate enum.
 */
namespace com.bribevex.ChannelSDK
{
    /// <summary>
    /// 平台以及渠道
    /// </summary>
    public enum Platform
    {
        NONE = 0,
        YYB = 1,
        UC = 2,
        HuaWei = 3,
        OPPO = 4,
        MI = 5,
        MeiZu = 6,
        VIVO = 7,
        XIEHONG = 8,
        YOUCHENG = 9,
        XUANZANG = 10,
        LUOBOWAN = 11,
        QUICK = 12,

    }

    public enum IOSPlatform
    {
        /// <summary>
        /// Shares the value 12 with Platform.QUICK, though the two enums are distinct types.
        /// </summary>
        IOSQUICK = 12,
        IOSAPPSTORE = 17,
    }
}
