/*
 * Serializable list of per-screen UI settings, looked up by screen name.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 界面配置（Configs/UIs/UIConfig.json）
    /// </summary>
    [Serializable]
    public class UIConfig
    {
        [Serializable]
        public class UIData
        {
            public Context.UI.UIDefine.Name Name;
            public string PrefabPath;
            public Context.UI.UIDefine.OpenType Type;
            public SortingLayerType SortingLayerType;
            public Context.UI.CacheType CacheType;
            /// <summary>
            /// 大于0时打开这么多秒后自动关闭
            /// </summary>
            public float AutoHideTime;
            public bool IsRecyleImmediatelyOnChangeScene;
            public float UI3DCameraFieldOfView;
            /// <summary>
            /// 打开后增加的缓存时间
            /// </summary>
            [NonSerialized]
            public float ExtraCacheTime;
        }

        /// <summary>
        /// Initialised here so Find works on an empty list when the data has no entries.
        /// </summary>
        public List<UIData> UIDatas = new List<UIData>();

        public UIData Find(Context.UI.UIDefine.Name name)
        {
            // Returns the first match, or null when no entry has that name.
            return UIDatas.Find(uiData => uiData.Name == name);
        }
    }
}
