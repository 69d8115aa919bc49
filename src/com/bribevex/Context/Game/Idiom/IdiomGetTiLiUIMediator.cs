/*
 * Mediator for the popup that refills TiLi. Quit plays the close sound and closes the popup.
 * GetTiLi and Back forward to view methods, which decide whether a video is shown or the popup
 * just closes.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomGetTiLiUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public IdiomGetTiLiUIView View { get; set; }
        
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, Action>()
            {
                [View.Quit] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Close, false);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                },

                [View.GetTiLi] = () =>
                {
                    // Video handling, the full-energy guard and the refill all live in the view's
                    // GetTiLiEvent.
                    View.GetTiLiEvent();
                },

                [View.Back] = () =>
                {
                    View.BackEvent();
                }
                
            };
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
