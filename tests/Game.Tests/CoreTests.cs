using com.bribevex.Common;
using Xunit;

namespace Game.Tests
{
    /// <summary>Saving: the record a restart reads back (issue 5).</summary>
    public class CoreTests
    {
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
