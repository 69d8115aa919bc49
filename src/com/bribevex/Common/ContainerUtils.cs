/*
 * Two list helpers: filtering an array into a new list, and growing or shrinking a list to an
 * exact size.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 容器工具
    /// </summary>
    public static class ContainerUtils
    {
        public static List<T> ToList<T>(T[] array, Func<T, bool> filter)
        {
            var list = new List<T>();
            foreach (var item in array)
            {
                // A null filter copies every item.
                if (filter == null || filter(item))
                    list.Add(item);
            }
            return list;
        }

        public static void Resize<T>(List<T> list, int size, Func<T> creator)
        {
            // Example: size 2 on a list of 5 removes the last 3; size 5 on a list of 2 calls
            // creator 3 times.
            if (list.Count > size)
                list.RemoveRange(size, list.Count - size);
            while (list.Count < size)
                list.Add(creator());
        }
    }
}
