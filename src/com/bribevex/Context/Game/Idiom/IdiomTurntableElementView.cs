/*
 * Wraps the turntable node as a UIElementView, passing its transform and click delegate straight
 * to the base constructor.
 */
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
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
}
