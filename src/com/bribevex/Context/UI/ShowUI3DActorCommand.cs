/*
 * Asks UIModel for the 3D actor camera of the controller's UIName; this command does not keep the
 * returned camera.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 为界面的3D角色建立摄像机
    /// </summary>
    public class ShowUI3DActorCommand : CommandBase
    {
        [Inject]
        public IUI3DActorController ActorController { get; set; }

        public override void Execute()
        {
            UIModel.GetUI3DActorCamera(ActorController.UIName);
        }
    }
}
