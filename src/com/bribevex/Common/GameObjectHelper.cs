/*
 * Extension and static helpers that wrap Unity calls for GameObject and Transform: guarded
 * activation and reparenting, get-or-add components, instantiation overloads, destruction and
 * layer setting.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// GameObject工具和扩展方法；Silent的方法只在状态不同时才改动
    /// </summary>
    public static class GameObjectHelper
    {
        public static void SetActiveSilent(this GameObject go, bool active)
        {
            if (go.activeSelf != active)
                go.SetActive(active);
        }

        public static void SetParentSilent(this Transform transform, Transform parent)
        {
            // SetParent with false keeps the local position, rotation and scale, not the world
            // ones.
            if (transform.parent != parent)
                transform.SetParent(parent, false);
        }

        /// <summary>
        /// 取组件，没有就添加
        /// </summary>
        public static T TouchComponent<T>(this GameObject go) where T : Component
        {
            var component = go.GetComponent<T>();
            if (component == null)
                component = go.AddComponent<T>();
            return component;
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Object.Instantiate(original, parent);
        }

        /// <summary>
        /// 复制到parent下，name不为空时改名
        /// </summary>
        public static GameObject Instantiate(this GameObject original, Transform parent, string name)
        {
            // A null name keeps Unity's default name for the copy, which ends in (Clone).
            var go = Object.Instantiate(original, parent);
            if (name != null)
                go.name = name;
            return go;
        }

        public static GameObject Instantiate(GameObject original, Transform parent, Vector3 position, Quaternion rotation)
        {
            // Position and rotation are world values, given to Unity's overload ahead of the
            // parent.
            return Object.Instantiate(original, position, rotation, parent);
        }

        public static void Destroy(this GameObject go)
        {
            // The object goes at the end of the frame; DestroyImmediate below removes it at once.
            Object.Destroy(go);
        }

        public static void DestroyImmediate(this GameObject go)
        {
            Object.DestroyImmediate(go);
        }

        public static void SetLayer(GameObject go, int layer, bool recursive)
        {
            go.layer = layer;
            if (!recursive)
                return;
            // Recurses through every descendant, so the whole subtree ends up on the same layer.
            foreach (Transform child in go.transform)
                SetLayer(child.gameObject, layer, true);
        }
    }
}
