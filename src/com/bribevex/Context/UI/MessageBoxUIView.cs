/*
 * Fills a message box once it is shown: two click callbacks and three texts come from positional
 * show parameters 0 to 4, and the button captions come from an optional table template in slot 5.
 * Each field is bound to a child object through the AutoUIInject path beside it. InitAfterShow
 * runs the base step first and then Init, so the labels are filled each time the box is shown.
 */
using com.bribevex.Common;
using System;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.SDK.UI;
using DG.Tweening;
namespace com.bribevex.Context.UI
{
    public class MessageBoxUIView : UIBaseUIView
    {
        [AutoUIInject("Panel/LeftButton")]
        public EventTriggerListener LeftButton;

        [AutoUIInject("Panel/RightButton")]
        public EventTriggerListener RightButton;

        [AutoUIInject("Panel/Title/Text")]
        public Text Title;

        [AutoUIInject("Panel/TipText")]
        public Text TipText;



        [AutoUIInject("Panel/WarningTipText")]
        public Text WarningTipText;

        [AutoUIInject("Panel/LeftButton/Text")]
        public Text LeftBtnName;

        [AutoUIInject("Panel/RightButton/Text")]
        public Text RightBtnName;

        public Action LeftButtonClickAction;

        public Action RightButtonClickAction;

        #region 初始化
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Init();
        }

        private void Init()
        {
            // Slots 0 and 1 are read without a default, so a missing callback is left to whatever
            // GetParam returns.
            LeftButtonClickAction = ShowParams.GetParam<Action>(0);
            RightButtonClickAction = ShowParams.GetParam<Action>(1);
            Title.text = ShowParams.GetParam<string>(2, string.Empty);
            TipText.text = ShowParams.GetParam<string>(3, string.Empty);
            WarningTipText.text = ShowParams.GetParam<string>(4, string.Empty);
            TableTemplateMessageBox messageBox = ShowParams.GetParam<TableTemplateMessageBox>(5);
            // Without a template in slot 5, both button captions keep the text they already had.
            if (messageBox == null) return;
            LeftBtnName.text = messageBox.CancelText;
            RightBtnName.text = messageBox.ConfirmText;
        }
        #endregion
    }
}
