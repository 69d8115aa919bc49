/*
 * Checks the cash-out screen reached from the main screen's RedPacket button. Also checks that
 * CheckRedPackageByTime sets IsPopupBigRedPacket only when IsInGame is false.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    /// <summary>Red packets and cash-out through the cash service stand-in.</summary>
    public class RedPacketTests
    {
        static UIModel UIModel => Singleton<UIModel>.Instance;

        [Fact]
        public void CashingOutAPickedAmountIsRefusedAndTheMoneyStays()
        {
            GameBoot.Start();
            // 12.5 is set so the balance text can be found before and after the refused cash-out.
            RedPacketManager.Instance.SetPlayerMoney(12.5f);
            var main = (IdiomMainUIView)UIModel.GetActiveUI(UIDefine.Name.IdiomMain);
            Assert.True(EnginePlayer.Click(main.RedPacket.gameObject));
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.RedPacketTiXian), 2));
            EnginePlayer.RunFrames(2);
            var view = (RedPacketTiXianUIView)UIModel.GetActiveUI(UIDefine.Name.RedPacketTiXian);
            Assert.Contains("12.5", view.Money.text);

            // Picking the third amount sets SelectMoneyNum to 300 and moves the Select marker from
            // the first entry to it.
            Assert.True(EnginePlayer.Click(view.SelectMoney[2].gameObject));
            Assert.Equal(300, view.SelectMoneyNum);
            Assert.True(view.Moneys[2].Select.activeSelf);
            Assert.False(view.Moneys[0].Select.activeSelf);

            Assert.True(EnginePlayer.Click(view.TiXianBtn.gameObject));
            EnginePlayer.RunFrames(2);
            // A shown text holding the failure literal is expected, and the balance stays 12.5
            // both in RedPacketManager and on screen.
            Assert.Contains(Object.FindObjectsOfType<UnityEngine.UI.Text>(), t => t.gameObject.activeInHierarchy && t.text.Contains("提现失败"));
            Assert.Equal(12.5f, RedPacketManager.Instance.playerMoney);
            Assert.Contains("12.5", view.Money.text);

            Assert.True(EnginePlayer.Click(view.Quit.gameObject));
            EnginePlayer.RunFrames(2);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.RedPacketTiXian));
        }

        [Fact]
        public void TheRedPacketTimerChecksOnlyOutsideAGame()
        {
            GameBoot.Start();
            Model.LastOperationTime = 0;
            Model.IsPopupBigRedPacket = false;
            // With LastOperationTime 0 and IsInGame true, neither the direct check nor a second of
            // frames sets the popup. Out of a game, the check sets it at once.
            Model.IsInGame = true;
            Model.CheckRedPackageByTime();
            EnginePlayer.RunSeconds(1);
            Assert.False(Model.IsPopupBigRedPacket);

            Model.IsInGame = false;
            Model.CheckRedPackageByTime();
            Assert.True(Model.IsPopupBigRedPacket);
        }
    }
}
