/*
 * Shows a seven-day sign-in track built from the sign table (rows 1 to 7 for days 0 to 6), the
 * saved SignDay and LastSignTime. Only the current day's button and highlight are visible, and the
 * button is greyed when today was already signed. GetDailySignReward accepts a claim only for
 * SignDay, and only when no sign has happened today. It then opens the reward panel, advances
 * SignDay with wrap-around, stamps the time, saves through the IdiomModel singleton, redraws the
 * day and refreshes the main UI.
 */
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class DailySignUIView : IdiomBaseUIView
    {
        [AutoUIInject("Quit")]
        public EventTriggerListener Quit;
        [AutoUIInject("Close")]
        public EventTriggerListener Close;
        [AutoUIInject("Sign?/Button", 0, 7)]
        public EventTriggerListener[] ButtonListener;
        [AutoUIInject("Sign?/Button", 0, 7)]
        public GameObject[] Button;
        [AutoUIInject("Sign?/Selected", 0, 7)]
        public GameObject[] SelectedGo;
        [AutoUIInject("Sign?/Button", 0, 7)]
        public Image[] img_Button;
        [AutoUIInject("Sign?/Icon", 0, 6)]
        public Image[] img_Icon;
        [AutoUIInject("Sign6/Icon?", 0, 3)]
        public Image[] img_Icon6;
        [AutoUIInject("Sign?/Text", 0, 7)]
        public Text[] txt_Mission;
        [AutoUIInject("Sign?/Num", 0, 6)]
        public Text[] txt_Number;
        [AutoUIInject("Sign6/Num?", 0, 3)]
        public Text[] txt_Number6;
        [AutoUIInject("Sign?/Button/Text", 0, 7)]
        public Text[] txt_Button;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            DailySignInit();
        }

        void DailySignInit()
        {
            for (int i = 0; i < 7; i++)
            {
                SetDailySign(i);
            }
        }

        void SetDailySign(int index)
        {
            TableTemplateDailySign data = ManagerMediator.DataManager.GetTableData<TableTemplateDailySign>(index + 1);
            // Day index 6 shows up to three rewards in the Sign6 slots. Days 0 to 5 show only the
            // first reward of their row.
            if (index == 6)
            {
                for (int i = 0; i < 3; i++)
                {
                    TableTemplateItem itemdata = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(data.ItemID[i]);
                    // A missing item skips its own slot but leaves the other slots filled.
                    if (null == itemdata) continue;
                    img_Icon6[i].SetSprite(itemdata.SpriteId);
                    txt_Number6[i].text = "x" + data.ItemNum[i];
                }
            }
            else
            {
                TableTemplateItem itemdata = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(data.ItemID[0]);
                if (null != itemdata)
                {
                    img_Icon[index].SetSprite(itemdata.SpriteId);
                    txt_Number[index].text = "x" + data.ItemNum[0];
                }
            }

            // SignDay is the next day to claim; if already signed today, step back one to
            // highlight today's claimed day. Example: SignDay 3 and signed today gives 2, and
            // SignDay 0 (wrapped after the seventh day) gives 6.
            var lastDay = ManagerMediator.SystemTimeManager.IsToday(UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastSignTime) ? (UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay + 6) % 7 : UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay;
            // Only the day equal to lastDay shows its highlight and button. Every other day hides
            // both.
            if (index == lastDay)
            {
                SelectedGo[index].SetActive(true);
                Button[index].SetActiveSilent(true);
                // If today is already signed, the visible button belongs to the day just claimed,
                // so it is greyed, disabled and given a new caption.
                if (ManagerMediator.SystemTimeManager.IsToday(UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastSignTime))
                {
                    img_Button[index].MakeGrey();
                    Button[index].GetComponent<Button>().enabled = false;
                    txt_Button[index].text = "已领取";
                }
            }
            else
            {
                SelectedGo[index].SetActive(false);
                Button[index].SetActiveSilent(false);
            }
        }

        public void GetDailySignReward(int index)
        {
            TableTemplateDailySign data = ManagerMediator.DataManager.GetTableData<TableTemplateDailySign>(index + 1);
            // A claim counts only when the index matches SignDay and LastSignTime is not today.
            // Any other tap, including a repeat on the same day, shows a prompt.
            if (index == UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay && !ManagerMediator.SystemTimeManager.IsToday(UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastSignTime))
            {
                for (int i = 0; i < 3; i++)         //将未读取到的奖励id设为-1
                {
                    if (data.ItemID[i] <= 0) data.ItemID[i] = -1;
                    if (data.ItemNum[i] <= 0) data.ItemNum[i] = -1.0f;
                }
                // The reward panel gets a leading 0 and three id/count pairs. Slots with no reward
                // arrive as -1.
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
                {
                    UIName = UIDefine.Name.GetItem,
                    ShowParams = new object[] { 0, data.ItemID[0], data.ItemNum[0], data.ItemID[1], data.ItemNum[1], data.ItemID[2], data.ItemNum[2] }
                });
                // SignDay stays within 0 to 6. Claiming day 6 moves it to 7, which wraps back to
                // 0.
                UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay++;
                if (UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay >= 7)
                {
                    UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SignDay = 0;
                }
                // The time is stamped before the redraw so SetDailySign sees today as signed. Its
                // lastDay, (SignDay+6)%7, then equals the claimed index again, so that row is
                // redrawn greyed.
                UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastSignTime = ManagerMediator.SystemTimeManager.ServerTime;
                Singleton<IdiomModel>.Instance.SaveData();
                SetDailySign(index);
                Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
            }
            else
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("已领取签到奖励");
            }
        }

    }
}
