using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 界面加载信息
    /// </summary>
    public class UILoadState
    {
        public UIDefine.Name UIName;
        public UIConfig.UIData UIData;
        public RInstancePrefabLoader UIResourceLoader;
        public UIView UIView;

        /// <summary>
        /// 销毁界面和它的资源
        /// </summary>
        public void DoDispose()
        {
            // A hide still waiting to finish is stopped: its view is gone.
            ManagerMediator.TaskQueueManager.StopGroup(StringUtils.LinkText(UIName.ToString(), "DelayClose"));
            if (null != UIView)
            {
                UIView.DestroyUI();
            }
        }
    }
}
