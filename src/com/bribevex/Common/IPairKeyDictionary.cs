/*
 * Describes a dictionary addressed by two keys together, and exposes its key pairs as
 * PowerCollections Pair values.
 */
using System.Collections.Generic;
using Wintellect.PowerCollections;

namespace com.bribevex.Common
{
    // 映射字典接口
    public interface IPairKeyDictionary<TKey1, TKey2, TValue>
    {
        void AddAll(IPairKeyDictionary<TKey1, TKey2, TValue> propDic);

        TValue this[TKey1 key1, TKey2 key2] { get; }

        ICollection<Pair<TKey1, TKey2>> Keys { get; }

        /// <summary>
        /// Follows the TryGetValue pattern: returns whether the key pair exists and outputs the
        /// value through the out parameter.
        /// </summary>
        bool TryGetValue(TKey1 k1, TKey2 k2, out TValue value);

        void Add(TKey1 k1, TKey2 k2, TValue value);

        bool Remove(TKey1 k1, TKey2 k2);
    }    
}
