/*
 * Base element view that wraps a Transform, caches its RectTransform and stores a click delegate;
 * all three are set once by the constructor, and subclasses extend the empty OnRegister hook.
 */
using System;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

namespace com.bribevex.SDK
{
    [Serializable]
    public abstract class UIElementView : IUIElementView
    {
        public Transform Transform { get; private set; }
        public RectTransform RectTransform { get; private set; }
        
        public UI.EventTriggerListener.PointerDelegate OnClickDelegate { get; private set; }

        protected UIElementView(Transform elementViewTransform, UI.EventTriggerListener.PointerDelegate onClickDelegate)
        {
            Transform = elementViewTransform;
            // GetComponent yields null when the transform has no RectTransform, so this property
            // can be null for non-UI objects.
            RectTransform = elementViewTransform.GetComponent<RectTransform>();
            
            OnClickDelegate = onClickDelegate;
        }
        
        public virtual void OnRegister()
        {
        }
    }
}
