/*
 * Checks three things about the turntable: a spin grants the prize of the slot the pointer stops
 * on, the wheel control steps through slots along its curve, and rows with zero weight are never
 * drawn. The first test opens the turntable screen from the main screen and spins through its
 * start button. It waits out the video, then reads the pointer's final angle to find the row whose
 * prize should have been added. The other two tests drive the wheel control and the model's draw
 * directly.
 */
using System;
using System.Linq;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TurnTableTests
    {
        /// <summary>
        /// Maps a prize item id to the model field that holds its stock. Only ids 1, 3, 4 and 8 are
        /// mapped, and any other id gives NaN.
        /// </summary>
        static float Stock(IdiomModel m, int itemId) =>
            itemId == 1 ? m.Gold : itemId == 3 ? m.ItemRefreshCount : itemId == 4 ? m.ItemBombCount : itemId == 8 ? m.ItemTimeCount : float.NaN;

        [Fact]
        public void ASpinEndsOnTheDrawnSlotAndGrantsThatRowsPrize()
        {
            GameBoot.Start();
            var m = GameBoot.Model;
            // Five spins are left, so the single spin below should leave four.
            m.RemainTimesTurntable = 5;
            m.TurntableTimes = 0;
            Assert.True(EnginePlayer.Click("Upper/TurntableBg/Turntable"));
            EnginePlayer.RunFrames(2);
            var view = UnityEngine.Object.FindObjectsOfType<TurnTableUIView>().First();
            // Stock is taken after the screen opens so that only the spin's prize changes these
            // values.
            var before = new[] { 1, 3, 4, 8 }.ToDictionary(id => id, id => Stock(m, id));

            EnginePlayer.Click(view.StartTurn.gameObject);
            // The video covers the screen, then the start button ignores touches while the wheel turns.
            Assert.False(EnginePlayer.Click(view.StartTurn.gameObject));
            EnginePlayer.RunSeconds(IdiomSDKManager.VideoSeconds + 0.1f);
            Assert.False(EnginePlayer.Click(view.StartTurn.gameObject));
            Assert.True(GameBoot.RunUntil(() => Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.GetItem)));
            EnginePlayer.RunFrames(2);

            int rows = ManagerMediator.DataManager.GetTableRowCount<TableTemplateZhuanPan>();
            // The pointer turns against the wheel, so the slot is counted back from 360 degrees.
            // With 8 rows and a pointer at 270 degrees, (360 - 270) / 45 = 2 gives slot 2. A
            // pointer at 0 gives 8, and % rows folds that to slot 0.
            int slot = (int)Math.Round((360 - view.Pointer.transform.eulerAngles.z) / (360f / rows)) % rows;
            // Rows are numbered from 1, so slot n is row n + 1.
            var row = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(slot + 1);
            Assert.Equal(before[row.ItemId] + (int)row.Count, Stock(m, row.ItemId));
            Assert.Equal(4, m.RemainTimesTurntable);

            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.GetItem);
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.TurnTable);
            EnginePlayer.RunFrames(2);
        }

        [Fact]
        public void TheWheelStepsASlotAtATimeAlongItsCurve_AStartDuringTheSpinIsIgnored()
        {
            GameBoot.Start();
            var wheel = new GameObject("Wheel").AddComponent<ZhuanPanControl>();
            // A straight curve from (0,0) to (1,1) makes the wheel move at an even pace, which
            // keeps the step counts below predictable.
            wheel.AnimationCurve.keys = new[] { new Keyframe { time = 0, value = 0 }, new Keyframe { time = 1, value = 1 } };
            int stoppedAt = -1;
            int Spin()
            {
                int steps = 0;
                // Runs one frame per pass while the wheel spins. A frame counts as one step
                // whenever the angle changed, however far it moved, so the counts are checked
                // against ranges rather than exact values.
                for (float angle = wheel.transform.eulerAngles.z; wheel.Spinning; EnginePlayer.RunFrame())
                    if (angle != wheel.transform.eulerAngles.z) { steps++; angle = wheel.transform.eulerAngles.z; }
                return steps;
            }
            // The callback records the slot index the wheel stops on.
            wheel.Init(index => stoppedAt = index);
            wheel.StartTurn(3, 2, 8);
            // This start comes while the first spin is still running, so it must be ignored. The
            // wheel still ends on slot 2, not slot 5.
            wheel.StartTurn(3, 5, 8);
            // Three turns and two slots are 26 steps of 45 degrees over the 75 frames of the spin.
            Assert.InRange(Spin(), 24, 27);
            Assert.Equal(2, stoppedAt);
            // The next spin starts from slot 2: on to slot 4 of the fourth turn is 34 steps.
            wheel.StartTurn(3, 4, 8);
            Assert.InRange(Spin(), 32, 35);
            UnityEngine.Object.Destroy(wheel.gameObject);
        }

        [Fact]
        public void ARowWithWeightZeroIsNeverDrawn()
        {
            GameBoot.Start();
            // Draws 300 times and keeps each distinct index. The index is zero-based, so index i
            // names row i + 1.
            var drawn = Enumerable.Range(0, 300).Select(_ => GameBoot.Model.GetTurntableIndex()).Distinct().ToList();
            Assert.All(drawn, i => Assert.True(ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(i + 1).Weight > 0));
        }
    }
}
