/*
 * Instantiates the UICanvas prefab under UIRoot and hands its child objects to UIModel, then
 * starts the repeating UIModel.Tick loop. It has to run before any command that reads those
 * UIModel fields, such as ShowOrHideSceneBackgroundCommand. It also expects each object to exist
 * under its exact child name in the prefab.
 */
using System;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 建立UIModel用到的界面节点（UICanvas预制件中）：各排序层的画布模板、UI3D摄像机、遮罩、屏蔽操作、等待、
    /// 广播、置顶通知、场景背景；之后每帧调用UIModel.Tick
    /// </summary>
    public class UIStartCommand : CommandBase
    {
        public override void Execute()
        {
            var root = RInstancePrefabLoader.Load(PathUtils.UICanvasResourcePath, false, UIRoot.s_Instance.transform).InstanceAsset.transform;
            // Each SortingLayerType member needs a child canvas of the same name; a missing child
            // makes Find return null and the GetComponent call fail. Every canvas starts inactive
            // and is stored under that name.
            foreach (SortingLayerType sortingLayerType in Enum.GetValues(typeof(SortingLayerType)))
            {
                var canvas = root.Find(sortingLayerType.ToString()).GetComponent<Canvas>();
                canvas.sortingLayerName = sortingLayerType.ToString();
                canvas.gameObject.SetActiveSilent(false);
                UIModel.Canvases[sortingLayerType.ToString()] = canvas;
            }

            UIModel.UI3DCamera = root.Find("UI3DCamera").GetComponent<Camera>();
            UIModel.UIMask = root.Find("UIMask").gameObject;
            UIModel.UIBlockRaycast = root.Find("UIBlockRaycast").gameObject;
            UIModel.WaitServerResponse = root.Find("WaitServerResponse").gameObject;
            // The three flags start false once their objects are assigned.
            UIModel.IsUIMaskShow = false;
            UIModel.UIBlockRaycastShow = false;
            UIModel.IsShowWaitServerResponse = false;
            UIModel.GuangBoColumn = root.Find("GuangBoColumn").gameObject;
            UIModel.GuangBoColumn.SetActiveSilent(false);
            UIModel.TopNotice = AutoInjectUI.TouchAutoInjectUI<TopNoticeElementView>(root.Find("TopNotice").gameObject);
            UIModel.SceneBackgroundElementView = AutoInjectUI.TouchAutoInjectUI<SceneBackgroundElementView>(root.Find("SceneBackground").gameObject);

            // Registered last, under the name UIModelTick, so Tick only runs after every field
            // above is set.
            ManagerMediator.TaskQueueManager.LoopAction(() => UIModel.Tick(Time.deltaTime), 0, true, "UIModelTick");
        }
    }
}
