/*
 * Binds the daily sign-in panel. Both close controls dispatch a close for the view's UI name. Each
 * of the seven day buttons calls GetDailySignReward with its day index. The action table is set up
 * before base.OnRegister. On removal the base runs first, then the click listener and the table
 * are dropped.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class DailySignUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public DailySignUIView View { get; set; }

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
            // j captures a fresh copy of i on each pass, so button 4 claims day 4 rather than the
            // loop's final value of 7.
            for (int i = 0; i < 7; i++)
            {
                var j = i;
                ViewEventTriggerActions.Add(View.ButtonListener[j], () =>   //绑定需要使用的控件
                {
                    View.GetDailySignReward(j);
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
