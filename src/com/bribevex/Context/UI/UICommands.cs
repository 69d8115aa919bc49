using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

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
            UIModel.IsUIMaskShow = false;
            UIModel.UIBlockRaycastShow = false;
            UIModel.IsShowWaitServerResponse = false;
            UIModel.GuangBoColumn = root.Find("GuangBoColumn").gameObject;
            UIModel.GuangBoColumn.SetActiveSilent(false);
            UIModel.TopNotice = AutoInjectUI.TouchAutoInjectUI<TopNoticeElementView>(root.Find("TopNotice").gameObject);
            UIModel.SceneBackgroundElementView = AutoInjectUI.TouchAutoInjectUI<SceneBackgroundElementView>(root.Find("SceneBackground").gameObject);

            ManagerMediator.TaskQueueManager.LoopAction(() => UIModel.Tick(Time.deltaTime), 0, true, "UIModelTick");
        }
    }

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
                HideActiveUIViews(null);
                uiModel.FullScreenUINames.Remove(uiName);
                uiModel.FullScreenUINames.Add(uiName);
                if (!isBackOpen)
                {
                    uiModel.PopupUINames[uiName] = new List<UIDefine.Name>();
                }
            }
            else if (uiModel.FullScreenUINames.Count > 0 && uiModel.PopupUINames.TryGetValue(uiModel.FullScreenUINames[uiModel.FullScreenUINames.Count - 1], out var popupUINames) && !popupUINames.Contains(uiName))
            {
                popupUINames.Add(uiName);
            }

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
            foreach (var uiLoadState in uiModel.ActiveUIViews.ToArray())
            {
                if (uiLoadState.UIView == except)
                    continue;
                uiModel.ActiveUIViews.Remove(uiLoadState);
                uiLoadState.UIView.Hide();
            }
        }
    }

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

    /// <summary>
    /// 关闭界面（没有提示的内容）
    /// </summary>
    public class CloseUIAndPromptCommand : CommandBase
    {
        [Inject]
        public UIDefine.Name UIName { get; set; }

        public override void Execute()
        {
            CloseUICommand.Close(UIName);
        }
    }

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
                    foreach (var popupUIName in UIModel.PopupUINames[formerUIName].ToArray())
                    {
                        OpenUICommand.Open(popupUIName, null, true);
                    }
                }
                return;
            }
        }
    }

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

    /// <summary>
    /// 回到主界面
    /// </summary>
    public class ReturnToMainUICommand : CommandBase
    {
        public override void Execute()
        {
            OpenUICommand.Open(UIDefine.Name.IdiomMain, null, true);
        }
    }

    /// <summary>
    /// 提示文字，显示一会儿后消失
    /// </summary>
    public class ShowPromptCommand : CommandBase
    {
        public const float ShowTimeInSeconds = 2;

        [Inject]
        public string Content { get; set; }

        public override void Execute()
        {
            var prompt = new GameObject("Prompt", typeof(RectTransform));
            prompt.transform.SetParent(UIRoot.s_Instance.transform, false);
            prompt.AddComponent<Text>().text = Content;
            Object.Destroy(prompt, ShowTimeInSeconds);
        }
    }

    /// <summary>
    /// 打开提示框：CommandParam.UIName是哪个提示框，它作为第一个显示参数
    /// </summary>
    public class OpenMessageBoxCommand : CommandBase
    {
        public class CommandParam
        {
            public UIDefine.Name UIName;
            public string TitleString;
            public string ContentString1;
            public string WarningContentString;
            public string ConfirmString;
            public string CancelString;
            public Action ConfirmAction;
            public Action CancelAction;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            OpenUICommand.Open(Param.UIName, new object[] { Param }, false);
        }
    }

    /// <summary>
    /// 为界面的3D角色建立摄像机
    /// </summary>
    public class ShowUI3DActorCommand : CommandBase
    {
        [Inject]
        public IUI3DActorController ActorController { get; set; }

        public override void Execute()
        {
            UIModel.GetUI3DActorCamera(ActorController.UIName);
        }
    }

    /// <summary>
    /// 移除界面的3D角色摄像机
    /// </summary>
    public class HideUI3DActorCommand : CommandBase
    {
        [Inject]
        public IUI3DActorController ActorController { get; set; }

        public override void Execute()
        {
            UIModel.RemoveUI3DActorCamera(ActorController.UIName);
        }
    }

    /// <summary>
    /// 提示增加的经验
    /// </summary>
    public class AddExpPromptCommand : CommandBase
    {
        public class CommandParam
        {
            public string Name;
            public int Exp;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.ExpPlus, Param.Name, Param.Exp));
        }
    }

    /// <summary>
    /// 提示战力的变化
    /// </summary>
    public class ZhanLiChangePromptCommand : CommandBase
    {
        public class CommandParam
        {
            public int OldZhanLi;
            public int NewZhanLi;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            var change = Param.NewZhanLi - Param.OldZhanLi;
            UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(change >= 0 ? TextDictType.Plus : TextDictType.Minus) + Math.Abs(change));
        }
    }

    /// <summary>
    /// 显示（并设置）或隐藏场景背景
    /// </summary>
    public class ShowOrHideSceneBackgroundCommand : CommandBase
    {
        [Inject]
        public bool IsShow { get; set; }

        [Inject]
        public SpriteId SpriteId { get; set; }

        public override void Execute()
        {
            UIModel.SceneBackgroundElementView.gameObject.SetActiveSilent(IsShow);
            if (IsShow)
            {
                UIModel.SceneBackgroundElementView.SetBackground(SpriteId);
            }
        }
    }
}

namespace com.bribevex.Context.Game.UI
{
    /// <summary>
    /// 在目标节点上显示一会儿气泡文字
    /// </summary>
    public class QiPaoCommand : CommandBase
    {
        [Inject]
        public string Content { get; set; }

        [Inject]
        public Transform Target { get; set; }

        public override void Execute()
        {
            var qiPao = RInstancePrefabLoader.Load(PathUtils.QiPaoResourcePath, false, Target).InstanceAsset;
            qiPao.TouchComponent<Text>().text = Content;
            Object.Destroy(qiPao, Context.UI.ShowPromptCommand.ShowTimeInSeconds);
        }
    }
}
