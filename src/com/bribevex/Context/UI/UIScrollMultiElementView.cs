/*
 * Base for scroll lists that reuse a few instantiated items over many data entries. OnRegister
 * finds a UIMultiSmartScrollViewContent under the element, searching inactive children too. A
 * subclass then calls InitUIWrapContent, which hands the content its overridable hooks. Refresh,
 * lookup and scrollbar calls pass straight to that content, so OnRegister must run and find one
 * before any of them.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

#endregion

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 用于WrapContent,多物体不同活动组件的ScrollView
    /// 适用于不确定物体个数,或者个数很多(上百个),但是Content矩形框需要显示少数几个就行的场合
    /// </summary>
    public class UIScrollMultiElementView : UIElementView, IUIContentElementView
    {
        public UIMultiSmartScrollViewContent UiMultiWrapContent;
        
        protected UIScrollMultiElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
        {
        }
        
        public override void OnRegister()
        {
            UiMultiWrapContent = Transform.gameObject.GetComponentInChildren<UIMultiSmartScrollViewContent>(true);
        }

        /// <summary>
        /// 子类Init的时候调用这个
        /// 实际是调用Init(string prefabPath, int count, Action{GameObject, int},Action{GameObject, int}, Action, Func<int, int> )
        /// </summary>
        protected void InitUIWrapContent(Action setUpdateContentSize = null, bool isReinit = false)
        {
            // ElementCount() is evaluated once, at this call. The hooks are passed as method
            // delegates, so subclass overrides run on each callback.
            UiMultiWrapContent.Init(
                GetElementPrefabResourcePath(), 
                ElementCount(), 
                OnInitializeElement, 
                OnDestroyElement, 
                setUpdateContentSize, 
                GetElementIndexFunc, 
                false, 
                null, 
                isReinit);
        }
        
        /// <summary>
        /// 根据需求增加预约数量
        /// </summary>
        protected void AddUIWrapContent(int addDataCount = 1)
        {
            // Grows the content by addDataCount entries, one by default, without calling Init
            // again.
            UiMultiWrapContent.AddElements(addDataCount);
        }

        public void Reset()
        {
            UiMultiWrapContent.Reset();
        }
        
        /// <summary>
        /// The default hooks give an empty path, zero entries and no per-item work; subclasses
        /// override them before calling InitUIWrapContent.
        /// </summary>
        public virtual string GetElementPrefabResourcePath()
        {
            return string.Empty;
        }

        public virtual int ElementCount()
        {
            return 0;
        }

        public virtual void OnInitializeElement(GameObject go, int dataIndex)
        {
        }
        
        /// <summary>
        /// 等待所有的物体复用都OnInitializeElement()返回后再继续(IEnumerator)
        /// </summary>
        public IEnumerator WaitForFinishInitializeElementAsync()
        {
            // Ends at once when OnRegister found no content. Otherwise it yields the content's own
            // wait, so the calling coroutine resumes only after that wait completes.
            if (null == UiMultiWrapContent) yield break;
            yield return UiMultiWrapContent.WaitForSetUpdateRectElementAsync();
        }

        public virtual void OnDestroyElement(GameObject go, int dataIndex)
        {
        }

        /// <summary>
        /// By default, every data index maps to 0.
        /// </summary>
        public virtual int GetElementIndexFunc(int dataIndex)
        {
            return 0;
        }

        #region 数据刷新

        /// <summary>
        /// 全局数据刷新，外部修改all 了调用这个接口进行界面刷新
        /// </summary>
        public void RefreshAll()
        {
            // Use this full refresh after the data set changes; Refresh(dataIndex) updates a
            // single entry.
            UiMultiWrapContent.RefreshAll();
        }

        /// <summary>
        /// 局部效率优化刷新
        /// </summary>
        /// <param name="dataIndex"></param>
        public void Refresh(int dataIndex)
        {
            UiMultiWrapContent.Refresh(dataIndex);
        }

        /// <summary>
        /// 获取当前dataIndex的节点
        /// </summary>
        public UIContentElement GetByDataIndex(int dataIndex)
        {
            return UiMultiWrapContent.GetByDataIndex(dataIndex);
        }
        
        #endregion

        #region Scrollbar相关
        
        public void SetScrollbarValue(float value, float changeTime = 0f)
        {
            UiMultiWrapContent.SetScrollbarValue(value, changeTime);
        }

        public float GetScrollbarValue()
        {
            return UiMultiWrapContent.GetScrollbarValue();
        }
        
        #endregion
    }
}
