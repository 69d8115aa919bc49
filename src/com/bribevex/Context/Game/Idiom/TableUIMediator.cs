/*
 * Routes the table browser's buttons to the view. Left and Right step through tables with
 * wrap-around, UnLock marks the current table owned, and StartBtn and Back close the panel. Swipes
 * on the background are handled inside the view, not here.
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
    public class TableUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public TableUIView View { get; set; }


        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>()
            {
                { View.Left, () => 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    // false steps back, so at index 0 the view wraps to the last table.
                    View.FastBrowes(false);
                }},

                { View.Right, () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    View.FastBrowes(true);
                } },

                { View.UnLock, () => 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    // The button sound is played here because UnLockEvent does not play one.
                    View.UnLockEvent();
                } },

                { View.StartBtn, () => { View.StartEvent(); } },
                { View.Back, () => { View.BackEvent(); } },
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
