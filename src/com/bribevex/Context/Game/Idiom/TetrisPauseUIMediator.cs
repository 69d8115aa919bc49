/*
 * Mediates the pause popup. On register it subscribes to the view's click signal and maps each
 * button listener to an action. Home quits the application, pause closes this UI, play again
 * closes TetrisPause if it is active, and sound toggles and saves the sound-effect setting.
 * OnRemove undoes the subscription and drops the map.
 */
using strange.extensions.injector.api;
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.Context.Game;

namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisPauseUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public TetrisPauseUIView View { get; set; }
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
                //主页
                { View.Btn_Home,            ()=>{Application.Quit();} },
                //继续
                { View.Btn_Pause,           ()=>{UISignalManager.CloseUISignal.Dispatch(View.UIName);} },
                {View.btn_PlayAgain,    ()=>{
                    if (Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.TetrisPause))
                    {
                        UISignalManager.CloseUISignal.Dispatch(UIDefine.Name.TetrisPause);
                    }

                } },
                { View.btn_Sound, () => {
                    // The flag is flipped and saved at once, and SoundClose is shown while sound
                    // effects are off.
                    ManagerMediator.GameRecord.System.IsSoundEffectOn = !ManagerMediator.GameRecord.System.IsSoundEffectOn;
                    ManagerMediator.GameRecord.SaveSystem();
                    View.SoundClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsSoundEffectOn);
                } }
            };
            base.OnRegister();
        }
        public override void OnRemove()
        {
            // Teardown runs base.OnRemove first, then removes the click listener and clears the
            // action map.
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            ViewEventTriggerActions = null;
        }

    }
}
