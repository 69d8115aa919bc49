/*
 * Shows and changes the persisted sound and vibration settings, and runs the exit transition back
 * to the main screen. The sound and vibration images share their paths with their tap listeners,
 * so each button shows its own on or off sprite. The sprites are set from GameRecord.System when
 * the panel is shown and again after every toggle.
 */
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using DG.Tweening;

namespace com.bribevex.Context.Game.Idiom
{
    public class SettingUIView : IdiomBaseUIView
    {
        [AutoUIInject("Exit")]
        public EventTriggerListener Exit;

        [AutoUIInject("Continue")]
        public EventTriggerListener Continue;

        [AutoUIInject("Sound")]
        public EventTriggerListener Sound;

        [AutoUIInject("Sound")]
        public Image img_Sound;

        [AutoUIInject("Vibration")]
        public EventTriggerListener Vibration;

        [AutoUIInject("Vibration")]
        public Image img_Vibration;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            SettingInit();
        }

        /// <summary>
        /// The flag-to-sprite mapping here must match the ones in SoundEvent and VibrationEvent, or
        /// the button would show a different state after a tap.
        /// </summary>
        public void SettingInit()
        {
            RSpriteLoader.SetSprite(img_Sound, ManagerMediator.GameRecord.System.IsSoundEffectOn ? SpriteId.YingXiaoDeKaiAN3 : SpriteId.YingXiaoDeGuanAN4);
            RSpriteLoader.SetSprite(img_Vibration, ManagerMediator.GameRecord.System.IsShakeEffectOn ? SpriteId.ZhenDongDeJianTou4 : SpriteId.ZhenDongDeJianTou5);
        }

        public void ExitEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);

            // The queue holds two steps with time values of 1 and 1.6. The first plays the
            // IdiomYunMove effect and the second opens IdiomMain. The callback given to Start
            // destroys that effect.
            ManagerMediator.TaskQueueManager.Create(this.ToString())
               .AddTaskQueue(() => {
                   ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.IdiomYunMove).Play(viewGameObject =>
                   {

                   });
               }, 1f)
               .AddTaskQueue(() => { ManagerMediator.UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam() { UIName = UIDefine.Name.IdiomMain }); }, 1.6f)
               .Start(() => { ManagerMediator.UIDynamicEffectManager.Destroy(UIDynamicEffectName.IdiomYunMove); });
            // The quit signal is sent at once, without waiting for the queued steps.
            SignalManager.ViewSignalManager.IdiomQuitGameSignal.Dispatch();
        }

        public void SoundEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
            // The flag is flipped, saved with SaveSystem, and then the sprite is redrawn from the
            // new value.
            ManagerMediator.GameRecord.System.IsSoundEffectOn = !ManagerMediator.GameRecord.System.IsSoundEffectOn;
            ManagerMediator.GameRecord.SaveSystem();
            RSpriteLoader.SetSprite(img_Sound, ManagerMediator.GameRecord.System.IsSoundEffectOn ? SpriteId.YingXiaoDeKaiAN3 : SpriteId.YingXiaoDeGuanAN4);
        }

        public void VibrationEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
            // Vibration works the same way as SoundEvent, with IsShakeEffectOn and its own pair of
            // sprites.
            ManagerMediator.GameRecord.System.IsShakeEffectOn = !ManagerMediator.GameRecord.System.IsShakeEffectOn;
            ManagerMediator.GameRecord.SaveSystem();
            RSpriteLoader.SetSprite(img_Vibration, ManagerMediator.GameRecord.System.IsShakeEffectOn ? SpriteId.ZhenDongDeJianTou4 : SpriteId.ZhenDongDeJianTou5);
        }
    }
}
