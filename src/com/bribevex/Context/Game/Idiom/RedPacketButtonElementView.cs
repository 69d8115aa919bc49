using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class RedPacketButtonParameter
    {
        public bool IsCanPlayRedPacketAnimation;   // 是否播放红包动画
        public bool IsRefreshButton;               // 是否刷新按钮
    }

    /// <summary>
    /// 红包按钮，外观全在预制体中
    /// </summary>
    public class RedPacketButtonElementView : UIElementView
    {
        public RedPacketButtonElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }

        public void Init()
        {
        }

        public void Refresh(RedPacketButtonParameter parameter)
        {
        }
    }

    /// <summary>
    /// 转盘，外观全在预制体中，显隐由主界面控制
    /// </summary>
    public class IdiomTurntableElementView : UIElementView
    {
        public IdiomTurntableElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }

        public void Init()
        {
        }
    }

    /// <summary>
    /// 界面标题栏：体力
    /// </summary>
    public class IdiomUITitleElementView : UIElementView
    {
        [AutoUIInject("TiLi/Icon")]
        public Transform TiLiIcon;

        [AutoUIInject("TiLi/Value")]
        public UnityEngine.UI.Text txt_TiLi;

        public IdiomUITitleElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }

        public void Refresh(string uiName)
        {
            txt_TiLi.text = Singleton<IdiomModel>.Instance.TiLi.ToString();
        }
    }
}
