/*
 * Mediator for the idiom main screen. It connects six view-signal channels to view methods: energy
 * effects, player moves, full and red-packet refreshes, phone rewards and turntable counts. It
 * also maps each button to an action. Most buttons open another UI through OpenUISignal. Some only
 * call into the view or toggle saved settings. Starting a level checks TiLi, blocks input during
 * an optional effect and delay, and then opens the fill-in-the-blank UI. OnRemove must remove the
 * same six listeners registered here.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.api;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.Audio;
using com.bribevex.ChannelSDK;
using com.bribevex.SDK.UI;
using UnityEngine;


namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomMainUIMediator : IdiomBaseUIMediator
    {
        [Inject]
        public IdiomMainUIView View { get; set; }
        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);
            // Each AddListener here has a matching RemoveListener with the same method group in
            // OnRemove; adding a signal means updating both.
            SignalManager.ViewSignalManager.IdiomUseEnergySignal.AddListener(View.EnergyEffect);
            SignalManager.ViewSignalManager.IdiomInitPlayerSignal.AddListener(View.MovePlayer);
            SignalManager.ViewSignalManager.IdiomMainUIRefreshSignal.AddListener(View.Refresh);
            SignalManager.ViewSignalManager.IdiomMainUIRedPacketRefreshSignal.AddListener(View.RefreshRedPacket);
            SignalManager.ViewSignalManager.PhoneRewardSignal.AddListener(View.RefreshPhone);
            SignalManager.ViewSignalManager.TurnTableSignal.AddListener(View.SetTurnNum);
            ViewEventTriggerActions = new Dictionary<EventTriggerListener, Action>()
            {
                [View.GoToAnswer] = () =>
                {
                    // With TiLi at 0 or below, no level starts; the get-TiLi popup opens instead
                    // and nothing else in this action runs.
                    if (Model.TiLi <= 0)
                    {
                        Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                        {
                            UIName = UIDefine.Name.IdiomGetTiLi,
                        });
                        return;
                    }

                    // Input is blocked while the delay runs so a second tap cannot start another
                    // level. The flag is cleared inside the delayed action.
                    UIModel.UIBlockRaycastShow = true;
                    
                    // The consume effect flies from EnergyIcon to GoToAnswerTiLiIcon only after a
                    // passed level. In that case the delay below is 1.1 seconds; otherwise it is
                    // 0.
                    if (Model.LastLevelIsPass)
                    {
                        ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.ConsumeTiLi)
                            .Play(goEffect =>
                            {
                            }, null, View.EnergyIcon, View.GoToAnswerTiLiIcon);
                    }
                    
                    ManagerMediator.TaskQueueManager.DelayAction(() =>
                        {
                            UIModel.UIBlockRaycastShow = false;
                            
                            // The first-answer flag is set and saved once; later starts skip the
                            // save.
                            if (!UnitySDKManager.Instance.GameRecord.Role.BeginnerGuidFirstAnswer)
                            {
                                UnitySDKManager.Instance.GameRecord.Role.BeginnerGuidFirstAnswer = true;
                            
                                Model.SaveData();
                            }

                            // The single show parameter true is passed to the fill-in-the-blank
                            // UI.
                            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                                new OpenUICommand.CommandParam()
                                {
                                    UIName = UIDefine.Name.IdiomFillInTheBlank,
                                    ShowParams = new object[]{true},
                                });
                        },
                        Model.LastLevelIsPass ? 1.1f : 0);

                    // Runs right away, before the delayed action fires and after the TiLi check
                    // above.
                    Model.SetTiLi(-1);
                },

                [View.Music] = () =>
                {
                    // The setting is flipped and saved first, so the new value decides whether
                    // music plays or stops.
                    ManagerMediator.GameRecord.System.IsMusicOn = !ManagerMediator.GameRecord.System.IsMusicOn;
                    ManagerMediator.GameRecord.SaveSystem();
                    
                    if (ManagerMediator.GameRecord.System.IsMusicOn)
                    {
                        // The background music comes from the NormalBgmAudioId of scene row 1.
                        var sceneTemplate = ManagerMediator.DataManager.GetTableData<TableTemplateScene>(1);
                        ManagerMediator.AudioManager.PlayAudio(sceneTemplate.NormalBgmAudioId, false);
                    }
                    else
                    {
                        ManagerMediator.AudioManager.StopAudio(AudioManager.AudioSetType.Music);
                    }
                    
                    // The MusicClose marker is visible exactly while music is off.
                    GameObjectHelper.SetActiveSilent(View.MusicClose, !ManagerMediator.GameRecord.System.IsMusicOn);
                },

                [View.SoundEffect] = () =>
                {
                    // Only the saved flag and its marker change here; no audio call is made.
                    ManagerMediator.GameRecord.System.IsSoundEffectOn = !ManagerMediator.GameRecord.System.IsSoundEffectOn;
                    ManagerMediator.GameRecord.SaveSystem();
                    GameObjectHelper.SetActiveSilent(View.SoundEffectClose, !ManagerMediator.GameRecord.System.IsSoundEffectOn);
                },
                
                [View.PassRedPacket] = () =>
                {
                    // This button passes true to PassRedPacketEvent, while PassRedPacketGoToSnswer
                    // passes false.
                    View.PassRedPacketEvent(true);
                },
                
                [View.Turntable] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    // The turntable opens only while RemainTimesTurntable is above 0; otherwise an
                    // out-of-times prompt is shown.
                    if (Model.RemainTimesTurntable > 0)
                    {
                        UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                        {
                            UIName = UIDefine.Name.TurnTable,
                        });
                        return;
                    }
                    Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.TurntablOutOfTimes));
                },
                
                [View.Setting] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.IdiomSetting,
                    });
                },
                
                [View.GotoLevel] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    View.GotoLevelEvent();
                },
                
                [View.StartTurn] = () =>
                {
                    View.StartTurntableEvent();
                },
                
                [View.CloseTurntable] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Close, false);
                    View.TurntableEvent(false);
                },
                
                [View.GetRedPacket] = () => 
                {
                    // This button only shows a prompt and never opens a UI.
                    UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.DontPassAllLevel));
                },
                
                [View.RedPacket] = () =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.RedPacketTiXian,
                    });
                },

                [View.PassRedPacketGoToSnswer] = () => 
                {
                    View.PassRedPacketEvent(false);
                },
                
                [View.Sign] = () => 
                {
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.DailySign,
                    });
                },
                
                [View.Task] = () => 
                {
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.DailyMission,
                    });
                },
                
                [View.Phone] = () => 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.ChipMain,
                    });
                },

                [View.BublleButton] = () => 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    // The bubble and gold buttons open the same IdiomReward UI; the only
                    // difference is the qipaoId value written just before, 7 here or the GOLD item
                    // type below.
                    Model.qipaoId = 7;
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.IdiomReward,
                    });
                },
                
                [View.GoldButton] = () => 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
                    Model.qipaoId = (int)ItemType.GOLD;
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.IdiomReward,
                    });
                },
                
                [View.RankingList] = () =>
                {
                    // Opens the Game Center leaderboard directly without going through the UI
                    // signal.
                    IOSGameCenterManager.ShowLeaderboard();
                },
                
                [View.Energy] = () =>
                {
                    // Unlike GoToAnswer, this opens the get-TiLi popup without checking TiLi
                    // first.
                    UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam(){UIName = UIDefine.Name.IdiomGetTiLi});
                },
            };
            base.OnRegister();
        }
        
        public override void OnRemove()
        {
            // The base runs first, then the click listener and the six signal listeners from
            // OnRegister are removed and the button map is cleared.
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            SignalManager.ViewSignalManager.IdiomUseEnergySignal.RemoveListener(View.EnergyEffect);
            SignalManager.ViewSignalManager.IdiomInitPlayerSignal.RemoveListener(View.MovePlayer);
            SignalManager.ViewSignalManager.IdiomMainUIRefreshSignal.RemoveListener(View.Refresh);
            SignalManager.ViewSignalManager.IdiomMainUIRedPacketRefreshSignal.RemoveListener(View.RefreshRedPacket);
            SignalManager.ViewSignalManager.PhoneRewardSignal.RemoveListener(View.RefreshPhone);
            SignalManager.ViewSignalManager.TurnTableSignal.RemoveListener(View.SetTurnNum);
            ViewEventTriggerActions = null;
        }
    }
}
