/*
 * Two-button prompt built like MessageBox1 but without the warning line. The view copies the
 * title, body and both button captions from the OpenMessageBoxCommand.CommandParam at
 * show-parameter index 0, and binds Confirm and Cancel to its ConfirmAction and CancelAction. The
 * mediator only hooks OnClickSignal to OnClick and adds no actions of its own.
 */
#region using

using System;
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
    /// 界面:用于提示的，并且有左右选择按钮
    /// </summary>
    public class MessageBox2UIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBox2UIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            base.OnRegister();
        }

        public override void OnRemove()
        {
            base.OnRemove();

            View.OnClickSignal.RemoveListener(OnClick);

            ViewEventTriggerActions = null;
        }
    }

    public class MessageBox2UIView : UIBaseUIView
    {
        [AutoUIInject("Panel/Title/Text")]
        public Text Title;

        [AutoUIInject("Panel/Content")]
        public Text Content;

        [AutoUIInject("Panel/Confirm/Text")]
        public Text ConfirmText;

        [AutoUIInject("Panel/Cancel/Text")]
        public Text CancelText;

        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;

        [AutoUIInject("Panel/Cancel")]
        public EventTriggerListener Cancel;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>(0);
            // With no parameter, nothing is set and the buttons keep any delegates bound by an
            // earlier show.
            if (null == openParam) return;

            Title.text = openParam.TitleString;
            Content.text = openParam.ContentString1;
            ConfirmText.text = openParam.ConfirmString;
            CancelText.text = openParam.CancelString;

            // A click only runs the parameter's action; this view dispatches no close itself.
            Confirm.OnClickDelegate = (go, data) => { openParam.ConfirmAction(); };
            Cancel.OnClickDelegate = (go, data) => { openParam.CancelAction(); };
        }
    }
}
