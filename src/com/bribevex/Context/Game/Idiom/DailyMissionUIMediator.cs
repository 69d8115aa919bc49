/*
 * Wires the daily mission panel's controls to actions. Both close controls dispatch a close for
 * this view's UI name. Each of the four mission buttons calls the view's reward claim with its own
 * index. The action table is filled before base.OnRegister runs. OnRemove runs the base first,
 * then drops the click listener and the table.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class DailyMissionUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public DailyMissionUIView View { get; set; }


        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>
            {
                {View.Quit, () =>   //绑定需要使用的控件
                    {
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                },
                {View.Close, () =>   //绑定需要使用的控件
                    {
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                    }
                }
            };
            // j takes a fresh copy of i on each pass, so each closure keeps its own index from 0
            // to 3 instead of the loop's final value.
            for (int i = 0; i < 4; i++)
            {
                var j = i;
                ViewEventTriggerActions.Add(View.ButtonListener[j], () =>   //绑定需要使用的控件
                {
                    View.GetDailyMissionReward(j);
                });
            }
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
