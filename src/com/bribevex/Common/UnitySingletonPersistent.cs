/*
 * Lazy MonoBehaviour singleton base that puts the instance on a new GameObject kept across scene
 * loads.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// MonoBehaviour单例：第一次取Instance时挂到一个新的GameObject上，切换场景不销毁
    /// </summary>
    public class UnitySingletonPersistent<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                // Unity's overloaded null check means a destroyed instance is seen as missing and
                // a new one is created. A component of type T already placed in a scene is never
                // stored here, so it is not returned.
                if (_instance == null)
                {
                    var go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<T>();
                }
                return _instance;
            }
        }
    }
}
