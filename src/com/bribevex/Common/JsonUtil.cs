/*
 * A thin pass-through to Unity's JsonUtility, for reading JSON into a given type and writing any
 * object to JSON.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// Json存取
    /// </summary>
    public static class JsonUtil
    {
        public static object ImportFromJsonContent(string content, Type type)
        {
            return JsonUtility.FromJson(content, type);
        }

        public static string ToJson(object obj)
        {
            return JsonUtility.ToJson(obj);
        }
    }
}
