/*
 * Small string helpers: an orange colour constant, concatenation, enum and int parsing that fall
 * back to defaults, and conversion of escaped newlines.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringUtils
    {
        public static readonly Color ColorOrange = new Color(1f, 0.5f, 0f, 1f);

        public static string LinkText(params object[] texts)
        {
            // string.Concat treats null items as empty, so LinkText("a", null, 1) gives "a1".
            return string.Concat(texts);
        }

        public static T ToEnum<T>(string value, T defaultValue) where T : struct
        {
            // Parsing is case-sensitive and also accepts numeric strings; any failure returns
            // defaultValue.
            return Enum.TryParse(value, out T result) ? result : defaultValue;
        }

        public static int ToInt(this string value)
        {
            // Null, empty or non-numeric text gives 0, so 0 cannot be told apart from a failed
            // parse.
            return int.TryParse(value, out int result) ? result : 0;
        }

        /// <summary>
        /// 把配置文本里的转义换行“\n”换成真正的换行
        /// </summary>
        public static string TransformString(string value)
        {
            return value.Replace("\\n", "\n");
        }
    }
}
