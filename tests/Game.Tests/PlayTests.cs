/*
 * Plays link-up levels on IdiomFillInTheBlank. The tests read the LinkUpProcessor board, ask the
 * view for a linkable pair with RecommondTip and tap tile objects from Model.CurGO through the
 * scene camera. Open starts level 1 from the main screen and waits until every tile object exists
 * and the game is not over. Close leaves through the result screen's Home, so the next Open starts
 * again from the main screen.
 */
using System.Linq;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    /// <summary>Playing a link-up level on IdiomFillInTheBlank, opened from the main screen.</summary>
    public class PlayTests
    {
        /// <summary>
        /// Indexed [x, y] like Model.CurGO, so one LinkPoint addresses both the board cell and its
        /// tile object.
        /// </summary>
        static LinkPatch[,] Board => LinkUpProcessor.getInstance().linkBoard.board;

        internal static IdiomFillInTheBlankUIView Open()
        {
            GameBoot.Start();
            Model.TiLi = 5;
            Model.Level = Model.CurLevel = 1;
            // Clearing Select and CurGO makes the wait below see the new level's tiles and not an
            // earlier grid.
            Model.Select = false;
            Model.CurGO = null;
            EnginePlayer.Click("GoToAnswer");
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomFillInTheBlank) && Model.CurGO != null && Model.CurGO.Cast<GameObject>().All(g => g != null) && !Model.isGameOver));
            return Object.FindObjectsOfType<IdiomFillInTheBlankUIView>().First();
        }

        /// <summary>
        /// One frame after each tap lets it be handled before the next tap.
        /// </summary>
        static void Tap(LinkPoint p) { EnginePlayer.Tap(Model.CurGO[p.x, p.y], ManagerMediator.SceneCamera); EnginePlayer.RunFrame(); }

        // Leaves by the result screen's Home (the screen a level's end opens).
        internal static void Close()
        {
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.IdiomFillInTheBlankSuccess });
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomFillInTheBlankSuccess), 2));
            EnginePlayer.RunFrames(2);
            Assert.True(EnginePlayer.Click(Object.FindObjectsOfType<IdiomFillInTheBlankSuccessUIView>().First().Home.gameObject));
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomMain) && !IsOpen(UIDefine.Name.IdiomFillInTheBlank) && !IsOpen(UIDefine.Name.IdiomFillInTheBlankSuccess), 3));
        }

        [Fact]
        public void ALevelPlayedToTheWinOpensGameWinAndSavesItsStars()
        {
            var view = Open();
            var stars = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LevelStarDictionary;
            // Removing level 1's entry means the 3 checked after the win must come from this play.
            stars.Remove(1);
            // A board left with no linkable pair is rebuilt, so play goes on until GameWin opens.
            for (int i = 0; i < 50 && GameBoot.RunUntil(() => IsOpen(UIDefine.Name.GameWin) || view.RecommondTip().Count > 0, 5) && !IsOpen(UIDefine.Name.GameWin); i++)
            {
                var pair = view.RecommondTip();
                Tap(pair[0]);
                Tap(pair[1]);
                GameBoot.RunUntil(() => !Board[pair[0].x, pair[0].y].hasItem, 1);
            }
            Assert.True(IsOpen(UIDefine.Name.GameWin));
            Assert.Equal(3, stars[1]);
            Assert.True(Model.LastLevelIsPass);
            EnginePlayer.Click("BG/Exit");
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomMain), 5));
        }

        [Fact]
        public void GameWinsFirstGiftGrantsOnce_TheOthersAfterTheVideo()
        {
            Open();
            // GameWin is opened straight by signal, with 100 as its show param and without playing
            // the level.
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.GameWin, ShowParams = new object[] { 100 } });
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.GameWin), 2));
            EnginePlayer.RunFrames(2);
            var win = Object.FindObjectsOfType<GameWinUIView>().First();
            int gold = Model.Gold, items = Model.ItemRefreshCount + Model.ItemBombCount;
            EnginePlayer.Click(win.Gift0.gameObject);
            // A double click on Gift0 is expected to add its 20 gold only once.
            EnginePlayer.Click(win.Gift0.gameObject);
            EnginePlayer.RunFrames(2);
            Assert.Equal(gold + 20, Model.Gold);

            EnginePlayer.Click(win.Gift1.gameObject);
            Assert.Equal(gold + 20, Model.Gold);
            EnginePlayer.RunSeconds(IdiomSDKManager.VideoSeconds + 0.5f);
            // Gift1 pays only after the video. The range includes Gift0's 20, so Gift1 adds 150 to
            // 200 gold.
            Assert.InRange(Model.Gold, gold + 170, gold + 220);
            EnginePlayer.Click(win.Gift2.gameObject);
            EnginePlayer.RunSeconds(IdiomSDKManager.VideoSeconds + 0.5f);
            // Gift2 likewise adds one or two items, counted over refresh and bomb items together.
            Assert.InRange(Model.ItemRefreshCount + Model.ItemBombCount, items + 1, items + 2);
            GameBoot.Close(UIDefine.Name.GetItem, UIDefine.Name.GameWin);
            Close();
        }

        [Fact]
        public void AnUnlikePairAndTheSameTileTwiceAreRefused()
        {
            var view = Open();
            // Tiles are listed column by column over the cells that hold an item, and b is the
            // first tile whose itemId differs from a's.
            var tiles = Enumerable.Range(0, Model.ColumNum).SelectMany(x => Enumerable.Range(0, Model.RowNum).Select(y => new LinkPoint { x = x, y = y }))
                .Where(p => Board[p.x, p.y].hasItem).ToList();
            var a = tiles[0];
            var b = tiles.First(p => Board[p.x, p.y].itemId != Board[a.x, a.y].itemId);
            Tap(a);
            Tap(b);
            // After the unlike pair, a is tapped twice more. Three seconds later both tiles remain
            // and a still has its BoxCollider.
            Tap(a);
            Tap(a);
            EnginePlayer.RunSeconds(3);
            Assert.True(Board[a.x, a.y].hasItem && Board[b.x, b.y].hasItem);
            Assert.NotNull(Model.CurGO[a.x, a.y].GetComponent<BoxCollider>());
            Close();
        }

        [Fact]
        public void ALevelLeftByTheResultScreensHomeLeavesNoTilesBehindForTheNext()
        {
            Open();
            Close();
            Open();
            EnginePlayer.RunFrame();
            // One Fruit per cell of CurGO means no tile object was left over from the first level.
            Assert.Equal(Model.CurGO.Length, Object.FindObjectsOfType<Fruit>().Length);
            Close();
        }

        [Fact]
        public void TheStarsAreLostAt125And71And35SecondsLeft()
        {
            var view = Open();
            view.StartGame();
            int[] marks = { 125, 71, 35 };
            // Each TimeCountdown call is taken as one second off a 180-second start, so left is
            // the time after the call. A star is lost once left reaches a mark: two remain at 125,
            // one at 71, none at 35.
            for (int left = 179; left >= 0; left--)
            {
                view.TimeCountdown();
                Assert.Equal(3 - marks.Count(m => m >= left), view.obj_Stars.Count(s => s.activeSelf));
            }
            Close();
        }

        [Fact]
        public void ABoardWithNoLinkablePairIsRebuiltAfterTwoSeconds()
        {
            var view = Open();
            var pair = view.RecommondTip();
            int id = 100;
            foreach (var patch in Board)
                if (patch.hasItem && patch != Board[pair[0].x, pair[0].y] && patch != Board[pair[1].x, pair[1].y])
                    patch.itemId = id++;
            Tap(pair[0]);
            Tap(pair[1]);
            Assert.True(GameBoot.RunUntil(() => Model._clearScreen.activeSelf, 5));
            // The clear screen shows and there is no hint after 1.5 seconds. Within 2 more the
            // board is rebuilt, with a hint and the game running.
            EnginePlayer.RunSeconds(1.5f);
            Assert.Empty(view.RecommondTip());
            Assert.True(GameBoot.RunUntil(() => !Model._clearScreen.activeSelf && !Model.isGameOver, 2));
            Assert.NotEmpty(view.RecommondTip());
            Close();
        }
    }
}
