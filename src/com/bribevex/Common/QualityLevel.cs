/*
 * Two quality levels, Low 0 and High 1, tied to screen size bands.
 */
namespace com.bribevex.Common
{
    public enum QualityLevel
    {
        Low = 0, //低：7.5寸及以上
        High, //高：7.5寸以下
    }
}
