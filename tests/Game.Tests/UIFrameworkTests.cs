/*
 * Tests the screen framework through its UI signals and the shared UI model. A closed screen is
 * parked in the model's cache and comes back as the same view when opened again. Opening the main
 * screen closes the popup over it, and returning to main after a level shows the main screen. The
 * tick keeps running past an entry that has no view yet. Two smaller tests cover how the show
 * parameters report a missing value and how a multi-select list takes a pick.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>How a screen opens, closes and comes back from the cache.</summary>
    public class UIFrameworkTests
    {
        [Fact]
        public void AScreenClosesIntoTheCacheAndOpensAgainFromIt()
        {
            var uiModel = Singleton<UIModel>.Instance;
            var view = MessageBoxTests.Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause);

            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.TetrisPause);
            EnginePlayer.RunFrames(2);
            Assert.False(uiModel.IsUIActive(UIDefine.Name.TetrisPause));
            Assert.False(view.gameObject.activeInHierarchy);
            // A closed screen stays loaded but inactive, kept under its name in the cache.
            Assert.True(uiModel.CachedUIViewDict.ContainsKey(UIDefine.Name.TetrisPause));

            // Opening the screen again reuses the cached view and removes it from the cache.
            Assert.Same(view, MessageBoxTests.Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause));
            Assert.False(uiModel.CachedUIViewDict.ContainsKey(UIDefine.Name.TetrisPause));
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.TetrisPause);
            EnginePlayer.RunFrame();
        }

        [Fact]
        public void OpeningTheFullScreenThatIsOpenClosesThePopupsOverIt()
        {
            var uiModel = Singleton<UIModel>.Instance;
            MessageBoxTests.Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause);
            // The pause popup is open when the main screen is opened, and the popup must close.
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.IdiomMain });
            EnginePlayer.RunFrames(2);
            Assert.True(uiModel.IsUIActive(UIDefine.Name.IdiomMain));
            Assert.False(uiModel.IsUIActive(UIDefine.Name.TetrisPause));
        }

        [Fact]
        public void ReturnToMainAfterALevelOpensTheMainScreenNotTheLevel()
        {
            PlayTests.Open();
            PlayTests.Close();
            Singleton<UISignalManager>.Instance.ReturnToMainUISignal.Dispatch();
            EnginePlayer.RunFrames(2);
            Assert.True(GameBoot.IsOpen(UIDefine.Name.IdiomMain));
            // The level screen must not come back even though it was the last screen opened.
            Assert.False(GameBoot.IsOpen(UIDefine.Name.IdiomFillInTheBlank));
        }

        [Fact]
        public void AnActiveEntryWhoseViewIsStillLoadingDoesNotStopTheTickOfTheViewsAfterIt()
        {
            var uiModel = Singleton<UIModel>.Instance;
            var view = MessageBoxTests.Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause);
            int ticks = 0;
            view.OnTickSignal.AddListener(dt => ticks++);
            // This entry has only a name and no view, as if the screen were still loading.
            var loading = new UILoadState { UIName = UIDefine.Name.MessageBox };
            // It goes first in the list so the tick meets it before the pause view.
            uiModel.ActiveUIViews.Insert(0, loading);
            EnginePlayer.RunFrame();
            // The entry is removed again so it does not stay in the shared model for later tests.
            uiModel.ActiveUIViews.Remove(loading);
            // One frame must give the view behind the loading entry exactly one tick.
            Assert.Equal(1, ticks);
            GameBoot.Close(UIDefine.Name.TetrisPause);
        }

        [Fact]
        public void AShowParamThatWasNotPassedIsNotOfTheAskedType()
        {
            // Only one value was passed, at index 0, so index 1 must not report as an int.
            Assert.False(new UIView.ShowParam(new object[] { 1 }).IsTargetType<int>(1));
        }

        [Fact]
        public void AMultiSelectListWithTheDefaultMaximumTakesASelection()
        {
            GameBoot.Start();
            var go = new GameObject("Picks");
            // The content component is added before the list is built over this transform.
            go.AddComponent<UIToggleScrollViewContent>();
            var picks = new Picks(go.transform);
            // With the default maximum, a single pick must land in the multi-selection.
            picks.Pick(1);
            Assert.Contains(1, picks.MultiSelected);
            Object.Destroy(go);
        }

        /// <summary>A three-row multi-select list with the default maximum count.</summary>
        class Picks : UIScrollToggleElementView
        {
            /// <summary>
            /// Builds without a second argument to the base, then registers and sets up
            /// multi-select itself, so the list is ready once constructed.
            /// </summary>
            public Picks(Transform transform) : base(transform, null)
            {
                OnRegister();
                Init(isSingleToggle: false);
            }

            public override string GetElementPrefabResourcePath() => "Prefabs/UI/Picks";
            public override int ElementCount() => 3;
            /// <summary>
            /// Toggles the element for this data index through the base class's own handler.
            /// </summary>
            public void Pick(int dataIndex) => OnSetElementToggle(dataIndex, false);
        }
    }
}
