/*
 * Extension methods that set a UI Image's sprite by loading it by name from the UI sprites folder
 * under Resources, plus a helper that clears sprite references under a UI root.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 精灵加载：精灵在Resources/UI/Atlases下，以SpriteId的名字命名
    /// </summary>
    public static class RSpriteLoader
    {
        public static void SetSprite(this Image image, SpriteId spriteId, bool setNativeSize = false)
        {
            // The enum member's name is used as the sprite's file name, so renaming a SpriteId
            // member means renaming the sprite file too.
            SetSprite(image, spriteId.ToString(), setNativeSize);
        }

        public static void SetSprite(this Image image, string spriteName, bool setNativeSize = false)
        {
            // Resources.Load returns null when no sprite has that name, which leaves the Image
            // with no sprite.
            image.sprite = Resources.Load<Sprite>(PathUtils.CombinePath(PathUtils.UISpritesResourcePath, spriteName));
            if (setNativeSize)
                image.SetNativeSize();
        }

        /// <summary>
        /// 界面销毁时释放其精灵引用
        /// </summary>
        public static void ReleaseAllSprites(Transform root)
        {
            // Passing true also finds Images on inactive children, and the root's own Image is
            // included; only the references are cleared, nothing is unloaded here.
            foreach (var image in root.GetComponentsInChildren<Image>(true))
                image.sprite = null;
        }
    }
}
