/*
 * Checks the saved game record and the common helpers in the one game that GameBoot starts for the
 * whole run. A record written by Save is read back through a new GameRecord with the same RoleId,
 * and a switch of account must leave the earlier account's object unchanged. The helpers are held
 * to exact results: clamped short addition, float parsing that ignores the locale, timestamps in
 * seconds, and the lookup of downloaded and streaming files. All tests share one data folder, so
 * the first test restores the music setting it changed.
 */
using System;
using System.Globalization;
using System.IO;
using com.bribevex.Common;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Saving: the record a restart reads back; the common utilities.</summary>
    public class CoreTests
    {
        [Fact]
        public void AGameRecordSavedAndLoadedAgainKeepsTheRoleAndSettings()
        {
            // Start runs only once per process, and later calls return at once, so this record
            // belongs to the game booted by whichever test ran first.
            GameBoot.Start();
            var record = ManagerMediator.GameRecord;
            record.Role.Gold = 4321;
            record.Role.LevelStarDictionary[7] = 3;
            record.System.IsMusicOn = false;
            record.SetSystemSettingPlayerInfo(5, "名", "12");
            record.Save();

            // This fresh GameRecord gets only the RoleId, so the asserts that follow expect every
            // value to come back from what Save wrote.
            var loaded = new GameRecord { RoleId = record.RoleId };
            Assert.Equal(4321, loaded.Role.Gold);
            Assert.Equal(3, loaded.Role.LevelStarDictionary[7]);
            Assert.False(loaded.System.IsMusicOn);
            // The list is indexed by the server id 5 given above, and the role's name and level
            // are both kept as strings.
            Assert.Equal("名", loaded.System.AccountServerInfoList[5].RoleName);
            Assert.Equal("12", loaded.System.AccountServerInfoList[5].RoleLevel);
            // Music is switched back on and saved, so later tests that use the same data folder
            // start with it on.
            record.System.IsMusicOn = true;
            record.Save();
        }

        [Fact]
        public void SwitchingAccountsLeavesThePreviousAccountsSettingsAlone_APasswordAloneIsSavedToo()
        {
            GameBoot.Start();
            var record = new GameRecord();
            record.SaveAccoundInfo("甲", "p1", "c1", new SDKData());
            // The object for the first account is kept, so the assert after the second save shows
            // whether the switch wrote into it.
            var first = record.Account;
            record.SaveAccoundInfo("乙", "p2", "c2", new SDKData());
            Assert.Equal("p1", first.LastPassword);

            // The overload taking only a name and a password must also persist, because a second
            // new GameRecord reads "p3" back.
            new GameRecord().SaveAccoundInfo("乙", "p3");
            Assert.Equal("p3", new GameRecord().Account.LastPassword);
        }

        [Fact]
        public void TwoLargeShortsAddUpToTheShortMaximum()
        {
            // 30000 + 30000 = 60000 does not fit in a short, and the test expects a clamp to 32767
            // rather than the wrapped -5536.
            Assert.Equal(short.MaxValue, ((short)30000).SafeAddShort(30000));
        }

        [Fact]
        public void ADotDecimalReadsTheSameOnACommaDecimalLocale()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so a parse that followed the current
            // culture would misread "1.5". The finally block restores the culture for later tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.5f, "1.5".StringToFloat());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheTimestampInSecondsIsTheClocksMillisecondsOverAThousand()
        {
            // The stamp must fall between two clock readings taken before and after the call, each
            // divided by 1000.
            long before = SystemTimeManager.ConvertDateTimeToUTC(DateTime.Now) / 1000;
            long stamp = SystemTimeManager.GetTimeStampBeforeGetServerTime();
            Assert.InRange(stamp, before, SystemTimeManager.ConvertDateTimeToUTC(DateTime.Now) / 1000);
        }

        [Fact]
        public void ADownloadedStreamingFileIsFoundUnderAMixedCaseDataFolder()
        {
            GameBoot.Start();
            // The downloaded copy is stored under an all-lowercase relative path, while the lookup
            // asks for "UI/Main.ab" in mixed case, and the test expects the downloaded path back.
            string archived = PathUtils.CombinePath(PathUtils.DownloadArchivePath, "assets/streamingassets/ui/main.ab");
            Directory.CreateDirectory(Path.GetDirectoryName(archived));
            File.WriteAllText(archived, "patch");
            Assert.Equal(archived, PathUtils.GetStreamingAssetsBundlePath(PathUtils.StreamingAssetsWWWPath + "UI/Main.ab"));
        }

        [Fact]
        public void DeletingAFolderWithADotInItsNameDeletesItsOwnMetaFile()
        {
            GameBoot.Start();
            // A folder named "a.b" sits next to "a.meta", so a name cut at the first dot would
            // point at the wrong meta file. The test expects only "a.b.meta" to be deleted.
            string assets = Path.Combine(Application.persistentDataPath, "Assets");
            string folder = Path.Combine(assets, "a.b");
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + ".meta", "");
            File.WriteAllText(Path.Combine(assets, "a.meta"), "");
            PathUtils.DeleteUnityDirectory(folder);
            Assert.False(File.Exists(folder + ".meta"));
            Assert.True(File.Exists(Path.Combine(assets, "a.meta")));
        }
    }
}
