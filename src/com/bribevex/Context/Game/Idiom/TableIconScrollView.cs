/*
 * Builds a scrolling list of six table icons for GeXingHuaUIView. Init stores the owning view
 * before the wrap content is set up, and elements read that view's Model whenever they are filled.
 * Each element shows a lock object when its index is not in HaveTableIcon and a Select object when
 * its index equals SelectTableIcon. Tapping an owned, unselected icon saves it as the selection
 * and asks the view to refresh.
 */
using System;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Idiom
{
    public class TableIconScrollView : UIScrollElementView
    {
        public TableIconScrollView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) :
            base(elementViewTransform, onClickDelegate)
        {
        }

        GeXingHuaUIView _view;

        public void Init(GeXingHuaUIView view)
        {
            _view = view;
            // _view must be set before this call, because filling elements reads _view.Model.
            this.InitUIWrapContent(null, false);
        }

        public override string GetElementPrefabResourcePath()
        {
            return PathUtils.IdiomBallGeXingHuaElementViewResourcePath;
        }

        public override int ElementCount()
        {
            // The count is fixed at six no matter what the model holds.
            return 6;
        }

        public override void OnInitializeElement(GameObject go, int dataIndex)
        {
            // Null objects and indices outside 0 to 5 are ignored.
            if (null == go || dataIndex < 0 || dataIndex >= ElementCount())
                return;

            AutoInjectUI.TouchAutoInjectUI<BallGeXingHuaElementView>(go).Refresh(_view, dataIndex);
        }

        class BallGeXingHuaElementView : AutoInjectUI
        {
            [AutoUIInject(true)]
            public EventTriggerListener Table;

            [AutoUIInject(true)]
            public Image TableIcon;

            [AutoUIInject("Select")]
            public GameObject Select;

            [AutoUIInject("Suo")]
            public GameObject Suo;


            GeXingHuaUIView _view;
            int _index;

            public void Refresh(GeXingHuaUIView view, int index)
            {
                _view = view;
                _index = index;

                var haveTable = view.Model.HaveTableIcon.Contains(index);

                GameObjectHelper.SetActiveSilent(Suo, !haveTable);
                GameObjectHelper.SetActiveSilent(Select, index == view.Model.SelectTableIcon);

                // The click delegate is replaced on every Refresh, so a reused element acts on its
                // current index. The closure uses the index parameter rather than _index.
                Table.OnClickDelegate = (go, data) =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);

                    // Icons that are not owned, and the icon already selected, do nothing beyond
                    // the sound.
                    if (!_view.Model.HaveTableIcon.Contains(index) || _view.Model.SelectTableIcon == index)
                        return;

                    _view.Model.SaveSelectTableIcon(index);
                    _view.RefreshTableIcon();
                };
            }
        }
    }
}
