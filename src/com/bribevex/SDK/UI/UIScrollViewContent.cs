/*
 * Scroll areas that create one element prefab instance per data item under this object and keep
 * them in a list in creation order. Init clears the old elements, stores the prefab path and
 * callbacks, then adds the requested count. Each instance gets a UIContentElement whose DataIndex
 * is its list position, and that index is what the initialize and destroy callbacks receive. The
 * refresh methods rerun the initialize callback on existing objects, while the scrollbar position
 * is only stored and returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 滚动区的一个元素，记住它显示的数据序号
    /// </summary>
    public class UIContentElement : MonoBehaviour
    {
        /// <summary>
        /// Taken from the list count when the element is added, so indexes run from 0 to n-1 in
        /// creation order.
        /// </summary>
        public int DataIndex;
    }

    /// <summary>
    /// 滚动区：每个数据在内容节点下创建一个元素预制件的实例，并由回调初始化
    /// </summary>
    public class UIScrollViewContent : MonoBehaviour
    {
        private readonly List<UIContentElement> _elements = new List<UIContentElement>();
        private string _elementPrefabResourcePath;
        private Action<GameObject, int> _onInitializeElement;
        private Action<GameObject, int> _onDestroyElement;
        private float _scrollbarValue;

        public void Init(string elementPrefabResourcePath, int dataCount, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement, Action setUpdateContentSize = null, bool isNeedDestroyWhenDespawn = false)
        {
            // This runs before the new callbacks are stored, so old elements are torn down by the
            // destroy callback that matches their setup.
            OnDestroyAllElements();
            _elementPrefabResourcePath = elementPrefabResourcePath;
            _onInitializeElement = onInitializeElement;
            _onDestroyElement = onDestroyElement;
            AddElements(dataCount);
            // Invoked after every element exists, so the content size can be worked out from them.
            setUpdateContentSize?.Invoke();
        }

        /// <summary>
        /// Appends elements, with indexes continuing from the current count. For example, 5
        /// existing elements plus AddElements(3) gives indexes 5, 6 and 7. Init must run first,
        /// because the initialize callback is called without a null check.
        /// </summary>
        public void AddElements(int addDataCount)
        {
            for (var i = 0; i < addDataCount; i++)
            {
                var go = RInstancePrefabLoader.Load(_elementPrefabResourcePath, false, transform).InstanceAsset;
                var element = go.TouchComponent<UIContentElement>();
                element.DataIndex = _elements.Count;
                _elements.Add(element);
                _onInitializeElement(go, element.DataIndex);
            }
        }

        /// <summary>
        /// 回到滚动区开头
        /// </summary>
        public void Reset()
        {
            _scrollbarValue = 0;
        }

        public IEnumerator WaitForSetUpdateRectElementAsync()
        {
            yield break;
        }

        public void OnDestroyAllElements()
        {
            foreach (var element in _elements)
            {
                // The destroy callback is optional here, unlike the initialize callback.
                _onDestroyElement?.Invoke(element.gameObject, element.DataIndex);
                GameObjectHelper.Destroy(element.gameObject);
            }
            // After clearing, GetByDataIndex finds nothing and RefreshAll does nothing until
            // elements are added again.
            _elements.Clear();
        }

        public void RefreshAll()
        {
            foreach (var element in _elements)
            {
                _onInitializeElement(element.gameObject, element.DataIndex);
            }
        }

        public void Refresh(int dataIndex)
        {
            var element = GetByDataIndex(dataIndex);
            if (null != element)
            {
                _onInitializeElement(element.gameObject, dataIndex);
            }
        }

        public UIContentElement GetByDataIndex(int dataIndex)
        {
            // A linear search that returns null when no element has that index, which Refresh
            // treats as nothing to do.
            return _elements.Find(element => element.DataIndex == dataIndex);
        }

        public void SetScrollbarValue(float value, float changeTime = 0)
        {
            _scrollbarValue = value;
        }

        public float GetScrollbarValue()
        {
            return _scrollbarValue;
        }
    }

    /// <summary>
    /// 可以追加元素的滚动区
    /// </summary>
    public class UISmartScrollViewContent : UIScrollViewContent
    {
    }

    /// <summary>
    /// 元素可选中的滚动区（选中只是画面）
    /// </summary>
    public class UIToggleScrollViewContent : UISmartScrollViewContent
    {
        public bool IsSingleToggle { get; private set; }
        public bool SingleIsCanAllNoSelect { get; private set; }
        public int SingleSelectedIndex { get; set; }

        /// <summary>
        /// Stores only the selection mode and the starting selected index. Elements still come from
        /// the base Init.
        /// </summary>
        public void Init(bool isSingleToggle, Action<int, bool> onSetElementToggle, int defaultSingleSelectedIndex, bool singleIsCanAllNoSelect)
        {
            IsSingleToggle = isSingleToggle;
            SingleSelectedIndex = defaultSingleSelectedIndex;
            SingleIsCanAllNoSelect = singleIsCanAllNoSelect;
        }

        public void SetToggle(int dataIndex, bool isToggle)
        {
        }
    }

    /// <summary>
    /// 两个方向滚动的地图滚动区
    /// </summary>
    public class UIMapScrollViewContent : UIScrollViewContent
    {
        /// <summary>
        /// This is separate from the base class's float position: the Vector2 overloads read and
        /// write this field, while the float overloads still use the base one.
        /// </summary>
        private Vector2 _scrollbarValue;

        public ScrollRect ScrollRect => GetComponent<ScrollRect>();

        public void Init(string elementPrefabResourcePath, int dataCount, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement, Action setUpdateContentSize, Func<int, int> getElementIndexFunc)
        {
            // Forwards to the base Init with isNeedDestroyWhenDespawn left at false.
            Init(elementPrefabResourcePath, dataCount, onInitializeElement, onDestroyElement, setUpdateContentSize);
        }

        public void SetScrollbarValue(Vector2 value, float changeTime = 0)
        {
            _scrollbarValue = value;
        }

        /// <summary>
        /// The new modifier hides the float version only when called through this type. Through a
        /// UIScrollViewContent reference, the float value is returned.
        /// </summary>
        public new Vector2 GetScrollbarValue()
        {
            return _scrollbarValue;
        }
    }

    /// <summary>
    /// 元素预制件可以不同的滚动区
    /// </summary>
    public class UIMultiSmartScrollViewContent : UISmartScrollViewContent
    {
        public void Init(string elementPrefabResourcePath, int dataCount, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement, Action setUpdateContentSize, Func<int, int> getElementIndexFunc, bool isNeedDestroyWhenDespawn, Action onFinish, bool isReinit)
        {
            Init(elementPrefabResourcePath, dataCount, onInitializeElement, onDestroyElement, setUpdateContentSize, isNeedDestroyWhenDespawn);
        }
    }
}
