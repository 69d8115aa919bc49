/*
 * Closes UIName, then walks FullScreenUINames from newest to oldest and stops at the first name
 * UIView.CanBackOpenTo accepts. If that UI is inactive, it reopens it and each popup recorded for
 * it, all with isBackOpen true.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 关闭界面，重新打开之前的全屏界面和它的弹窗
    /// </summary>
    public class BackOpenFormerUIsCommand : CommandBase
    {
        [Inject]
        public UIDefine.Name UIName { get; set; }

        public override void Execute()
        {
            CloseUICommand.Close(UIName);
            for (var i = UIModel.FullScreenUINames.Count - 1; i >= 0; i--)
            {
                var formerUIName = UIModel.FullScreenUINames[i];
                if (!UIView.CanBackOpenTo(formerUIName))
                {
                    continue;
                }

                if (!UIModel.IsUIActive(formerUIName))
                {
                    OpenUICommand.Open(formerUIName, null, true);
                    // Copies the popup list before Open runs on each name.
                    foreach (var popupUIName in UIModel.PopupUINames[formerUIName].ToArray())
                    {
                        OpenUICommand.Open(popupUIName, null, true);
                    }
                }
                // Returns even when the found UI is already active, so at most one former UI is
                // ever reopened.
                return;
            }
        }
    }
}
