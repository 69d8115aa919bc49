/*
 * Binds the win panel's controls. Exit, Next and four gift controls each call a view method, and
 * each gift control passes its slot from 0 to 3 to GiftEvent. Next closes the panel by its UI name
 * before calling NextEvent. The table is filled before base.OnRegister and cleared in OnRemove
 * after the base teardown.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class GameWinUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public GameWinUIView View { get; set; }

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>
            {
                {View.Exit, () =>
                {
                    // Exit removes its own entry from the action table before calling ExitEvent,
                    // so the table no longer maps Exit to this action afterwards.
                    ViewEventTriggerActions.Remove(View.Exit);
                    View.ExitEvent();
                }},   //绑定需要使用的控件
                {View.Next, () =>
                    {
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                        View.NextEvent();
                    }
                },
                {View.Gift0, () =>
                    {
                        View.GiftEvent(0);
                    }
                },
                {View.Gift1, () =>
                    {
                        View.GiftEvent(1);
                    }
                },
                {View.Gift2, () =>
                    {
                        View.GiftEvent(2);
                    }
                },
                {View.Gift3, () =>
                    {
                        View.GiftEvent(3);
                    }
                },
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
