/*
 * Base class that drives a UIScrollViewContent list on behalf of a subclass. OnRegister finds the
 * content component below the element's transform, and it must run before the other members, since
 * every method except WaitForFinishInitializeElementAsync uses that reference without a null
 * check. Subclasses supply the prefab path, element count and per-element init and destroy
 * callbacks, which InitUIWrapContent hands to the content.
 */
using System;
using System.Collections;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using UnityEngine;
using Object = System.Object;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 使用UIScrollViewContent的界面元素基类
    /// </summary>
    [Serializable]
    // ReSharper disable once CheckNamespace 
    public abstract class UIScrollElementView : UIElementView, IUIContentElementView
    {
        protected UIScrollViewContent UIWrapContent;

        protected UIScrollElementView(Transform elementViewTransform, UI.EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
        {
        }

        /// <inheritdoc />
        public override void OnRegister()
        {
            // GetComponentInChildren also checks this object itself, returns the first active
            // match and yields null when none is found.
            UIWrapContent = Transform.gameObject.GetComponentInChildren<UIScrollViewContent>();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        protected void InitUIWrapContent(Action setUpdateContentSize = null, bool isNeedDestroyWhenDespawn = false)
        {
            // Path and count are read once at this call, so the subclass data must be ready first;
            // the callbacks are bound to the virtual methods, so overrides receive each element.
            UIWrapContent.Init(GetElementPrefabResourcePath(), ElementCount(),
                OnInitializeElement, OnDestroyElement, setUpdateContentSize,
                isNeedDestroyWhenDespawn: isNeedDestroyWhenDespawn);
        }
        
        /// <summary>
        /// 增减元素
        /// </summary>
        protected void AddUIWrapContent(int addDataCount = 1)
        {
            ((UISmartScrollViewContent)UIWrapContent).AddElements(addDataCount);
        }

        public void Reset()
        {
            UIWrapContent.Reset();
        }

        /// <summary>
        /// 元素预制体路径.
        /// </summary>
        public virtual string GetElementPrefabResourcePath()
        {
            // With these defaults, a subclass that overrides neither path nor count gets an empty
            // path and zero elements.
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
            // When OnRegister has not run or found no content, the wait ends at once instead of
            // throwing.
            if (null == UIWrapContent)
            {
                yield break;
            }

            // Yielding the content's wait keeps the caller's coroutine suspended until that wait
            // completes.
            yield return UIWrapContent.WaitForSetUpdateRectElementAsync();
        }

        /// <summary>
        /// 销毁元素
        /// </summary>
        public virtual void OnDestroyElement(GameObject go, int elementIndex)
        {
        }

        /// <summary>
        /// 销毁所有元素
        /// </summary>
        public void DestroyAll()
        {
            UIWrapContent.OnDestroyAllElements();
        }

        /// <summary>
        /// 刷新所有元素
        /// </summary>
        public void RefreshAll()
        {
            UIWrapContent.RefreshAll();
        }

        /// <summary>
        /// 根据数据索引刷新
        /// </summary>
        public void Refresh(int dataIndex)
        {
            UIWrapContent.Refresh(dataIndex);
        }

        /// <summary>
        /// 根据数据获取元素脚本
        /// </summary>
        public UIContentElement GetByDataIndex(int dataIndex)
        {
            return UIWrapContent.GetByDataIndex(dataIndex);
        }

        /// <summary>
        /// 设置滚动条位置
        /// </summary>
        public void SetScrollbarValue(float value, float changeTime = 0)
        {
            UIWrapContent.SetScrollbarValue(value, changeTime);
        }

        /// <summary>
        /// 获取滚动条位置
        /// </summary>
        public float GetScrollbarValue()
        {
            return UIWrapContent.GetScrollbarValue();
        }
    }
}
