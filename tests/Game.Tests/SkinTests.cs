/*
 * Opens the skin screens from a running level's buttons and checks buying, selecting and applying
 * ball skins and tables. OpenFromGame starts a level, optionally overrides Level, clicks the
 * chosen game-screen button and expects the game panel hidden. ClosedAndBackToMain expects the
 * panel back after the skin screen closes, then leaves the level. Tests that change Level restore
 * it before leaving.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    /// <summary>Skins from the game screen: GeXingHua (ball skins, table icons) and Table.</summary>
    public class SkinTests
    {
        static UIModel UIModel => Singleton<UIModel>.Instance;

        /// <summary>Starts a level from the main screen, sets the player's level (0: as it is) and opens a skin screen
        /// with the given game-screen button.</summary>
        static T OpenFromGame<T>(System.Func<IdiomFillInTheBlankUIView, EventTriggerListener> button, UIDefine.Name name, int level = 0) where T : UIView
        {
            GameBoot.Start();
            Model.TiLi = 5;
            Assert.True(EnginePlayer.Click("GoToAnswer"));
            // The wait needs kcDog to be set. Level is overridden only after that, so the skin
            // screen opened next reads the test's value.
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.IdiomFillInTheBlank) && Model.kcDog != null, 10));
            if (level > 0) Model.Level = level;
            Assert.True(EnginePlayer.Click(button(Game).gameObject));
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(name), 2));
            EnginePlayer.RunFrames(2);
            Assert.False(Game.Panel.activeSelf);
            return (T)UIModel.GetActiveUI(name);
        }

        static IdiomFillInTheBlankUIView Game => (IdiomFillInTheBlankUIView)UIModel.GetActiveUI(UIDefine.Name.IdiomFillInTheBlank);

        /// <summary>Checks the skin screen closed and the game panels are back, then returns to the main screen.</summary>
        static void ClosedAndBackToMain(UIDefine.Name name)
        {
            EnginePlayer.RunFrames(2);
            Assert.False(UIModel.IsUIActive(name));
            Assert.True(Game.Panel.activeSelf);
            // ReturnEvent leaves the level directly, and the wait expects the main screen back
            // with the level screen closed.
            Game.ReturnEvent();
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.IdiomMain) && !UIModel.IsUIActive(UIDefine.Name.IdiomFillInTheBlank), 3));
        }

        /// <summary>
        /// Name of the sprite drawn by the Checkerboard object, which shows the applied table.
        /// </summary>
        static string TableSprite => GameObject.Find("Checkerboard").GetComponent<SpriteRenderer>().sprite.name;

        [Fact]
        public void BuyingABallSkinWithCoinsOwnsItAndSelectingItChangesTheCharacter()
        {
            GameBoot.Start();
            // Only ball 0 stays owned and selected. 500 gold covers one 200-coin buy and leaves
            // 300.
            Model.HaveBall.RemoveAll(i => i > 0);
            Model.SaveSelectBall(0);
            Model.Gold = 500;
            var view = OpenFromGame<GeXingHuaUIView>(g => g.SkinAnimal, UIDefine.Name.GeXingHua);

            Assert.True(EnginePlayer.Click(view.BallCoinButton.gameObject));
            Assert.Equal(500 - 200, Model.Gold);
            Assert.Contains(1, Role.HaveBall);

            // The video buy grants ball 2 after the wait without spending gold.
            Assert.True(EnginePlayer.Click(view.VideoButton.gameObject));
            EnginePlayer.RunSeconds(4);
            Assert.Contains(2, Role.HaveBall);
            Assert.Equal(300, Model.Gold);

            // Selecting the scroll entry with data index 1 saves SelectBall 1 and swaps in a
            // character whose name starts with jese1.
            Assert.True(EnginePlayer.Click(view.BrickScrollView.Transform.GetComponentInChildren<UIScrollViewContent>().GetByDataIndex(1).gameObject));
            EnginePlayer.RunFrames(2);
            Assert.Equal(1, Role.SelectBall);
            Assert.StartsWith("jese1", Model.kcDog.name);

            Assert.True(EnginePlayer.Click(view.Quit.gameObject));
            ClosedAndBackToMain(UIDefine.Name.GeXingHua);
        }

        [Fact]
        public void WithTooFewCoinsNothingIsBought()
        {
            GameBoot.Start();
            Model.HaveBall.RemoveAll(i => i > 0);
            // 199 is one short of the 200 price, so the click changes nothing and shows the
            // prompt, found by its path in the hierarchy dump.
            Model.Gold = 199;
            var view = OpenFromGame<GeXingHuaUIView>(g => g.SkinAnimal, UIDefine.Name.GeXingHua);

            Assert.True(EnginePlayer.Click(view.BallCoinButton.gameObject));
            Assert.Equal(199, Model.Gold);
            Assert.DoesNotContain(1, Model.HaveBall);
            Assert.Contains("UIRoot/Prompt: \"金币不足\"", EnginePlayer.Show());

            Assert.True(EnginePlayer.Click(view.Quit.gameObject));
            ClosedAndBackToMain(UIDefine.Name.GeXingHua);
        }

        [Fact]
        public void ChoosingAnUnlockedTableSavesAndAppliesIt()
        {
            GameBoot.Start();
            int level = Model.Level;
            Model.SaveSelectTable(0);
            // Level is raised to UnlockTable[1], exactly what table 1 needs, so starting it saves
            // and applies that table.
            var view = OpenFromGame<TableUIView>(g => g.SkinBG, UIDefine.Name.Table, Model.UnlockTable[1]);

            Assert.True(EnginePlayer.Click(view.Right.gameObject));
            Assert.Equal("趣味拼拼", view.Title.text);
            Assert.True(EnginePlayer.Click(view.StartBtn.gameObject));
            EnginePlayer.RunFrames(2);
            Assert.Equal(1, Role.SelectTable);
            Assert.Contains(1, Role.HaveTable);
            Assert.Equal("skin_table_0000_1", TableSprite);
            Model.Level = level;
            ClosedAndBackToMain(UIDefine.Name.Table);
        }

        [Fact]
        public void ALockedTableCannotBeStartedAndBackRestoresTheSavedOne()
        {
            GameBoot.Start();
            int level = Model.Level;
            Model.SaveSelectTable(0);
            // One level below UnlockTable[1] leaves table 1 locked. It is still previewed on the
            // board, but clicks on Start and UnLock hit nothing.
            var view = OpenFromGame<TableUIView>(g => g.SkinBG, UIDefine.Name.Table, Model.UnlockTable[1] - 1);

            Assert.True(EnginePlayer.Click(view.Right.gameObject));
            EnginePlayer.RunFrames(2);
            Assert.Equal("skin_table_0000_1", TableSprite);
            Assert.True(view.UnOpen.activeSelf);
            Assert.False(EnginePlayer.Click(view.StartBtn.gameObject));
            Assert.False(EnginePlayer.Click(view.UnLock.gameObject));

            // Back restores the saved table 0 and its sprite.
            Assert.True(EnginePlayer.Click(view.Back.gameObject));
            EnginePlayer.RunFrames(2);
            Assert.Equal(0, Role.SelectTable);
            Assert.Equal("skin_table_0000_0", TableSprite);
            Model.Level = level;
            ClosedAndBackToMain(UIDefine.Name.Table);
        }
    }
}
