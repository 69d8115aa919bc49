/*
 * Wires the red packet TiXian panel's buttons to actions. Each tap first plays the button sound.
 * Quit closes the panel, TiXianJiLu requests the cash record, and TiXianBtn opens the cash tips
 * for the amount the view currently has selected. Taps on the amount buttons pass their array
 * index to the view, which updates the selection. Balance refreshes reach the view through
 * MoenyRefreshSignal for as long as the mediator is registered.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using Animancer;

namespace com.bribevex.Context.Game.Idiom
{
    public class RedPacketTiXianUIMediator : IdiomBaseUIMediator
    {
       [Inject]
       public RedPacketTiXianUIView View { get; set; }


        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            // This keeps the balance label in step with later money updates, not just the value
            // read when the panel is shown.
            SignalManager.ViewSignalManager.MoenyRefreshSignal.AddListener(View.RefreshMoney);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>()
            {
                { View.Quit, () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                } },

                { View.TiXianJiLu, () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    SDK.RedPacket.RedPacketManager.Instance.RequestCashRecord(true);
                } },

                { View.TiXianBtn, () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    // SelectMoneyNum is whatever SelectMoneyEvent last stored, which is 150 until
                    // another amount is tapped.
                    SDK.RedPacket.RedPacketManager.Instance.OpenCashTips(View.SelectMoneyNum);
                }},
            };

            // The array listener passes the tapped element's position; for example, tapping the
            // third button calls SelectMoneyEvent(2).
            ArrayViewEventTriggerActions = new Dictionary<EventTriggerListener[], System.Action<int>>()
            {
                { View.SelectMoney,  (index) => { View.SelectMoneyEvent(index); }},
            };

            // base.OnRegister runs only after both action dictionaries are assigned.
            base.OnRegister();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            // This removes the same listener that OnRegister added, so a removed mediator no
            // longer updates the view.
            SignalManager.ViewSignalManager.MoenyRefreshSignal.RemoveListener(View.RefreshMoney);
            ViewEventTriggerActions = null;
            ArrayViewEventTriggerActions = null;
        }
    }
}
