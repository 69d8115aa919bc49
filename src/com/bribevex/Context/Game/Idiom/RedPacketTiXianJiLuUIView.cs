/*
 * A results panel view for the red packet flow whose only wired control is a close button bound to
 * Panel/Close.
 */
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Idiom
{
    public class RedPacketTiXianJiLuUIView : IdiomBaseUIView
    {
       [AutoUIInject("Panel/Close")]
       public EventTriggerListener Quit;

       protected override void InitAfterShow()
       {
            base.InitAfterShow();
        }
    }
}
