/*
 * Shows four daily missions, one per mission table row. Each row has a reward icon and count,
 * progress text, and a claim button whose look depends on progress and on the claimed flag.
 * InitAfterShow fills all four rows through SetDailyMission. GetDailyMissionReward repeats the
 * same progress check. On success it opens the reward panel, marks the mission claimed through the
 * Model, redraws that one row and asks the main UI to refresh.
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
    public class DailyMissionUIView : IdiomBaseUIView
    {
        [AutoUIInject("Quit")]
        public EventTriggerListener Quit;
        [AutoUIInject("Close")]
        public EventTriggerListener Close;
        [AutoUIInject("Mission?/Button", 0, 4)]
        public EventTriggerListener[] ButtonListener;
        [AutoUIInject("Mission?/Button", 0, 4)]
        public Button[] Button;
        [AutoUIInject("Mission?/Selected", 0, 4)]
        public Image[] img_Selected;
        [AutoUIInject("Mission?/Button", 0, 4)]
        public Image[] img_Button;
        [AutoUIInject("Mission?/Icon", 0, 4)]
        public Image[] img_Icon;
        [AutoUIInject("Mission?/Text", 0, 4)]
        public Text[] txt_Mission;
        [AutoUIInject("Mission?/Num", 0, 4)]
        public Text[] txt_Number;
        [AutoUIInject("Mission?/Button/Text", 0, 4)]
        public Text[] txt_Button;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            DailyMissionInit();
        }

        void DailyMissionInit()
        {
            for (int i = 0; i < 4; i ++){
                SetDailyMission(i);
            }
        }

        void SetDailyMission(int index)
        {
            // Table rows are 1-based, so mission index 0 reads row 1 and index 3 reads row 4.
            TableTemplateDailyMission data = ManagerMediator.DataManager.GetTableData<TableTemplateDailyMission>(index + 1);
            TableTemplateItem itemdata = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(data.Item1ID);
            // If the reward item is not found, the row is left unset entirely, including its
            // progress text and button state.
            if (null == itemdata) return;
            img_Icon[index].SetSprite(itemdata.SpriteId);
            txt_Number[index].text = "x" + data.Item1Num;
            // Any mission type other than the two handled leaves progress at 0.
            int currentValue = 0;
            //任務條件結算
            switch (data.Type)
            {
                case "PASS_COUNT":    //任務是過關數量
                    currentValue = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.PassCount;
                    break;
                case "USE_ITEM_COUNT":  //任務是使用道具數量
                    currentValue = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.UseItemCount;
                    break;
            }
            //判斷是否已經完成任務
            if (currentValue < data.Count)
            {
                // An unfinished mission gets the unfinished marker and a greyed, disabled button.
                // A finished mission whose DailyMissionData flag is true is also greyed and
                // disabled, and its caption changes. Any other case lights the button for
                // claiming.
                img_Selected[index].SetSprite("home9");
                Button[index].enabled = false;
                img_Button[index].MakeGrey();
            }
            else if (UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.DailyMissionData[index] == true)
            {
                Button[index].enabled = false;
                img_Button[index].MakeGrey();
                txt_Button[index].text = "已领取";
            }
            else
            {
                img_Button[index].SetSprite("home7");
                img_Selected[index].SetSprite("home8");
            }
            // Shown progress is capped at the target. For example, 7 passes against a target of 5
            // shows (5/5).
            txt_Mission[index].text = data.Desc + "(" + Mathf.Min(currentValue, data.Count) + "/" + data.Count + ")";
        }


        /// <summary>
        /// 領取任務獎勵
        /// </summary>
        /// <param name="index">里程碑</param>
        public void GetDailyMissionReward(int index)
        {
            // Progress is recomputed here from the role record, so a claim made before the target
            // is reached only shows a prompt.
            TableTemplateDailyMission data = ManagerMediator.DataManager.GetTableData<TableTemplateDailyMission>(index + 1);
            int currentValue = 0;
            //任務條件結算
            switch (data.Type)
            {
                case "PASS_COUNT":    //任務是過關數量
                    currentValue = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.PassCount;
                    break;
                case "USE_ITEM_COUNT":  //任務是使用道具數量
                    currentValue = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.UseItemCount;

                    break;
            }
            //判斷是否已經完成任務
            if (currentValue < data.Count)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("尚未完成任务");
            }
            else if (currentValue < data.Count || UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.DailyMissionData[index] == true)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("已领取任务奖励");
            }
            else
            {
                // The reward panel receives a leading 0, followed by the row's two reward id and
                // count pairs.
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
                {
                    UIName = UIDefine.Name.GetItem,
                    ShowParams = new object[] { 0, data.Item1ID, data.Item1Num, data.Item2ID, data.Item2Num  }
                });
                // The mission is marked claimed before SetDailyMission runs, so the redraw picks
                // up the claimed state and greys the button.
                Model.SetPassCountDailyMissionData(index);
                SetDailyMission(index);
                IdiomSignalManager.Instance.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
            }
        }
    }
}
