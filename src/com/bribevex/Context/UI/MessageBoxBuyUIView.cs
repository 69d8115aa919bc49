/*
 * Purchase confirmation box. The view reads the OpenMessageBoxCommand.CommandParam at
 * show-parameter index 0, binds RightButton to ConfirmAction and LeftButton to CancelAction, and
 * writes the title and the SureCost1 text. The mediator maps the root Quit node to dispatching
 * this view's UIName on CloseUISignal, with no sound, unlike MessageBox3.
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
    /// 界面:用于提示的，且有道具信息
    /// </summary>
    public class MessageBoxBuyUIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBoxBuyUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>
            {
                {
                    View.Quit,
                    () =>
                    {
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

    public class MessageBoxBuyUIView : UIBaseUIView
    {
        [AutoUIInject("Quit")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/LeftButton")]
        public EventTriggerListener LeftButton;

        [AutoUIInject("Panel/RightButton")]
        public EventTriggerListener RightButton;

        /// <summary>
        /// These text fields are LinkImageText rather than plain Text; this view writes only Title
        /// and SureCost1.
        /// </summary>
        [AutoUIInject("Panel/Title/Text")]
        public LinkImageText Title;

        [AutoUIInject("Panel/CostValue/CurrencyIcon/SureCost1")]
        public LinkImageText SureCost1;

        [AutoUIInject("Panel/CostValue/CurrencyIcon")]
        public Image CurrencyIcon;

        [AutoUIInject("Panel/CostValue")]
        public LinkImageText CostValue;

        [AutoUIInject("Panel/CostValue/SureCost2")]
        public LinkImageText SureCost2;

        [AutoUIInject("Panel/WarningTipText")]
        public LinkImageText WarningTipText;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>(0);
            // Everything below, including the background call, is skipped when no parameter is
            // given.
            if (null == openParam) return;

            // Right confirms and left cancels; neither closes the box here, so closing is left to
            // the actions or to Quit.
            RightButton.OnClickDelegate = (go, data) => { openParam.ConfirmAction(); };
            LeftButton.OnClickDelegate = (go, data) => { openParam.CancelAction(); };
            Title.text = openParam.TitleString;
            SureCost1.text = openParam.ContentString1;

            // Hands the Image on the Quit node and the canvas RectTransform to
            // ImageHelper.SetBlurScreenShot, so Quit is expected to carry an Image component.
            ImageHelper.SetBlurScreenShot(Quit.GetComponent<Image>(), Canvas.GetComponent<RectTransform>());
        }
    }
}
