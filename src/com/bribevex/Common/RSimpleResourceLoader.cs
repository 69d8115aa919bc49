/*
 * A generic loader that fetches one TAsset synchronously; the self-referencing TLoader parameter
 * lets Load return the derived loader type.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace com.bribevex.Common
{
    /// <summary>
    /// 简单资源加载器：加载一个TAsset资源
    /// </summary>
    public class RSimpleResourceLoader<TLoader, TAsset> : AbstractResourceLoader where TLoader : RSimpleResourceLoader<TLoader, TAsset>, new() where TAsset : Object
    {
        public TAsset Asset { get; private set; }

        public static TLoader Load(string resourcePath, Action<bool, TAsset> onLoaded, bool isAsync = false)
        {
            var loader = new TLoader();
            loader.Asset = Resources.Load<TAsset>(ToResourcePath(resourcePath));
            loader.IsSuccess = loader.Asset != null;
            // The callback runs before Load returns, with false and null when no asset was found.
            onLoaded?.Invoke(loader.IsSuccess, loader.Asset);
            return loader;
        }

        public override void Release()
        {
            // Only drops the reference; the asset itself is not unloaded.
            Asset = null;
        }
    }
}
