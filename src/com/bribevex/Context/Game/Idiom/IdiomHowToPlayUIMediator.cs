/*
 * Mediator for the how-to-play panel. Tapping the view's Close_Bg listener plays the close sound
 * and sends a close request for the view's UI name. OnRemove undoes the click listener and clears
 * the button map.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomHowToPlayUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public IdiomHowToPlayUIView View { get; set; }
        
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, Action>()
            {
                [View.Close_Bg] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Close, false);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                }
            };
            // The map is filled before the base registration runs.
            base.OnRegister();
        }
        
        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            ViewEventTriggerActions = null;
        }
        
    }
}
