/*
 * Relays EventSystem pointer callbacks to three assignable delegates, passing this listener's
 * GameObject along with the event data. An unset delegate makes that event do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 按钮事件：按下、抬起、点击时调用对应的委托
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        public delegate void PointerDelegate(GameObject go, PointerEventData eventData);

        /// <summary>
        /// These are plain fields, so assigning one replaces the previous handler.
        /// AutoUIInjectFactory sets the click delegate when it binds a listener.
        /// </summary>
        public PointerDelegate OnClickDelegate;
        public PointerDelegate OnDownDelegate;
        public PointerDelegate OnUpDelegate;

        public void OnPointerClick(PointerEventData eventData)
        {
            OnClickDelegate?.Invoke(gameObject, eventData);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            OnDownDelegate?.Invoke(gameObject, eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            OnUpDelegate?.Invoke(gameObject, eventData);
        }
    }
}
