// Stand-in for the outside red-packet cash service (com.bribevex.SDK.RedPacket). Like a billing
// service it pays nothing by itself: the player's money is what the game sets (SetPlayerMoney),
// there is no red cash unless a caller sets isHaveRedCash, a cash-out request is refused and the
// cash record is empty (both answers shown as a prompt).
using System;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.UI;

namespace com.bribevex.SDK.RedPacket
{
    public class RedPacketManager
    {
        public static RedPacketManager Instance { get; } = new RedPacketManager();

        public bool isHaveRedCash;
        public bool IsClickOpen;
        public float playerMoney;

        /// <summary>Called when an opened red envelope is closed.</summary>
        public Action CloseRedEnvelopeAction;

        /// <summary>The stand-in sends the game's listener nothing.</summary>
        public void Init(RedPacketListenerCustom listener, int waitOpenTime, int triggerTime) { }
        public void IsOpenLog(bool isOpen) { }
        public void SetWaitOpenTriggerInterval(int seconds) { }
        public void SetMaxCashLimit(int maxCash) { }
        public void SetGetRedPacketTips(string tips) { }
        public void Show() { }
        public void CheckRedPacket() { }
        public void CheckRedPacketWithEliminate() { }
        public void ResetRedTriggerTimer() { }

        public void SetPlayerMoney(float money) => playerMoney = money;

        /// <summary>Shows the amount just won; it only draws.</summary>
        public void ShowHaveOpen(float money) { }

        /// <summary>Opens the waiting envelope; it only draws, the stand-in pays nothing.</summary>
        public void OpenRedPacket() { }

        /// <summary>Shows the waiting envelope; it is closed on the next frame without any cash.</summary>
        public void GetADHandler(bool isShow)
        {
            SdkFrameLoop.After(0f, () =>
            {
                var closed = CloseRedEnvelopeAction;
                CloseRedEnvelopeAction = null;
                closed?.Invoke();
            });
        }

        public void OpenCashTips(int money) => Prompt("提现失败：暂不能提现");

        public void RequestCashRecord(bool isShow) => Prompt("暂无提现记录");

        static void Prompt(string text) => Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(text);
    }
}
