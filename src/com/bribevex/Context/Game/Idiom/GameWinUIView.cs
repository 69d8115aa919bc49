/*
 * Shows the level-complete screen. It turns the elapsed time passed in ShowParams into a star
 * rating and a gold reward, grants that gold at once, and picks which bonus gift buttons stay
 * visible. Gift 0 pays out directly. Gifts 1 to 3 go through a rewarded video, and giftType
 * carries the choice from GiftEvent to ShowVideoSuccess and OpenGift. Item rewards are shown and
 * granted by opening the GetItem screen with a parameter array: a y position followed by
 * type/value pairs. Exit runs a timed transition back to the main screen, and Next either opens
 * the energy screen or signals the next level.
 */
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using DG.Tweening;
using System;
using System.Collections;
using RedPacket = com.bribevex.SDK.RedPacket;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class GameWinUIView : IdiomBaseUIView
    {
        [AutoUIInject("BG/Level")]
        public Text txt_Level;
        [AutoUIInject("BG/Time/Value")]
        public Text txt_Time;
        [AutoUIInject("BG/Gold/Value")]
        public Text txt_Gold;
        [AutoUIInject("BG/Gold/Icon")]
        public UnityEngine.Transform GoldFrom;
        [AutoUIInject("Gold")]
        public UnityEngine.Transform GoldTo;
        [AutoUIInject("BG/Exit")]
        public EventTriggerListener Exit;
        [AutoUIInject("BG/Next")]
        public EventTriggerListener Next;
        [AutoUIInject("BG/Star?/Star", 0, 3)]
        public GameObject[] Star;
        [AutoUIInject("GiftInfo/Gift0")]
        public EventTriggerListener Gift0;
        [AutoUIInject("GiftInfo/Gift1")]
        public EventTriggerListener Gift1;
        [AutoUIInject("GiftInfo/Gift2")]
        public EventTriggerListener Gift2;
        [AutoUIInject("GiftInfo/Gift3")]
        public EventTriggerListener Gift3;
        /// <summary>
        /// Set in GiftEvent for types 1 to 3 and held across the asynchronous video, so that
        /// ShowVideoSuccess knows which reward to open.
        /// </summary>
        private int giftType;
        /// <summary>
        /// Not reset between shows: a time of 36 or less leaves the previous value, which is 0 on a
        /// fresh instance.
        /// </summary>
        private int starCount;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            GameWinInit();
        }
        private void GameWinInit()
        {
            int level = Model.Level;
            // Parameter 0 is the elapsed time in seconds, read with -1 as the default argument.
            int time = ShowParams.GetParam(0, -1);
            txt_Level.text = "第" + level + "关";
            // Formats seconds as mm:ss. For example, 100 gives 01:40, since 100/60 is 1 and 100%60
            // is 40.
            txt_Time.text = (time/60).ToString("D2") + ":" + (time%60).ToString("D2");
            // Stars rise with time: above 126 gives 3, above 72 gives 2, and above 36 gives 1. For
            // example, 100 seconds yields 2 stars and 40 gold.
            if(time> 126f)
            {
                starCount = 3;
            }else if(time > 72f)
            {
                starCount = 2;
            }
            else if (time > 36f)
            {
                starCount = 1;
            }
            Debug.Log(starCount);
            // Hides stars from index starCount upward, so with 2 stars only Star[2] is turned off.
            for(int i = 0; i < 3; i++)
            {
                if(i>= starCount)
                {
                    Star[i].SetActive(false);
                }
            }
            int goldCount = starCount * 20;
            txt_Gold.text = goldCount.ToString();
            // The base gold is credited here directly, while gift rewards are credited by the
            // GetItem screen when it opens.
            Model.AddItem((int)ItemType.GOLD, goldCount);

            // With red cash available, Gift3 stays and exactly one of Gift1 or Gift2 is hidden.
            // Otherwise Gift3 is hidden and both Gift1 and Gift2 remain.
            if (RedPacket.RedPacketManager.Instance != null && RedPacket.RedPacketManager.Instance.isHaveRedCash)
            {
                // The integer overload of Range excludes its upper bound, so this returns 1 or 2,
                // giving an even chance of hiding Gift1 or Gift2.
                if (UnityEngine.Random.Range(1, 3) > 1)
                {
                    Gift1.gameObject.SetActive(false);
                }
                else
                {
                    Gift2.gameObject.SetActive(false);
                }
            }
            else
            {
                Gift3.gameObject.SetActive(false);
            }
            Model.ShowNative(10);
            // The coroutine is started by name, so renaming GoldEffect breaks this call without a
            // compile error.
            StartCoroutine("GoldEffect");
        }

        protected override void OnHide()
        {
            base.OnHide();
            // On hide, the red packet timer is restarted, and a native panel that is showing is
            // cleared and loaded again.
            Model.RestartCheckRedPackageTime();
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
        }

        #region Button Event
        public void ExitEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            Model.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
            }
            // Queued steps play the cloud effect and then open the main screen, using the 1 and
            // 1.6 values given to each step. The callback passed to Start destroys the effect.
            ManagerMediator.TaskQueueManager.Create(ToString())
            .AddTaskQueue(
                () =>
                {
                    ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.IdiomYunMove).Play(_ => { });
                }, 1f)
            .AddTaskQueue(
                () =>
                {
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
                    {
                        UIName = UIDefine.Name.IdiomMain
                    });
                }, 1.6f)
            .Start(
                () =>
                {
                    ManagerMediator.UIDynamicEffectManager.Destroy(UIDynamicEffectName.IdiomYunMove);
                });
        }

        public void NextEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            // With too little energy, the energy screen opens and the level does not advance.
            if (Model.CheckEnergyLack())
            {
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
                {
                    UIName = UIDefine.Name.IdiomGetTiLi
                });
                return;
            }
            Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomGoNextSignal.Dispatch();
        }

        /// <summary>
        /// After a one-second wait, spawns five coin prefabs 0.15 seconds apart. Each coin starts
        /// at the gold icon, tweens to the gold counter over 0.6 seconds, and is destroyed as the
        /// tween ends.
        /// </summary>
        public IEnumerator GoldEffect()
        {
            yield return new WaitForSeconds(1);
            for(int i = 0; i < 5; i++)
            {
                yield return new WaitForSeconds(0.15f);
                // Loading is callback-based, so a coin can appear after the loop has moved on, and
                // a failed load spawns nothing.
                RInstancePrefabLoader.Load("Prefabs/UIEffects/Gold.prefab", true, transform, (ok, go) =>
                {
                    if (ok)
                    {
                        GameObject coin = go as GameObject;
                        coin.transform.position = GoldFrom.position;
                        coin.transform.DOMove(GoldTo.position, 0.6f);
                        Destroy(coin, 0.6f);
                    }
                });
            }
        }

        private void ShowAdEnd()
        {
        }

        /// <summary>
        /// Type 0 grants 20 gold with no video. The Button enabled flag doubles as a claimed
        /// marker, so a second tap returns early. Other types are stored in giftType and wait for a
        /// video.
        /// </summary>
        public void GiftEvent(int type)
        {
            int revType = 0;
            float value = 0;
            if (type == 0)
            {
                if (!Gift0.GetComponent<Button>().enabled)
                {
                    return;
                }
                //第一个加金币
                revType = (int)ItemType.GOLD;
                value = 20;
                // GetItem reads 260 as its panel y position, then revType and value as the first
                // row's type and amount, and credits the item itself.
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
                {
                    UIName = UIDefine.Name.GetItem,
                    ShowParams = new object[] { 260, revType, value }
                });
                ImageHelper.MakeGrey(Gift0.GetComponent<Image>());
                Gift0.GetComponent<Button>().enabled = false;
                Gift0.GetComponent<EventTriggerListener>().enabled = false;
                
            }
            else
            {
                giftType = type;
                ShowVideoEvent();
            }
        }

        public void ShowVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            // If no video is ready, a reload is requested and nothing else happens, so the player
            // must tap again.
            if (IdiomSDKManager.isVideoReady())
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            else
            {
                IdiomSDKManager.reloadVideo();
            }
        }

        public void ShowVideoSuccess()
        {
            OpenGift(giftType);
        }

        public void ShowVideoFail()
        {
        }

        /// <summary>
        /// Grants the gift for a finished video, greys out its button and disables it, then opens
        /// GetItem. Case 3 returns early instead, because the red packet manager handles that
        /// reward.
        /// </summary>
        public void OpenGift(int type)
        {
            int revType = 0;
            float value = 0;
            switch (type)
            {
                case 1:
                    //获取金币
                    revType = (int)ItemType.GOLD;
                    value = MathUtils.Random(150, 201);
                    AllSDKManager.RewardReport("rewardSuccess", "openLevelUpGolds");
                    ImageHelper.MakeGrey(Gift1.GetComponent<Image>());
                    Gift1.GetComponent<Button>().enabled = false;
                    Gift1.GetComponent<EventTriggerListener>().enabled = false;
                    break;
                case 2:
                    //获取道具
                    revType = MathUtils.Random(3, 5);
                    value = MathUtils.Random(1, 3);
                    AllSDKManager.RewardReport("rewardSuccess", "openLevelUpTools");
                    ImageHelper.MakeGrey(Gift2.GetComponent<Image>());
                    Gift2.GetComponent<Button>().enabled = false;
                    Gift2.GetComponent<EventTriggerListener>().enabled = false;
                    break;
                case 3:
                    //get red cash
                    if (RedPacket.RedPacketManager.Instance != null && RedPacket.RedPacketManager.Instance.isHaveRedCash)
                    {
                        // Marks the UI as waiting for a server reply before the red packet is
                        // opened.
                        Singleton<UIModel>.Instance.IsShowWaitServerResponse = true;
                        RedPacket.RedPacketManager.Instance.OpenRedPacket();
                        AllSDKManager.RewardReport("rewardSuccess", "openLevelUpRedPacket");
                        ImageHelper.MakeGrey(Gift3.GetComponent<Image>());
                        Gift3.GetComponent<Button>().enabled = false;
                        Gift3.GetComponent<EventTriggerListener>().enabled = false;
                    }
                    return;
                default:
                    // Any other type, including 0, repeats the direct Gift0 reward of 20 gold.
                    revType = (int)ItemType.GOLD;
                    value = 20;
                    ImageHelper.MakeGrey(Gift0.GetComponent<Image>());
                    Gift0.GetComponent<Button>().enabled = false;
                    Gift0.GetComponent<EventTriggerListener>().enabled = false;
                    break;
            }
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
            {
                UIName = UIDefine.Name.GetItem,
                ShowParams = new object[] { 260, revType, value }
            });
        }
        #endregion
    }
}
