/*
 * Customisation screen with a ball-skin page and a table-icon page. Left and right flip between
 * the two pages, while buttons unlock the first index not yet owned on a page, either by spending
 * gold or after a rewarded video. Each unlock saves ownership through Model, refreshes that page's
 * scroll list and re-applies which page is visible.
 */
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 个性化界面：两页，角色皮肤（球）和桌面图标，左右切换；金币或看视频解锁下一个未拥有的
    /// </summary>
    public class GeXingHuaUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Back")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/Left")]
        public EventTriggerListener Left;

        [AutoUIInject("Panel/Right")]
        public EventTriggerListener Right;

        [AutoUIInject("Panel/Ball")]
        public GameObject BallPage;

        [AutoUIInject("Panel/Ball/BrickScrollView")]
        public BrickScrollView BrickScrollView;

        [AutoUIInject("Panel/Ball/CoinButton")]
        public EventTriggerListener BallCoinButton;

        [AutoUIInject("Panel/Table")]
        public GameObject TablePage;

        [AutoUIInject("Panel/Table/TableIconScrollView")]
        public TableIconScrollView TableIconScrollView;

        [AutoUIInject("Panel/Table/CoinButton")]
        public EventTriggerListener TableCoinButton;

        [AutoUIInject("Panel/VideoButton")]
        public EventTriggerListener VideoButton;

        /// <summary>
        /// NextLocked only checks indices 0 to 5, so owned indices at 6 or above are not
        /// considered.
        /// </summary>
        private const int SkinCount = 6;    // 与两个列表的ElementCount一致
        private bool _isBallPage = true;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            BrickScrollView.Init(this);
            TableIconScrollView.Init(this);
            // The ball page is shown again every time the screen opens.
            _isBallPage = true;
            RefreshPage();
        }

        /// <summary>
        /// 只有两页，向左向右都是切到另一页
        /// </summary>
        public void FastBrowes(bool isNext)
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
            // isNext is not read, because with two pages both directions lead to the other page.
            _isBallPage = !_isBallPage;
            RefreshPage();
        }

        private void RefreshPage()
        {
            GameObjectHelper.SetActiveSilent(BallPage, _isBallPage);
            GameObjectHelper.SetActiveSilent(TablePage, !_isBallPage);
        }

        /// <summary>
        /// 第一个未拥有的下标，全部拥有时为-1
        /// </summary>
        private static int NextLocked(System.Collections.Generic.List<int> have)
        {
            for (int i = 0; i < SkinCount; i++)
            {
                // With owned indices {0, 1, 3}, the result is 2.
                if (!have.Contains(i)) return i;
            }
            return -1;
        }

        /// <summary>
        /// 花金币解锁下一个球，价格为UnlockBallCostGold[下标]，金币不够不买
        /// </summary>
        public void CostCoinToBall()
        {
            UnlockNext(true, true);
        }

        public void CostCoinToTableIcon()
        {
            UnlockNext(false, true);
        }

        /// <summary>
        /// 解锁球或桌面图标中下一个未拥有的；withGold时先花金币，金币不够不解锁
        /// </summary>
        private void UnlockNext(bool isBall, bool withGold)
        {
            int index = NextLocked(isBall ? Model.HaveBall : Model.HaveTableIcon);
            // The && binds tighter than ||, and short-circuiting means gold is only charged when
            // withGold is true and an item is still locked.
            if (index < 0 || withGold && !CostGold(index)) return;
            if (isBall)
            {
                Model.SaveHaveBall(index);
                RefreshBall();
            }
            else
            {
                Model.SaveHaveTableIcon(index);
                RefreshTableIcon();
            }
        }

        private bool CostGold(int index)
        {
            // Prices come from UnlockBallCostGold for both balls and table icons, and an entry
            // that cannot be parsed costs 0.
            int cost = Model.UnlockBallCostGold[index].ToInt();
            if (Model.Gold < cost)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.GoldNoEnough));
                return false;
            }
            // The button sound plays only when the purchase goes through.
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
            // Gold is removed by adding a negative amount of the gold item.
            Model.AddItem((int)ItemType.GOLD, -cost);
            return true;
        }

        public void ShowVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            if (IdiomSDKManager.isVideoReady())
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            else
                IdiomSDKManager.reloadVideo();
        }

        /// <summary>
        /// 看完视频解锁当前页下一个未拥有的
        /// </summary>
        private void ShowVideoSuccess()
        {
            // Uses the page showing when the video finishes, which may differ from the page where
            // it was started.
            UnlockNext(_isBallPage, false);
        }

        private void ShowVideoFail()
        {
        }

        public void RefreshBall()
        {
            BrickScrollView.RefreshAll();
            // Page visibility is re-applied after the list refresh, so only the current page stays
            // visible.
            RefreshPage();
        }

        public void RefreshTableIcon()
        {
            TableIconScrollView.RefreshAll();
            RefreshPage();
        }
    }
}
