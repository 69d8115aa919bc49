using System.Collections.Generic;
using com.bribevex.Common;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The core rules the jobs rest on: countdowns, the day change, tables and saving (issue 5).</summary>
    public class CoreTests
    {
        [Fact]
        public void ACountdownCallsBackEachSecondAndOnceAtZero()
        {
            GameBoot.Start();
            var calls = new List<int>();
            Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("CoreTests", 3, calls.Add);
            EnginePlayer.RunSeconds(5);
            Assert.Equal(new[] { 2, 1, 0 }, calls);
        }

        [Fact]
        public void ADayChangeRunsTheZeroObservers()
        {
            GameBoot.Start();
            var time = ManagerMediator.SystemTimeManager;
            int runs = 0;
            ManagerMediator.DailyRefreshTimeManager.AddZeroObserver(() => runs++, SystemTimeManager.InvalidTime);
            EnginePlayer.RunFrame();
            Assert.Equal(0, runs);
            long now = time.ServerTime;
            time.ServerTime = now + SystemTimeManager.MilliSecondsPerDay;
            EnginePlayer.RunFrames(2);
            Assert.Equal(1, runs);
            time.ServerTime = now;
            EnginePlayer.RunFrame();
        }

        [Fact]
        public void ATableRowIsReadFromItsFile()
        {
            GameBoot.Start();
            var item = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(2);
            Assert.Equal("红包", item.Name);
            Assert.Equal(SpriteId.hongbao, item.SpriteId);
            Assert.Equal(SpriteId.Image_HongBao, item.BigSpriteId);
        }

        [Fact]
        public void AGameRecordSavedAndLoadedAgainKeepsTheRoleAndSettings()
        {
            GameBoot.Start();
            var record = ManagerMediator.GameRecord;
            record.Role.Gold = 4321;
            record.Role.LevelStarDictionary[7] = 3;
            record.System.IsMusicOn = false;
            record.SetSystemSettingPlayerInfo(5, "名", "12");
            record.Save();

            var loaded = new GameRecord { RoleId = record.RoleId };
            Assert.Equal(4321, loaded.Role.Gold);
            Assert.Equal(3, loaded.Role.LevelStarDictionary[7]);
            Assert.False(loaded.System.IsMusicOn);
            Assert.Equal("名", loaded.System.AccountServerInfoList[5].RoleName);
            Assert.Equal("12", loaded.System.AccountServerInfoList[5].RoleLevel);
            record.System.IsMusicOn = true;
            record.Save();
        }
    }
}
