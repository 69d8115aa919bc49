/*
 * Extends IDictionary with lookups from value back to key: checking for a value, removing by value
 * and finding a key by its value.
 */
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 双向字典
    /// </summary>
    public interface ITwoWayDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        bool ContainsValue(TValue value);

        bool RemoveValue(TValue value);

        bool TryGetKey(TValue value, out TKey key);
    }
}
