/*
 * Pause screen for the Tetris mode. On show it reflects the sound setting and fills in the level
 * label. When a native ad is ready, it marks the ad as shown and displays it in its lower spot. On
 * hide the native ad is cleared, a new one is requested and the shown flag is reset, so the next
 * showing has an ad to use. Helpers close the screen or, after a short delay, close it and move on
 * to the next level.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using UnityEngine.UI;
using com.bribevex.SDK;
using com.bribevex.Context.UI;
using DG.Tweening;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisPauseUIView : IdiomBaseUIView
    {

        [AutoUIInject("Pause/Home")]
        public EventTriggerListener Btn_Home;

        [AutoUIInject("Pause/btn_PlayAgain")]
        public EventTriggerListener btn_PlayAgain;

        [AutoUIInject("Pause/btn_pause")]
        public EventTriggerListener Btn_Pause;

        [AutoUIInject("Pause/LevelBg/Level")]
        public Text Level;

        [AutoUIInject("Pause/btn_Sound")]
        public EventTriggerListener btn_Sound;

        [AutoUIInject("Pause/btn_Sound/Close")]
        public GameObject SoundClose;
        //-------------------------protected---------------------------
        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            SoundClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsSoundEffectOn);
            // The label shows one less than Model.Level, so with Level 5 it reads level 4.
            Level.text = "第" + (Singleton<IdiomModel>.Instance.Level - 1) + "关";

            if (IdiomSDKManager.readyNative())
            {      
                IdiomSDKManager.isShowNative = true;
                IdiomSDKManager.showNativeDown();
            }
        }

        private void showAdEnd()
        {
             
            // After 0.1 time units the screen closes, the main UI refreshes and the next level is
            // started. The banner returns only when banners are allowed, word masking is off and a
            // banner is ready.
            ManagerMediator.TaskQueueManager.DelayAction(() =>
            {
                Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName); 
                SignalManager.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
                SignalManager.ViewSignalManager.IdiomFillInTheBlankNextLevelSignal.Dispatch();

                if (IdiomSDKManager.canShowBanner && !IdiomSDKManager.canMaskWord)
                {
                    if (IdiomSDKManager.readyBannerAd())
                    {
                        IdiomSDKManager.reshowBannerAd();
                    }
                }
            }, 0.1f);

        }

        /// <summary>
        /// Shows the native ad in its default spot, only when one is ready.
        /// </summary>
        public void ShowNative()
        {
            if (IdiomSDKManager.readyNative())
            {
                IdiomSDKManager.showNative();
            }
        }


        protected override void OnHide()
        {
            base.OnHide();
            IdiomSDKManager.cleanNative();
            IdiomSDKManager.loadNative();
            IdiomSDKManager.isShowNative = false;
            LogManager.LogInfo("cleanNative called");
        }

        private void ShowVideoFail()
        {
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName); 
        }

    }

}
