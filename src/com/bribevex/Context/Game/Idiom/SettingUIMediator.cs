/*
 * Maps the settings panel's buttons to actions. Continue plays the button sound, closes the panel
 * and signals the game to resume. Exit hands off to the view's exit sequence. Sound and Vibration
 * toggle their settings through the view, which plays its own sound.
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
    public class SettingUIMediator : IdiomBaseUIMediator
    {
       [Inject]
       public SettingUIView View { get; set; }


        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>()
            {
                { View.Continue, () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    SignalManager.ViewSignalManager.IdiomContinueGameSignal.Dispatch();
                } },

                { View.Exit, () =>
                  {
                      // Both entries are removed before the exit sequence starts, so further taps
                      // on Exit or Continue find no action while the transition runs. Sound and
                      // Vibration stay mapped.
                      ViewEventTriggerActions.Remove(View.Exit);
                      ViewEventTriggerActions.Remove(View.Continue);
                      // No sound is played here because ExitEvent plays it.
                      View.ExitEvent();
                  }
                },

                { View.Sound, () => { View.SoundEvent(); } },
                { View.Vibration, () => { View.VibrationEvent(); } }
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
