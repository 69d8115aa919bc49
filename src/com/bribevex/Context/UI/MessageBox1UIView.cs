/*
 * Shows a prompt with a title, a body, a warning line and two buttons. All texts and click actions
 * come from the OpenMessageBoxCommand.CommandParam at show-parameter index 0. The mediator hooks
 * the view's OnClickSignal to OnClick on register and unhooks it on removal. It sets no per-button
 * actions, so the buttons act only through the delegates the view binds in InitAfterShow.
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
    public class MessageBox1UIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBox1UIView View { get; set; }
        
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            base.OnRegister();
        }
        
        public override void OnRemove()
        {
            base.OnRemove();
            
            View.OnClickSignal.RemoveListener(OnClick);

            // The map is cleared after the base removal step, but this mediator never fills it,
            // unlike MessageBox3 and MessageBoxBuy.
            ViewEventTriggerActions = null;
        }
        
    }

    public class MessageBox1UIView : UIBaseUIView
    {
        [AutoUIInject("Panel/Title/Text")]
        public Text Title;

        [AutoUIInject("Panel/Content")]
        public Text Content;

        [AutoUIInject("Panel/WarningContent")]
        public Text WarningContent;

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
            // Without a parameter, the labels keep their previous text and no click delegates are
            // bound.
            if (null == openParam) return;

            Title.text = openParam.TitleString;
            Content.text = openParam.ContentString1;
            WarningContent.text = openParam.WarningContentString;
            ConfirmText.text = openParam.ConfirmString;
            CancelText.text = openParam.CancelString;

            // Each lambda captures this show's openParam, so a later show with a new parameter
            // rebinds both buttons to that parameter's actions.
            Confirm.OnClickDelegate = (go, data) => { openParam.ConfirmAction(); };
            Cancel.OnClickDelegate = (go, data) => { openParam.CancelAction(); };
        }
    }
}
