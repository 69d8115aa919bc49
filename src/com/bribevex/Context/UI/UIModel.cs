/*
 * Keeps the client's UI state: the open views, canvases keyed by sorting-layer name, one 3D actor
 * camera per UI name, kept show parameters, and a cache of closed views that are disposed later.
 * CreateUIView is a coroutine that reuses a cached view when it can. Otherwise it clones the
 * layer's canvas, loads the prefab under it, attaches the UIView type registered for the name,
 * applies notch insets and passes the finished UILoadState to a callback. Tick sends the frame
 * delta to the loading screen and to each non-null active view, then calls TickCached. TickCached
 * marks expired cache entries once per interval and disposes whatever has been marked.
 */
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.SDK;
using Wintellect.PowerCollections;

using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// UI管理器
    /// </summary>
    public class UIModel : Singleton<UIModel>
    {
        /// <summary>
        /// GetTopActiveUI treats the last element as the topmost view, so the order of this list
        /// matters.
        /// </summary>
        public readonly List<UILoadState> ActiveUIViews = new List<UILoadState>();
        public readonly List<UIDefine.Name> FullScreenUINames = new List<UIDefine.Name>();
        public readonly Dictionary<UIDefine.Name, List<UIDefine.Name>> PopupUINames = new Dictionary<UIDefine.Name, List<UIDefine.Name>>();
        /// <summary>
        /// Filled lazily by GetUI3DActorCamera and emptied per name by RemoveUI3DActorCamera; Clear
        /// leaves it untouched.
        /// </summary>
        public readonly Dictionary<UIDefine.Name, Camera> UI3DActorCameras = new Dictionary<UIDefine.Name, Camera>();
        /// <summary>
        /// Filled by GetStateKeepParam and never emptied here, so kept parameters survive Clear.
        /// </summary>
        private readonly Dictionary<UIDefine.Name, UIView.ShowParam> _stateKeepParams = new Dictionary<UIDefine.Name, UIView.ShowParam>();
        /// <summary>
        /// Entries leave this cache in two ways: CreateUIView removes one when it is reused, and
        /// TickCached removes one when it is disposed.
        /// </summary>
        public readonly Dictionary<UIDefine.Name, CachedUIView> CachedUIViewDict = new Dictionary<UIDefine.Name, CachedUIView>();
        /// <summary>
        /// Names waiting to be disposed on the next TickCached call; the set is emptied after each
        /// pass that had entries.
        /// </summary>
        public Set<UIDefine.Name> NextCheckDestroyedCachedUIViews = new Set<UIDefine.Name>();
        /// <summary>
        /// Keyed by SortingLayerType.ToString(), which is the lookup GetCanvas uses.
        /// </summary>
        public readonly Dictionary<string, Canvas> Canvases = new Dictionary<string, Canvas>();
        /// <summary>
        /// Actor cameras are stacked vertically by UI id; for example, an id with value 3 places
        /// its camera 60 units above UI3DCamera.
        /// </summary>
        public const float UI3DActorCameraDistance = 20f;
        /// <summary>
        /// In seconds; IsShowWait multiplies it by SystemTimeManager.MilliSecondsPerSecond before
        /// comparing it with server-time differences.
        /// </summary>
        public const float ShowWaitTime = 0.1f;
        /// <summary>
        /// The value -1 means no open is being timed, and IsShowWait then reports false.
        /// </summary>
        public long OpenUIStartTime;

        /// <summary>
        /// Run time in seconds at the last marking pass; it starts at 0, so the first marking
        /// happens once run time reaches the interval.
        /// </summary>
        private float _lastCheckCachedUIViewTimeInSeconds;
        private const float _checkCachedUIViewIntervalInSeconds = 10;

        public SceneTankActorController SceneTankActorController;

        public Transform RootTransform;

        public bool IsShowWait
        {
            
            
            get
            {
                if (OpenUIStartTime == -1)
                {
                    return false;
                }

                // True once the server time elapsed since OpenUIStartTime reaches ShowWaitTime
                // converted to milliseconds.
                var status = ManagerMediator.SystemTimeManager.ServerTime - OpenUIStartTime >= ShowWaitTime * SystemTimeManager.MilliSecondsPerSecond;

                LogManager.LogError(ManagerMediator.SystemTimeManager.ServerTime-OpenUIStartTime);
                return status;
            }
        }

        /// <summary>
        /// 场景Loading界面加载信息
        /// </summary>
        public UILoadState SceneLoadingUILoadState { get; set; }

        /// <summary>
        /// UI画布
        /// </summary>
        public GameObject UICanvasGo { get; set; }

        /// <summary>
        /// UI摄象机
        /// </summary>
        public Camera UI2DCamera { get; set; }
        public Camera UI2DHighlightCamera { get; set; }

        /// <summary>
        /// UI摄象机
        /// </summary>
        public Camera UI3DCamera { get; set; }

        /// <summary>
        /// UI场镜画布
        /// </summary>
        public Canvas SceneCanvas { get; set; }

        /// <summary>
        /// UI战斗画布
        /// </summary>
        public Canvas BattleCanvas { get; set; }

        /// <summary>
        /// 场景背景
        /// </summary>
        public SceneBackgroundElementView SceneBackgroundElementView { get; set; }
        
        /// <summary>
        /// UI遮罩
        /// </summary>
        public GameObject UIMask { private get; set; }

        /// <summary>
        /// UI屏蔽操作
        /// </summary>
        public GameObject UIBlockRaycast { private get; set; }

        /// <summary>
        /// 等待回复
        /// </summary>
        public GameObject WaitServerResponse { private get; set; }

        /// <summary>
        /// 广播
        /// </summary>
        public GameObject GuangBoColumn { get; set; }
        public TopNoticeElementView TopNotice { get; set; }
        /// <summary>
        /// UIPerfrebs根节点
        /// </summary>
        public Transform UIPrefabRoot { get; set; }


        /// <summary>
        /// UI遮罩是否可见
        /// </summary>
        public bool IsUIMaskShow
        {
            
            get
            {
                // activeInHierarchy is false when an inactive parent hides the mask, and the
                // getter also returns false while no mask is assigned.
                return null != UIMask && UIMask.activeInHierarchy;
            }
            set
            {
                // Writes are silently ignored until a mask object has been assigned.
                if (null == UIMask)
                {
                    return;
                }
                UIMask.SetActiveSilent(value);
            }
        }
        
        /// <summary>
        /// UI屏蔽操作是否可见
        /// </summary>
        public bool UIBlockRaycastShow
        {
            
            get
            {
                // Same pattern as IsUIMaskShow: an unassigned object reads as hidden and ignores
                // writes.
                return null != UIBlockRaycast && UIBlockRaycast.activeInHierarchy;
            }
            set
            {
                if (null == UIBlockRaycast)
                {
                    return;
                }

                UIBlockRaycast.SetActiveSilent(value);
            }
        }

        /// <summary>
        /// 是否在等待服务器返回
        /// </summary>
        public bool IsShowWaitServerResponse
        {
            
            get
            {
                // Same pattern again for the server-wait indicator.
                return null != WaitServerResponse && WaitServerResponse.activeInHierarchy;
            }
            set
            {
                if (null == WaitServerResponse)
                {
                    return;
                }

                WaitServerResponse.SetActiveSilent(value);
            }
        }

        /// <summary>
        /// 缓存的UI预制体
        /// </summary>
        public struct CachedUIView
        {
            /// <summary>
            /// 在这个时间之后销毁缓存的UI预制体
            /// </summary>
            public float DestroyTimeInSeconds;

            /// <summary>
            /// UI加载状态
            /// </summary>
            public UILoadState UILoadState;
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            // Only cached states and the loading screen are disposed; active views are just
            // dropped from the list. Cameras, canvases and kept params stay.
            foreach (var uiViewData in CachedUIViewDict.Values)
            {
                if (null != uiViewData.UILoadState)
                {
                    uiViewData.UILoadState.DoDispose();
                }
            }

            if (null != SceneLoadingUILoadState)
            {
                SceneLoadingUILoadState.DoDispose();
            }

            SceneLoadingUILoadState = null;
            CachedUIViewDict.Clear();
            ActiveUIViews.Clear();
            PopupUINames.Clear();
            FullScreenUINames.Clear();
        }

        /// <summary>
        /// 得到相应的UI画布
        /// </summary>
        /// <param name="sortingLayerType"></param>
        /// <returns></returns>
        public Canvas GetCanvas(SortingLayerType sortingLayerType)
        {
            // An undefined enum value returns null with no log, while a defined layer without a
            // registered canvas logs an error.
            if (!TypeUtils.IsEnumDefined(sortingLayerType))
            {
                return null;
            }

            var canvasName = sortingLayerType.ToString();
            if (!Canvases.ContainsKey(canvasName))
            {
                LogManager.LogError("Can't find canvas of ", canvasName);
                return null;
            }

            return Canvases[canvasName];
        }

        /// <summary>
        /// UI是否可见
        /// </summary>
        /// <param name="id">UI的编号</param>
        /// <returns>UI是否可见</returns>
        public bool IsUIActive(UIDefine.Name id)
        {
            return null != GetActiveUI(id);
        }
        
        /// <summary>
        /// 得到ActiveUILoadState
        /// </summary>
        /// <param name="id">UI的编号</param>
        /// <returns>ActiveUILoadState</returns>
        public UILoadState GetActiveUILoadState(UIDefine.Name id)
        {
            // List.Find returns the first view with this name, or null when none is active.
            return ActiveUIViews.Find(delegate (UILoadState uiLoadState)
            {
                return uiLoadState.UIName == id;
            });
        }

        /// <summary>
        /// UI是否可见
        /// </summary>
        /// <param name="id">UI的编号</param>
        /// <returns>UI是否可见</returns>
        public UIView GetActiveUI(UIDefine.Name id)
        {
            var uiLoadState = GetActiveUILoadState(id);
            if (null == uiLoadState)
            {
                return null;
            }
            return uiLoadState.UIView;
        }

        /// <summary>
        /// 得到显示在最上层的UI
        /// </summary>
        /// <returns></returns>
        public UIView GetTopActiveUI()
        {

           

            UILoadState topUILoadState = null;
            // The loop stops after one step, so this yields the last list element, or null when
            // the list is empty.
            for (int i = ActiveUIViews.Count - 1; i >= 0; i--)
            {
                topUILoadState = ActiveUIViews[i];
                break;
            }

            if (null == topUILoadState)
            {
                return null;
            }

            return topUILoadState.UIView;
        }

        /// <summary>
        /// 得到UI的类型
        /// </summary>
        /// <param name="id">UI的编号</param>
        /// <returns>UI的类型</returns>
        public UIDefine.OpenType GetUIType(UIDefine.Name id)
        {
            // A UI with no config entry is treated as full-screen.
            var uiData = ManagerMediator.ConfigManager.UIConfig.Find(id);
            if (null == uiData)
            {
                return UIDefine.OpenType.FullScreen;
            }

            return uiData.Type;
        }

        /// <summary>
        /// 界面心跳
        /// </summary>
        /// <param name="deltaTimeInSecond">自从上一次执行到这一次过去的时间(毫秒)</param>
        public void Tick(float deltaTimeInSecond)
        {
            // The loading screen is ticked before the active views.
            if (null != SceneLoadingUILoadState && null != SceneLoadingUILoadState.UIView)
            {
                SceneLoadingUILoadState.UIView.OnTickSignal.Dispatch(deltaTimeInSecond);
            }

            // Handlers run inside a foreach, so a tick handler must not add to or remove from
            // ActiveUIViews; List's enumerator throws InvalidOperationException if it does.
            foreach (var uiViewData in ActiveUIViews)
            {
                if (null == uiViewData || null == uiViewData.UIView)
                {
                    continue;
                }

                uiViewData.UIView.OnTickSignal.Dispatch(deltaTimeInSecond);
            }
            
            // Cache expiry runs on every Tick, after all views have been ticked.
            TickCached();
        }
        
        /// <summary>
        /// 创建UIView(UI必须是gameobject的根节点，会挂载UIView)
        /// </summary>
        /// <param name="uiName">UI名字</param>
        /// <param name="action">创建成功后的回调</param>
        /// <returns></returns>
        public IEnumerator CreateUIView(UIDefine.Name uiName, System.Action<UILoadState> action)
        {
            LogManager.Instance.StartWatch(LogManager.StopWatchType.UI);
            LogManager.Instance.ResetWatch(LogManager.StopWatchType.Monitoring);

            // Removing the entry before the callback keeps TickCached from disposing a view that
            // is back in use. The callback runs before the coroutine ends, without waiting a
            // frame.
            if (CachedUIViewDict.TryGetValue(uiName, out CachedUIView cachedUIView))
            {
                CachedUIViewDict.Remove(uiName);
                /// 缓存的UIView不释放UI资源，所以直接调用回调
                action(cachedUIView.UILoadState);
                yield break;
            }

            // Each failure from here on logs and ends the coroutine without invoking action, so
            // callers get no callback when a load fails.
            var uiData = ManagerMediator.DataManager.ConfigManager.UIConfig.Find(uiName);
            if (null == uiData)
            {
                LogManager.LogError("没有配置", uiName);
                yield break;
            }

            // The registered pair gives the UIView component type in Key and, in Value, the object
            // whose transform becomes the parent of the canvas clone.
            if (!UIDefine.NameDefineDict.TryGetValue(uiName, out KeyValuePair<System.Type, GameObject> pair))
            {
                LogManager.LogError(uiName, "没有定义类型");
                yield break;
            }

            /// 得到画布
            var canvas = GetCanvas(uiData.SortingLayerType);
            if (null == canvas)
            {
                LogManager.LogError("找不到UI对应的Canvas");
                yield break;
            }


            // Each view gets its own clone of the layer canvas rather than sharing the canvas in
            // Canvases.
            var uiCanvas = GameObjectHelper.Instantiate(canvas.gameObject, pair.Value.transform);
            if (null == uiCanvas)
            {
                LogManager.LogError(uiName, "无法得到Canvas");
                yield break;
            }
            
            /// 删除可能存在的UI
            var removeUILayers = new List<Transform>();
            // Children are collected first so the destroy loop does not walk a transform whose
            // child list is changing.
            foreach (Transform child in uiCanvas.transform)
            {
                removeUILayers.Add(child);
            }

            for (int i = 0; i < removeUILayers.Count; i++)
            {
                GameObjectHelper.DestroyImmediate(removeUILayers[i].gameObject);
            }

            var uiLoader = RInstancePrefabLoader.Load(uiData.PrefabPath, false, uiCanvas.transform);
            if (null == uiLoader)
            {
                LogManager.LogError("Can not load ui ", uiName, " of ", uiData.PrefabPath);
                GameObjectHelper.Destroy(uiCanvas);
                yield break;
            }

            // The state is built before the wait so it already holds the loader.
            var uiLoadState = new UILoadState
            {
                UIName = uiName,
                UIData = uiData,
                UIResourceLoader = uiLoader,
            };
            
            // Suspends the coroutine until the loader reports completion.
            yield return uiLoader.WaitForCompleteAsync();
           
            // On failure the loader is released and the canvas clone destroyed, so a failed load
            // leaves nothing behind.
            if (!uiLoader.IsSuccess)
            {
                LogManager.LogError("无法加载预设", uiData.PrefabPath);
                AbstractResourceLoader.Release(ref uiLoader);
                GameObjectHelper.Destroy(uiCanvas);

                yield break;
            }

            // Unity delays Awake on an inactive object until it is activated, so the fields set
            // below are in place before the added component's Awake runs. The view stays inactive
            // when it is handed to action.
            uiLoader.InstanceAsset.SetActive(false);
            //如果控件有层级，与画布保持一致
            GameObjectHelper.SetLayer(uiLoader.InstanceAsset, uiCanvas.layer, true);

            // 添加UIView的脚本
            if (!(uiLoader.InstanceAsset.AddComponent(pair.Key) is UIView uiView))
            {
                // Reached when the component created from the registered type is not a UIView; the
                // loader and canvas are cleaned up as in the load failure above.
                LogManager.LogError("Can not get uiView of ui ", uiName, " of ", uiData.PrefabPath);
                AbstractResourceLoader.Release(ref uiLoader);
                GameObjectHelper.Destroy(uiCanvas);
                yield break;
            }

            // The view and its load state reference each other, so either one can reach the other.
            uiLoadState.UIView = uiView;

            uiView.UILoadState = uiLoadState;
            uiView.UIData = uiData;
            uiView.SortingLayerType = uiData.SortingLayerType;
            uiView.UIName = uiName;
            uiView.Canvas = uiCanvas.GetComponent<Canvas>();
            /// 根据屏幕情况适配刘海屏
            var quit = uiView.RectTransform.transform.Find("Quit");
            /// 根节点要排除掉假装是Button的。
            if (quit == null || quit.GetComponent<Button>() != null)
            {
                // Insets apply only on notched screens and only when neither anchor sits at the
                // centre (0.5, 0.5); a view with either anchor centred keeps its layout.
                if (ManagerMediator.ScreenDevice.IsNotchInScreen)
                {
                    if (uiView.RectTransform.anchorMax != Vector2.one * 0.5f &&
                        uiView.RectTransform.anchorMin != Vector2.one * 0.5f)
                    {
                        var edgeDistance = ManagerMediator.ConfigManager.ClientConfig.LiuHaiScreenEdgeDistance;
                        // In landscape the sides are inset and in portrait the top and bottom.
                        // With an edge distance of 40, offsetMin becomes (40,0) and offsetMax
                        // (-40,0), so the view is 80 units narrower. Any offsets from the prefab
                        // are overwritten.
                        if (ManagerMediator.ScreenDevice.IsLandscape)
                        {
                            uiView.RectTransform.offsetMax =
                                new Vector2(-edgeDistance, 0);
                            uiView.RectTransform.offsetMin = new Vector2(edgeDistance, 0);
                        }
                        else
                        {
                            uiView.RectTransform.offsetMax =
                                new Vector2(0, -edgeDistance);
                            uiView.RectTransform.offsetMin = new Vector2(0, edgeDistance);
                        }
                    }
                }
            }
            LogManager.Instance.PrintWatch(LogManager.StopWatchType.UI, "instantiate:" + uiName);

            LogManager.Instance.StartWatch(LogManager.StopWatchType.Monitoring);
            // Injection runs after the view fields are set, and it is timed on its own stopwatch.
            AutoUIInjectFactory.Instance.GetUIInject(uiView);
            LogManager.Instance.PrintWatch(LogManager.StopWatchType.Monitoring, "GetUIInject:" + uiName);

            LogManager.Instance.PrintWatch(LogManager.StopWatchType.UI, "CreateUIView:" + uiName);
            LogManager.Instance.AddatlasObjList(uiLoader.InstanceAsset, uiName);
            action(uiLoadState);
        }

        public Camera GetUI3DActorCamera(UIDefine.Name id)
        {
            // A UI with no config entry gets no camera; an existing camera for the id is returned
            // before anything new is created.
            var uiData = ManagerMediator.DataManager.ConfigManager.UIConfig.Find(id);
            if (null == uiData)
            {
                LogManager.LogError("没有配置", id);
                return null;
            }

            if (UI3DActorCameras.TryGetValue(id, out Camera camera))
            {
                return camera;
            }

            // UI3DCamera must already be assigned. The clone has no parent, copies its rotation
            // and is shifted up by id times UI3DActorCameraDistance.
            camera = GameObjectHelper.Instantiate(UI3DCamera.gameObject, null, UI3DCamera.transform.position + (Vector3.up * (int)id * UI3DActorCameraDistance), UI3DCamera.transform.rotation).GetComponent<Camera>();
            if (null == camera)
            {
                LogManager.LogError("不能创建UI3DActor的摄像机", id);
                return null;
            }
            // The id is appended to the clone's name so cameras for different UIs can be told
            // apart.
            camera.name += id.ToString();
            RSimpleResourceLoader<RRenderTextureLoader, RenderTexture>.Load(PathUtils.UI3DActorRenderTextureResourcePath, delegate (bool isOk, RenderTexture renderTexture)
             {
                 if (!isOk || null == renderTexture)
                 {
                     LogManager.LogError("无法加载", PathUtils.UI3DActorRenderTextureResourcePath);
                     return;
                 }

                 // Each camera renders into its own copy of the loaded texture, so
                 // RemoveUI3DActorCamera can destroy it without touching the loaded asset.
                 camera.targetTexture = Object.Instantiate(renderTexture);

                 // The light prefab is loaded under the camera only if the UI is active when the
                 // texture callback runs; otherwise the camera keeps no light.
                 var active = GetActiveUI(id);
                 
                 if (active == null)
                 {
                     LogManager.LogError(id, " don`t actiove!");
                     return;
                 }
                 RInstancePrefabLoader.Load(active.GetLightPath(), true, camera.transform);
             }, false);
            UI3DActorCameras.Add(id, camera);
            // The (int) cast drops any fractional part of the configured field of view.
            camera.fieldOfView = (int)uiData.UI3DCameraFieldOfView;
            camera.gameObject.SetActiveSilent(true);//使这个摄象机能看到Actor的角色，UI有一套布局摄象机，3D Actor是另外一套摄象机
            return camera;
        }

        public void RemoveUI3DActorCamera(UIDefine.Name id)
        {
            // Unknown ids are ignored.
            if (!UI3DActorCameras.TryGetValue(id, out Camera camera))
            {
                return;
            }
            var renderTexture = camera.targetTexture;
            // The texture is detached before it is destroyed so the camera does not keep a
            // reference to a destroyed texture.
            camera.targetTexture = null;
            if (null != renderTexture)
            {
                Object.DestroyImmediate(renderTexture);
            }
            GameObjectHelper.Destroy(camera.gameObject);
            UI3DActorCameras.Remove(id);
        }

        public UIView.ShowParam GetStateKeepParam(UIDefine.Name id)
        {
            // Get-or-create: the same instance comes back for an id, so changes made by callers
            // persist between opens.
            if (_stateKeepParams.TryGetValue(id, out UIView.ShowParam showParam))
            {
                return showParam;
            }
            showParam = new UIView.ShowParam(null);
            _stateKeepParams.Add(id, showParam);
            return showParam;
        }

        /// <summary>
        /// 销毁所有缓存的UI预制件，界面切换时会产生垃圾，不能在这里执行GC，因为这里的资源只是界面切换的后一半那部分的，如果执行了，会产生帧率波动的问题。
        /// </summary>
        public void DestroyAllCachedUIViews()
        {
            // Pending marks are reset first. Entries with no state, no view, or flagged
            // IsRecyleImmediatelyOnChangeScene are then marked, and TickCached disposes them at
            // once; other entries wait for their destroy time.
            NextCheckDestroyedCachedUIViews.Clear();
            foreach (var cachedUiViewInfo in CachedUIViewDict)
            {
                if (null == cachedUiViewInfo.Value.UILoadState ||
                    null == cachedUiViewInfo.Value.UILoadState.UIView ||
                    cachedUiViewInfo.Value.UILoadState.UIView.UIData.IsRecyleImmediatelyOnChangeScene)
                {
                    NextCheckDestroyedCachedUIViews.Add(cachedUiViewInfo.Key);
                }
            }
            TickCached();
            /// 不执行GC
        }

        /// <summary>
        /// 系统时间刷新时的循环
        /// </summary>
        private void TickCached()
        {
            // Run time in seconds, compared with DestroyTimeInSeconds and the last check time.
            var curTime = ManagerMediator.SystemTimeManager.GetCurrentRunTimeBySeconds();
            int nextCheckCachedUIViewCount;

            // Marking happens at most once per interval. For example, with the last check at 30 s,
            // a call at 39.5 s skips marking, and one at 40 s marks entries with no state or with
            // DestroyTimeInSeconds of 40 or less.
            if (curTime - _lastCheckCachedUIViewTimeInSeconds >= _checkCachedUIViewIntervalInSeconds)
            {
                /// 得到需要销毁的界面
                foreach (var cachedUiViewInfo in CachedUIViewDict)
                {
                    if (null == cachedUiViewInfo.Value.UILoadState ||
                        cachedUiViewInfo.Value.DestroyTimeInSeconds <= curTime)
                    {
                        NextCheckDestroyedCachedUIViews.Add(cachedUiViewInfo.Key);
                    }
                }
                _lastCheckCachedUIViewTimeInSeconds = curTime;
            }

            // The count is taken before disposal and decides whether the set is cleared
            // afterwards.
            nextCheckCachedUIViewCount = NextCheckDestroyedCachedUIViews.Count;
            /// 销毁不可用的界面
            foreach (var nextCheckDestroyedCachedUIView in NextCheckDestroyedCachedUIViews)
            {
                // A marked name may already have left the cache, for example after CreateUIView
                // reused it, so the lookup skips names that are gone.
                if (CachedUIViewDict.TryGetValue(nextCheckDestroyedCachedUIView, out CachedUIView cachedUIView))
                {
                    if (null != cachedUIView.UILoadState)
                    {
                        cachedUIView.UILoadState.DoDispose();
                    }

                    CachedUIViewDict.Remove(nextCheckDestroyedCachedUIView);
                }
            }

            if (nextCheckCachedUIViewCount <= 0)
            {
                return;
            }
            NextCheckDestroyedCachedUIViews.Clear();
        }

        /// <summary>
        /// Releases the sprites and fonts the loaders hold for this transform; static because it
        /// uses no instance state.
        /// </summary>
        public static void ReleaseUIResource(Transform transform)
        {
            RSpriteLoader.ReleaseAllSprites(transform);
            RFontLoader.ReleaseAllFonts(transform);
        }

        /// <summary>
        /// 绑定UI
        /// </summary>
        public T InitUIView<T>(string path, Transform parentTransform) where T : class
        {
            // Loads the prefab under the parent, runs TouchAutoInjectUI for type T and casts the
            // result. If it is not a T, the cast gives null, which is logged and returned to the
            // caller.
            var uiView = RInstancePrefabLoader.Load(path, true, parentTransform).InstanceAsset.TouchAutoInjectUI(typeof(T)) as T;
            if (uiView == null)
            {
                LogManager.LogError(typeof(T), " == null  path: ", path);
            }
            return uiView;
        }
    }
}
