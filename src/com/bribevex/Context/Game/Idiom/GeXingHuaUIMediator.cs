/*
 * Mediator for the GeXingHua screen that routes its buttons to actions. Quit plays a click,
 * signals the ball settings panel to show, and closes this UI. Left and Right call FastBrowes with
 * false and true, the two coin buttons call CostCoinToBall and CostCoinToTableIcon, and the video
 * button starts a video. OnRegister subscribes the inherited OnClick to the view's click signal
 * and fills the listener-to-action map before base registration. OnRemove undoes both after base
 * removal.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class GeXingHuaUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public GeXingHuaUIView View { get; set; }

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
                        SignalManager.ViewSignalManager.BallSetPanelShowStatusSignal.Dispatch(true);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                     }
                },
                {
                    View.Left,
                    () =>
                    {
                        View.FastBrowes(false);
                    }
                },
                {
                    View.Right,
                    () =>
                    {
                        View.FastBrowes(true);
                    }
                },
                {
                    View.BallCoinButton,
                    () =>
                    {
                        View.CostCoinToBall();
                     }
                },
                {
                    View.TableCoinButton,
                    () =>
                    {
                        View.CostCoinToTableIcon();
                     }
                },
                {
                    View.VideoButton,
                    () =>
                    {
                        View.ShowVideoEvent();
                    }
                }
            };
            base.OnRegister();
        }
        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            // Nulling the map releases the lambdas that capture View.
            ViewEventTriggerActions = null;
        }
    }
}
