/*
 * Phone-credit draw screen: shows the remaining draw count and offers a sign button only when the
 * stored sign time is not today.
 */
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.Context.Game.Activity;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 话费抽奖：显示剩余抽奖次数；每天可签到一次，签到得一次抽奖
    /// </summary>
    public class ChipMainUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Close")] public EventTriggerListener Close;
        [AutoUIInject("Panel/Sign")] public EventTriggerListener Sign;
        [AutoUIInject("Panel/Times")] public Text Times;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Refresh();
        }

        void Refresh()
        {
            Times.text = ManagerMediator.TextDict.GetString(TextDictType.RemainTimes, Singleton<ActivityModel>.Instance.HaveChouJiangTimes);
            // Comparing the stored time with today's date lets the button reappear automatically
            // on the next day.
            Sign.gameObject.SetActiveSilent(!ManagerMediator.SystemTimeManager.IsToday(Singleton<ActivityModel>.Instance.phoneSignMs));
        }

        public void SignEvent()
        {
            // Server time is stored rather than device time, and the Refresh call right after this
            // hides the button again.
            Singleton<ActivityModel>.Instance.phoneSignMs = ManagerMediator.SystemTimeManager.ServerTime;
            Singleton<ActivityModel>.Instance.HaveChouJiangTimes++;
            Refresh();
            // Dispatched after the local update, so listeners see the new count.
            SignalManager.ViewSignalManager.PhoneRewardSignal.Dispatch();
        }
    }
}
