/*
 * Base component for UI windows: it shows and hides a view, caches it on hide, raises pop-ups onto
 * a higher sorting layer, and displays a 3D actor through a RawImage fed by the render texture of
 * a per-UI camera. StartView runs once after injection. It builds the tween-group lists and runs
 * InitAfterShow. Later Show calls re-run that init only after StartView has run. Show and Hide
 * share one task group, keyed by UIName plus "DelayClose", so each cancels the other's pending
 * auto-close or hide completion. They also share UIModel's active-view list, view cache and camera
 * registry with the rest of the UI system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.Game;
using com.bribevex.Context.Game.GuangBo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// UI最底层的父组件，所有的UI都继承这个组件
    /// 实现了UI的共有方法，例如show、hide和UI完成的回调和缓存机制。
    /// </summary>
    public class UIView : UIViewBase, IAutoInjectUI
    {
        /// <summary>
        /// Released in DestroyUI together with the UI's own resource loader.
        /// </summary>
        private RInstancePrefabLoader _currencyTiaoLoader;

        /// <summary>
        /// Filled lazily by the first Show that plays tweens, including inactive children;
        /// NonSerialized keeps Unity from persisting the array.
        /// </summary>
        [NonSerialized]
        private UIShowTween[] _uiShowTweens;

        /// <summary>
        /// Filled lazily on the first Hide, including inactive children, and reused afterwards.
        /// </summary>
        [NonSerialized]
        private UIHideTween[] _uiHideTweens;

        /// <summary>
        /// One slot per UIActorGroupType value below Max, indexed by the enum's int value; a slot
        /// stays null until a TweenGroup of that type is found.
        /// </summary>
        [NonSerialized]
        public List<UIActorGroupList> UIActorGroups;

        /// <summary>
        /// Set by StartView, so a Show that arrives before StartView leaves InitAfterShow to
        /// StartView instead of running it twice.
        /// </summary>
        private bool _isViewStartedEver;

        /// <summary>
        /// The single 3D actor this view owns; it is destroyed before a new one is created and in
        /// HideActor.
        /// </summary>
        protected IActorController ActorController;

        /// <summary>
        /// Its UIResourceLoader is released in DestroyUI, and the whole object is stored in the
        /// view cache by RecycleUIView.
        /// </summary>
        public UILoadState UILoadState { get; set; }
        public UIConfig.UIData UIData { get; set; }
        public UIDefine.Name UIName { get; set; }
        public bool IsActive { get; set; }
        public SortingLayerType SortingLayerType { get; set; }

        public readonly ClickSignal OnClickSignal = new ClickSignal();
        public readonly TickSignal OnTickSignal = new TickSignal();

        /// <summary>
        /// 自己的transform
        /// </summary>
        public new Transform Transform => transform;

        /// <summary>
        /// 所属Canvas
        /// </summary>
        private Canvas _canvas;
        /// <summary>
        /// The setter reparents this view under the new canvas, so the value must not be null.
        /// </summary>
        public new Canvas Canvas
        {
            get => _canvas;
            set
            {
                _canvas = value;
                transform.SetParentSilent(_canvas.transform);
            }
        }

        /// <summary>
        /// Both accessors go through the CanvasGroup from TouchComponent; Hide sets this false at
        /// once so the view stops taking clicks while its hide tween runs.
        /// </summary>
        public bool IsBlocksRaycasts
        {
            get => gameObject.TouchComponent<CanvasGroup>().blocksRaycasts;
            set => gameObject.TouchComponent<CanvasGroup>().blocksRaycasts = value;
        }

        public bool IsVisible
        {
            // Write-only and alpha-only: a view set invisible stays active and still blocks
            // raycasts.
            set => gameObject.TouchComponent<CanvasGroup>().alpha = value ? 1 : 0;
        }

        private RectTransform _rectTransform;
        /// <summary>
        /// Looked up on first access and cached.
        /// </summary>
        public RectTransform RectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

        public ShowParam ShowParams { get; private set; }
        /// <summary>
        /// 是否是回退操作打开的UI
        /// </summary>
        public bool IsBackOpen { get; private set; }

        /// <summary>
        /// False only for the listed newer-guide windows; every other name, including ones not
        /// listed, may be reopened by going back.
        /// </summary>
        public static bool CanBackOpenTo(UIDefine.Name uiName)
        {
            switch (uiName)
            {
                case UIDefine.Name.NewerGuide_FirstWindow:
                case UIDefine.Name.NewerGuide_EndChoose:
                case UIDefine.Name.NewerGuide_Chapter_Choose_Duo_Dang:
                case UIDefine.Name.NewerGuide_Chapter_Choose_GeDang:
                case UIDefine.Name.NewerGuide_Chapter_Choose_GeDuoDang:
                case UIDefine.Name.NewerGuide_Chapter_Choose:
                case UIDefine.Name.NewerGuide_Chapter1:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 打开时记住的参数, 目前只有打开商城的时候才需要
        /// </summary>
        public ShowParam StateKeepParam => Singleton<UIModel>.Instance.GetStateKeepParam(UIName);

        /// <summary>
        /// OnHide destroys it through UIDynamicEffectManager when it is active, then clears it.
        /// </summary>
        public IUIDynamicEffectController BeginnerGuideView { get; set; }

        /// <summary>
        /// 异步显示ui3d对象
        /// </summary>
        /// <param name="transformData"></param>
        /// <param name="modelId"></param>
        /// <returns></returns>
        [IFix.Core.IDTag(0)]
        public IEnumerator ShowUI3DActorAsync(Transform transformData, int modelId)
        {
            // Destroys any previous actor first, so the view holds at most one actor. It stops
            // with an error when no RawImage is provided, which is always the case unless a
            // subclass overrides GetActorShow. It then creates the actor for this UI's 3D camera
            // and waits for instantiation to finish.
            if (null != ActorController)
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
            ActorController = null;

            RawImage rawImage = GetActorShow();
            if (null == rawImage)
            {
                LogManager.LogError("没有找到RawImage");
                yield break;
            }

            ActorController = ManagerMediator.ActorObjectManager.CreateUI3DActor(modelId, Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName), transformData);
            yield return ActorController.InstantiateAsync(true, ManagerMediator.UIModelPreloadedPrefabPoolManager);
            // The camera's target texture is read only after instantiation, so it is null if no
            // camera is registered for UIName at that moment.
            rawImage.texture = UI3DRenderTexture;
            rawImage.gameObject.SetActiveSilent(true);

        }

        /// <summary>
        /// 异步显示ui3d对象
        /// </summary>
        /// <param name="transformData"></param>
        /// <param name="prefabResourcePath"></param>
        /// <returns></returns>
        [IFix.Core.IDTag(1)]
        public IEnumerator ShowUI3DActorAsync(Transform transformData, string prefabResourcePath)
        {
            // Same steps as the model-id overload, but the actor is built from a prefab resource
            // path.
            if (null != ActorController)
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
            ActorController = null;

            RawImage rawImage = GetActorShow();
            if (null == rawImage)
            {
                LogManager.LogError("没有找到RawImage");
                yield break;
            }

            ActorController = ManagerMediator.ActorObjectManager.CreateUI3DActor(prefabResourcePath, Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName), transformData);
            yield return ActorController.InstantiateAsync(true, ManagerMediator.UIModelPreloadedPrefabPoolManager);
            rawImage.texture = UI3DRenderTexture;
            rawImage.gameObject.SetActiveSilent(true);

        }

        /// <summary>
        /// 获取actorshow
        /// </summary>
        /// <returns></returns>
        protected virtual RawImage GetActorShow()
        {
            // The base has no RawImage. It logs only when an actor exists that is not a
            // SceneTankActorController, and returns null so callers skip the actor display.
            if (null != ActorController && !(ActorController is SceneTankActorController))
            {
                LogManager.LogError("需要重写RawImage GetActorShow()");
            }
            return null;
        }
        /// <summary>
        /// Overridable light resource path; the base returns the shared UI3D light path.
        /// </summary>
        public virtual string GetLightPath()
        {
            return PathUtils.UI3DLightResourcePath;
        }

        public RenderTexture UI3DRenderTexture
        {
            get
            {
                // Null when no camera is registered for UIName, for example after OnHide has
                // removed it.
                Camera uiCamera = Singleton<UIModel>.Instance.GetUI3DActorCamera(UIName);
                return null != uiCamera ? uiCamera.targetTexture : null;
            }
        }

        /// <summary>
        /// Overridable; checked in both StartView and Show.
        /// </summary>
        protected virtual bool IsShowCurrencyItems => true;

        /// <summary>
        /// The started flag is set before the try block, so even if InitAfterShow throws here,
        /// later Show calls still run init. Exceptions are logged, not passed on.
        /// </summary>
        [PostConstruct]
        public virtual void StartView()
        {
            RefreshUIActorGroup();
            _isViewStartedEver = true;
            try
            {
                // The stopwatch spans InitAfterShow and AfterInitAfterShow together.
                Singleton<LogManager>.Instance.StartWatch(LogManager.StopWatchType.UI);
                InitAfterShow();
                AfterInitAfterShow();
                Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "InitAfterShow:" + UIName);

                if (IsShowCurrencyItems)
                {
                }
            }
            catch (Exception e)
            {
                LogManager.LogException(e);
            }
        }
        
        /// <summary>
        /// Resets ExtraCacheTime to 0 so a later cache period counts only the CacheType again. Both
        /// loaders are released by reference.
        /// </summary>
        public void DestroyUI()
        {
            UIData.ExtraCacheTime = 0;
            AbstractResourceLoader.Release(ref _currencyTiaoLoader);
            AbstractResourceLoader.Release(ref UILoadState.UIResourceLoader);
            if (null != _canvas)
            {
                // Destroying the canvas object also removes this view, because the Canvas setter
                // and RefreshSortingLayerType parent the view under it.
                _canvas.gameObject.DestroyImmediate();
                _canvas = null;
            }
        }

        /// <summary>
        /// The cache entry's destroy time is the current run time in seconds plus the CacheType
        /// enum value read as seconds plus ExtraCacheTime; for example, now 1000, CacheType 60 and
        /// ExtraCacheTime 30 give 1090.
        /// </summary>
        public void RecycleUIView()
        {
            // SceneLoading never enters the cache.
            if (UIDefine.Name.SceneLoading == UIName)
            {
                //暂时不回收场景loading界面
                return;
            }

            // Dictionary.Add throws on a duplicate key, so a name that is already cached is logged
            // and skipped.
            if (Singleton<UIModel>.Instance.CachedUIViewDict.ContainsKey(UIName))
            {
                LogManager.LogError("不能回收已经缓存的UI", UIName);
                return;
            }

            //缓存多久可以从UIConfig.UIData中获得
            var cachedUIView = new UIModel.CachedUIView
            {
                UILoadState = UILoadState,
                DestroyTimeInSeconds = ManagerMediator.SystemTimeManager.GetCurrentRunTimeBySeconds() + (long)UIData.CacheType + UIData.ExtraCacheTime
            };
            Singleton<UIModel>.Instance.CachedUIViewDict.Add(UIName, cachedUIView);
            // The Contains check keeps each CanDestroy name in the check list at most once.
            if (CacheType.CanDestroy == UIData.CacheType && !Singleton<UIModel>.Instance.NextCheckDestroyedCachedUIViews.Contains(UIName))
            {
                Singleton<UIModel>.Instance.NextCheckDestroyedCachedUIViews.Add(UIName);//帧结束后销毁，避免循环中销毁当前缓存的问题
            }
        }

        /// <summary>
        /// Popup 类的UI，自动判断一个等级
        /// </summary>
        private void RefreshSortingLayerType()
        {
            // Parses the canvas's sorting-layer name into the enum; an unknown name gives the
            // enum's invalid value. Only PopUp views on a layer from Default up to but not
            // including UIForeground are raised, and only while more than one view is active.
            SortingLayerType layerType = StringUtils.ToEnum(Canvas.sortingLayerName, TypeUtils.GetEnumInvalid<SortingLayerType>());
            SortingLayerType sortingLayerType = layerType;
            //当前是弹框
            if (UIDefine.OpenType.PopUp == UIData.Type && sortingLayerType >= SortingLayerType.Default &&
                sortingLayerType < SortingLayerType.UIForeground && Singleton<UIModel>.Instance.ActiveUIViews.Count > 1)
            {
                //对于Popup自动提升一个级别
                for (int i = Singleton<UIModel>.Instance.ActiveUIViews.Count - 2; i >= 0; --i)
                {
                    UILoadState uiLoadState = Singleton<UIModel>.Instance.ActiveUIViews[i];
                    if (null == uiLoadState || null == uiLoadState.UIView || null == uiLoadState.UIView.Canvas)
                    {
                        continue;
                    }
                    SortingLayerType otherSortingLayerType = StringUtils.ToEnum(uiLoadState.UIView.Canvas.sortingLayerName, TypeUtils.GetEnumInvalid<SortingLayerType>());
                    if (TypeUtils.IsEnumDefined(otherSortingLayerType) && TypeUtils.IsEnumDefined(otherSortingLayerType + 1) &&
                        otherSortingLayerType >= SortingLayerType.Default && otherSortingLayerType < SortingLayerType.UIForeground)
                    {
                        // The result is taken as found, even if it equals or is below the pop-up's
                        // current layer.
                        sortingLayerType = otherSortingLayerType + 1;
                        break;
                    }
                }

                // When the layer does not change, the canvas is kept and only the sorting
                // component is reset.
                if (sortingLayerType == layerType)
                {
                    gameObject.TouchComponent<AutoSetSortingLayerComponent>().AutoReset();
                    return;
                }


                // UIModel's canvas for the target layer serves as a template, cloned under the
                // same parent as the current canvas.
                Canvas canvas = Singleton<UIModel>.Instance.GetCanvas(sortingLayerType);
                if (null == canvas)
                {
                    LogManager.LogError("找不到UI对应的Canvas");
                    return;
                }

                GameObject newCanvasObj = canvas.gameObject.Instantiate(Canvas.transform.parent, null);
                if (null == newCanvasObj)
                {
                    LogManager.LogError(UIName, "无法得到Canvas:", sortingLayerType);
                    return;
                }

                // The view must move into the new canvas before the old canvas is destroyed, or it
                // would be destroyed with it; the Canvas setter then records the new canvas.
                transform.SetParentSilent(newCanvasObj.transform);
                Canvas.gameObject.Destroy();
                Canvas = newCanvasObj.GetComponent<Canvas>();

                gameObject.TouchComponent<AutoSetSortingLayerComponent>().AutoReset();
            }
        }

        /// <summary>
        /// The sorting layer is settled before the canvas is activated. The parameters from any
        /// previous Show are replaced, and null gives an empty list.
        /// </summary>
        public void Show(bool isPlayTween = true, object[] showParams = null, bool isBackOpen = false)
        {
            Singleton<LogManager>.Instance.StartWatch(LogManager.StopWatchType.UI);
            RefreshSortingLayerType();

            Canvas.gameObject.SetActiveSilent(true);
            transform.gameObject.SetActiveSilent(true);
            IsBlocksRaycasts = true;
            IsActive = true;
            ShowParams = new ShowParam(showParams);
            IsBackOpen = isBackOpen;

            // On the first Show before StartView, init is skipped here because StartView performs
            // it. Exceptions are logged so the rest of Show still runs.
            if (_isViewStartedEver)
            {
                try
                {
                    InitAfterShow();
                    Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "UIView InitAfterShow " + UIName);

                    AfterInitAfterShow();
                    Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "UIView AfterInitAfterShow:" + UIName);

                    if (IsShowCurrencyItems)
                    {
                        Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "UIView ShowCurrencyItems " + UIName);
                    }
                }
                catch (Exception e)
                {
                    LogManager.LogException(e);
                }
            }

            if (isPlayTween)
            {
                // OnStop is cleared on each show tween before it plays, so callbacks set by
                // earlier plays do not fire.
                _uiShowTweens ??= transform.GetComponentsInChildren<UIShowTween>(true);
                if (null != _uiShowTweens)
                {
                    foreach (var showTween in _uiShowTweens)
                    {
                        showTween.OnStop = null;
                        showTween.PerformActing();
                    }
                }
            }

            //延时关闭相关逻辑(支持动画)
            ManagerMediator.TaskQueueManager.StopGroup(StringUtils.LinkText(UIName.ToString(), "DelayClose"));
            // The StopGroup call above cancels any pending auto-close or hide completion from an
            // earlier Show or Hide. A positive AutoHideTime then schedules a close signal for this
            // UIName under the same group.
            if (UIData.AutoHideTime > 0)
            {
                ManagerMediator.TaskQueueManager.DelayAction(() =>
                    {
                        Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
                    },
                    UIData.AutoHideTime,
                    StringUtils.LinkText(UIName.ToString(), "DelayClose"));
            }

            // Runs after init so a subclass's RawImage gets the current camera texture.
            InitUIActor();

            Singleton<LogManager>.Instance.PrintWatch(LogManager.StopWatchType.UI, "show" + UIName);


            //播放广播消息
            if (!ConfigManager.AppInfoConfig.IsNextVersion())
            {
                // The broadcast is played only when the app info config does not report
                // IsNextVersion.
                Singleton<GuangBoModel>.Instance.PlayGuangBo();
            }

            //UI打开时判断UI缓存的类型间隔判断销毁UI会不准，增加UI缓存时间
            UIData.ExtraCacheTime += 30;
            // ExtraCacheTime grows by 30 on every Show and resets only in DestroyUI, so a view
            // shown three times is cached 90 seconds beyond its CacheType when recycled. The
            // open-time and waiting flags in UIModel are then cleared, marking the open as
            // finished.
            Singleton<UIModel>.Instance.OpenUIStartTime = -1;
            Singleton<UIModel>.Instance.IsShowWaitServerResponse = false;
        }

        /// <summary>
        /// Removing all listeners first keeps exactly one UpdateView subscription even though this
        /// runs on every Show; an override that skips base gets no ticks.
        /// </summary>
        protected virtual void InitAfterShow()
        {
            OnTickSignal.RemoveAllListeners();
            OnTickSignal.AddListener(UpdateView);
        }

        /// <summary>
        /// 初始化完成之后
        /// </summary>
        protected virtual void AfterInitAfterShow()
        {

        }

        /// <summary>
        /// Receives the delta seconds from each OnTickSignal dispatch; the base does nothing.
        /// </summary>
        protected virtual void UpdateView(float deltaTimeInSecond)
        {

        }
        /// <summary>
        /// Runs in this order: stop ticks, run OnHide, stop the Default tween group, then stop
        /// taking clicks.
        /// </summary>
        public void Hide(bool isPlayTween = true, UnityAction completeAction = null)
        {
            OnTickSignal.RemoveAllListeners();
            OnHide();
            StopPerformUIActorGroup();

            IsBlocksRaycasts = false;

            //延迟隐藏
            _uiHideTweens ??= transform.GetComponentsInChildren<UIHideTween>(true);
            // Cancels a pending auto-close so it cannot fire on a hidden view. It then schedules
            // the reverse hide tweens, with a completion that deactivates the canvas, runs
            // completeAction and clears IsActive. The delay is the first hide tween's TotalTime,
            // clamped to zero or above, or 0 when no tween plays.
            ManagerMediator.TaskQueueManager.StopGroup(StringUtils.LinkText(UIName.ToString(), "DelayClose"));
            ManagerMediator.TaskQueueManager.DelayAction(() =>
            {
                if (isPlayTween && _uiHideTweens != null && _uiHideTweens.Length != 0)
                {
                    for (var i = 0; i < _uiHideTweens.Length; ++i)
                    {
                        _uiHideTweens[i].PerformReverseActing();
                    }
                   
                }
            },
                () =>
                {
                    //针对后面打开的UI，确保当前UI已经关闭
                    Canvas.gameObject.SetActiveSilent(false);
                    completeAction?.Invoke();

                    IsActive = false;
                }, isPlayTween && _uiHideTweens != null && _uiHideTweens.Length != 0 ? Math.Max(0, _uiHideTweens[0].TotalTime) : 0,
                StringUtils.LinkText(UIName.ToString(), "DelayClose"));
            // IsActive becomes false at once, before the delayed completion runs.
            IsActive = false;

            // The view enters the cache immediately, not after the hide tween finishes.
            RecycleUIView();
        }

        /// <summary>
        /// 隐藏之前要调用的逻辑
        /// </summary>
        protected virtual void OnHide()
        {
            // Destroys the actor and removes this UI's 3D camera. The guide effect is destroyed
            // only when it is active, but the reference is always cleared.
            HideActor();
            Singleton<UIModel>.Instance.RemoveUI3DActorCamera(UIName);
            if (null != BeginnerGuideView && BeginnerGuideView.Active)
                ManagerMediator.UIDynamicEffectManager.Destroy(BeginnerGuideView);

            BeginnerGuideView = null;
        }

        /// <summary>
        /// 刷新UI动效的组列表。
        /// </summary>
        /// <param name="newGroup">从UI启动层显式地传入</param>
        public void RefreshUIActorGroup(TweenGroup newGroup = null)
        {
            // The list is built once with Max null slots, and each call empties the existing
            // slots. With newGroup, only that group is stored. Without it, every TweenGroup child,
            // inactive ones included, is filed under its own type. Types outside the slot range
            // are logged and skipped.
            if (UIActorGroups == null)
            {
                UIActorGroups = new List<UIActorGroupList>();
                for (int i = 0; i < (int)UIActorGroupType.Max; ++i)
                {
                    UIActorGroups.Add(null);
                }
            }

            foreach (var actorGroupList in UIActorGroups)
            {
                actorGroupList?.Clear();
            }

            //组复位
            if (null != newGroup)
            {
                if (newGroup.UiActorGroupType < 0 || (int)newGroup.UiActorGroupType >= UIActorGroups.Count)
                {
                    LogManager.LogError("The ui dynamic effect type is ", newGroup.UiActorGroupType, ", gameObject is ", newGroup.name);
                    return;
                }

                // The explicit group goes into the Default slot whatever its own type, once that
                // type passes the range check.
                if (UIActorGroups[(int)UIActorGroupType.Default] == null)
                {
                    UIActorGroups[(int)UIActorGroupType.Default] = new UIActorGroupList();
                }

                UIActorGroups[(int)UIActorGroupType.Default].UIActorGroups.Add(newGroup);
            }
            else
            {
                foreach (var actorGroupList in UIActorGroups)
                {
                    actorGroupList?.Clear();
                }

                // Includes inactive children, so groups under hidden objects are filed too.
                TweenGroup[] groups = GetComponentsInChildren<TweenGroup>(true);
                if (null == groups)
                {
                    return;
                }

                for (int i = 0; i < groups.Length; ++i)
                {
                    if (null == groups[i])
                    {
                        continue;
                    }

                    if (groups[i].UiActorGroupType < 0 || (int)groups[i].UiActorGroupType >= UIActorGroups.Count)
                    {
                        LogManager.LogError("The ui dynamic effect type is ", groups[i].UiActorGroupType, ", gameObject is ",
                            groups[i].name);
                        continue;
                    }

                    if (UIActorGroups[(int)groups[i].UiActorGroupType] == null)
                    {
                        UIActorGroups[(int)groups[i].UiActorGroupType] = new UIActorGroupList();
                    }

                    UIActorGroups[(int)groups[i].UiActorGroupType].UIActorGroups.Add(groups[i]);
                }
            }
        }

        /// <summary>
        /// 播放特效列表
        /// </summary>
        /// <param name="uiActorGroupType"></param>
        /// <param name="isReverse"></param>
        public void PerformUIActorGroup(UIActorGroupType uiActorGroupType = UIActorGroupType.Default, bool isReverse = false)
        {
            // Does nothing for an out-of-range type or an empty slot; otherwise it plays each
            // enabled group in the slot, forward or reversed.
            if (UIActorGroups == null || (int)uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                UIActorGroups[(int)uiActorGroupType] == null || UIActorGroups[(int)uiActorGroupType].UIActorGroups == null)
            {
                return;
            }

            //播放效果组
            foreach (var tweenGroup in UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                if (null != tweenGroup && tweenGroup.enabled)
                {
                    tweenGroup.Play(isReverse);
                }
            }
        }

        /// <summary>
        /// 停止播放特效列表
        /// </summary>
        /// <param name="uiActorGroupType"></param>
        public void StopPerformUIActorGroup(UIActorGroupType uiActorGroupType = UIActorGroupType.Default)
        {
            // Hide calls this with Default only; groups of other types keep playing.
            if (UIActorGroups == null || (int)uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                UIActorGroups[(int)uiActorGroupType] == null || UIActorGroups[(int)uiActorGroupType].UIActorGroups == null)
            {
                return;
            }

            foreach (var tweenGroup in UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                if (null != tweenGroup && tweenGroup.enabled)
                {
                    tweenGroup.StopPlay();
                }
            }
        }

        /// <summary>
        /// 获取列表中特效总时间
        /// </summary>
        /// <param name="uiActorGroupType"></param>
        public float GetUIActorGroupTime(UIActorGroupType uiActorGroupType = UIActorGroupType.Default)
        {
            // Returns the longest TimeInSeconds, not the sum. For example, groups of 0.5 and 1.2
            // seconds give 1.2. Unlike Play and Stop, disabled groups are counted, and a missing
            // slot gives 0.
            if (UIActorGroups == null || (int)uiActorGroupType < 0 || (int)uiActorGroupType >= UIActorGroups.Count ||
                UIActorGroups[(int)uiActorGroupType] == null || UIActorGroups[(int)uiActorGroupType].UIActorGroups == null)
            {
                return 0;
            }

            float result = 0;
            foreach (var tweenGroup in UIActorGroups[(int)uiActorGroupType].UIActorGroups)
            {
                if (null != tweenGroup)
                {
                    result = Math.Max(result, tweenGroup.TimeInSeconds);
                }
            }
            return result;
        }

        /// <summary>
        /// 按钮点击的回调
        /// </summary>
        /// <param name="go"></param>
        public void OnClick(GameObject go, PointerEventData eventData)
        {
            // Dispatches the clicked object's EventTriggerListener; subscribers get null when the
            // object has none.
            OnClickSignal.Dispatch(go.GetComponent<EventTriggerListener>());
        }

        /// <summary>
        /// 是否显示货币条（减少点击）
        /// </summary>
        /// <returns></returns>
        protected virtual bool NeedShowCurrencyTiaoInUIView()
        {
            return true;
        }

        /// <summary>
        /// 初始化UILoad3DActor
        /// </summary>
        public void InitUIActor()
        {
            // Only reattaches the camera texture to the RawImage; unlike ShowUI3DActorAsync, it
            // creates no actor.
            RawImage rawImage = GetActorShow();
            if (null == rawImage) return;
            rawImage.gameObject.SetActiveSilent(true);
            rawImage.texture = UI3DRenderTexture;
        }

        /// <summary>
        /// 隐藏UILoad3DActor
        /// </summary>
        public void HideActor()
        {
            // Destroys the actor even when no RawImage exists; the camera is removed below only
            // when there is one, although OnHide removes it in every case.
            if (null != ActorController)
            {
                ManagerMediator.ActorObjectManager.DestroyObjectImmediately(ActorController);
                ActorController = null;
            }

            RawImage rawImage = GetActorShow();
            if (null == rawImage) return;

            rawImage.texture = null;
            rawImage.gameObject.SetActiveSilent(false);
            Singleton<UIModel>.Instance.RemoveUI3DActorCamera(UIName);
        }

        /// <summary>
        /// Positional arguments passed to Show, read back by index.
        /// </summary>
        public class ShowParam
        {
            private readonly List<object> _params;

            public ShowParam(object[] param)
            {
                if (param == null)
                {
                    _params = new List<object>();
                    return;
                }
                // The array's items are copied into a new list.
                _params = ContainerUtils.ToList<object>(param, null);
            }

            public bool IsTargetType<T>(int index)
            {
                // An index outside the list reads as not of the type, as GetParam gives its default.
                return index >= 0 && index < _params.Count && _params[index] is T;
            }

            /// <summary>
            /// Falls back to default(T), so a missing slot gives null or zero.
            /// </summary>
            public T GetParam<T>(int index)
            {
                return GetParam(index, default(T));
            }

            public T GetParam<T>(int index, T defaultValue)
            {
                if (index >= 0 && index < _params.Count && null != _params[index])
                {
                    // This throws InvalidCastException when the stored value is not a T. A stored
                    // null gives the default.
                    return (T)_params[index];
                }
                return defaultValue;
            }

            public void SetParam<T>(int index, T value)
            {
                // A negative index is ignored. For example, with a Count of 2, SetParam(4, x)
                // grows the list to 5 entries and leaves slots 2 and 3 null.
                if (index < 0)
                {
                    return;
                }

                //不足扩容，以支持以后面添加参数运行时兼容
                if (index < _params.Count)
                {
                    _params[index] = value;
                }
                else
                {
                    // The list is grown to index + 1 entries. Any gap slots stay null, so GetParam
                    // gives its default for them.
                    ContainerUtils.Resize<object>(_params, index + 1, () => null);
                    _params[index] = value;
                }

            }
        }
        /// <summary>
        /// Wraps one type's groups so a slot in UIActorGroups can be either null or a list.
        /// </summary>
        [Serializable]
        public class UIActorGroupList
        {
            public List<TweenGroup> UIActorGroups = new List<TweenGroup>();

            public void Clear()
            {
                UIActorGroups.Clear();
            }
        }
    }

}
