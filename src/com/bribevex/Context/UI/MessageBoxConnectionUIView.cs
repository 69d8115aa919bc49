/*
 * Connection notice with a single Confirm button. The view first hands the Quit image and its own
 * RectTransform to ImageHelper.SetBlurScreenShot. Then, given an
 * OpenMessageBoxCommand.CommandParam at show-parameter index 0, it sets the Confirm caption and
 * action and picks which of two content blocks to show.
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
    /// 界面:用于连接的提示
    /// </summary>
    public class MessageBoxConnectionUIMediator : UIBaseUIMediator
    {
        [Inject]
        public MessageBoxConnectionUIView View { get; set; }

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

    public class MessageBoxConnectionUIView : UIBaseUIView
    {
        [AutoUIInject]
        public Image Quit;

        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;

        [AutoUIInject("Panel/Confirm/Text")]
        public Text ConfirmContent;

        [AutoUIInject("Panel/Content")]
        public GameObject Content;
        
        [AutoUIInject("Panel/Content1")]
        public GameObject Content1;
        
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            
            // This runs before the parameter check, so the backdrop is set even when no parameter
            // is given.
            ImageHelper.SetBlurScreenShot(Quit, RectTransform);
            
            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>(0);
            if (null == openParam) return;

            ConfirmContent.text = openParam.ConfirmString;
            Confirm.OnClickDelegate = (go, data) => { openParam.ConfirmAction(); };

            // The login page counts as active only when Login is active and CreateHuman is not.
            // With both active, isLoginPage is false and Content shows. Exactly one of Content and
            // Content1 ends up active.
            var isLoginPage = Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.Login) && !Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.CreateHuman);
            GameObjectHelper.SetActiveSilent(Content, !isLoginPage);
            GameObjectHelper.SetActiveSilent(Content1, isLoginPage);
        }
    }
}
