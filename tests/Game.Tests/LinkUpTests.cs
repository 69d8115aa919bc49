/*
 * Checks LinkUpProcessor apart from the running game, using fresh instances built from the level
 * files in the levels folder beside the test binary. Joined is an independent search of the link
 * rule, and isCanLink is compared with it over every tile pair of five stages. Other tests play a
 * level to the end through recommand and link. They also cover how Link repairs a cached link that
 * lost an end, and how LinkList picks a live cached link over a dead one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The link-up engine as IdiomModel drives it: a level file, init, then the link calls.</summary>
    public class LinkUpTests
    {
        static (LinkUpProcessor, BarrierData) Load(int stage)
        {
            // The file for stage N must exist as levels/stage_N.json.
            var data = JsonUtility.FromJson<BarrierData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "levels", $"stage_{stage}.json")));
            var processor = new LinkUpProcessor();
            processor.init(data);
            return (processor, data);
        }

        static LinkPoint P(int x, int y) => new LinkPoint { x = x, y = y };

        // The rule: a path of empty cells inside the board, at most two turns.
        static bool Joined(LinkPatch[,] board, (int x, int y) a, (int x, int y) b)
        {
            // Direction 0 steps +x, 1 steps -x, 2 steps +y and 3 steps -y.
            int[] dx = { 1, -1, 0, 0 }, dy = { 0, 0, 1, -1 };
            // The search starts in all four directions from a with no turns, so the first step is
            // never counted as a turn.
            var queue = new Queue<(int x, int y, int d, int turns)>(Enumerable.Range(0, 4).Select(d => (a.x, a.y, d, 0)));
            var seen = new HashSet<(int, int, int, int)>();
            while (queue.Count > 0)
            {
                var (x, y, d, turns) = queue.Dequeue();
                int nx = x + dx[d], ny = y + dy[d];
                // A step off the board ends that branch, so no path runs around the outside of the
                // board.
                if (nx < 0 || ny < 0 || nx >= board.GetLength(0) || ny >= board.GetLength(1)) continue;
                // Reaching b succeeds whatever b holds; only the cells in between must be empty
                // (itemId 0).
                if ((nx, ny) == b) return true;
                if (board[nx, ny].itemId != 0) continue;
                // Changing direction adds a turn, and only states with at most 2 turns are kept.
                // seen stores (x, y, direction, turns), so each state is queued at most once. For
                // example, with a at (0,0), b at (2,1), and (1,0) and (2,0) empty, the path goes
                // right twice and then down with 1 turn.
                for (int nd = 0; nd < 4; nd++)
                    if (turns + (nd != d ? 1 : 0) <= 2 && seen.Add((nx, ny, nd, turns + (nd != d ? 1 : 0))))
                        queue.Enqueue((nx, ny, nd, turns + (nd != d ? 1 : 0)));
            }
            return false;
        }

        [Fact]
        public void InitLaysPairsOfLevelIdsOnThePatternCellsOnly()
        {
            for (int stage = 1; stage <= 5; stage++)
            {
                var (processor, data) = Load(stage);
                var ids = new List<int>();
                for (int x = 0; x < data.horizontalMax; x++)
                    for (int y = 0; y < data.verticalMax; y++)
                    {
                        var patch = processor.linkBoard.board[x, y];
                        // Across stages 1 to 5, a cell holds a tile exactly when the level marks
                        // it inPattern.
                        Assert.Equal(data.boardColumn[x].patches[y].inPattern, patch.itemId != 0);
                        if (patch.itemId != 0) ids.Add(patch.itemId);
                    }
                // Each id must be one of the level's items and must appear an even number of
                // times, so the tiles can pair off.
                Assert.All(ids.GroupBy(i => i), g => Assert.True(data.items.Contains(g.Key) && g.Count() % 2 == 0));
            }
        }

        [Fact]
        public void IsCanLinkAcceptsOnlyLikePairsJoinedByTwoTurnsOfEmptyCells()
        {
            int blocked = 0;
            for (int stage = 1; stage <= 5; stage++)
            {
                var (processor, data) = Load(stage);
                var board = processor.linkBoard.board;
                var tiles = (from x in Enumerable.Range(0, data.horizontalMax) from y in Enumerable.Range(0, data.verticalMax)
                             where board[x, y].itemId != 0 select (x, y)).ToList();
                foreach (var a in tiles)
                    foreach (var b in tiles.Where(b => b != a))
                    {
                        bool like = board[a.x, a.y].itemId == board[b.x, b.y].itemId;
                        bool expected = like && Joined(board, a, b);
                        // blocked counts like pairs that are not joined. The final assert needs at
                        // least one such pair, so a processor that matched ids alone would fail.
                        if (like && !expected) blocked++;
                        Assert.True(expected == processor.isCanLink(P(a.x, a.y), P(b.x, b.y)), $"stage {stage} {a}-{b}");
                    }
            }
            Assert.True(blocked > 0);
        }

        [Fact]
        public void RecommandNamesALinkablePairUntilTheBoardIsClear()
        {
            var (processor, data) = Load(3);
            int links = 0;
            // Plays stage 3 to the end: recommand must name a pair that links, and link must empty
            // both of its cells.
            while (processor.linkExist())
            {
                var pair = processor.recommand();
                Assert.NotNull(pair);
                Assert.True(processor.isCanLink(pair[0], pair[1]));
                Assert.NotNull(processor.link(pair[0], pair[1]));
                Assert.False(processor.linkBoard.board[pair[0].x, pair[0].y].hasItem || processor.linkBoard.board[pair[1].x, pair[1].y].hasItem);
                links++;
            }
            // The number of links must equal the pattern cells divided by 2 (40 cells give 20
            // links), so no tile is left.
            Assert.Equal(data.boardColumn.Sum(c => c.patches.Count(p => p.inPattern)) / 2, links);
            Assert.Null(processor.recommand());
        }

        [Fact]
        public void ALinkWithOneEndGoneIsFixedToALikeTileAndACachedLinkPastAVanishedOneIsPulled()
        {
            // Remain: A-B was cached, then A went with C; the fix swaps A for a like tile that B reaches.
            var found = false;
            // Tries up to 50 boards, cycling through stages 1, 2, 3, 4, 5, 1 and so on, until a
            // usable case turns up.
            for (int attempt = 0; attempt < 50 && !found; attempt++)
            {
                var board = Load(attempt % 5 + 1).Item1.linkBoard;
                var tiles = (from LinkPatch patch in board.board where patch.hasItem select patch.linkPoint).ToList();
                // a links to c now, and b is another tile with a's id, so A-B is a like pair.
                var (a, b, c) = (from a1 in tiles from c1 in tiles where a1 != c1 && board.isCanLink(a1, c1)
                                 from b1 in tiles where b1 != a1 && b1 != c1 && board.board[b1.x, b1.y].itemId == board.board[a1.x, a1.y].itemId
                                 select (a1, b1, c1)).FirstOrDefault();
                if (a == null) continue;
                // Removing a with c leaves the cached A-B link with one end gone, which gives the
                // Remain state.
                board.link(a, c);
                var remain = new Link { points = new[] { a, b } };
                Assert.Equal(LinkState.Remain, remain.reportState(board));
                remain.fixRemainState(board);
                if (remain.points[0].Equals(a)) continue;       // no like tile that B reaches
                Assert.Equal(LinkState.Available, remain.reportState(board));
                // The LinkPoint stored at a's cell must still hold a's own coordinates after the
                // fix.
                Assert.Equal(new { a.x, a.y }, new { board.board[a.x, a.y].linkPoint.x, board.board[a.x, a.y].linkPoint.y });
                found = true;
            }
            Assert.True(found);

            var (processor, _) = Load(3);
            // The first two empty cells in board order form a link that can no longer be made.
            var empty = (from LinkPatch patch in processor.linkBoard.board where !patch.hasItem select patch.linkPoint).Take(2).ToArray();
            var live = new Link { points = processor.recommand() };
            var cache = new LinkList();
            cache.init();
            cache.addLink(new Link { points = empty });
            // The dead link is added first, so pullEasyLink must pass over it and return the very
            // same live instance.
            cache.addLink(live);
            Assert.Same(live, cache.pullEasyLink(processor.linkBoard));
        }
    }
}
