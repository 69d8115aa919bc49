/*
 * Shared numeric helpers: named constants for "invalid" sentinels, byte-size units and degrees,
 * plus extension methods for bit access, tolerance comparison, saturating addition, zero-guarded
 * division, clamping, rounding and degree-based trigonometry. Every random pick goes through the
 * int or float Random wrapper over UnityEngine.Random.Range, so the int overload's exclusive upper
 * bound keeps each chosen index inside its collection. SafeAdd methods depend on the matching
 * overflow checks, and the float and double SafeDivide methods depend on IsEqual for their zero
 * test. The class holds no state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace com.bribevex.Common
{
    /// <summary>
    /// 数学工具
    /// </summary>
    public static class MathUtils
    {
        public const short ShortInvalid = -1;

        public const int IntOne = 1;

        public const int IntInvalid = -1;

        public const int IntMaxValue = Int32.MaxValue;
        /// <summary>
        /// 整数0
        /// </summary>
        public const int IntZero = 0;
        /// <summary>
        /// 整数10
        /// </summary>
        public const int IntTen = 10;
        /// <summary>
        /// 整数1000
        /// </summary>
        public const long IntThousand = 1000;

        /// <summary>
        /// Unsigned types cannot hold -1, so their invalid sentinel is the type's maximum value
        /// instead.
        /// </summary>
        public const uint UIntInvalid = UInt32.MaxValue;
        public const uint UIntZero = 0;

        public const long LongInvalid = -1;
        public const long LongZero = 0;

        public const ulong ULongInvalid = UInt64.MaxValue;
        public const ulong ULongZero = 0;

        public const float FloatOne = 1f;
        public const float FloatMinusOne = -1f;
        public const float FloatInvalid = -1f;
        public const float FloatZero = 0f;
        public const float FloatHalf = 0.5f;
        public const float FloatOnePercent = 0.01f;
        public const float FloatOneQianPercent = 0.001f;
        public const float FloatOneWanPercent = 0.0001f;

        public const double DoubleInvalid = -1d;
        public const double DoubleZero = 0d;

        /// <summary>
        /// Int encodings of booleans; IntToBool and BoolToInt use IntOne and IntZero, which carry
        /// the same values.
        /// </summary>
        public const int True = 1;
        public const int False = 0;

        public const long BytesPerKb = 1024;
        public const long KbPerMb = 1024;
        /// <summary>
        /// 1024 * 1024 = 1048576 bytes.
        /// </summary>
        public const long BytesPerMb = BytesPerKb * KbPerMb;
        /// <summary>
        /// Reciprocal factors turn a multiplication into a unit conversion, for example 2048 bytes
        /// * KbPerByte = 2 KB.
        /// </summary>
        public const float KbPerByte = 1.0f / BytesPerKb;
        public const float MbPerKb = 1.0f / KbPerMb;
        public const float MbPerByte = 1.0f / BytesPerMb;

        public const float CircleDegree = 360f;
        public const float HalfCircleDegree = CircleDegree / 2f;

        public static int GetIntSomeBit(int src, int bitIndex)
        {
            // bitIndex is a bit position and not a bit mask; a bitIndex of 3 reads bit 3. The shift count
            // for int uses only its low 5 bits.
            return (src >> bitIndex) & IntOne;
        }

        /// <summary>
        /// Writes the changed value back through ref and also returns it. Example: src 5 (binary
        /// 101) with bit 1 set becomes 7; clearing bit 0 of 5 gives 4.
        /// </summary>
        public static int SetIntSomeBit(ref int src, int bitIndex, bool isSet)
        {
            if (isSet == false)
                return src = src & (~(IntOne << bitIndex));

            return src = src | (IntOne << bitIndex);
        }

        /// <summary>
        /// The tolerance is Mathf.Epsilon, the smallest positive float, and it is absolute rather
        /// than relative, so values that differ only by rounding error usually compare unequal.
        /// </summary>
        public static bool IsEqual(this double sdouble, double ddouble)
        {
            return (((sdouble - ddouble) <= Mathf.Epsilon) && ((sdouble - ddouble) >= (-Mathf.Epsilon)));
        }

        public static bool IsEqual(this float sfloat, float dfloat)
        {
            return (((sfloat - dfloat) <= Mathf.Epsilon) && ((sfloat - dfloat) >= (-Mathf.Epsilon)));
        }

        /// <summary>
        /// Only exactly 1 maps to true; 2 or -1 give false.
        /// </summary>
        public static bool IntToBool(this int value)
        {
            return value == IntOne;
        }

        public static int BoolToInt(this bool value)
        {
            return value ? IntOne : IntZero;
        }

        public static float StringToFloat(this string value)
        {
            // Parses with the invariant culture, so "1.5" reads the same on locales that use a
            // comma decimal separator; a null string gives 0.
            return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unity's float Range includes both bounds.
        /// </summary>
        public static float Random(float min, float max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// Unity's int Range excludes max, so Random(0, 3) yields 0, 1 or 2. This is why callers
        /// pass a Count or Length as max.
        /// </summary>
        public static int Random(int min, int max)
        {
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// A null or empty list gives default(T), which cannot be told apart from a picked element
        /// that is itself default.
        /// </summary>
        public static T Random<T>(List<T> values)
        {
            if (values == null || values.Count <= 0)
                return default(T);

            return values[Random(0, values.Count)];
        }

        /// <summary>
        /// Picks without replacement by removing each chosen element from values, so the caller's
        /// list shrinks by count. Example: [a, b, c] with count 2 returns two items and leaves one
        /// in values. When the request cannot be met, the same list instance comes back unchanged.
        /// </summary>
        public static List<T> Random<T>(List<T> values, int count)
        {
            if (values == null || count <= 0 || values.Count <= 0 || values.Count < count)
                return values;

            var result = new List<T>();
            while (result.Count < count)
            {
                var index = Random(0, values.Count);
                result.Add(values[index]);
                values.RemoveAt(index);
            }
            return result;
        }

        /// <summary>
        /// 随机获取数组内的任意数
        /// </summary>
        public static T Random<T>(params T[] values)
        {
            if (values == null || values.Length == 0)
                return default(T);

            return values[Random(0, values.Length)];
        }

        /// <summary>
        /// Each range is equally likely whatever its width, and then a float is drawn between its x
        /// and y.
        /// </summary>
        public static float Random(Vector2[] ranges)
        {
            if (ranges == null || ranges.Length == 0)
                return FloatZero;

            var index = Random(0, ranges.Length);
            return Random(ranges[index].x, ranges[index].y);
        }

        public static bool IsShortAddOverflow(this short a, short b)
        {
            // short + short is computed as int. The cast wraps the result back to 16 bits, and
            // that wrap produces the sign flip the check looks for.
            short n = (short)(a + b);
            // Overflow is only possible when both operands share a sign, which makes (a ^ b)
            // non-negative; it happened when the sum's sign then differs from a's. Example: 30000
            // + 30000 wraps to a negative short n, so this reports overflow.
            return ((a ^ b) >= 0 && (a ^ n) < 0);
        }

        public static short SafeAddShort(this short a, short b)
        {
            if (!IsShortAddOverflow(a, b))
                return (short)(a + b);
            // A negative overflow such as -30000 + -30000 saturates to short.MinValue.
            return a < 0 ? short.MinValue : short.MaxValue;
        }

        public static bool IsIntAddOverflow(this int a, int b)
        {
            // Addition runs in the default unchecked context, so it wraps instead of throwing. The
            // test is the same sign rule used for short.
            int n = a + b;
            return ((a ^ b) >= 0 && (a ^ n) < 0);
        }

        public static int SafeAddInt(this int a, int b)
        {
            if (!IsIntAddOverflow(a, b))
                return a + b;
            // Overflow only occurs when a and b share a sign, so a's sign alone picks which limit
            // to saturate to.
            return a < 0 ? Int32.MinValue : Int32.MaxValue;
        }

        public static bool IsLongAddOverflow(this long a, long b)
        {
            long n = a + b;
            return ((a ^ b) >= 0 && (a ^ n) < 0);
        }

        public static long SafeAddLong(this long a, long b)
        {
            if (!IsLongAddOverflow(a, b))
                return a + b;
            return a < 0 ? Int64.MinValue : Int64.MaxValue;
        }

        /// <summary>
        /// A zero denominator gives 0 instead of throwing. Division truncates toward zero, so 7 /
        /// -2 gives -3.
        /// </summary>
        public static int SafeDivideInt(this int numerator, int denominator)
        {
            if (denominator == IntZero)
                return IntZero;

            return numerator / denominator;
        }

        public static long SafeDivideLong(this long numerator, long denominator)
        {
            if (denominator == LongZero)
                return LongZero;

            return numerator / denominator;
        }

        public static float SafeDivideFloat(this float numerator, float denominator)
        {
            // Only denominators within Mathf.Epsilon of zero give 0; very small nonzero
            // denominators still divide and can produce huge results.
            if (!denominator.IsEqual(FloatZero))
                return numerator / denominator;

            return FloatZero;
        }

        public static double SafeDivideDouble(this double numerator, double denominator)
        {
            if (!denominator.IsEqual(DoubleZero))
                return numerator / denominator;

            return DoubleZero;
        }

        /// <summary>
        /// The bounds can be passed in either order. MinMax(12, 10, 0) clamps into [0, 10] and
        /// gives 10, and MinMax(5, 10, 0) gives 5.
        /// </summary>
        public static float MinMax(this float value, float left, float right)
        {
            float l, r;

            if (left < right)
            {
                l = left;
                r = right;
            }
            else
            {
                l = right;
                r = left;
            }

            return Math.Min(Math.Max(value, l), r);
        }

        public static long MinMax(this long value, long left, long right)
        {
            long l, r;

            if (left < right)
            {
                l = left;
                r = right;
            }
            else
            {
                l = right;
                r = left;
            }

            if (value < l)
                value = l;

            if (value > r)
                value = r;

            return value;
        }

        public static int MinMax(this int value, int left, int right)
        {
            // The value passes through long, so every int comes back exactly.
            return (int) MinMax((long)value, left, right);
        }

        /// <summary>
        /// precision is the number of decimal places. Math.Round rounds midpoints to even by
        /// default, and the result is cast back to float, so it may not be exactly the decimal
        /// shown.
        /// </summary>
        public static float HoldPrecision(this float value, int precision)
        {
            return (float)Math.Round(value, precision);
        }

        public static Vector2 HoldPrecision(this Vector2 value, int precision)
        {
            return new Vector2(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision));
        }

        public static Vector3 HoldPrecision(this Vector3 value, int precision)
        {
            return new Vector3(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision), HoldPrecision(value.z, precision));
        }

        public static Vector4 HoldPrecision(this Vector4 value, int precision)
        {
            return new Vector4(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision), HoldPrecision(value.z, precision), HoldPrecision(value.w, precision));
        }

        /// <summary>
        /// This is an inclusive range test with bounds in either order. The XOR is true when value
        /// is above exactly one bound: 5 with bounds 10 and 0 gives false ^ true = true, while 15
        /// gives true ^ true = false.
        /// </summary>
        public static bool IsBetweenTwo(this float value, float leftValue, float rightValue)
        {
            if (value.IsEqual(leftValue) || value.IsEqual(rightValue))
                return true;
            return (value - leftValue > 0) ^ (value - rightValue > 0);
        }

        /// <summary>
        /// In two's complement the low bit is set for negative odd numbers too, so -3 &amp; 1 = 1
        /// and -3 counts as odd.
        /// </summary>
        public static bool IsOdd(int n)
        {
            return Convert.ToBoolean(n & IntOne);
        }

        /// <summary>
        /// angle is in degrees and is converted to radians as PI * angle / 180. The result is
        /// scaled by value, so 2f.Sin(30) is about 1.
        /// </summary>
        public static float Sin(this float value, float angle)
        {
            return (float) (value * Math.Sin(Math.PI * angle / HalfCircleDegree));
        }

        public static float Cos(this float value, float angle)
        {
            return (float) (value * Math.Cos(Math.PI * angle / HalfCircleDegree));
        }

        /// <summary>
        /// 获取起始点对终止点的角度
        /// </summary>
        public static double AngleOfPoint(this Vector2 startPos, Vector2 endPos)
        {
            // Returns degrees in (-180, 180], measured counter-clockwise from the +x axis; Atan2
            // takes y first. Example: from (0,0) to (0,1) gives 90.
            return (Math.Atan2(endPos.y - startPos.y, endPos.x - startPos.x) * HalfCircleDegree / Math.PI);
        }
    }
}
