/*
 * Small wrappers over Unity: queries on the screen's shape, the pointer position, and a lazily
 * created root object for scene objects built at runtime.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 屏幕信息
    /// </summary>
    public class ScreenDevice
    {
        /// <summary>
        /// 是否刘海屏
        /// </summary>
        public bool IsNotchInScreen
        {
            // True when the safe area is smaller than the screen on either axis.
            get { return Screen.safeArea.height < Screen.height || Screen.safeArea.width < Screen.width; }
        }

        public bool IsLandscape
        {
            get { return Screen.width > Screen.height; }
        }
    }

    /// <summary>
    /// 输入设备：触点位置
    /// </summary>
    public class InputDevice : Singleton<InputDevice>
    {
        public Vector3 GetPosition()
        {
            return Input.mousePosition;
        }
    }

    /// <summary>
    /// 动态场景：动态创建的场景物体挂在RootTransform下
    /// </summary>
    public class DynamicSceneManager
    {
        private Transform _rootTransform;

        public Transform RootTransform
        {
            get
            {
                if (_rootTransform == null)
                {
                    var go = new GameObject("DynamicSceneRoot");
                    // Kept across scene loads; if it is destroyed anyway, Unity's null check makes
                    // the getter build a new root.
                    Object.DontDestroyOnLoad(go);
                    _rootTransform = go.transform;
                }
                return _rootTransform;
            }
        }
    }
}
