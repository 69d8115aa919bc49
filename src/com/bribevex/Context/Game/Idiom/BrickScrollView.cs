/*
 * Fills a scroll list with one ball element per index. Each element shows whether that ball is
 * owned and whether it is the selected one. A tap on an owned ball that is not already selected
 * makes it the current ball. Init stores the owning view and builds the wrap content. The base
 * then calls OnInitializeElement for each slot, which wraps the prefab instance in an inner
 * element view and refreshes it from the view's Model.
 */
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Idiom
{
    public class BrickScrollView : UIScrollElementView
    {
        private GeXingHuaUIView _view;

        public BrickScrollView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate)
        : base(elementViewTransform, onClickDelegate)
        {
        }

        public void Init(GeXingHuaUIView view)
        {
            // _view is assigned before the wrap content is built, because every element refresh
            // reads _view.Model.
            _view = view;
            InitUIWrapContent(null, false);
        }
        public override string GetElementPrefabResourcePath()
        {
            return PathUtils.IdiomBallGeXingHuaElementViewResourcePath;
        }
        public override int ElementCount()
        {
            // The count is fixed at 6, so valid data indices are 0 to 5.
            return 6;
        }
        public override void OnInitializeElement(GameObject go, int dataIndex)
        {
            // Null instances and indices outside 0 to ElementCount()-1 are ignored, so a refresh
            // never reads ball data for an index that has no entry.
            if (null == go || dataIndex < 0 || dataIndex >= ElementCount())
            {
                return;
            }
            var element = go.TouchAutoInjectUI<BallGeXingHuaElementView>();
            element.Refresh(_view, dataIndex);
        }
        class BallGeXingHuaElementView : AutoInjectUI
        {
            [AutoUIInject(true)]
            public EventTriggerListener Brick;
            [AutoUIInject("Icon")]
            public Image BallIcon;
            [AutoUIInject("Select")]
            public GameObject Select;
            [AutoUIInject("Suo")]
            public GameObject Suo;
            private GeXingHuaUIView _view;
            private int _index;
            public void Refresh(GeXingHuaUIView view, int index)
            {
                _view = view;
                _index = index;
                // An owned ball hides the Suo object and shows its icon. The Select marker shows
                // only on the element whose index equals SelectBall.
                var isHave = view.Model.HaveBall.Contains(index);
                Suo.SetActiveSilent(!isHave);
                BallIcon.gameObject.SetActiveSilent(isHave);
                Select.SetActiveSilent(index == view.Model.SelectBall);
                // The sprite name is built from the index, so index 3 uses "Image_QiuQiu_Ball_3".
                BallIcon.SetSprite("Image_QiuQiu_Ball_"+ index);
                // The delegate is reassigned on every refresh, which replaces the earlier handler,
                // so a reused instance reacts only for its latest index. Taps on an unowned or
                // already selected ball do nothing. Otherwise the skin is changed and the
                // selection is saved before the owning view redraws all balls.
                Brick.OnClickDelegate = (go, data) =>
                {
                    if (!_view.Model.HaveBall.Contains(index) || _view.Model.SelectBall == index) return;
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                    _view.Model.ChangeDogSkin(index);
                    _view.Model.SaveSelectBall(index);
                    _view.RefreshBall();
                };
            }
        }
    }
}
