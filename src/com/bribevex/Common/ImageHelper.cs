/*
 * Image helpers: MakeGrey replaces the image color with gray, dropping any earlier tint, and
 * SetBlurScreenShot does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public static class ImageHelper
    {
        public static void MakeGrey(this Image image)
        {
            image.color = Color.gray;
        }

        /// <summary>
        /// 用模糊的截屏做背景：只是画面效果，这里不做处理
        /// </summary>
        public static void SetBlurScreenShot(Image image, RectTransform rectTransform)
        {
        }
    }
}
