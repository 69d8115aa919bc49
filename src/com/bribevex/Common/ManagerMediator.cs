/*
 * A static hub that creates each manager once and exposes it by name. Its static constructor
 * creates the UnitySDKManager singleton, and Tick advances the time, task, countdown, day-change
 * and HTTP managers in that fixed order.
 */
using com.bribevex.Common.Task;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.Audio;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 管理器中介：各管理器的统一入口，Tick由UnitySDKManager每帧驱动
    /// </summary>
    public static class ManagerMediator
    {
        public static readonly SystemTimeManager SystemTimeManager = new SystemTimeManager();
        public static readonly TaskQueueManager TaskQueueManager = new TaskQueueManager();
        public static readonly DailyRefreshTimeManager DailyRefreshTimeManager = new DailyRefreshTimeManager();
        public static readonly HttpManager HttpManager = new HttpManager();
        public static readonly DataManager DataManager = new DataManager();
        public static readonly TextDict TextDict = new TextDict();
        public static readonly ScreenDevice ScreenDevice = new ScreenDevice();
        public static readonly DynamicSceneManager DynamicSceneManager = new DynamicSceneManager();
        public static readonly UIDynamicEffectManager UIDynamicEffectManager = new UIDynamicEffectManager();
        public static readonly ActorObjectManager ActorObjectManager = new ActorObjectManager();
        public static readonly UIModelPreloadedPrefabPoolManager UIModelPreloadedPrefabPoolManager = new UIModelPreloadedPrefabPoolManager();

        /// <summary>
        /// 第一次用到管理器时就创建常驻的UnitySDKManager，由它每帧调用Tick
        /// </summary>
        static ManagerMediator()
        {
            // Reading Instance forces the creation as soon as any member of this class is first
            // used; the discard exists only for that side effect.
            _ = UnitySDKManager.Instance;
        }

        private static AudioManager _audioManager;
        private static Camera _sceneCamera;

        /// <summary>
        /// 存档是UnitySDKManager上的那一份，两处读写的是同一个对象
        /// </summary>
        public static GameRecord GameRecord
        {
            get { return UnitySDKManager.Instance.GameRecord; }
        }

        public static ConfigManager ConfigManager
        {
            get { return DataManager.ConfigManager; }
        }

        public static UISignalManager UISignalManager
        {
            get { return Singleton<UISignalManager>.Instance; }
        }

        public static AudioManager AudioManager
        {
            // Created on first read, unlike the readonly managers above, which are made when the
            // class initializes.
            get { return _audioManager ?? (_audioManager = new AudioManager()); }
        }

        /// <summary>
        /// 场景摄像机，第一次取时创建
        /// </summary>
        public static Camera SceneCamera
        {
            get
            {
                // Unity's == treats a destroyed camera as null, so a new one is made if the old
                // one was destroyed.
                if (_sceneCamera == null)
                {
                    var go = new GameObject("SceneCamera");
                    Object.DontDestroyOnLoad(go);
                    _sceneCamera = go.AddComponent<Camera>();
                }
                return _sceneCamera;
            }
        }

        public static void Tick(float deltaTimeInSecond)
        {
            // The order matters where later managers read SystemTimeManager, as
            // DailyRefreshTimeManager does for the start of the day.
            SystemTimeManager.Tick(deltaTimeInSecond);
            TaskQueueManager.Tick(deltaTimeInSecond);
            Singleton<CountDownTimeManager>.Instance.Tick(deltaTimeInSecond);
            DailyRefreshTimeManager.Tick();
            // HTTP goes last: its Tick waits for open requests, and their callbacks run after this
            // frame's timers.
            HttpManager.Tick();
        }
    }
}
