/*
 * Wires the fill-in-the-blank success screen. On register it routes the view's clicks to the base
 * OnClick dispatcher, points two view signals at the view's Refresh and ShowNative, and maps each
 * button to an action. Home plays the button sound, closes this screen, fires IdiomQuitGameSignal
 * and opens IdiomMain. The other buttons call view methods; PlayAgain receives the model's current
 * Level. OnRemove undoes the same subscriptions.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomFillInTheBlankSuccessUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public IdiomFillInTheBlankSuccessUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            SignalManager.ViewSignalManager.IdiomFillInTheBlankSuccessUIRefreshSignal.AddListener(View.Refresh);
            SignalManager.ViewSignalManager.IdiomFillInTheBlankSuccessShowNativeSignal.AddListener(View.ShowNative);
            // OnClick looks the clicked EventTriggerListener up in this table. A button missing
            // from it does nothing unless an array table holds it.
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>
            {
                {View.Home, () =>
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                        SignalManager.ViewSignalManager.IdiomQuitGameSignal.Dispatch();
                        UISignalManager.OpenUISignal.Dispatch(new CommandParam() { UIName = UIDefine.Name.IdiomMain });
                    }
                },
                {View.NextLevel, () => View.NextLevelEvent()},
                {View.btn_successAgain, () => View.PlayAgain(Model.Level)},
                {View.Continue, () => View.ContinueEvent()},
            };
            base.OnRegister();
        }

        public override void OnRemove()
        {
            // base.OnRemove runs first, the reverse of OnRegister's order. Clearing the table
            // afterwards makes any later OnClick find no action.
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            SignalManager.ViewSignalManager.IdiomFillInTheBlankSuccessUIRefreshSignal.RemoveListener(View.Refresh);
            SignalManager.ViewSignalManager.IdiomFillInTheBlankSuccessShowNativeSignal.RemoveListener(View.ShowNative);
            ViewEventTriggerActions = null;
        }
    }
}
