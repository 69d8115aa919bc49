using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// Per-role record, stored as JSON under the role id. A new record is created whenever nothing
    /// is stored for the current id.
    /// </summary>
    public class RoleSetting : JsonData
    {
        /// <summary>
        /// 区服ID
        /// </summary>
        public int ServerId;
        /// <summary>
        /// 玩家当前关卡(这个值为卡了几关，index==10表示刚通第9关)
        /// </summary>
        public int Level;
        /// <summary>
        /// Kept apart from Level so random mode does not disturb campaign progress.
        /// </summary>
        public int RandomLevel;
        /// <summary>
        /// 恢复体力结束时间
        /// </summary>
        public long RecoverTiLiEndTime;
        /// <summary>
        /// 玩家当前金币
        /// </summary>
        public int Gold;
        /// <summary>
        /// 玩家体力值
        /// </summary>
        public int TiLi;
        /// <summary>
        /// 玩家随机模式中最高击败关卡
        /// </summary>
        public int MaxScore;
        /// <summary>
        /// 玩家刷新道具的数量
        /// </summary>
        public int ItemRefreshCount;
        /// <summary>
        /// 玩家锤子道具的数量
        /// </summary>
        public int ItemBombCount;
        /// <summary>
        /// 玩家延时道具的数量
        /// </summary>
        public int ItemTimeCount;
        /// <summary>
        /// 玩家提示道具的数量
        /// </summary>
        public int TiShiCount;
        /// <summary>
        /// 记录玩家上一关是否是成功通关
        /// </summary>
        public bool LastLevelIsPass = true;
        /// <summary>
        /// 标志首次红包是否领取
        /// </summary>
        public bool FirstRedPacketIsGet;
        /// <summary>
        /// 玩家上次每日转盘时间
        /// </summary>
        public long LastTimeTurntable;
        /// <summary>
        /// Defaults to 0 in a new record, like every numeric field here that has no initializer.
        /// </summary>
        public int PromotePopupId;
        /// <summary>
        /// 记录玩家剩余的比赛次数
        /// </summary>
        public int RemainTimesTurntable;

        public bool BeginnerGuidFirstAnswer;

        /// <summary>
        /// 上次登录时间
        /// </summary>
        public long LastLoginTime;
        public long LastSignTime;

        /// <summary>
        /// Fixed four slots, indexed by mission position.
        /// </summary>
        public bool[] DailyMissionData = new bool[4];
        /// <summary>
        /// Keyed by level and holding that level's star rating.
        /// </summary>
        public LevelStarSerializableDictionary LevelStarDictionary = new LevelStarSerializableDictionary();//记录指定关卡星级

        public int PassCount;  //总通关场数
        public int UseItemCount; //使用道具次数
        public int SignDay;//签到天数
        public bool First = true;
        public int Stage;
        public int Progress;
        public int CurrentNum;
        public int HighScore;
        public int CurrentScore;

        /// <summary>
        /// 记录玩家体力值
        /// </summary>
        public int Energy;

        /// <summary>
        /// 都上次获得体力的时间
        /// </summary>
        public long LastGetEnergyTime;

        /// <summary>
        /// 玩家拥有的球
        /// </summary>
        public List<int> HaveBall = new List<int> { 0 };
        /// <summary>
        /// 玩家头像
        /// </summary>
        public List<int> HaveTableIcon = new List<int> { 0 };

        /// <summary>
        /// 玩家选择的球
        /// </summary>
        public int SelectBall;
        /// <summary>
        /// 玩家选择的头像
        /// </summary>
        public int SelectTableIcon;
        /// <summary>
        /// 玩家拥有的关卡
        /// </summary>
        public List<int> HaveTable = new List<int> { 0 };

        /// <summary>
        /// 选择的关卡
        /// </summary>
        public int SelectTable;
        /// <summary>
        /// 第一关已经触发过新手引导
        /// </summary>
        public bool BeginnerGuidFirstLevel;

        /// <summary>
        /// 当前转盘的次数
        /// </summary>
        public int TurntableTimes;

        /// <summary>
        /// 玩家转盘后再玩三局领取转盘次数所用的总次数
        /// </summary>
        public int TurntableRewardTimes;
        /// <summary>
        /// 得到的超级炸弹颜色
        /// </summary>
        public int ColorBall;

        /// <summary>
        /// 爆炸炸弹个数
        /// </summary>
        public int Boom;
        /// <summary>
        /// 记录的最大的Red
        /// </summary>
        public int MaxRedTimes;
        public bool HasRandomReward;
        public int RandomRewardItemId;
        public int DefaultGuangBoInfoIndex;
        /// <summary>
        /// 主界面领取指定次数的广告奖励
        /// </summary>
        public int ShowVideoCount;
        public int OpenRedPacketCount;
        public long LastGetChouJiangTime;

        public bool HaveAgreement;
    }
}
