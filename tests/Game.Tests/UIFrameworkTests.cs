using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>How a screen opens, closes and comes back from the cache (issue 6).</summary>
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
            Assert.True(uiModel.CachedUIViewDict.ContainsKey(UIDefine.Name.TetrisPause));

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
            Assert.False(GameBoot.IsOpen(UIDefine.Name.IdiomFillInTheBlank));
        }
    }
}
