using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace com.bribevex.Common
{
    /// <summary>
    /// 资源加载器基类：资源从Resources加载，路径可带扩展名
    /// </summary>
    public abstract class AbstractResourceLoader
    {
        public bool IsSuccess { get; protected set; }

        public abstract void Release();

        public static void Release<T>(ref T loader) where T : AbstractResourceLoader
        {
            if (loader != null)
                loader.Release();
            loader = null;
        }

        /// <summary>
        /// 资源是同步加载的，等待立即结束
        /// </summary>
        public IEnumerator WaitForCompleteAsync()
        {
            yield break;
        }

        protected static string ToResourcePath(string path)
        {
            return PathUtils.GetPathWithoutExtension(path);
        }
    }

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
                loader.InstanceAsset = Object.Instantiate(prefab, parent, instantiateInWorldSpace);
                loader.IsSuccess = true;
            }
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
            onLoaded?.Invoke(loader.IsSuccess, loader.Asset);
            return loader;
        }

        public override void Release()
        {
            Asset = null;
        }
    }

    public class RTexture2DLoader : RSimpleResourceLoader<RTexture2DLoader, Texture2D>
    {
    }

    public class RRenderTextureLoader : RSimpleResourceLoader<RRenderTextureLoader, RenderTexture>
    {
    }

    /// <summary>
    /// 精灵加载：精灵在Resources/UI/Atlases下，以SpriteId的名字命名
    /// </summary>
    public static class RSpriteLoader
    {
        public static void SetSprite(this Image image, SpriteId spriteId, bool setNativeSize = false)
        {
            SetSprite(image, spriteId.ToString(), setNativeSize);
        }

        public static void SetSprite(this Image image, string spriteName, bool setNativeSize = false)
        {
            image.sprite = Resources.Load<Sprite>(PathUtils.CombinePath(PathUtils.UISpritesResourcePath, spriteName));
            if (setNativeSize)
                image.SetNativeSize();
        }

        /// <summary>
        /// 界面销毁时释放其精灵引用
        /// </summary>
        public static void ReleaseAllSprites(Transform root)
        {
            foreach (var image in root.GetComponentsInChildren<Image>(true))
                image.sprite = null;
        }
    }

    /// <summary>
    /// 字体加载
    /// </summary>
    public static class RFontLoader
    {
        /// <summary>
        /// 界面销毁时释放其字体：字体随Text自带，没有经本加载器加载的字体，无需释放
        /// </summary>
        public static void ReleaseAllFonts(Transform root)
        {
        }
    }
}
