/*
 * Closes each active UI from a copied list, because Close removes entries from ActiveUIViews.
 * After that, UIModel destroys every cached view.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 切换场景前关闭所有界面，销毁缓存的界面
    /// </summary>
    public class CloseAllUIBeforeChangeSceneCommand : CommandBase
    {
        public override void Execute()
        {
            foreach (var uiLoadState in UIModel.ActiveUIViews.ToArray())
            {
                CloseUICommand.Close(uiLoadState.UIName);
            }
            UIModel.DestroyAllCachedUIViews();
        }
    }
}
