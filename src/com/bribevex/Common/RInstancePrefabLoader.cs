/*
 * Loads a prefab from Resources and at once instantiates it under a parent, reporting success and
 * the instance through the callback; Release destroys that instance.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace com.bribevex.Common
{
    /// <summary>
    /// 预制件实例加载器：加载预制件并在parent下创建实例
    /// </summary>
    public class RInstancePrefabLoader : AbstractResourceLoader
    {
        public GameObject InstanceAsset { get; private set; }

        /// <summary>
        /// isAsync为false：加载完成后立即回调
        /// </summary>
        public static RInstancePrefabLoader Load(string resourcePath, bool instantiateInWorldSpace, Transform parent, Action<bool, Object> onLoaded = null, bool isAsync = false)
        {
            var loader = new RInstancePrefabLoader();
            var prefab = Resources.Load<GameObject>(ToResourcePath(resourcePath));
            if (prefab != null)
            {
                // With instantiateInWorldSpace true the instance keeps the prefab's world pose;
                // with false the prefab's values are used as local ones under the parent.
                loader.InstanceAsset = Object.Instantiate(prefab, parent, instantiateInWorldSpace);
                loader.IsSuccess = true;
            }
            // When the prefab is missing the callback still runs, with false and null.
            onLoaded?.Invoke(loader.IsSuccess, loader.InstanceAsset);
            return loader;
        }

        public override void Release()
        {
            if (InstanceAsset != null)
                Object.Destroy(InstanceAsset);
            InstanceAsset = null;
        }
    }
}
