/*
 * Wraps Unity's PlayerPrefs for int, float and string values and for arrays of them. Every typed
 * setter and getter funnels into the generic SetValue and GetValue, which pick the PlayerPrefs
 * call from the value's type. The array versions store each element under its own key, made of the
 * base key plus the index. Setters flush to disk with PlayerPrefs.Save unless isSaveImmediately is
 * false, so a caller doing many writes can pass false and call Save once at the end.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    public class PlayerPrefsSystem : Singleton<PlayerPrefsSystem>
    {
        public void Clear()
        {
            // Removes every stored key, including the records GameRecord keeps here.
            PlayerPrefs.DeleteAll();
        }

        public void Save()
        {
            PlayerPrefs.Save();
        }

        public void DeletePref(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        public bool HasPref(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public void SetInt(string key, int value, bool isSaveImmediately = true)
        {
            SetValue(key, value, isSaveImmediately);
        }

        public int GetInt(string key, int defaultValue = -1)
        {
            // Returns defaultValue, which is -1 unless one is given, when the key is absent.
            return GetValue(key, defaultValue);
        }

        public void SetFloat(string key, float value, bool isSaveImmediately = true)
        {
            SetValue(key, value, isSaveImmediately);
        }

        public float GetFloat(string key, float defaultValue = 0.0f)
        {
            return GetValue(key, defaultValue);
        }

        public void SetString(string key, string value, bool isSaveImmediately = true)
        {
            SetValue(key, value, isSaveImmediately);
        }

        public string GetString(string key, string defaultValue = "")
        {
            // The default must be non-null, because GetValue picks the PlayerPrefs call from its
            // runtime type.
            return GetValue(key, defaultValue);
        }

        /// <summary>
        /// 写入存储数组类型数据_int_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="isSaveImmediately"></param>
        [IFix.Core.IDTag(0)]
        public void SetValueList(string key, int[] value, bool isSaveImmediately = true)
        {
            SetValueArray(key, value, isSaveImmediately);
        }

        /// <summary>
        /// 读取存储数组类型数据_int_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [IFix.Core.IDTag(0)]
        public int[] GetValueList(string key, int count, int defaultValue = -1)
        {
            // Only the elements are stored, not the length, so count must match the length that
            // was written.
            return GetValueArray(key, count, defaultValue);
        }

        /// <summary>
        /// 写入存储数组类型数据_float_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="isSaveImmediately"></param>
        [IFix.Core.IDTag(1)]
        public void SetValueList(string key, float[] value, bool isSaveImmediately = true)
        {
            SetValueArray(key, value, isSaveImmediately);
        }

        /// <summary>
        /// 读取存储数组类型数据_float_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [IFix.Core.IDTag(1)]
        public float[] GetValueList(string key, int count, float defaultValue = 0.0f)
        {
            return GetValueArray(key, count, defaultValue);
        }

        /// <summary>
        /// 写入存储数组类型数据_string_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="isSaveImmediately"></param>
        [IFix.Core.IDTag(2)]
        public void SetValueList(string key, string[] value, bool isSaveImmediately = true)
        {
            SetValueArray(key, value, isSaveImmediately);
        }

        /// <summary>
        /// 读取存储数组类型数据_string_
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [IFix.Core.IDTag(2)]
        public string[] GetValueList(string key, int count, string defaultValue = "")
        {
            return GetValueArray(key, count, defaultValue);
        }

        private void SetValue<T>(string key, T value, bool isSaveImmediately = true)
        {
            // The type test uses T, so only int, float and string are written. Any other T writes
            // nothing but still calls Save when isSaveImmediately is true.
            System.Type type = typeof(T);

            if (typeof(int) == type)
            {
                // Casting through object boxes and then unboxes the value, since a generic T
                // cannot be cast straight to int.
                PlayerPrefs.SetInt(key, (int)(object)value);
            }
            else if (typeof(float) == type)
            {
                PlayerPrefs.SetFloat(key, (float)(object)value);
            }
            else if (typeof(string) == type)
            {
                PlayerPrefs.SetString(key, (string)(object)value);
            }

            if (isSaveImmediately)
            {
                Save();
            }
        }

        private T GetValue<T>(string key, T defaultValue)
        {
            object value = defaultValue;
            // Reads the runtime type of defaultValue, so a null default cannot be passed here.
            System.Type type = defaultValue.GetType();

            if (typeof(int) == type)
            {
                value = PlayerPrefs.GetInt(key, (int)(object)defaultValue);
            }
            else if (typeof(float) == type)
            {
                value = PlayerPrefs.GetFloat(key, (float)(object)defaultValue);
            }
            else if (typeof(string) == type)
            {
                value = PlayerPrefs.GetString(key, (string)(object)defaultValue);
            }

            // For any other type, the default is returned unchanged.
            return (T)value;
        }

        /// <summary>
        /// 设置存数组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="isSaveImmediately"></param>
        private void SetValueArray<T>(string key, T[] value, bool isSaveImmediately = true)
        {
            // A null array writes nothing and does not call Save.
            if (value == null)
            {
                return;
            }

            for (int i = 0; i < value.Length; i++)
            {
                // Example: key "score" with {5, 7} writes "score0" = 5 and "score1" = 7. Each
                // write passes false, so only one Save runs after the loop.
                SetValue(key + i.ToString(), value[i], false);
            }

            if (isSaveImmediately)
            {
                Save();
            }
        }

        /// <summary>
        /// 设置读数组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        private T[] GetValueArray<T>(string key, int count, T defaultValue)
        {
            // A count of zero or less returns null rather than an empty array.
            if (count <= 0)
            {
                return null;
            }

            T[] value = new T[count];

            for (int i = 0; i < count; i++)
            {
                // Indices that were never written come back as defaultValue. For example, reading
                // "score" with count 3 after the write above gives {5, 7, defaultValue}.
                value[i] = GetValue(key + i.ToString(), defaultValue);
            }
            return value;
        }
    }
}
