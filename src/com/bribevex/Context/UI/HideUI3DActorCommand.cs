/*
 * Removes the 3D actor camera that UIModel keeps for the controller's UIName. It pairs with
 * ShowUI3DActorCommand.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 移除界面的3D角色摄像机
    /// </summary>
    public class HideUI3DActorCommand : CommandBase
    {
        [Inject]
        public IUI3DActorController ActorController { get; set; }

        public override void Execute()
        {
            UIModel.RemoveUI3DActorCamera(ActorController.UIName);
        }
    }
}
