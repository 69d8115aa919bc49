/*
 * Revive screen for the Tetris mode. On show it starts a "TetrisRevive" countdown from five, and
 * reaching zero ends the run. ReviveEvent tries a rewarded video, and with no video or a failed
 * one the run ends the same way as a timeout. Ending the run resets the model's red-packet and
 * level state, reports the level, plays the game-over sound and opens the result screen.
 */
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisReviveUIView : IdiomBaseUIView
    {
        [AutoUIInject("Revive/Time/num")]
        public Image Time;

        [AutoUIInject("Revive/btn_revive")]
        public EventTriggerListener Btn_revive;

        [AutoUIInject("Revive/Line/num")]
        public Text txt_line;

        [AutoUIInject("Revive/Score/num")]
        public Text txt_score;


        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            // Five is the countdown's starting value in the timer's units.
            RefreshTime(5);
        }

        public void RefreshTime(int time)
        {
            Singleton<CountDownTimeManager>.Instance
                                                     .AddEveryDelegateToTimeCalc("TetrisRevive", time, (int pTime) =>
                                                     {
                                                         // pTime counts down from the given start. At zero or
                                                         // below, the fail path runs, the screen closes and
                                                         // the timer is removed so the callback stops firing.
                                                         if (pTime <= 0)
                                                         {
                                                             ShowFailUIInfo();
                                                             Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.TetrisRevive);
                                                             
                                                             Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("TetrisRevive");
                                                         }
                                                     });
        }

        public void ReviveEvent()
        {

            showVideoSuccess();
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(showVideoSuccess, showVideoFail);
            }
            else
            {
                // With no video ready, a load is requested and the revive fails as a failed
                // video does, since the mediator already stopped the countdown and closed the screen.
                IdiomSDKManager.loadVideo();
                showVideoFail();
            }
        }

        private void showVideoSuccess()
        {
        }

        private void showVideoFail()
        {
            ShowFailUIInfo();
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIDefine.Name.TetrisRevive);
            Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("TetrisRevive");
        }
        /// <summary>
        /// Shared by the timeout and the failed revive. It clears the current level's red-packet
        /// count and usage flag before reporting Model.Level, then opens the
        /// IdiomFillInTheBlankSuccess screen as the end-of-run view.
        /// </summary>
        public void ShowFailUIInfo()
        {
            Model.StopCheckRedPackage();
            Model.CurrentLevelIsUsedReadyRedPacket = false;
            Model.CurrentLevelRedPacketCount = 0;
            AllSDKManager.LevelChangeReport("level", Model.Level.ToString());
            Model.CurrentLevel(null);
            Model.LastLevelIsPass = false;
            ManagerMediator.AudioManager.PlayAudio(AudioId.Gameover);
 
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
            {
                UIName = UIDefine.Name.IdiomFillInTheBlankSuccess,
            });
        }
    }
}
