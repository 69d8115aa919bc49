/*
 * Declares a reader for table rows: each Parse overload fills one field for the given line through
 * a ref parameter and returns the serializer, so field reads can be chained one after another.
 * Overloads cover numbers, strings, arrays, Unity vectors and colors, plus generic ones for enums,
 * and SkipField passes over a field.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    public interface ITableSerializer
    {
        ITableSerializer Parse(int lineIndex, ref int value);

        ITableSerializer Parse(int lineIndex, ref uint value);

        ITableSerializer Parse(int lineIndex, ref bool value);

        ITableSerializer Parse(int lineIndex, ref long value);

        ITableSerializer Parse(int lineIndex, ref ulong value);

        ITableSerializer Parse(int lineIndex, ref float value);

        ITableSerializer Parse(int lineIndex, ref string value);

        ITableSerializer Parse(int lineIndex, ref string[] value);

        ITableSerializer Parse(int lineIndex, ref int[] value);

        ITableSerializer Parse(int lineIndex, ref float[] value);

        ITableSerializer Parse(int lineIndex, ref Vector2 value);

        ITableSerializer Parse(int lineIndex, ref Vector3 value);

        ITableSerializer Parse(int lineIndex, ref Vector4 value);

        ITableSerializer Parse(int lineIndex, ref Color value);

        /// <summary>
        /// The generic overloads take an extra value of type T, named defualtEnumValue, for single
        /// enum fields and for enum arrays.
        /// </summary>
        ITableSerializer Parse<T>(int lineIndex, ref T value, T defualtEnumValue);

        ITableSerializer Parse<T>(int lineIndex, ref T[] value, T defualtEnumValue);

        void SkipField(int lineIndex);
    }
}
