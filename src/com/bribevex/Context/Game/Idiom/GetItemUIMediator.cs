/*
 * Mediator for the GetItem reward screen, where Quit and Close behave the same: each plays the
 * button sound and dispatches a close for this view's UIName. Registration hooks the inherited
 * OnClick to the view's click signal and builds the listener-to-action map before calling
 * base.OnRegister. OnRemove calls the base first, then unhooks the listener and clears the map.
 */
using System.Collections.Generic;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class GetItemUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public GetItemUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>
            {
                {
                    View.Quit,
                    () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                     }
                },
                {
                    View.Close,
                    () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                }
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
