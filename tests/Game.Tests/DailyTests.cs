/*
 * Drives the daily sign-in and daily mission screens through the booted game as a player would.
 * Each test clicks a main-screen button and runs frames until the UI model reports the screen
 * open. It then clicks a reward button and checks gold, item counts and the role's counters.
 * Direct calls to the views' reward methods cover the refusals, which are counted through the
 * prompt signal. Each test closes what it opened, and the last test puts the server clock back,
 * because every test shares one game.
 */
using System.Collections.Generic;
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    public class DailyTests
    {
        /// <summary>
        /// The first IdiomMainUIView found is taken as the main screen.
        /// </summary>
        static IdiomMainUIView Main => Object.FindObjectsOfType<IdiomMainUIView>().First();

        static T Open<T>(GameObject button, UIDefine.Name name) where T : Object
        {
            EnginePlayer.Click(button);
            Assert.True(GameBoot.RunUntil(() => IsOpen(name), 2));
            // Two more frames let the newly opened view finish its setup before it is looked up.
            EnginePlayer.RunFrames(2);
            return Object.FindObjectsOfType<T>().First();
        }

        static List<string> Prompts()
        {
            var prompts = new List<string>();
            // A new list collects, in order, every prompt text dispatched from this point on.
            Singleton<UISignalManager>.Instance.ShowPromptSignal.AddListener(prompts.Add);
            return prompts;
        }

        [Fact]
        public void ClaimingTodaysSignInGrantsItsItemsOnce_ASecondClaimIsRefused()
        {
            GameBoot.Start();
            var model = GameBoot.Model;
            // Zero in both fields makes today's claim open: day index 0 is next, and the last
            // sign-in is not today.
            Role.SignDay = 0;
            Role.LastSignTime = 0;
            int gold = model.Gold;
            var sign = Open<DailySignUIView>(Main.Sign.gameObject, UIDefine.Name.DailySign);
            EnginePlayer.Click(sign.ButtonListener[0].gameObject);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.GetItem), 2));
            EnginePlayer.RunFrames(2);
            Assert.Equal(gold + 100, model.Gold);
            // The first day is expected to give 100 gold and to show a single item, so the second
            // item slot stays hidden.
            Assert.False(Object.FindObjectsOfType<GetItemUIView>().First().Item[1].activeSelf);
            Assert.Equal(1, Role.SignDay);
            Assert.True(ManagerMediator.SystemTimeManager.IsToday(Role.LastSignTime));

            var prompts = Prompts();
            // These calls skip the buttons. Index 0 was just claimed and index 1 is a later day,
            // so each is refused with one prompt, giving two prompts while gold and SignDay stay
            // the same.
            sign.GetDailySignReward(0);
            sign.GetDailySignReward(1);
            EnginePlayer.RunFrame();
            Assert.Equal(gold + 100, model.Gold);
            Assert.Equal(1, Role.SignDay);
            Assert.Equal(2, prompts.Count);
            Close(UIDefine.Name.GetItem, UIDefine.Name.DailySign);
        }

        [Fact]
        public void TheSeventhDayOnceClaimedShowsAsClaimed()
        {
            GameBoot.Start();
            // SignDay 6 makes index 6 (the seventh day) the one to claim, and after the claim the
            // counter is expected back at 0.
            Role.SignDay = 6;
            Role.LastSignTime = 0;
            var sign = Open<DailySignUIView>(Main.Sign.gameObject, UIDefine.Name.DailySign);
            EnginePlayer.Click(sign.ButtonListener[6].gameObject);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.GetItem), 2));
            EnginePlayer.RunFrames(2);
            Assert.Equal(0, Role.SignDay);
            // The claimed seventh day keeps its button visible, with both the selected mark and
            // the claimed label.
            Assert.True(sign.Button[6].activeSelf && sign.SelectedGo[6].activeSelf);
            Assert.Equal("已领取", sign.txt_Button[6].text);
            Close(UIDefine.Name.GetItem, UIDefine.Name.DailySign);
        }

        [Fact]
        public void ClaimingADoneMissionGrantsItsRewardOnce_UndoneOrClaimedOnesAreRefused()
        {
            GameBoot.Start();
            var model = GameBoot.Model;
            // The last login is set to now, so opening the screen is not treated as a new day,
            // which would reset the counters set next (see the last test).
            Role.LastLoginTime = ManagerMediator.SystemTimeManager.ServerTime;
            // Passing one level completes mission 0, as "(1/1)" in its text shows. All four
            // missions start unclaimed.
            Role.PassCount = 1;
            for (int i = 0; i < 4; i++) Role.DailyMissionData[i] = false;
            int gold = model.Gold, refresh = model.ItemRefreshCount;
            var mission = Open<DailyMissionUIView>(Main.Task.gameObject, UIDefine.Name.DailyMission);
            Assert.Equal("通过1关(1/1)", mission.txt_Mission[0].text);
            EnginePlayer.Click(mission.ButtonListener[0].gameObject);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.GetItem), 2));
            EnginePlayer.RunFrames(2);
            Assert.Equal(gold + 50, model.Gold);
            // Mission 0 is expected to give 50 gold and one refresh item.
            Assert.Equal(refresh + 1, model.ItemRefreshCount);
            Assert.True(Role.DailyMissionData[0]);

            var prompts = Prompts();
            mission.GetDailyMissionReward(0);
            mission.GetDailyMissionReward(1);
            EnginePlayer.RunFrame();
            Assert.Equal(gold + 50, model.Gold);
            // The prompts come in call order: the first is for mission 0, already claimed, and the
            // second for mission 1, not yet done.
            Assert.Equal(new[] { "已领取任务奖励", "尚未完成任务" }, prompts);
            Close(UIDefine.Name.GetItem, UIDefine.Name.DailyMission);
        }

        [Fact]
        public void ANewDayResetsTheMissionsOnTheMainScreen()
        {
            GameBoot.Start();
            var time = ManagerMediator.SystemTimeManager;
            long now = time.ServerTime;
            Role.LastLoginTime = now;
            Role.PassCount = 3;
            Role.UseItemCount = 3;
            for (int i = 0; i < 4; i++) Role.DailyMissionData[i] = true;
            try
            {
                // Moves the server clock 24 × 3600 × 1000 = 86,400,000 ms ahead, which is one day.
                time.ServerTime = now + 24 * 3600 * 1000L;
                EnginePlayer.RunFrames(2);
                // The main screen's next refresh resets the daily counts.
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.IdiomMain });
                EnginePlayer.RunFrames(2);
                Assert.Equal(0, Role.PassCount);
                Assert.Equal(0, Role.UseItemCount);
                Assert.DoesNotContain(true, Role.DailyMissionData);
            }
            finally
            {
                // The finally block restores the clock even when an assert fails, so later tests
                // stay on the same day.
                time.ServerTime = now;
                EnginePlayer.RunFrame();
            }
        }
    }
}
