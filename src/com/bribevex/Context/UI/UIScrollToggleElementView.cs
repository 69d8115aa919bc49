/*
 * Selectable scroll list built on UIScrollElementView, whose content must be a
 * UIToggleScrollViewContent. Init sets up single or multi selection, registers OnSetElementToggle
 * as the content's toggle callback, builds the list and fires the change callback once. Each
 * toggle request must pass the range check and the optional veto in OnSetElementToggle.
 * SetElementToggle then updates the content's single index or the MultiSelected set and notifies
 * listeners, and OnGetElementToggle reads the same state back.
 */
#region using

using System;
using System.Collections.Generic;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

#endregion

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 用于多选可滚动选择对象的ScrollView
    /// 适用于列表式多选,有toggle属性物体不超过10个,Content有滚动属性，Content矩形框要大于挂UISmartScrollViewItem物体矩形框的场合
    /// </summary>
    [Serializable]
    public abstract class UIScrollToggleElementView : UIScrollElementView
    {
        /// <summary>
        /// 多选时的数量 key是dataIndex
        /// </summary>
        public HashSet<int> MultiSelected;

        /// <summary>
        /// 单选时的数量
        /// 得到选中项
        /// </summary>
        public int SingleSelectedIndex
        {
            get { return UIToggleWrapContent.SingleSelectedIndex; }
        }

        public UIToggleScrollViewContent UIToggleWrapContent
        {
            // Uses an as-cast, so this is null unless the content really is a
            // UIToggleScrollViewContent.
            get { return UIWrapContent as UIToggleScrollViewContent; }
        }
        
        private Action _onSelectedChanged;

        /// <summary>
        /// Veto hook called with the data index and the requested state; returning false drops the
        /// request.
        /// </summary>
        private Func<int, bool, bool> _surePreFunc;

        private int _maxMultiToggleCount;

        protected UIScrollToggleElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
        {
        }

        /// <summary>
        /// 子类Init的时候调用这个
        /// </summary>
        /// <param name="onSelectedChanged">changed选择后的结果</param>
        /// <param name="isSingleToggle">true单选，false多选</param>
        /// <param name="defaultSingleSelectedIndex">单选默认选中项</param>
        /// <param name="singleIsCanAllNoSelect">单选是否可以全部不选中</param>
        /// <param name="surePreFunc">选中项:return　true　执行选中，return　false不执行选中，可以用于中断选择</param>
        /// <param name="maxMultiToggleCount">多选时最大的数量</param>
        /// <param name="dataIndexs">初始化多选的集合</param>
        /// <param name="isNeedDestroyWhenDespawn">默认是启用缓存</param>
        protected void Init(Action onSelectedChanged = null, bool isSingleToggle = true, int defaultSingleSelectedIndex = -1, bool singleIsCanAllNoSelect = false, Func<int, bool, bool> surePreFunc = null, int maxMultiToggleCount = 0, List<int> dataIndexs = null, bool isNeedDestroyWhenDespawn = false)
        {
            _onSelectedChanged = onSelectedChanged;
            _maxMultiToggleCount = maxMultiToggleCount;
            _surePreFunc = surePreFunc;

            if (isSingleToggle)
            {
                // Single mode keeps no set; the selection lives in the content's
                // SingleSelectedIndex.
                MultiSelected = null;
            }
            else
            {
                MultiSelected = new HashSet<int>();
                // Entries in dataIndexs are not range-checked, and duplicates collapse in the set.
                if (dataIndexs != null)
                {
                    for (var i = 0; i < dataIndexs.Count; i++)
                    {
                        MultiSelected.Add(dataIndexs[i]);
                    }
                }
            }

            UIToggleWrapContent.Init(isSingleToggle, OnSetElementToggle, defaultSingleSelectedIndex, singleIsCanAllNoSelect);
            InitUIWrapContent(null, isNeedDestroyWhenDespawn);
            
            // Fires once after setup so listeners can read the starting selection.
            if (_onSelectedChanged != null)
            {
                _onSelectedChanged();
            }
        }

        /// <summary>
        /// 设置toggle选中事件
        /// 外部不用判断dataIndex是否超出范围
        /// </summary>
        protected void OnSetElementToggle(int dataIndex, bool isToggle)
        {
            // Example: with 5 elements, indexes 0 to 4 pass, while 5 or -1 are dropped before the
            // veto is consulted.
            if (dataIndex < 0 || dataIndex >= ElementCount())
            {
                return;
            }

            if (null != _surePreFunc && !_surePreFunc(dataIndex, isToggle))
            {
                return;
            }

            SetElementToggle(dataIndex, isToggle);
        }

        protected void SetElementToggle(int dataIndex, bool isToggle)
        {
            if (UIToggleWrapContent.IsSingleToggle)
            {
                // In single mode, isToggle true sets the index to -1 and false sets it to
                // dataIndex. The true case is refused unless SingleIsCanAllNoSelect is set.
                // Example: with that flag off, a true request for index 2 returns and the
                // selection stays as it was; with it on, the index becomes -1.
                if (isToggle && !UIToggleWrapContent.SingleIsCanAllNoSelect)
                    return;
                
                UIToggleWrapContent.SingleSelectedIndex = isToggle ? -1 : dataIndex;

                // The listener runs before the content's SetToggle, and SetToggle receives -1
                // after a clear.
                if (_onSelectedChanged != null)
                {
                    _onSelectedChanged();
                }
                UIToggleWrapContent.SetToggle(UIToggleWrapContent.SingleSelectedIndex, true);

                return;
            }

            // A cap: with max 3 and three chosen, a fourth index is refused, but a chosen one can
            // still be cleared. The default max of 0 sets no cap.
            if (_maxMultiToggleCount > 0 && MultiSelected.Count >= _maxMultiToggleCount && !MultiSelected.Contains(dataIndex))
            {
                return;
            }

            // Multi mode ignores isToggle and flips membership: an index already in the set is
            // cleared, and any other is added. MultiSelected must be non-null here, which Init in
            // multi mode ensures.
            if (!MultiSelected.Contains(dataIndex))
            {
                UIToggleWrapContent.SetToggle(dataIndex, true);
                MultiSelected.Add(dataIndex);

                if (_onSelectedChanged != null)
                {
                    _onSelectedChanged();
                }
            }
            else
            {
                UIToggleWrapContent.SetToggle(dataIndex, false);
                MultiSelected.Remove(dataIndex);

                if (_onSelectedChanged != null)
                {
                    _onSelectedChanged();
                }
            }
        }

        /// <summary>
        /// 取得数据
        /// 外部不用判断dataIndex是否超出范围
        /// </summary>
        protected bool OnGetElementToggle(int dataIndex)
        {
            // Out-of-range indexes read as unselected in both modes.
            if (dataIndex < 0 || dataIndex >= ElementCount())
            {
                return false;
            }

            if (UIToggleWrapContent.IsSingleToggle)
            {
                return dataIndex == UIToggleWrapContent.SingleSelectedIndex;
            }

            return MultiSelected.Contains(dataIndex);
        }
    }
}
