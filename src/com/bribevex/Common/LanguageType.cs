/*
 * Numbers languages from 0: Simplified Chinese 0, Traditional Chinese 1, English 2.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 语言枚举：简体、繁体、英语
    /// </summary>
    public enum LanguageType
    {
        SimplifiedChinese = 0,
        TraditionalChinese,
        English,
    }
}
