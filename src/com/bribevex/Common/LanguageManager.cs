/*
 * Looks up text by id in the shared TextDict and assigns strings to UI Text components; SetText is
 * a plain extension setter.
 */
using UnityEngine.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 多语言：按文本id取文字（与TextDict同一个文本文件），并设置到Text上
    /// </summary>
    public static class LanguageManager
    {
        public static string ToContent(int languageId)
        {
            return ManagerMediator.TextDict.GetString(languageId);
        }

        public static void SetText(this Text text, string content)
        {
            text.text = content;
        }
    }
}
