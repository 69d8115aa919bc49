/*
 * Enum helpers: checking whether a value is a declared member, and producing a value that no
 * member uses.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 类型工具
    /// </summary>
    public static class TypeUtils
    {
        public static bool IsEnumDefined<T>(T value) where T : Enum
        {
            // Combined values that match no single member return false.
            return Enum.IsDefined(typeof(T), value);
        }

        /// <summary>
        /// 无效的枚举值（int.MinValue，不是任何成员）
        /// </summary>
        public static T GetEnumInvalid<T>() where T : Enum
        {
            return (T)Enum.ToObject(typeof(T), int.MinValue);
        }
    }
}
