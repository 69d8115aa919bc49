/*
 * Shows the player's balance and a row of four fixed withdrawal amounts, of which exactly one is
 * selected. When the panel is shown, the first amount is selected and the label is filled from
 * RedPacketManager.playerMoney. The mediator later calls RefreshMoney on balance changes and
 * SelectMoneyEvent on taps. The selected amount sits in SelectMoneyNum, where the mediator reads
 * it for the cash request.
 */
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using DG.Tweening;

namespace com.bribevex.Context.Game.Idiom
{
    public class RedPacketTiXianUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Back")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/TiXianPanel/TiXianBtn")]
        public EventTriggerListener TiXianBtn;

        [AutoUIInject("Panel/CurMoney/TiXian")]
        public EventTriggerListener TiXianJiLu;

        [AutoUIInject("Panel/CurMoney/Money")]
        public Text Money;

        [AutoUIInject("Panel/TiXianPanel/Moneys/Money?", 0, 4)]
        public RedPacketTiXianMoney[] Moneys;

        [AutoUIInject("Panel/TiXianPanel/Moneys/Money?", 0, 4)]
        public EventTriggerListener[] SelectMoney;

        /// <summary>
        /// These are the amounts by element position. Indices passed to SelectMoneyEvent must stay
        /// within these four entries.
        /// </summary>
        private int[] _moneys = new int[] { 150, 200, 300, 500 };

        /// <summary>
        /// The starting value matches _moneys[0], which InitAfterShow selects again anyway.
        /// </summary>
        public int SelectMoneyNum = 150;


        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            SelectMoneyEvent(0);
            RefreshMoney(SDK.RedPacket.RedPacketManager.Instance.playerMoney);
        }

        public void RefreshMoney(float money)
        {
            Money.text = ManagerMediator.TextDict.GetString(TextDictType.Yuan, money);
        }

        public void SelectMoneyEvent(int index)
        {
            // Example: index 2 stores 300, then element 2 is marked selected and every other
            // element is cleared.
            SelectMoneyNum = _moneys[index];
            for (int i = 0; i < Moneys.Length; i++)
            {
                Moneys[i].Refresh(i == index);
            }
        }
    }


    public class RedPacketTiXianMoney : UIElementView
    {
        [AutoUIInject("Select")]
        public GameObject Select;

        [AutoUIInject("TiXianJinE")]
        public Text TiXianJinE;


        public RedPacketTiXianMoney(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate) { }


        /// <summary>
        /// A selected element shows its Select object and white amount text. An unselected one
        /// hides Select and uses orange text.
        /// </summary>
        public void Refresh(bool isSelect)
        {
            GameObjectHelper.SetActiveSilent(Select, isSelect);
            TiXianJinE.color = isSelect ? Color.white : StringUtils.ColorOrange;
        }
    }
}
