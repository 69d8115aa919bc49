namespace com.bribevex.SDK
{
    public enum ActingType
    {
        /// <summary>
        /// Position acts on the transform, while RectPosition uses the RectTransform
        /// anchoredPosition, so the two give different results on UI.
        /// </summary>
        Position,               // 坐标
        RectPosition,           // RectTransform的anchoredPosition
        LineRendererStartPosition,  // LineRenderer的StartPosition
        LineRendererEndPosition,    // LineRenderer的EndPosition
        Scale,                  // 缩放
        Rotation,               // 渐变旋转
        Color,                  // 颜色
        Alpha,                  // 透明度
        ImageFill,              // Image Filled比例
        ImageTiled,             // Image tiled
        /// <summary>
        /// Implicit values from 0; Color and Alpha are separate so that alpha can change alone.
        /// </summary>
        TextNumber,             // 跳数值
    }
}
