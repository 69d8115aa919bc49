/*
 * Map variant of the scroll base: OnRegister finds a UIMapScrollViewContent below the transform
 * and the other members delegate to it, so OnRegister must come first. Unlike the list version it
 * also passes GetElementIndexFunc to the content to map data indices to element indices, uses a
 * Vector2 scroll position, and can attach scroll listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.Events;

namespace com.bribevex.SDK
{
    public class UIScrollMapElementView : UIElementView, IUIContentElementView
    {
        /// <summary>
        /// Public field, unlike the protected list reference, so other code can read or replace the
        /// content.
        /// </summary>
        public UIMapScrollViewContent UIMapWrapContent;

        /// <summary>
        /// The class is not abstract, but the protected constructor still limits construction to
        /// subclasses.
        /// </summary>
        protected UIScrollMapElementView(Transform elementViewTransform, UI.EventTriggerListener.PointerDelegate onClickDelegate) 
            : base(elementViewTransform, onClickDelegate)
        {
        }

        /// <inheritdoc />
        public override void OnRegister()
        {
            UIMapWrapContent = Transform.gameObject.GetComponentInChildren<UIMapScrollViewContent>();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        protected void InitUIWrapContent(Action setUpdateContentSize = null)
        {
            // Same contract as the list version, plus GetElementIndexFunc, passed as a method
            // group so a subclass override is the one called.
            UIMapWrapContent.Init(GetElementPrefabResourcePath(), ElementCount(),
                OnInitializeElement, OnDestroyElement, setUpdateContentSize, GetElementIndexFunc);
        }

        /// <summary>
        /// 添加滚动回调
        /// </summary>
        protected void OnValueChangedAddListener(UnityAction<Vector2> onValueChanged)
        {
            // UnityEvent.AddListener keeps duplicates, so registering the same callback twice
            // calls it twice per scroll change, and nothing here removes listeners.
            UIMapWrapContent.ScrollRect.onValueChanged.AddListener(onValueChanged);
        }

        /// <summary>
        /// 元素预制体路径.
        /// </summary>
        public virtual string GetElementPrefabResourcePath()
        {
            return string.Empty;
        }

        /// <summary>
        /// 获取元素数量.
        /// </summary>
        public virtual int ElementCount()
        {
            return 0;
        }

        /// <summary>
        /// 初始化元素
        /// </summary>
        public virtual void OnInitializeElement(GameObject go, int dataIndex)
        {
            
        }
        
        /// <summary>
        /// 等待初始化完成异步
        /// </summary>
        public IEnumerator WaitForFinishInitializeElementAsync()
        {
            // Missing content ends the wait at once.
            if (null == UIMapWrapContent)
            {
                yield break;
            }

            yield return UIMapWrapContent.WaitForSetUpdateRectElementAsync();
        }

        /// <summary>
        /// 销毁元素
        /// </summary>
        public virtual void OnDestroyElement(GameObject go, int dataIndex)
        {
        }

        /// <summary>
        /// 根据数据索引，获取元素脚本对应的索引
        /// </summary>
        public virtual int GetElementIndexFunc(int dataIndex)
        {
            // By default every data index maps to element index 0.
            return 0;
        }
        
        /// <summary>
        /// 设置滚动条位置
        /// </summary>
        public void SetScrollbarValue(Vector2 value, float changeTime = 0)
        {
            // Takes a Vector2 position covering both axes, with an optional change time that
            // defaults to zero.
            UIMapWrapContent.SetScrollbarValue(value, changeTime);
        }

        /// <summary>
        /// 获取滚动条位置
        /// </summary>
        public Vector2 GetScrollbarValue()
        {
            return UIMapWrapContent.GetScrollbarValue();
        }
    }
}
