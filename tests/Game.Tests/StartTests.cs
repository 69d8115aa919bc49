/*
 * Boots the game, checks that the main screen opens, and clicks its sign icon to open the daily
 * sign screen, which shows that the main screen's mediator is wired. It then closes that screen
 * and runs two frames.
 */
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartOpensTheMainScreenWithItsMediator()
        {
            GameBoot.Start();
            var uiModel = Singleton<UIModel>.Instance;
            Assert.True(uiModel.IsUIActive(UIDefine.Name.IdiomMain));
            // The main screen's buttons run through its mediator.
            Assert.True(EnginePlayer.Click("Lower/Sign/Icon"));
            // The second argument to RunUntil bounds the wait.
            Assert.True(GameBoot.RunUntil(() => uiModel.IsUIActive(UIDefine.Name.DailySign), 2));
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.DailySign);
            EnginePlayer.RunFrames(2);
        }
    }
}
