/*
 * Wraps the red packet button node as a UIElementView, passing its transform and click delegate to
 * the base. Callers use Init and Refresh, which takes a RedPacketButtonParameter.
 */
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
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
}
