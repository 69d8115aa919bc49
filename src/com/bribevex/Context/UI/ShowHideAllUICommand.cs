/*
 * Sets IsVisible on each active view. Unlike Close, views stay in ActiveUIViews and in the back
 * stack and popup lists.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示或隐藏所有可见的界面
    /// </summary>
    public class ShowHideAllUICommand : CommandBase
    {
        [Inject]
        public bool IsShow { get; set; }

        public override void Execute()
        {
            foreach (var uiLoadState in UIModel.ActiveUIViews)
            {
                uiLoadState.UIView.IsVisible = IsShow;
            }
        }
    }
}
