/*
 * Shows and grants the bubble reward. Each time the popup shows, InitAfterShow picks the amount
 * from Model.qipaoId and stores it in Model.qipaoNum. It loads the item template with that same id
 * for the icon and name, and writes the amount through the Multiply text. GetEvent relies on
 * qipaoNum set by that show: it stamps the claim time, adds the item and closes the popup.
 */
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 气泡奖励：打开时按Model.qipaoId（7体力，1金币）从IdiomConstantsConfig取数量存入Model.qipaoNum，领取时发放，气泡重新计时
    /// </summary>
    public class IdiomRewardUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Close")] public EventTriggerListener Close;
        [AutoUIInject("Panel/Get")] public EventTriggerListener Get;
        [AutoUIInject("Panel/Icon")] public Image Icon;
        [AutoUIInject("Panel/Title/Value")] public Text Title;
        [AutoUIInject("Panel/Value")] public Text Value;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            var config = ManagerMediator.ConfigManager.IdiomConstantsConfig;
            // Any id other than 7 gets QiPaoGoldNum, not only id 1.
            Model.qipaoNum = 7 == Model.qipaoId ? config.QiPaoTiLiNum : config.QiPaoGoldNum;
            var template = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(Model.qipaoId);
            RSpriteLoader.SetSprite(Icon, template.BigSpriteId, true);
            Title.text = ManagerMediator.TextDict.GetString(TextDictType.HuoDe, template.Name);
            LanguageManager.SetText(Value, ManagerMediator.TextDict.GetString(TextDictType.Multiply, Model.qipaoNum));
        }

        /// <summary>
        /// The claim time is ServerTime divided by MilliSecondsPerSecond, which stores it in
        /// seconds.
        /// </summary>
        public void GetEvent()
        {
            // 主界面和关卡界面的气泡在领取后隐藏，60秒后再出现
            Model.LastBubbleTime = ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond;
            // The item is added before the popup closes, so the amount reaches the model even if
            // closing fails.
            Model.AddItem(Model.qipaoId, Model.qipaoNum);
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
        }
    }
}
