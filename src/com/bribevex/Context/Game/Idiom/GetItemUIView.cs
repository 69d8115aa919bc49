/*
 * Shows and grants up to three rewards described by ShowParams. Slot 0 is the panel's y position,
 * and slots 1-2, 3-4 and 5-6 hold type and amount pairs for the three item rows. Each valid pair
 * is drawn with its table sprite and credited through Model.AddItem, so opening this screen is
 * what gives the reward.
 */
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class GetItemUIView : IdiomBaseUIView
    {
        [AutoUIInject("Quit")]
        public EventTriggerListener Quit;
        [AutoUIInject("BG/Close")]
        public EventTriggerListener Close;
        [AutoUIInject("BG/Items/Item?", 0, 3)]
        public GameObject[] Item;
        /// <summary>
        /// Uses the same paths as Item, read as Image components for the reward sprites.
        /// </summary>
        [AutoUIInject("BG/Items/Item?", 0, 3)]
        public Image[] img_Item;
        [AutoUIInject("BG/Items/Item?/Value", 0, 3)]
        public Text[] txt_Item;
        [AutoUIInject("BG")]
        public UnityEngine.Transform BG;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            GetItemInit();
        }

        public void GetItemInit()
        {
            int[] types = new int[3];
            float[] values = new float[3];
            // A y of 0 is replaced by 280 and also shows the native panel. Other values, such as
            // the 260 from GameWin, are used as given.
            BG.localPosition = new Vector3(0, ShowParams.GetParam(0, -1), 0);
            if (ShowParams.GetParam(0, -1) == 0)
            {
                BG.localPosition = new Vector3(0, 280, 0);
                Model.ShowNative(10);
            }
            for(int i = 0; i < 3; i++)
            {
                types[i] = ShowParams.GetParam(i*2 + 1, -1);
                values[i] = ShowParams.GetParam(i*2 + 2, -1f);
               
                // A pair is shown only if both parts are non-negative, so slots with no parameter
                // fall to -1 and are hidden. For example, GameWin's three-value array fills only
                // row 0.
                if (types[i] >= 0 && values[i] >= 0)
                {
                    

                    var template = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(types[i]);
                    // A type without table data leaves the row as laid out in the prefab and
                    // credits nothing.
                    if (template != null)
                    {
                        RSpriteLoader.SetSprite(img_Item[i], template.BigSpriteId);
                        txt_Item[i].text = values[i].ToString();
                        Model.AddItem(types[i], values[i]);
                    }
                }
                else
                {
                    Item[i].SetActive(false);
                }
                
            }
        }
        protected override void OnHide()
        {
            base.OnHide();
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }
    }
}
