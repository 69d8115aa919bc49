/*
 * Close drops the UI from ActiveUIViews, from the full-screen back stack and from every popup
 * list, then hides its view.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 关闭界面：隐藏并缓存
    /// </summary>
    public class CloseUICommand : CommandBase
    {
        [Inject]
        public UIDefine.Name UIName { get; set; }

        public override void Execute()
        {
            Close(UIName);
        }

        public static void Close(UIDefine.Name uiName)
        {
            var uiModel = Singleton<UIModel>.Instance;
            var uiLoadState = uiModel.GetActiveUILoadState(uiName);
            // A UI that is not active is ignored, so closing the same name twice has no further
            // effect.
            if (null == uiLoadState)
            {
                return;
            }

            uiModel.ActiveUIViews.Remove(uiLoadState);
            uiModel.FullScreenUINames.Remove(uiName);
            foreach (var popupUINames in uiModel.PopupUINames.Values)
            {
                popupUINames.Remove(uiName);
            }
            uiLoadState.UIView.Hide();
        }
    }
}
