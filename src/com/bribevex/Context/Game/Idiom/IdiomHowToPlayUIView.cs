/*
 * View for the how-to-play panel; its only bound element is the BG listener the mediator uses to
 * close it.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomHowToPlayUIView : IdiomBaseUIView
    {
        [AutoUIInject("BG")] public EventTriggerListener Close_Bg;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
        }
    }
}
