/*
 * Mediator for the item-reward popup. On register it hooks the shared click handler to the view
 * and maps the Ok button to a close request for this view's UI name.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomGetSomethingSuccessUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public IdiomGetSomethingSuccessUIView View { get; set; }
        
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, Action>()
            {
                [View.Ok] = () =>
                {
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                }
            };
            // The button map is built before base.OnRegister runs; OnRemove calls the base first,
            // then drops the listener and clears the map.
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
