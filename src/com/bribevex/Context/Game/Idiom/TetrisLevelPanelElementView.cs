/*
 * Hosts the scrolling level map, whose elements are TetrisLevelElementView pages of ten levels
 * each. Init places the top background above the last page and builds the wrap content.
 * OnInitializeElement reparents each page, refreshes it and stacks it 1280 units above the
 * previous one. SetLevelPostion and GotoLevelPostion scroll Content to the coordinate-table offset
 * of CurLevel or of Level. The page count is derived from IdiomModel.CurLevel.
 */
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;


namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisLevelPanelElementView : UIScrollElementView
    {
        [AutoUIInject("Viewport/Content")]
        public RectTransform Content;
        [AutoUIInject("Viewport/Content/Level")]
        public GameObject obj_level;
        [AutoUIInject("Viewport/Content/BG/Up")]
        public GameObject obj_up;
        [AutoUIInject("Viewport/Content/BG/Down")]
        public GameObject obj_down;
        private IdiomMainUIView _uiView;
        private List<int> _showStages;
        private bool _isShowCurrentStageHint;
        private int _focusStageId;
        private bool _isFousStageId;

        public TetrisLevelPanelElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
        {

        }
        internal void Init()
        {
            // The top background sits 500 units above the page stack, so with 6 pages it is at
            // 1280*6+500 = 8180.
            obj_up.transform.localPosition = new Vector3(0, 1280 * ElementCount() + 500, 0);
            InitUIWrapContent();
        }
        public void SetLevelPostion()
        {
            TableTemplateCoordinate tableData = ManagerMediator.DataManager.GetTableData<TableTemplateCoordinate>(Singleton<IdiomModel>.Instance.CurLevel);
            UnityEngine.Debug.Log("huadong" + tableData.contentY);
            Content.anchoredPosition = new Vector2(0, tableData.contentY);
            Content.sizeDelta = new Vector2(0, -1280 * 100);
        }
        public void GotoLevelPostion()
        {
            TableTemplateCoordinate tableData = ManagerMediator.DataManager.GetTableData<TableTemplateCoordinate>(Singleton<IdiomModel>.Instance.Level);
            Content.anchoredPosition = new Vector2(0, tableData.contentY);
            Content.sizeDelta = new Vector2(0, -1280 * 100);
        }
        public override string GetElementPrefabResourcePath()
        {
            return PathUtils.TetrisLevelElementViewResourcePath;
        }

        public override int ElementCount()
        {
            // Pages come in groups of three (30 levels) plus one extra group. CurLevel 45 gives
            // (44/30+2)*3 = 9 pages, or 90 levels, and CurLevel 1 gives 6 pages.
            return ((Singleton<IdiomModel>.Instance.CurLevel - 1) / 30 + 2) * 3;

        }

        public override void OnInitializeElement(GameObject go, int dataIndex)
        {
            TetrisLevelElementView view = AutoInjectUI.TouchAutoInjectUI<TetrisLevelElementView>(go);
            view.transform.parent = obj_level.transform;
            view.Refresh(dataIndex);
            // The content height is reset from ElementCount each time a page initializes, at 1280
            // per page.
            Content.sizeDelta = new Vector2(0, -1280 * ElementCount());
            // Page 0 sits at y 1480 and page 2 at 1280*3+200 = 4040.
            view.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 1280 * (dataIndex + 1) + 200);
        }
    }
}
