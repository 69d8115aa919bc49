/*
 * One-button prompt. The view fills the title, body and Confirm caption from the
 * OpenMessageBoxCommand.CommandParam at show-parameter index 0, and binds Confirm to its
 * ConfirmAction. The close control, named Cancel but found at the root Quit node outside Panel, is
 * handled by the mediator rather than by the parameter.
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
    /// 界面:用于提示的，并且只有选择按钮一个
    /// </summary>
    public class MessageBox3UIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBox3UIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            // Maps the Quit node to a close: it plays the AudioId.Close sound and then dispatches
            // this view's UIName on CloseUISignal. Neither class here calls the parameter's
            // CancelAction.
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                {
                    View.Cancel,
                    () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Close, false);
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
    
    public class MessageBox3UIView : UIBaseUIView
    {
        [AutoUIInject("Panel/Title/Text")]
        public Text Title;

        [AutoUIInject("Panel/Content")]
        public Text Content;

        [AutoUIInject("Panel/Confirm/Text")]
        public Text ConfirmText;

        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;

        [AutoUIInject("Quit")]
        public EventTriggerListener Cancel;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>(0);
            // The early return comes before Confirm is bound, so without a parameter only the
            // mediator's Quit close is wired.
            if (null == openParam) return;

            Title.text = openParam.TitleString;
            Content.text = openParam.ContentString1;
            ConfirmText.text = openParam.ConfirmString;
            Confirm.OnClickDelegate = (go, data) => { openParam.ConfirmAction(); };
        }
    }
}
