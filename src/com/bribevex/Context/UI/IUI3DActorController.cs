/*
 * Provides only the UIName that the 3D actor camera commands key on.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示在界面上的3D角色
    /// </summary>
    public interface IUI3DActorController
    {
        UIDefine.Name UIName { get; }
    }
}
