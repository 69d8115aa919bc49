/*
 * CanDestroy gives a closed view no cache time, while Normal keeps it five minutes.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 界面缓存时间（秒）：关闭后缓存这么久再销毁
    /// </summary>
    public enum CacheType
    {
        CanDestroy = 0,
        Normal = 300,
    }
}
