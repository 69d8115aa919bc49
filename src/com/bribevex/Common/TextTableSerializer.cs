/*
 * Parses tab-separated table text into rows of fields and hands them out one column at a time.
 * Each row keeps its own read cursor, so a template's chained Parse calls on one line index
 * consume the columns left to right, and call order must match column order. Scalars, enums,
 * comma-separated arrays, vectors and colours all pass through the same Next step, so an empty or
 * missing column gives a type default.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 读制表符分隔的表：第一行是列名，之后每行一条数据；数组字段在一格内用逗号分隔
    /// </summary>
    public class TextTableSerializer : ITableSerializer
    {
        private readonly string[][] _lines;
        /// <summary>
        /// Per-row cursor into _lines; it is never reset, so each row can be mapped only once.
        /// </summary>
        private readonly int[] _fieldIndex;

        public TextTableSerializer(string content)
        {
            // Carriage returns are removed, the header row is skipped and blank lines are dropped,
            // so line index 0 is the first non-empty data row.
            _lines = content.Replace("\r", "").Split('\n').Skip(1).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
            _fieldIndex = new int[_lines.Length];
        }

        public int LineCount
        {
            get { return _lines.Length; }
        }

        private string Next(int lineIndex)
        {
            var fields = _lines[lineIndex];
            int index = _fieldIndex[lineIndex]++;
            // Reading past a row's last column returns an empty string instead of throwing, and
            // every field is trimmed.
            return index < fields.Length ? fields[index].Trim() : string.Empty;
        }

        private float[] NextFloats(int lineIndex)
        {
            var field = Next(lineIndex);
            // Numbers use the invariant culture, so the decimal point is always '.'; an empty
            // field gives an empty array, and a non-numeric item makes float.Parse throw.
            return field.Length == 0 ? new float[0] : field.Split(',').Select(f => float.Parse(f, CultureInfo.InvariantCulture)).ToArray();
        }

        public ITableSerializer Parse(int lineIndex, ref int value)
        {
            value = ParseValue(Next(lineIndex), 0);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref uint value)
        {
            value = ParseValue(Next(lineIndex), (uint)0);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref bool value)
        {
            var field = Next(lineIndex);
            // Only "1" or "true" in any case counts as true; empty and any other text give false.
            value = field == "1" || field.Equals("true", StringComparison.OrdinalIgnoreCase);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref long value)
        {
            value = ParseValue(Next(lineIndex), (long)0);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref ulong value)
        {
            value = ParseValue(Next(lineIndex), (ulong)0);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref float value)
        {
            value = ParseValue(Next(lineIndex), (float)0);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref string value)
        {
            value = Next(lineIndex);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref string[] value)
        {
            var field = Next(lineIndex);
            // Items are not trimmed after the split, so "a, b" gives "a" and " b".
            value = field.Length == 0 ? new string[0] : field.Split(',');
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref int[] value)
        {
            // Each item is parsed as a float and truncated toward zero, so "1.9,-1.5" gives [1,
            // -1].
            value = NextFloats(lineIndex).Select(f => (int)f).ToArray();
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref float[] value)
        {
            value = NextFloats(lineIndex);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector2 value)
        {
            var f = NextFloats(lineIndex);
            // At least two numbers are needed; fewer makes the indexing throw, and any extra
            // numbers are ignored. The Vector3, Vector4 and Color readers below need three, four
            // and four.
            value = new Vector2(f[0], f[1]);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector3 value)
        {
            var f = NextFloats(lineIndex);
            value = new Vector3(f[0], f[1], f[2]);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector4 value)
        {
            var f = NextFloats(lineIndex);
            value = new Vector4(f[0], f[1], f[2], f[3]);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Color value)
        {
            var f = NextFloats(lineIndex);
            value = new Color(f[0], f[1], f[2], f[3]);
            return this;
        }

        public ITableSerializer Parse<T>(int lineIndex, ref T value, T defualtEnumValue)
        {
            // The supplied default is returned only when the column is empty; text that cannot be
            // converted still throws.
            value = ParseValue(Next(lineIndex), defualtEnumValue);
            return this;
        }

        public ITableSerializer Parse<T>(int lineIndex, ref T[] value, T defualtEnumValue)
        {
            var field = Next(lineIndex);
            value = field.Length == 0 ? new T[0] : field.Split(',').Select(f => ParseValue(f, defualtEnumValue)).ToArray();
            return this;
        }

        public void SkipField(int lineIndex)
        {
            // Advances the row's cursor by one column without storing anything, so the columns
            // that follow stay aligned.
            Next(lineIndex);
        }

        private static T ParseValue<T>(string field, T defaultValue)
        {
            if (field.Length == 0)
                return defaultValue;
            // Enum.Parse accepts a member name (case-sensitive) or a number; other types go
            // through Convert.ChangeType, so "1.5" for an int throws a FormatException.
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), field);
            return (T)Convert.ChangeType(field, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
