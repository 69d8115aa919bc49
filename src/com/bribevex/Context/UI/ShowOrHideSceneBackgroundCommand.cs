/*
 * Toggles the scene background object from IsShow and sets SpriteId only when showing; when
 * hiding, the injected SpriteId is not read. The element is set up by UIStartCommand.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 显示（并设置）或隐藏场景背景
    /// </summary>
    public class ShowOrHideSceneBackgroundCommand : CommandBase
    {
        [Inject]
        public bool IsShow { get; set; }

        [Inject]
        public SpriteId SpriteId { get; set; }

        public override void Execute()
        {
            UIModel.SceneBackgroundElementView.gameObject.SetActiveSilent(IsShow);
            if (IsShow)
            {
                UIModel.SceneBackgroundElementView.SetBackground(SpriteId);
            }
        }
    }
}
