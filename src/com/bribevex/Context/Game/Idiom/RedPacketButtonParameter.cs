/*
 * Two flags handed to RedPacketButtonElementView.Refresh as one object.
 */
namespace com.bribevex.Context.Game.Idiom
{
    public class RedPacketButtonParameter
    {
        public bool IsCanPlayRedPacketAnimation;   // 是否播放红包动画
        public bool IsRefreshButton;               // 是否刷新按钮
    }
}
