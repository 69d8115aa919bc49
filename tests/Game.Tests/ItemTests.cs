/*
 * Tests the three item buttons of the fill-in-the-blank game screen, which is opened through
 * PlayTests.Open. Each test reads the live link-up board before and after a click. Ids captures
 * the board as a map from cell to tile id. Refresh can then be checked as a reshuffle over the
 * same cells, and bomb as the removal of exactly one pair. Every test sets the item stock itself
 * and leaves through the pause and exit buttons back to the main screen.
 */
using System.Collections.Generic;
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    /// <summary>The refresh, bomb and time item buttons of IdiomFillInTheBlank.</summary>
    public class ItemTests
    {
        /// <summary>
        /// getInstance returns the processor the screen plays on, so reads here see the live board.
        /// </summary>
        static LinkPatch[,] Board => LinkUpProcessor.getInstance().linkBoard.board;

        static IdiomFillInTheBlankUIView Open() => PlayTests.Open();

        static void Close(IdiomFillInTheBlankUIView view)
        {
            // The frame after Pause lets the setting screen appear before its Exit button is
            // clicked.
            EnginePlayer.Click(view.Pause.gameObject);
            EnginePlayer.RunFrame();
            EnginePlayer.Click(Object.FindObjectsOfType<SettingUIView>().First().Exit.gameObject);
            Assert.True(GameBoot.RunUntil(() => IsOpen(UIDefine.Name.IdiomMain) && !IsOpen(UIDefine.Name.IdiomFillInTheBlank), 5));
        }

        // The ids of the tiles on the board, by cell.
        static Dictionary<(int, int), int> Ids()
        {
            var ids = new Dictionary<(int, int), int>();
            // ColumNum bounds x and RowNum bounds y, matching the order of board[x, y].
            for (int x = 0; x < Model.ColumNum; x++)
                for (int y = 0; y < Model.RowNum; y++)
                    if (Board[x, y].hasItem) ids[(x, y)] = Board[x, y].itemId;
            return ids;
        }

        [Fact]
        public void RefreshShufflesTheIdsAmongTheSameCellsAndRedrawsThem()
        {
            var view = Open();
            Model.ItemRefreshCount = 1;
            var before = Ids();
            EnginePlayer.Click(view.ItemRefreshGet.gameObject);
            EnginePlayer.RunSeconds(1);
            var after = Ids();
            // The sorted keys and the sorted ids must match, while the maps as a whole must
            // differ, so the same ids moved among the same cells.
            Assert.Equal(before.Keys.OrderBy(k => k), after.Keys.OrderBy(k => k));
            Assert.Equal(before.Values.OrderBy(v => v), after.Values.OrderBy(v => v));
            Assert.NotEqual(before, after);
            // Each tile's sprite must be named after its new id: id 12, for example, gives
            // "Fruit_12".
            Assert.All(after, c => Assert.Equal("Fruit_" + c.Value, Model.CurGO[c.Key.Item1, c.Key.Item2].GetComponent<SpriteRenderer>().sprite.name));
            Assert.Equal(0, Model.ItemRefreshCount);
            Close(view);
        }

        [Fact]
        public void BombClearsALinkablePair()
        {
            var view = Open();
            Model.ItemBombCount = 1;
            var before = Ids();
            try
            {
            // The pairs are listed before the click, because the removed cells are empty
            // afterwards.
            var cells = before.Keys.Select(k => new LinkPoint { x = k.Item1, y = k.Item2 }).ToList();
            // Both orders of each pair are included, so the two cells in gone match whichever
            // order Except yields them in.
            var linkable = cells.SelectMany(a => cells.Where(b => (a.x, a.y) != (b.x, b.y) && LinkUpProcessor.getInstance().isCanLink(a, b)).Select(b => ((a.x, a.y), (b.x, b.y)))).ToList();
            EnginePlayer.Click(view.ItemBombGet.gameObject);
            EnginePlayer.RunSeconds(2.5f);
            var gone = before.Keys.Except(Ids().Keys).ToList();
            // Except leaves only the cells the bomb emptied, and there must be exactly two.
            Assert.Equal(2, gone.Count);
            Assert.Contains((gone[0], gone[1]), linkable);
            Assert.Equal(0, Model.ItemBombCount);
            }
            finally
            {
                // The finally block closes the screen even after a failed assert, so the next test
                // starts from the main screen.
                Close(view);
            }
        }

        [Fact]
        public void TimeRestartsTheClockWithThreeStars()
        {
            var view = Open();
            // Sixty ticks of the countdown by hand are expected to cost one of the three stars.
            for (int i = 0; i < 60; i++)
                view.TimeCountdown();
            Assert.Equal(2, view.obj_Stars.Count(s => s.activeSelf));
            Model.ItemTimeCount = 1;
            EnginePlayer.Click(view.ItemTimeGet.gameObject);
            EnginePlayer.RunFrame();
            // After the item and one frame, the clock reads 02:59 and all three stars are back.
            Assert.Equal("02:59", view.txt_TimeCountdown.text);
            Assert.Equal(3, view.obj_Stars.Count(s => s.activeSelf));
            Close(view);
        }

        [Fact]
        public void WithNoneInStockTheBombWaitsForTheRewardedVideo()
        {
            var view = Open();
            Model.ItemBombCount = 0;
            int tiles = Ids().Count;
            // With no stock, nothing is cleared after 1 second, but a pair is gone 4 seconds later
            // while the stock stays at 0.
            EnginePlayer.Click(view.ItemBombGet.gameObject);
            EnginePlayer.RunSeconds(1);
            Assert.Equal(tiles, Ids().Count);
            EnginePlayer.RunSeconds(4);
            Assert.Equal(tiles - 2, Ids().Count);
            Assert.Equal(0, Model.ItemBombCount);
            Close(view);
        }
    }
}
