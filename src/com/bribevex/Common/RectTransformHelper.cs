/*
 * Lays out a container's direct children as a top-down vertical stack by rewriting each child's
 * anchored y position, and keeps each child's x.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// RectTransform工具
    /// </summary>
    public static class RectTransformHelper
    {
        /// <summary>
        /// 子节点从上往下依次排列；onlyActive时跳过隐藏的子节点
        /// </summary>
        public static void SortChildrenPositionVertically(RectTransform content, bool onlyActive)
        {
            // y is the total height placed so far; children of height 100 and 50 land at y 0 and
            // -100.
            float y = 0;
            foreach (Transform child in content)
            {
                if (onlyActive && !child.gameObject.activeSelf)
                    continue;
                // The cast throws if a child has a plain Transform instead of a RectTransform.
                var rect = (RectTransform)child;
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -y);
                y += rect.sizeDelta.y;
            }
        }
    }
}
