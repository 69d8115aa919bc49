/*
 * Declares two empty TweenBase subclasses, one for showing UI and one for hiding it.
 */
using UnityEngine;
using UnityEngine.UI;
using static System.Collections.Specialized.BitVector32;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;
using com.bribevex.Common;
namespace com.bribevex.Context.UI
{
    public class UIShowTween : TweenBase
    {
    }

    public class UIHideTween : TweenBase
    {
    }
}
