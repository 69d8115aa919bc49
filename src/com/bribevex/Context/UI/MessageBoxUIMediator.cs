/*
 * Mediator for a small two-button prompt. LeftButton and RightButton are each mapped to run the
 * view's matching optional click action and then close the box by dispatching the view's UIName on
 * CloseUISignal.
 */
#region using

using System;
using System.Collections.Generic;
using Common;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

#endregion

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 小提示界面
    /// </summary>
    public class MessageBoxUIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBoxUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                {
                    View.LeftButton,
                    () =>
                    {
                        // The action is optional; when it is null, the click still closes the box.
                        if (View.LeftButtonClickAction != null)
                        {
                            View.LeftButtonClickAction();
                        }                            
                        
                        // The close is dispatched only after the action returns.
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                },

                {
                    View.RightButton,
                    () =>
                    {
                        // The right button uses the same order as the left: the optional action
                        // first, then the close.
                        if (View.RightButtonClickAction != null)
                        {
                            View.RightButtonClickAction();
                        }                            
                        
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                },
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
