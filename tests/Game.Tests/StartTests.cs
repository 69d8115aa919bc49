using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartOpensTheMainScreenWithItsMediator()
        {
            GameBoot.Start();
            Assert.True(Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.IdiomMain));
            var view = System.Linq.Enumerable.FirstOrDefault(UnityEngine.Object.FindObjectsOfType<IdiomMainUIView>());
            Assert.NotNull(view);
            Assert.NotNull(view.Model);
        }
    }
}
