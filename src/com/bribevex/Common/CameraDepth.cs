namespace com.bribevex.Common
{
    //  这里简单定义下Unity中的默认Depth值
    //  Unity中MainCamera默认为-1
    //  每新增一个Camera就会自动在Culling Mask选择Everything，Depth依次增加
    public enum CameraDepth
    {
        /// <summary>
        /// A camera with a higher depth renders later, and so on top. Scene at -1 is Unity's
        /// default main camera depth.
        /// </summary>
        Scene = -1,//主摄像机
        UI2D = 10,//ngui界面摄像机
        UI3D = 11,//3d界面摄像机(最上层摄像机必须是Everything))
        SceneHighlight = 20,//主场景高光摄像机
        UI2DHighlight = 21,//2d界面高光摄像机
        UI3DHighlight = 22,//3d界面高光摄像机(最高光摄像机必须是Everything))
    }
}
