/*
 * Lucky-wheel screen where each spin costs one daily turn and, outside debug builds, a rewarded
 * video. Reward picks the outcome: on every third spin with red cash available it opens a red
 * packet, and otherwise it spins to a slot the model chooses. The pointer's stop callback then
 * grants that slot's item. Every Extra_Box_Luck_Draw_NUM spins fill a bar that unlocks a gold
 * claim. A looping task turns the lights while the screen is shown.
 */
using  com.bribevex.Common;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Idiom
{
    public class TurnTableUIView : IdiomBaseUIView
    {
        [AutoUIInject("Panel/Close")]
        public EventTriggerListener Quit;

        [AutoUIInject("Mask")]
        public EventTriggerListener Close;

        [AutoUIInject("Panel/Bg/Light")]
        public GameObject Light;

        [AutoUIInject("Panel/Gold/Value")]
        public Text Gold;

        [AutoUIInject("Panel/Bg/Light/Light1")]
        public GameObject Light2;

        [AutoUIInject("Panel/Matters/MatterIconView?/Icon", 0, 6)]
        public Image[] Icons;

        [AutoUIInject("Panel/Matters/MatterIconView?/Name", 0, 6)]
        public Text[] Names;

        [AutoUIInject("Panel/Pointer")]
        public ZhuanPanControl Pointer;

        [AutoUIInject("Panel/StartTurn")]
        public EventTriggerListener StartTurn;

        [AutoUIInject("Panel/StartTurn")]
        public Image StartTurnIcon;

        [AutoUIInject("Panel/StartTurn/Free")]
        public GameObject Free;

        [AutoUIInject("Panel/StartTurn/Video")]
        public GameObject Video;

        [AutoUIInject("Panel/LeiJi/Progress/Value")]
        public Image Progress;

        [AutoUIInject("Panel/LeiJi/Progress/Tip")]
        public Text Tip;

        [AutoUIInject("Panel/LeiJi/Button/LingQu")]
        public EventTriggerListener LingQu; 

        [AutoUIInject("Panel/LeiJi/Button/UnLingQu")]
        public EventTriggerListener UnLingQu;
        
        [AutoUIInject("Panel/TurntableRemainTimes")]
        public Text TurntableRemainTimes;

        int lightStep = 0;//灯光转动的步数
        BrickConstantsConfig _config;

        /// <summary>
        /// _money and _total hold the red-packet amount and total passed to StartLottery. The
        /// pointer callback uses them when it stops on a slot whose item id is 2.
        /// </summary>
        float _money;
        float _total;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            _config = ManagerMediator.ConfigManager.BrickConstantsConfig;
            TurntableEvent(true);
            LightAni();
            SetGold();
            RefreshTruntableState();
            // Each row's TemplateId minus one picks the slot. Rows whose item is missing are
            // skipped, and slot 5 uses a fixed small item sprite instead of the item's own.
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateZhuanPan>(tableRow =>
            {
                int index = tableRow.TemplateId - 1;
                var prop = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(tableRow.ItemId);
                if (prop == null) return;
                if (index == 5)
                {
                    Icons[index].SetSprite(SpriteId.img_item4_Small);
                }
                else
                    Icons[index].SetSprite(prop.SpriteId);
                Names[index].SetText(tableRow.Count.ToString());
            });
        }

        public void SetGold()
        {
            Gold.text = Model.Gold.ToString() ;
        }

        void LightAni()
        {
            // Every 0.5 time units the light turns to lightStep*15 degrees, cycling 0, 15, 30, 45
            // and back to 0. The "LightAni" group name lets OnHide stop the loop.
            ManagerMediator.TaskQueueManager.LoopAction(() =>
            {
                RotateLight(lightStep * 15);
                lightStep++;
                if (lightStep >= 4)
                {
                    lightStep = 0;
                }
            }, 0.5f, false, "LightAni");


        }

        protected override void OnHide()
        {
            base.OnHide();
            ManagerMediator.TaskQueueManager.StopGroup("LightAni");
        }


        private void RotateLight(float angle)
        {
            Light.transform.localEulerAngles = new Vector3(0, 0, angle);
        }

        public void TurntableEvent(bool isShow)
        {
            // While the pointer spins, opening and closing are ignored, so Quit and the mask
            // cannot close the screen mid-spin.
            if (Pointer.Spinning)
            {
                return;
            }
            if (isShow)
            {
                
                // The callback gets the slot index the pointer stopped on, and index + 1 is the
                // table id, so slot 1 reads row 2. Item id 2 shows the red packet with the stored
                // amounts, and any other item opens GetItem with the row's item and count. The
                // button is re-enabled either way.
                Pointer.Init((index) =>
                {
                    TableTemplateZhuanPan item = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(index + 1);
                    if (item == null)
                    {
                        return;
                    }
                    if (item.ItemId == 2)
                    {
                        SDK.RedPacket.RedPacketManager.Instance.SetPlayerMoney(_total);
                        SDK.RedPacket.RedPacketManager.Instance.ShowHaveOpen(_money);
                        Singleton<IdiomSignalManager>.Instance.ViewSignalManager.BrickRedPackGainSignal.Dispatch();
                    }
                    else
                    {
                        Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                        {
                            UIName = UIDefine.Name.GetItem,
                            ShowParams = new object[] { 0, item.ItemId, item.Count },
                        });
                    }
                    RefreshTruntableState(true);
                 }); 
                RefreshTruntableState(true);
            }
            else
            {
                Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
                Model.RestartCheckRedPackageTime();
            }
        }

        public void StartTurntableEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            if (Model.RemainTimesTurntable <= 0)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString( TextDictType .TurntablOutOfTimes)); 
                 
                return;
            }
            if (Debug.isDebugBuild)
            {
                Reward();
                return;
            }
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            else
            {
                // With no video ready, one is reloaded and no spin happens; the player must press
                // again.
                IdiomSDKManager.reloadVideo();
            }
        }

        private void ShowVideoSuccess()
        {
            AllSDKManager.RewardReport("rewardSuccess", "zhuanpan");
            Reward();
        } 

        void Reward()
        {
            // The turn is spent and TurntableTimes is saved before the outcome is chosen, so the
            // modulo check below counts this spin.
            Model.RemainTimesTurntable -= 1;
            Singleton<IdiomSignalManager>.Instance.ViewSignalManager.TurnTableSignal.Dispatch();
            Model.TurntableTimes++;
            Model.SaveData();
            // Example: after the sixth spin, 6 % 3 == 0, so with red cash available the red packet
            // opens and the wait indicator shows. The wheel does not spin here; StartLottery is
            // reached through BallTurnStartLotterySignal instead.
            if ((Model.TurntableTimes % 3) == 0 && SDK.RedPacket.RedPacketManager.Instance != null && SDK.RedPacket.RedPacketManager.Instance.isHaveRedCash)
            {
                Singleton<UIModel>.Instance.IsShowWaitServerResponse = true;
                Model.IsTurnGetRed = true;
                SDK.RedPacket.RedPacketManager.Instance.OpenRedPacket();
            }
            else
            {
                StartLottery();
            }
            // This overload only greys out and disables the button once no turns remain.
            RefreshTruntableState(); 

        }

        void RefreshTruntableState()
        {
            Debug.Log("cishu" + Model.RemainTimesTurntable);
            if (Model.RemainTimesTurntable <= 0)
            {
                StartTurn.GetComponent<Image>().MakeGrey();
                StartTurn.GetComponent<Button>().enabled = false;
            } 
        }

        /// <summary>
        /// With no money given, the model picks the slot. With a red-packet amount, the pointer
        /// aims at slot 1 for 0.5 or more and at slot 5 below that, so 0.3 lands on slot 5.
        /// RefreshTruntableState(false) then blocks clicks until the stop callback re-enables them.
        /// </summary>
        public void StartLottery(float moeny = 0f,float total = 0f)
        {
            int spinTime = 3;
            int index = 0;
            if (moeny == 0)
            {
               index = Model.GetTurntableIndex();
            }
            else 
            {
                _money = moeny;
                _total = total;
                if (moeny >= 0.5f)
                {
                    index = 1;
                }
                else
                {
                    index = 5;
                }
            }
            int rowCount = ManagerMediator.DataManager.GetTableRowCount<TableTemplateZhuanPan>();
            Pointer.StartTurn(spinTime, index, rowCount);
            RefreshTruntableState(false);
        }

        private void ShowVideoFail()
        {
        }

        void RefreshTruntableState(bool isCanClick)
        {
            // isAdvert is fixed false, so the Video marker shows and Free stays hidden.
            bool isAdvert = false;
            Free.SetActiveSilent(isAdvert);
            Video.SetActiveSilent(!isAdvert);
            StartTurnIcon.raycastTarget = isCanClick;

            // A claim unlocks once TurntableTimes reaches NUM times (claims + 1). Example with NUM
            // 5: 7 spins and 0 claims gives 7 >= 5, a full bar and LingQu shown. After one claim,
            // 7 >= 10 fails, spinsInGroup is 2, the tip shows 3 left and the bar fills to 0.4.
            bool isCanLing = Model.TurntableTimes >= _config.Extra_Box_Luck_Draw_NUM * (Model.TurntableRewardTimes + 1);
            int spinsInGroup = Model.TurntableTimes % _config.Extra_Box_Luck_Draw_NUM;
            Tip.gameObject.SetActiveSilent(!isCanLing);
            if (isCanLing)
            {
                Progress.fillAmount = 1;
            }
            else
            {
                Tip.text = ManagerMediator.TextDict.GetString(TextDictType.TurnTip,_config.Extra_Box_Luck_Draw_NUM - spinsInGroup) ;
                Progress.fillAmount = (Model.TurntableTimes % _config.Extra_Box_Luck_Draw_NUM) / (float)_config.Extra_Box_Luck_Draw_NUM;
            }
            TurntableRemainTimes.SetText(ManagerMediator.TextDict.GetString(TextDictType.RemainTimes, ManagerMediator.TextDict.GetString(TextDictType.Percent, Model.RemainTimesTurntable, ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxTimesTurntableEveryDay)));
            LingQu.gameObject.SetActiveSilent(isCanLing);
            UnLingQu.gameObject.SetActiveSilent(!isCanLing);
        }

        /// <summary>
        /// Grants Extra_Box_Reward_Gold through the GetItem screen and increments
        /// TurntableRewardTimes, which raises the next claim threshold by one group of spins.
        /// </summary>
        public void LingQuEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button); 

            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
            {
                UIName = UIDefine.Name.GetItem,
                ShowParams = new object[] { 0, (int)ItemType.GOLD, (float)(_config.Extra_Box_Reward_Gold) },
            });
            Model.TurntableRewardTimes++;
            RefreshTruntableState(true);
            SetGold();
        }
    }

}
