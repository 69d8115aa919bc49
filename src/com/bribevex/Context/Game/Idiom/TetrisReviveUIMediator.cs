/*
 * Mediator for the revive screen. It routes clicks, and the revive button stops the "TetrisRevive"
 * countdown and closes the screen before asking the view to revive, so the timeout cannot also
 * fire. OnRemove drops the click listener and the action map.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using DG.Tweening;

namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisReviveUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public TetrisReviveUIView View { get; set; }

        //------------public---------------------
        public override void OnRegister()
        {            
            View.OnClickSignal.AddListener(OnClick);

            ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>()
            {
                { View.Btn_revive, () => {Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("TetrisRevive");UISignalManager.CloseUISignal.Dispatch(View.UIName);View.ReviveEvent(); } },
            };

            base.OnRegister();
        }
        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            ViewEventTriggerActions = null;
        }
    }
}
