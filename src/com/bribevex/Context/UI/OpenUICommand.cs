/*
 * Opens a UI by name and keeps UIModel's back stack and popup lists in step. An already active UI
 * is shown again with the new parameters. Otherwise, an unconfigured name is logged and dropped. A
 * full-screen UI hides all active views, moves to the top of FullScreenUINames and, on a fresh
 * open, gets an empty popup list. A popup is recorded under the newest full-screen UI. The view is
 * then created in a coroutine on UIRoot, and is added to ActiveUIViews and shown only once loading
 * finishes.
 */
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 打开界面：可见的界面重新显示；否则从缓存取出或创建后显示。全屏界面先关掉之前的界面（留作回退）
    /// </summary>
    public class OpenUICommand : CommandBase
    {
        public class CommandParam
        {
            public UIDefine.Name UIName;
            public object[] ShowParams;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            Open(Param.UIName, Param.ShowParams, false);
        }

        public static void Open(UIDefine.Name uiName, object[] showParams, bool isBackOpen)
        {
            var uiModel = Singleton<UIModel>.Instance;
            var activeUI = uiModel.GetActiveUI(uiName);
            if (null != activeUI)
            {
                // 已打开的全屏界面再次打开时，盖在它上面的弹窗都关掉
                if (UIDefine.OpenType.FullScreen == uiModel.GetUIType(uiName))
                {
                    HideActiveUIViews(activeUI);
                }
                // On this path the view just gets the new showParams; nothing is created and no
                // lists change.
                activeUI.Show(true, showParams, isBackOpen);
                return;
            }

            // 没有配置的界面不能打开，也不关掉现有的界面
            if (null == ManagerMediator.ConfigManager.UIConfig.Find(uiName))
            {
                LogManager.LogError("没有配置", uiName);
                return;
            }

            if (UIDefine.OpenType.FullScreen == uiModel.GetUIType(uiName))
            {
                // Hidden views leave ActiveUIViews but stay in FullScreenUINames and PopupUINames,
                // which is how BackOpenFormerUIsCommand can reopen them later.
                HideActiveUIViews(null);
                // Remove then Add moves a reopened name to the end, so each name appears once with
                // the newest last: [A, B] becomes [B, A] when A opens.
                uiModel.FullScreenUINames.Remove(uiName);
                uiModel.FullScreenUINames.Add(uiName);
                // A back-open keeps the popup list recorded earlier, so its popups can be reopened
                // too.
                if (!isBackOpen)
                {
                    uiModel.PopupUINames[uiName] = new List<UIDefine.Name>();
                }
            }
            else if (uiModel.FullScreenUINames.Count > 0 && uiModel.PopupUINames.TryGetValue(uiModel.FullScreenUINames[uiModel.FullScreenUINames.Count - 1], out var popupUINames) && !popupUINames.Contains(uiName))
            {
                // A popup is only recorded when a full-screen UI is on the stack and has a list. A
                // name already in that list is not added again.
                popupUINames.Add(uiName);
            }

            // The view joins ActiveUIViews only in this callback, after loading completes.
            UIRoot.s_Instance.StartCoroutine(uiModel.CreateUIView(uiName, uiLoadState =>
            {
                uiModel.ActiveUIViews.Add(uiLoadState);
                uiLoadState.UIView.Show(true, showParams, isBackOpen);
            }));
        }

        /// <summary>
        /// 隐藏所有可见的界面，except除外
        /// </summary>
        private static void HideActiveUIViews(UIView except)
        {
            var uiModel = Singleton<UIModel>.Instance;
            // The loop removes from ActiveUIViews, so it iterates a copy. The except view stays
            // active; passing null hides every view.
            foreach (var uiLoadState in uiModel.ActiveUIViews.ToArray())
            {
                if (uiLoadState.UIView == except)
                    continue;
                uiModel.ActiveUIViews.Remove(uiLoadState);
                uiLoadState.UIView.Hide();
            }
        }
    }
}
