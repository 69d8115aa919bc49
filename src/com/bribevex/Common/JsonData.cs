/*
 * Save-data types for JsonUtility, plus a Dictionary subclass that is serialized by mirroring its
 * entries into two lists and rebuilt from them after loading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 用JsonUtil存取的存档数据基类
    /// </summary>
    [Serializable]
    public class JsonData
    {
    }

    /// <summary>
    /// 账号存档
    /// </summary>
    [Serializable]
    public class AccountSetting : JsonData
    {
        public string LastPassword = string.Empty;
        public string LastChannel = string.Empty;
        public SDKData SDKData = new SDKData();
    }

    /// <summary>
    /// 渠道SDK登录数据
    /// </summary>
    [Serializable]
    public class SDKData
    {
    }

    /// <summary>
    /// 可被JsonUtility存取的字典：保存前把键值拷到两个列表，读取后再放回字典
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
    {
        [SerializeField]
        private List<TKey> _keys = new List<TKey>();
        [SerializeField]
        private List<TValue> _values = new List<TValue>();

        public void OnBeforeSerialize()
        {
            // Keys and Values enumerate in the same order, so _keys[i] pairs with _values[i].
            _keys = new List<TKey>(Keys);
            _values = new List<TValue>(Values);
        }

        public void OnAfterDeserialize()
        {
            // Clear first, so only the loaded pairs remain; the indexer lets a repeated key keep
            // its last value instead of throwing. A _values list shorter than _keys throws here.
            Clear();
            for (int i = 0; i < _keys.Count; i++)
                this[_keys[i]] = _values[i];
        }
    }

    /// <summary>
    /// 区服ID -> 该区服的角色信息
    /// </summary>
    [Serializable]
    public class AccountServerDataSerializableDictionary : SerializableDictionary<int, SystemSetting.AccountServerData>
    {
    }

    /// <summary>
    /// 关卡 -> 星级
    /// </summary>
    [Serializable]
    public class LevelStarSerializableDictionary : SerializableDictionary<int, int>
    {
    }
}
