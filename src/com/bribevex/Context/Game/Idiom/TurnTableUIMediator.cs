/*
 * Mediator for the turntable screen. It subscribes the view's SetGold and StartLottery to the
 * ball-turn signals, so a gold change or a lottery start dispatched elsewhere updates the view.
 * Quit and the mask both close through TurntableEvent(false), the start button spins and LingQu
 * claims the progress box.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using DG.Tweening; 

namespace com.bribevex.Context.Game.Idiom
{
    public class TurnTableUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public TurnTableUIView View { get; set; }

        //------------public---------------------
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            SignalManager.ViewSignalManager.BallTurnSetGoldSignal.AddListener(View.SetGold);
            SignalManager.ViewSignalManager.BallTurnStartLotterySignal.AddListener(View.StartLottery);

            ViewEventTriggerActions = new System.Collections.Generic.Dictionary<EventTriggerListener, System.Action>()

            {
                {View.Quit, ()        =>       { View.TurntableEvent(false); } },
                {View.Close, ()        =>       { View.TurntableEvent(false); } },
                {View.StartTurn, () => { View.StartTurntableEvent(); } },
                {View.LingQu, () => { View.LingQuEvent(); } },
            };

            base.OnRegister();
        }
        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);

            // Removing the same handlers that OnRegister added keeps a closed view from receiving
            // later signals.
            SignalManager.ViewSignalManager.BallTurnSetGoldSignal.RemoveListener(View.SetGold);
            SignalManager.ViewSignalManager.BallTurnStartLotterySignal.RemoveListener(View.StartLottery);

            ViewEventTriggerActions = null;
        }
    }

}
