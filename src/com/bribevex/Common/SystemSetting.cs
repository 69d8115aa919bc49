/*
 * Holds the device-wide settings that GameRecord stores as JSON under a single key: last account,
 * server choice history, per-server role summaries, quality and sound toggles, and a few player
 * fields. LastServerId resolves the current server against ServerListConfig on every read.
 * SetServerIds keeps a most-recent-first list of chosen servers. Changes here persist only when
 * GameRecord saves the system record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.bribevex.Common
{
    public class SystemSetting : JsonData
    {
        /// <summary>
        /// 避免出现黑屏的情况
        /// </summary>
        public bool EnteredGame = false;
        public string LastAccount = string.Empty; //最近一次登录的账号
        /// <summary>
        /// SerializeField lets Unity's serializer keep this private field; the getter below also
        /// uses it as a cache of the last resolved id.
        /// </summary>
        [SerializeField]
        private int _lastServerId = 0; //当前选择区服
        public const int MaxServerCount = 12; //区服ID列表数
        public List<int> ServerIds;
        public int LastServerId
        {
            get
            {
                // Scans ServerIds from newest to oldest and takes the first id still in the server
                // config. For example, [9, 4] where 9 is no longer configured gives 4. If none
                // match, the cached value stays.
                if (ServerIds != null)
                {
                    foreach (int id in ServerIds)
                    {
                        if (ManagerMediator.ConfigManager.ServerListConfig.ExistId(id))
                        {
                            _lastServerId = id;
                            break;
                        }
                    }
                }
                // Only 0 falls back to the default. A -1 from GetDefaultServerID is cached and is
                // not retried, unless a listed id matches later.
                if (_lastServerId == 0)
                {
                    _lastServerId = GetDefaultServerID();
                }

                return _lastServerId;
            }
        }

        /// <summary>
        /// 上一个选择的区服
        /// </summary>
        public int PreLastServerId = -1;

        /// <summary>
        /// 用于界面显示的已登录区服的角色等级
        /// </summary>
        public AccountServerDataSerializableDictionary AccountServerInfoList = new AccountServerDataSerializableDictionary();

        /// <summary>
        /// 记录的质量level
        /// </summary>
        public QualityLevel QualityLevel;//画质

        public bool IsUploadLogFiles = true; //是否提交错误日志
        public bool IsMusicOn = true; //背景音乐
        public bool IsSoundEffectOn = true; //游戏音效
        public bool IsShakeEffectOn = true; //震动效果
        public void SetServerIds(int id)
        {
            if (ServerIds == null)
            {
                ServerIds = new List<int>();
            }
            // Example: [3, 5, 7] with id 5 becomes [5, 3, 7]. A new id on a full list of 12 drops
            // the oldest entry first, so the count stays at 12.
            if (ServerIds.Contains(id))
            {
                ServerIds.Remove(id);
            }
            else if (ServerIds.Count >= MaxServerCount)
            {
                ServerIds.Remove(ServerIds.Last());
            }
            ServerIds.Insert(0, id);


            //切换区服后 红点清空 等待重新计算
            Singleton<com.bribevex.Context.UI.UIRedPointManager>.Instance.Clear();
        }

        /// <summary>
        /// 获取服务器上第一个区服ID
        /// </summary>
        /// <returns></returns>
        public int GetDefaultServerID()
        {
            ServerListConfig.ServerInfo serverInfo = ManagerMediator.ConfigManager.ServerListConfig.GetFirstServer();
            if (serverInfo == null)
            {
                // -1 means the config has no servers.
                return -1;
            }
            return serverInfo.Id;
        }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string Name;
        /// <summary>
        /// 玩家身份证
        /// </summary>
        public string IdCard;
        /// <summary>
        /// 玩家在线时长
        /// </summary>
        public int TodayOnlineTime;
        /// <summary>
        /// 玩家停止在线的时间
        /// </summary>
        public long StopTime;
        /// <summary>
        /// 宝箱返还倒计时
        /// </summary>
        public long EndTime;

        /// <summary>
        /// Holds one entry per server id in AccountServerInfoList. RoleLevel is kept as text, in
        /// the form SetSystemSettingPlayerInfo passes it.
        /// </summary>
        [Serializable]
        public class AccountServerData
        {
            public AccountServerData(string roleName, string roleLevel)
            {
                RoleName = roleName;
                RoleLevel = roleLevel;
            }

            public string RoleName;
            public string RoleLevel;
        }
    }
}
