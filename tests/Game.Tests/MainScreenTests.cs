/*
 * Checks the main screen's controls. Each test boots the game with GameBoot.Start, sets model and
 * role fields directly, clicks views through EnginePlayer and waits for screens with
 * GameBoot.RunUntil. Fields such as TiLi, Role.Energy, LastBubbleTime or Level are set just before
 * the click that depends on them. Tests that change saved settings or the level put them back at
 * the end.
 */
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.Game.Activity;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    public class MainScreenTests
    {
        /// <summary>
        /// This looks the view up on every access, and First throws when no IdiomMainUIView exists,
        /// so it is used only after GameBoot.Start has opened the main screen.
        /// </summary>
        static IdiomMainUIView Main => Object.FindObjectsOfType<IdiomMainUIView>().First();

        [Fact]
        public void TheStartButtonWithStaminaOpensTheLevelAndSpendsOne_WithNoneOpensTheRefill()
        {
            GameBoot.Start();
            var model = GameBoot.Model;
            // Five TiLi, so the single spend shows as 5 → 4; it is checked right after the click,
            // before any frame runs.
            model.TiLi = 5;
            model.LastLevelIsPass = true;
            EnginePlayer.Click(Main.GoToAnswer.gameObject);
            Assert.Equal(4, model.TiLi);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomFillInTheBlank), 5));
            // The main screen is reopened by signal instead of leaving the level, so the
            // no-stamina half starts from the main screen.
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.IdiomMain });
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomMain), 5));

            // Both the model's TiLi and Role.Energy are zeroed, and after the refill each is
            // expected back at its own maximum, MaxTiLiCount and MaxEnergy.
            model.TiLi = 0;
            Role.Energy = 0;
            EnginePlayer.Click(Main.GoToAnswer.gameObject);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomGetTiLi), 2));
            Assert.False(IsOpen(UIDefine.Name.IdiomFillInTheBlank));
            // GetTiLi refills through the rewarded video, then the refill screen closes.
            var getTiLi = Object.FindObjectsOfType<IdiomGetTiLiUIView>().First();
            EnginePlayer.Click(getTiLi.GetTiLi.gameObject);
            Assert.True(GameBoot.RunUntil(() => !IsOpen(UIDefine.Name.IdiomGetTiLi), 5));
            Assert.Equal(model.MaxTiLiCount, model.TiLi);
            Assert.Equal(model.MaxEnergy, Role.Energy);
        }

        [Fact]
        public void EachBubbleOpensIdiomRewardAndGetAddsItsAmountOnce()
        {
            GameBoot.Start();
            var config = ManagerMediator.ConfigManager.IdiomConstantsConfig;
            // ServerTime / 1000 gives seconds, so a LastGetEnergyTime of now keeps the
            // one-per-300-seconds refill from adding a point during the wait. LastBubbleTime 0
            // lets the bubble show once 1.1 seconds have run.
            Role.Energy = 5;
            Role.LastGetEnergyTime = ManagerMediator.SystemTimeManager.ServerTime / 1000;
            Model.LastBubbleTime = 0;
            EnginePlayer.RunSeconds(1.1f);
            Assert.True(EnginePlayer.Click(Main.BublleButton.gameObject));
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomReward), 2));
            EnginePlayer.RunFrames(2);
            var reward = Object.FindObjectsOfType<IdiomRewardUIView>().First();
            Assert.Equal("x" + config.QiPaoTiLiNum, reward.Value.text);
            Assert.True(EnginePlayer.Click(reward.Get.gameObject));
            // A second click on Get is expected to hit nothing, so the reward is granted once:
            // with a QiPaoTiLiNum of 3, energy goes 5 → 8.
            Assert.False(EnginePlayer.Click(reward.Get.gameObject));
            Assert.Equal(5 + config.QiPaoTiLiNum, Role.Energy);

            int gold = Model.Gold;
            Role.Energy = Model.MaxEnergy;
            Model.LastBubbleTime = 0;
            EnginePlayer.RunSeconds(1.1f);
            Assert.True(EnginePlayer.Click(Main.GoldButton.gameObject));
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomReward), 2));
            // The reward view found for the first bubble is clicked again, so the same
            // IdiomRewardUIView instance must come back for the gold bubble.
            EnginePlayer.Click(reward.Get.gameObject);
            Assert.Equal(gold + config.QiPaoGoldNum, Model.Gold);
        }

        [Fact]
        public void MusicAndSoundEffectTogglesAreSavedAcrossARestart()
        {
            GameBoot.Start();
            var system = ManagerMediator.GameRecord.System;
            bool music = system.IsMusicOn, sound = system.IsSoundEffectOn;
            Assert.True(EnginePlayer.Click(Main.Music.gameObject));
            Assert.True(EnginePlayer.Click(Main.SoundEffect.gameObject));
            Assert.Equal(music, Main.MusicClose.activeSelf);
            // A new GameRecord for the same RoleId reads the saved settings, so this checks what a
            // restart would load, not the live System object.
            var loaded = new GameRecord { RoleId = ManagerMediator.GameRecord.RoleId }.System;
            Assert.Equal((!music, !sound), (loaded.IsMusicOn, loaded.IsSoundEffectOn));
            // Clicking both toggles again restores the starting settings, so later tests see them
            // unchanged.
            EnginePlayer.Click(Main.Music.gameObject);
            EnginePlayer.Click(Main.SoundEffect.gameObject);
        }

        [Fact]
        public void ChipMainsSignGivesOneDrawADay()
        {
            GameBoot.Start();
            var activity = Singleton<ActivityModel>.Instance;
            // phoneSignMs 0 makes the day's sign available. The second click on Sign is expected
            // to hit nothing, so there is exactly one more draw.
            activity.phoneSignMs = 0;
            int draws = activity.HaveChouJiangTimes;
            Assert.True(EnginePlayer.Click(Main.Phone.gameObject));
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.ChipMain), 2));
            EnginePlayer.RunFrames(2);
            var chip = Object.FindObjectsOfType<ChipMainUIView>().First();
            Assert.True(EnginePlayer.Click(chip.Sign.gameObject));
            Assert.False(EnginePlayer.Click(chip.Sign.gameObject));
            Assert.Equal(draws + 1, activity.HaveChouJiangTimes);
            Assert.Contains((draws + 1).ToString(), chip.Times.text);
            EnginePlayer.Click(chip.Close.gameObject);
            Assert.False(IsOpen(UIDefine.Name.ChipMain));
        }

        [Fact]
        public void AMapPageRefreshedAfterALevelIsReachedTakesTapsOnIt()
        {
            GameBoot.Start();
            int level = Model.Level;
            Model.Level = 1;
            Main.LevelPanelView.RefreshAll();
            var page = Object.FindObjectsOfType<TetrisLevelElementView>().First(p => p.dataIndex == 0);
            // At Level 1 the second stage on the first page (dataIndex 0) is not clickable. Three
            // stars on level 1 and Level 2 should enable both its ClickStage and its Button once
            // the same page object is refreshed.
            Assert.False(page.ClickStage[1].enabled);
            Model.SetLevelStarDictionary(1, 3);
            Model.Level = 2;
            Main.LevelPanelView.RefreshAll();
            Assert.True(page.ClickStage[1].enabled && page.Button[1].enabled);
            Model.Level = level;
            Main.LevelPanelView.RefreshAll();
        }

        [Fact]
        public void EnergyRefillsOnePointPer300SecondsKeepingTheRemainder_UpToTheCap()
        {
            GameBoot.Start();
            long now = ManagerMediator.SystemTimeManager.ServerTime / 1000;
            Role.Energy = 5;
            // 750 seconds is two whole 300-second steps plus 150. Energy goes 5 → 7,
            // LastGetEnergyTime advances 600 to now - 150, and the countdown shows the remaining
            // 300 - 150 = 150 s as 02:30.
            Role.LastGetEnergyTime = now - 750;
            EnginePlayer.RunSeconds(1.1f);
            Assert.Equal(7, Role.Energy);
            Assert.Equal(now - 150, Role.LastGetEnergyTime);
            Assert.Equal("7", Main.EnergyValue.text);
            // ServerTime follows the real clock, which may pass a second while the frames run.
            Assert.Contains(Main.EnergyTime.text, new[] { "02:30", "02:29" });

            Role.Energy = Main.Model.MaxEnergy - 1;
            // 900 seconds would give three points, but only one fits below MaxEnergy. Energy stops
            // at the cap, and the timer shows the full-energy literal instead of a countdown.
            Role.LastGetEnergyTime = now - 900;
            EnginePlayer.RunSeconds(1.1f);
            Assert.Equal(Main.Model.MaxEnergy, Role.Energy);
            Assert.Equal("已满", Main.EnergyTime.text);
        }
    }
}
