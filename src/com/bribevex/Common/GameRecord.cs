/*
 * Keeps three JSON records a player needs between sessions, both in memory and in PlayerPrefs
 * through PlayerPrefsSystem. The system record lives under the fixed key "SystemSetting", the
 * account record under the account string held in the system record's LastAccount, and the role
 * record under the decimal text of RoleId. The constructor loads the system record at once; the
 * account record loads on the first read of Account, and the role record on the first read of Role
 * or whenever RoleId is set. SaveAccoundInfo switches accounts and fills in login data, then Save
 * writes all three records back. A missing or empty stored value gives a fresh default object
 * rather than null.
 */
using UnityEngine;


namespace com.bribevex.Common
{
    public class GameRecord
    {
        #region System
        private const string _systemSettingKey = "SystemSetting";
        private SystemSetting _system;
        public SystemSetting System {
            get {
                // The constructor has already run LoadSystem, which never leaves _system null, so
                // this branch is only a fallback.
                if (null == _system)
                {
                    LoadSystem();
                }
                return _system;
            }
        }
        #endregion

        #region Account
        private AccountSetting _account;
        public AccountSetting Account {
            get {
                // Loads only while no account is cached and the system record exists; the key is
                // whatever System.LastAccount holds at that first read.
                if (null == _account && null != _system)
                {
                    LoadAccount(System.LastAccount);
                }
                return _account;
            }
        }
        #endregion

        #region Role
        private RoleSetting _role;
        public RoleSetting Role {
            get {
                if (null == _role)
                {
                    // With RoleId still -1, LoadRole logs an error but leaves a blank RoleSetting,
                    // so this getter still returns an object.
                    LoadRole();
                }
                return _role;
            }
        }
        private long _roleId = -1;
        public long RoleId {
            get { return _roleId; }
            set {
                _roleId = value;
                // Setting the id always re-reads the role from storage and replaces the cached
                // role, so unsaved changes to the previous role are dropped unless SaveRole ran
                // first.
                LoadRole();
            }
        }
        #endregion
        public GameRecord()
        {
            Load();
        }

        [IFix.Core.IDTag(1)]
        private void Load()
        {
            LoadSystem();
        }

        [IFix.Core.IDTag(1)]
        public void SaveAccoundInfo(string account, string password)
        {
            // Replaces only the name and password and keeps the account's current channel and SDK
            // data. Account is non-null here because _system is filled in the constructor.
            SaveAccoundInfo(account, password, Account.LastChannel, Account.SDKData);
        }

        [IFix.Core.IDTag(0)]
        public void SaveAccoundInfo(string account, string password, string channelID, SDKData sDKData)
        {
            // An empty account name changes nothing and saves nothing.
            if (string.IsNullOrEmpty(account))
                return;

            if (null == _system)
                LoadSystem();
            // On an account switch, the new account's record replaces the cached one. A role that
            // was already loaded is re-read under the unchanged RoleId.
            if (System.LastAccount != account)
            {
                System.LastAccount = account;
                LoadAccount(account);
                if (_role != null)
                {
                    LoadRole();
                }

                //切换账号后 红点清空 等待重新计算
                Singleton<com.bribevex.Context.UI.UIRedPointManager>.Instance.Clear();
            }
            // Reached when the account is unchanged but Account was never read before.
            if (null == _account)
                LoadAccount(account);
            _account.LastPassword = password;
            _account.LastChannel = channelID;
            _account.SDKData = sDKData;
            Save();
        }

        [IFix.Core.IDTag(1)]
        public void Save()
        {
            // Each write goes through PlayerPrefsSystem.SetString with its default immediate save,
            // so PlayerPrefs is flushed once per record that is written.
            SaveSystem();
            SaveAccount();
            SaveRole();
        }


        public void LoadSystem()
        {
            var content = Load(_systemSettingKey);
            // Both an empty stored value and a failed JSON cast fall through to a new default
            // SystemSetting.
            _system = string.IsNullOrEmpty(content) ? null : JsonUtil.ImportFromJsonContent(content, typeof(SystemSetting)) as SystemSetting;
            if (null == _system)
                _system = new SystemSetting();
        }
        public void SaveSystem()
        {
            if (null == _system)
                return;
            Save(_systemSettingKey, JsonUtil.ToJson(_system));
        }
        public void LoadAccount(string account)
        {
            var content = Load(account);
            _account = string.IsNullOrEmpty(content) ? null : JsonUtil.ImportFromJsonContent(content, typeof(AccountSetting)) as AccountSetting;
            if (null == _account)
                _account = new AccountSetting();
        }
        public void SaveAccount()
        {
            // The account record's key comes from LastAccount, so nothing is written until an
            // account name has been set.
            if (null == _account || null == _system || string.IsNullOrEmpty(_system.LastAccount))
                return;
            Save(_system.LastAccount, JsonUtil.ToJson(_account));
        }

        private void LoadRole()
        {
            if (_role == null)
            {
                _role = new RoleSetting();
            }

            // Returns with the blank role created above, so Role is not null on this path.
            if (_roleId == -1)
            {
                LogManager.LogError("LoadRole _roleId is invalid!");
                return;
            }

            // Example: a RoleId of 1001 reads the key "1001".
            string content = Load(_roleId.ToString());

            if (!string.IsNullOrEmpty(content))
            {
                _role = JsonUtil.ImportFromJsonContent(content, typeof(RoleSetting)) as RoleSetting;
            }
            else
            {
                _role = new RoleSetting();
            }
        }

        public void SaveRole()
        {
            if (_roleId == -1)
            {
                LogManager.Log("SaveRole _roleId is invalid!（可能调用时机太早）");
                return;
            }

            if (_role == null)
                return;

            Save(_roleId.ToString(), JsonUtil.ToJson(_role));
        }

        [IFix.Core.IDTag(0)]
        private string Load(string key)
        {
            // A missing key returns "", which each loader treats as no saved record.
            return Singleton<PlayerPrefsSystem>.Instance.GetString(key, "");
        }

        [IFix.Core.IDTag(0)]
        private void Save(string sKey, string sValue)
        {
            Singleton<PlayerPrefsSystem>.Instance.SetString(sKey, sValue);
        }


        /// <summary>
        /// 保存最近玩过的区服
        /// </summary>
        /// <param name="lastServerId"></param>
        /// <param name="playerName"></param>
        /// <param name="playerLevel"></param>
        public void SetSystemSettingPlayerInfo(int lastServerId, string playerName = "", string playerLevel = "")
        {
            // This works on the System reached through ManagerMediator.GameRecord, while
            // SaveSystem below writes this instance's _system. The two are the same object only
            // when this GameRecord is that shared instance. An existing server entry is updated in
            // place; otherwise a new AccountServerData is added.
            if (ManagerMediator.GameRecord.System.AccountServerInfoList.ContainsKey(lastServerId))
            {
                ManagerMediator.GameRecord.System.AccountServerInfoList[lastServerId].RoleName = playerName;
                ManagerMediator.GameRecord.System.AccountServerInfoList[lastServerId].RoleLevel = playerLevel;
            }
            else
            {
                ManagerMediator.GameRecord.System.AccountServerInfoList.Add(lastServerId, new SystemSetting.AccountServerData(playerName, playerLevel));
            }

            SaveSystem();
        }
    }
}
