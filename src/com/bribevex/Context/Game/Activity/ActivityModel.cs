using com.bribevex.Common;

namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 活动数据：话费抽奖
    /// </summary>
    public class ActivityModel : Singleton<ActivityModel>
    {
        /// <summary>
        /// 上一次签到的时间（毫秒）
        /// </summary>
        public long phoneSignMs;

        /// <summary>
        /// 剩余的抽奖次数
        /// </summary>
        public int HaveChouJiangTimes;
    }
}
