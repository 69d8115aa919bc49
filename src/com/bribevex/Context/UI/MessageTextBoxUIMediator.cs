/*
 * Connects the scrolling text box view to UI control: registering subscribes OnClick to the view's
 * click signal and maps the Quit trigger to a close request, then runs the base registration.
 * Removal runs the base step first and then drops both the listener and the trigger map.
 */
using com.bribevex.SDK;
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using com.bribevex.SDK.UI;
using com.bribevex.Common;
using com.bribevex.Context.Services.AssetLoader;
using com.bribevex.Context.Controller;
using com.bribevex.Model.Tables;
using DG.Tweening;
using DG.Tweening.Core;
namespace com.bribevex.Context.UI
{
    public class MessageTextBoxUIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageTextBoxUIView View { get; set; }
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                    {View.Quit,()=>
                    {
                        // The close request is identified by the view's own UIName.
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }}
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
