/*
 * View for the popup offering a TiLi and energy refill through a rewarded video. Refresh picks one
 * of three layouts from the model's current energy and, if a native ad is showing, reloads it.
 * GetTiLiEvent shows the video when one is ready and otherwise asks for a load. Debug builds go
 * straight to the success handler. On success the model is refilled, the main and
 * fill-in-the-blank UIs are told to refresh, and the popup closes.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.SDK.UI;
using com.bribevex.ChannelSDK;
using com.bribevex.Context.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomGetTiLiUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Cancel")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/GetTiLi")]
        public EventTriggerListener GetTiLi;

        [AutoUIInject("Panel/Back")]
        public EventTriggerListener Back;

        /// <summary>
        /// Same path as GetTiLi, so the Image whose sprite and raycastTarget Refresh changes sits
        /// on the object carrying the button listener.
        /// </summary>
        [AutoUIInject("Panel/GetTiLi")]
        public Image GetTiLiIcon;

        [AutoUIInject("Panel/Title/Value")]
        public Text Title;

        [AutoUIInject("Panel/GetTiLi/Value")]
        public Text GetCount;

        [AutoUIInject("Panel/Content")]
        public Text Content;

        [AutoUIInject("Panel/TiLiIcon/Value")]
        public Image TiLiCount;

        
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            Refresh();
        }

        public void Refresh()
        {
            var energy = Model.GetCurrentEnergy();

            // With MaxEnergy 5: energy 0 takes this branch, 5 takes the full branch, and 3 takes
            // the last branch. The first and last branches differ only in the title text.
            if (energy <= 0)
            {
                LanguageManager.SetText(Title, ManagerMediator.TextDict.GetString(TextDictType.TiLiUseUp));
                LanguageManager.SetText(Content, ManagerMediator.TextDict.GetString(TextDictType.LookVideoGetTiLiHint));
                RSpriteLoader.SetSprite(GetTiLiIcon, SpriteId.Button_Normal_1, false);
                GetTiLiIcon.raycastTarget = true;
                LanguageManager.SetText(GetCount, ManagerMediator.TextDict.GetString(TextDictType.GetTiLi, Singleton<IdiomModel>.Instance.LookVideoGetTiLiCount));
            }
            else
            if (energy >= Model.MaxEnergy)
            {
                LanguageManager.SetText(Title, ManagerMediator.TextDict.GetString(TextDictType.LookVideoGetTiLi));
                LanguageManager.SetText(Content, ManagerMediator.TextDict.GetString(TextDictType.TiLiFull));
                RSpriteLoader.SetSprite(GetTiLiIcon, SpriteId.Button_Normal_2, false);
                // Turning off raycasts on the button's Image stops it from receiving pointer hits
                // while energy is full.
                GetTiLiIcon.raycastTarget = false;
                LanguageManager.SetText(GetCount, ManagerMediator.TextDict.GetString(TextDictType.TiLiAlreadyFull));
            }
            else
            {
                LanguageManager.SetText(Title, ManagerMediator.TextDict.GetString(TextDictType.LookVideoGetTiLi));
                LanguageManager.SetText(Content, ManagerMediator.TextDict.GetString(TextDictType.LookVideoGetTiLiHint));
                RSpriteLoader.SetSprite(GetTiLiIcon, SpriteId.Button_Normal_1, false);
                GetTiLiIcon.raycastTarget = true;
                LanguageManager.SetText(GetCount, ManagerMediator.TextDict.GetString(TextDictType.GetTiLi, Singleton<IdiomModel>.Instance.LookVideoGetTiLiCount));
            }

            // Runs on every Refresh, so each call clears and reloads the native ad while one is
            // showing.
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }

        public void BackEvent()
        {
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
        }

        public void GetTiLiEvent()
        {
            // This repeats the full-energy rule here, so a click arriving by any route cannot
            // start a video when energy is already at the cap.
            if (this.Model.GetCurrentEnergy() >= this.Model.MaxEnergy)
                return;

            // Debug builds grant the reward immediately without showing a video.
            if (Debug.isDebugBuild)
            {
                this.showVideoSuccess();
                return;
            }

            if (IdiomSDKManager.isVideoReady())
                IdiomSDKManager.showVideo(showVideoSuccess,showVideoFail);
            else
            {
                // When no video is ready only a load is requested; nothing here retries, so the
                // reward needs another tap.
                IdiomSDKManager.loadVideo();
            }
        }

        private void showVideoSuccess()
        {
            AllSDKManager.RewardReport("rewardSuccess", "tili");
            // MaxTiLiCount is passed to SetTiLi before the energy top-up below.
            this.Model.SetTiLi(Singleton<IdiomModel>.Instance.MaxTiLiCount);
            // Adding the gap brings energy to exactly MaxEnergy; for example, with max 5 and
            // current 2 it adds 3.
            this.Model.AddEnergy(this.Model.MaxEnergy - this.Model.GetCurrentEnergy());
            // Both refresh signals fire before the close, so the screens underneath show the new
            // values.
            this.SignalManager.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
            this.SignalManager.ViewSignalManager.IdiomFillInTheBlankSuccessUIRefreshSignal.Dispatch();
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(this.UIName);
        }

        private void showVideoFail()
        {
        }

        protected override void OnHide()
        {
            base.OnHide();
        }
        
    }
}
