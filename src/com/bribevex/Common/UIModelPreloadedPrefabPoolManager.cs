namespace com.bribevex.Common
{
    /// <summary>
    /// UI模型预加载池（资源都从Resources同步加载，池中不保留物体）
    /// </summary>
    public class UIModelPreloadedPrefabPoolManager
    {
    }
}
