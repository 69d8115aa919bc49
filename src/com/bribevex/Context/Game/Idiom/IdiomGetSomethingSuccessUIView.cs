/*
 * Shows the result popup for a gained item and credits it to the model. The popup reads four
 * positional show parameters: item type, amount, a XunXian flag and a tip string. The XunXian flag
 * shows XunXianTitle, and the XianYou item shows the XianYou group. Icon, title and amount text
 * come from the item table, except when both conditions hold. The item is then passed to
 * Model.AddItem and a pickup sound plays.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.Audio;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomGetSomethingSuccessUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Ok")] public EventTriggerListener Ok;
        [AutoUIInject("Panel/Icon")] public Image Icon;
        [AutoUIInject("Panel/Value")] public Text Value;
        [AutoUIInject("Panel/Title/Value")] public Text Title;
        [AutoUIInject("Panel/XunXianTitle")] public Image XunXianTitle;
        [AutoUIInject("Panel/XianYou")] public GameObject XianYou;
        [AutoUIInject("Panel/XianYou/Head")] public Image Head;
        [AutoUIInject("Panel/XianYou/Body")] public Image Body;
        [AutoUIInject("Panel/Word")] public GameObject Word;
        [AutoUIInject("Panel/Word/Value")] public Text WordText;

        public bool IsXunXian = false;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            // The numeric parameters default to -1 when absent. Only values above zero set
            // IsXunXian, so a missing flag counts as off.
            var itemType = ShowParams.GetParam<int>(0, -1);
            var value = ShowParams.GetParam<float>(1, -1);
            var isXunXian = ShowParams.GetParam<int>(2, -1);
            var someTip = ShowParams.GetParam<string>(3, null);

            IsXunXian = isXunXian > 0;
            
            GameObjectHelper.SetActiveSilent(XunXianTitle.gameObject, IsXunXian);

            var isEnergy = itemType == IdiomModel.XianYouItemId;

            GameObjectHelper.SetActiveSilent(XianYou, isEnergy);

            // Only the XunXian-plus-XianYou case skips this block. For example, with IsXunXian
            // true and itemType equal to XianYouItemId the icon and texts stay untouched; every
            // other combination looks up the item row.
            if (!(IsXunXian && isEnergy))
            {
                var template = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(itemType);

                // An item type with no table row returns here, so Model.AddItem and the sound
                // below are skipped too.
                if (template == null) return;

                RSpriteLoader.SetSprite(Icon, template.BigSpriteId, true);

                Title.text = ManagerMediator.TextDict.GetString(TextDictType.HuoDe, template.Name);

                LanguageManager.SetText(Value, ManagerMediator.TextDict.GetString(TextDictType.Multiply, value));
            }

            // The raw int flag is passed, not the IsXunXian bool.
            Model.AddItem(itemType, value, isXunXian);
            
            ManagerMediator.AudioManager.PlayAudio(AudioId.ItemGet, false);
        }
    }
}
