/*
 * Mediator for the phone-credit draw screen: registering wires the close and sign buttons to their
 * actions, and removal undoes that wiring.
 */
using System;
using System.Collections.Generic;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class ChipMainUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public ChipMainUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            // The button-to-action map is filled before base.OnRegister runs and cleared after
            // base.OnRemove, keeping the map set for the base class's whole registration.
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
                [View.Close] = () => UISignalManager.CloseUISignal.Dispatch(View.UIName),
                [View.Sign] = () => View.SignEvent(),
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
