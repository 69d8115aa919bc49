/*
 * Title bar element that shows TiLi. AutoUIInject binds the icon and text under the TiLi node.
 * Refresh writes the shared IdiomModel's TiLi into the text, so it has to be called again after
 * TiLi changes.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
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
