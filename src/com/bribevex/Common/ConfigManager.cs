/*
 * Holds JSON configs loaded lazily: each property parses its file from Resources with JsonUtility
 * the first time it is read and caches the object for every later read. AppInfoConfig does the
 * same with its own static cache, and the serializable classes below are the shapes the files are
 * parsed into. All loading goes through Load, which strips the extension before calling
 * Resources.Load.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 配置：Resources下的json配置文件，第一次用到时读取
    /// </summary>
    public class ConfigManager
    {
        private IdiomConstantsConfig _idiomConstantsConfig;
        private BrickConstantsConfig _brickConstantsConfig;
        private ClientConfig _clientConfig;
        private ServerListConfig _serverListConfig;
        private UIConfig _uiConfig;

        public IdiomConstantsConfig IdiomConstantsConfig
        {
            // Example: reading IdiomConstantsConfig twice parses the file once; the second read
            // returns the same object, so a change to its fields is seen by every caller.
            get { return _idiomConstantsConfig ?? (_idiomConstantsConfig = Load<IdiomConstantsConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "IdiomConstantsConfig"))); }
        }

        public BrickConstantsConfig BrickConstantsConfig
        {
            get { return _brickConstantsConfig ?? (_brickConstantsConfig = Load<BrickConstantsConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "BrickConstantsConfig"))); }
        }

        public ClientConfig ClientConfig
        {
            get { return _clientConfig ?? (_clientConfig = Load<ClientConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "ClientConfig"))); }
        }

        public ServerListConfig ServerListConfig
        {
            // The file name comes from PathUtils.ServerListFileName, not from the class name as
            // for the configs above.
            get { return _serverListConfig ?? (_serverListConfig = Load<ServerListConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, PathUtils.ServerListFileName))); }
        }

        public UIConfig UIConfig
        {
            // This path is used whole rather than combined with the configs folder.
            get { return _uiConfig ?? (_uiConfig = Load<UIConfig>(PathUtils.UIConfigResourcePath)); }
        }

        private static T Load<T>(string path)
        {
            // Resources.Load returns null when no asset is found, so a missing file throws
            // NullReferenceException at .text.
            return JsonUtility.FromJson<T>(Resources.Load<TextAsset>(PathUtils.GetPathWithoutExtension(path)).text);
        }

        /// <summary>
        /// 应用信息（appinfo.json）
        /// </summary>
        public static class AppInfoConfig
        {
            /// <summary>
            /// JsonUtility matches fields by name, so these names must match the keys in the app
            /// info file.
            /// </summary>
            [Serializable]
            private class AppInfo
            {
                public int MaxTiliCount;
                public int TiliTime;
                public int RedTime;
                public bool NextVersion;
                public bool IOSScore;
            }

            /// <summary>
            /// Static, so one copy is shared by the whole process and is never reset.
            /// </summary>
            private static AppInfo _appInfo;

            private static AppInfo Info
            {
                get { return _appInfo ?? (_appInfo = Load<AppInfo>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, PathUtils.AppInfoName))); }
            }

            public static int GetAppMaxTiliCount()
            {
                return Info.MaxTiliCount;
            }

            /// <summary>
            /// 恢复一点体力的秒数
            /// </summary>
            public static int GetAppTiliTime()
            {
                return Info.TiliTime;
            }

            /// <summary>
            /// 红包检查间隔秒数
            /// </summary>
            public static int GetAppRedTime()
            {
                return Info.RedTime;
            }

            /// <summary>
            /// 审核版本：隐藏红包、话费等功能
            /// </summary>
            public static bool IsNextVersion()
            {
                return Info.NextVersion;
            }

            public static bool GetAppIsIOSScore()
            {
                return Info.IOSScore;
            }
        }
    }

    [Serializable]
    public class IdiomConstantsConfig
    {
        public int MaxLevelCount;
        public int MaxTimesTurntableEveryDay;
        public int LookVideoGetTiLiCount;
        public int CHONG_SHENG_XIAO_CHU_HANG_NUM;
        public int QiPaoTiLiNum;
        public int QiPaoGoldNum;
    }

    [Serializable]
    public class BrickConstantsConfig
    {
        public string UnlockBallCostGold;
        public string UnlockTable;
        public int Extra_Box_Luck_Draw_NUM;
        public int Extra_Box_Reward_Gold;
    }

    [Serializable]
    public class ClientConfig
    {
        public float LiuHaiScreenEdgeDistance;
        public string UploadServerBaseURL;
        public string Channel;
    }

    [Serializable]
    public class ServerListConfig
    {
        [Serializable]
        public class ServerInfo
        {
            public int Id;
        }

        /// <summary>
        /// Starts as an empty list, so ExistId and GetFirstServer work before any entries are
        /// added.
        /// </summary>
        public List<ServerInfo> Servers = new List<ServerInfo>();

        public bool ExistId(int id)
        {
            // Linear search; false for an empty list.
            return Servers.Exists(s => s.Id == id);
        }

        public ServerInfo GetFirstServer()
        {
            // Returns null instead of throwing when the list is empty.
            return Servers.Count > 0 ? Servers[0] : null;
        }
    }
}
