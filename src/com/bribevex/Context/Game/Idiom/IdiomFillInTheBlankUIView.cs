/*
 * Runs one level of a tile-linking puzzle. The player taps two tiles, LinkUpProcessor decides
 * whether they can be joined, and a joinable pair is traced with a line, played out through a
 * chain of loaded effects and removed while a water level rises. Control starts in InitAfterShow,
 * which waits for Model.CurrentLevel and then runs Init and InitGame: these load or clear the map,
 * reset Model's counters, build the tile grid and start a 180-second timer whose ticks take away
 * three stars. Most state is shared through Model: the tapped pair G1/G2, the hinted pair G3/G4,
 * the CurGO tile grid, linePathPoint, and boomCount, the number of eliminations still animating.
 * When the last running elimination ends, CheckGameOver either records a win with the stars left
 * or, if no pair can link, reloads the level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.ChannelSDK;
using com.bribevex.SDK;
using com.bribevex.SDK.Audio;
using com.bribevex.SDK.UI;
using com.bribevex.SDK.RedPacket;
using com.bribevex.nativecode;
using com.bribevex.Context.UI;
using DG.Tweening;
using Scripts.Base;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomFillInTheBlankUIView : IdiomBaseUIView
    {
        private Queue<SquareType> LSSquareQueue = new Queue<SquareType>();
        private Queue<SpriteId> SpriteIdQueue = new Queue<SpriteId>();
        private Queue<GameObject> QuareQueues = new Queue<GameObject>();

        /// <summary>
        /// Each AutoUIInject attribute binds the field below to the child at that path under this
        /// view; one path can feed several fields of different component types, as "reward" and
        /// "Upper" do here.
        /// </summary>
        [AutoUIInject("Upper/Gold/Value")]
        public Text txt_Gold;

        [AutoUIInject("Upper/RedPacket/Value")]
        public Text txt_Money;

        [AutoUIInject("Upper/RedPacket")]
        public EventTriggerListener RedPacket;

        [AutoUIInject("Upper/PassRedPacket")]
        public EventTriggerListener PassRedPacket;


        [AutoUIInject("Upper/Pause")]
        public EventTriggerListener Pause;

        [AutoUIInject("reward")]
        public com.bribevex.SDK.Tween Tween_reward;

        [AutoUIInject("reward")]
        public RectTransform TweenRectTransform;

        [AutoUIInject("reward")]
        public Image img_Reward;

        [AutoUIInject("Combo")]
        public GameObject Combol;

        [AutoUIInject("Upper/Slider")]
        public Slider SliderTime;

        [AutoUIInject("Upper/Slider/num")]
        public Text txt_TimeCountdown;

        /// <summary>
        /// This binding fills an array that the code indexes 0 to 2, one lit-star object per star;
        /// TimeCountdown hides index 2 first and index 0 last.
        /// </summary>
        [AutoUIInject("Upper/Slider/Star_?/open", 0, 3)]
        public GameObject[]  obj_Stars;

        [AutoUIInject("Upper/GameLevel/num")]
        public Text txt_GameLevel;

        [AutoUIInject("Combo/progress")]
        public Slider ComboProgress;

        [AutoUIInject("Lower")]
        public GameObject Panel;

        [AutoUIInject("Upper")]
        public GameObject PanelUp;

        [AutoUIInject("Upper")]
        public RectTransform Upper;

        [AutoUIInject("Lower/SkinAnimal")]
        public EventTriggerListener SkinAnimal;

        [AutoUIInject("Lower/SkinBG")]
        public EventTriggerListener SkinBG;

        [AutoUIInject("Lower/Item0")]
        public EventTriggerListener ItemRefresh;

        [AutoUIInject("Lower/Item0/Number/Value")]
        public Text ItemRefreshCount;

        [AutoUIInject("Lower/Item0/Get")]
        public EventTriggerListener ItemRefreshGet;

        [AutoUIInject("Lower/Item0/Number")]
        public GameObject obj_ItemRefreshNumber;

        [AutoUIInject("Lower/Item1")]
        public EventTriggerListener ItemBomb;

        [AutoUIInject("Lower/Item1/Number/Value")]
        public Text ItemBombCount;

        [AutoUIInject("Lower/Item1/Get")]
        public EventTriggerListener ItemBombGet;

        [AutoUIInject("Lower/Item1/Number")]
        public GameObject obj_ItemBombNumber;

        [AutoUIInject("Lower/Item2")]
        public EventTriggerListener ItemTime;

        [AutoUIInject("Lower/Item2/Number/Value")]
        public Text ItemTimeCount;

        [AutoUIInject("Lower/Item2/Get")]
        public EventTriggerListener ItemTimeGet;

        [AutoUIInject("Lower/Item2/Number")]
        public GameObject obj_ItemTimeNumber;

        [AutoUIInject("PassRedPacketView")]
        public GameObject PassRedPacketView;

        [AutoUIInject("PassRedPacketView/GetRedPacket")]
        public EventTriggerListener GetRedPacket;

        [AutoUIInject("PassRedPacketView/GoToAnswer")]
        public EventTriggerListener PassRedPacketGoToSnswer;

        [AutoUIInject("Upper/RedPacketButtonElementView")]
        public RedPacketButtonElementView RedPacketButtonView;

        [AutoUIInject("GotoLevel")]
        public EventTriggerListener GotoLevel;

        [AutoUIInject("LevelInputField")]
        public InputField LevelInputField;

        [AutoUIInject("Upper/Return")]
        public EventTriggerListener Return;

        [AutoUIInject("IdiomReward")] 
        public GameObject IdiomReward;

        [AutoUIInject("IdiomReward/Reward")] 
        public EventTriggerListener BublleButton;
        
        [AutoUIInject("IdiomGold")] 
        public GameObject IdiomGold;

        [AutoUIInject("IdiomGold/Reward")] 
        public EventTriggerListener GoldButton;
        
        [AutoUIInject("Upper/Phone")]
        public EventTriggerListener Phone;
        
        [AutoUIInject("Upper/Phone/RedDot")]
        public GameObject PhoneRedDot;
        
        [AutoUIInject("Upper/Phone/RedDot/Times")]
        public Text PhoneTimes;
        //设置效果
        [AutoUIInject("Effect")]
        public GameObject IdiomEffect;
        /// <summary>
        /// Init sets up a level only while Data is null; ReStart, NextLevel and GotoLevelEvent set
        /// it back to null before calling Init.
        /// </summary>
        public IdiomData Data = null;

        /// <summary>
        /// Reset to false at the start of each Init; SetSelected reads it.
        /// </summary>
        public bool _isSuccess = false;

        /// <summary>
        /// Time.time at which the previous match's line finished. ShowLineEffect compares the next
        /// finish against it with a 2-second window to raise or reset lastComboCount.
        /// </summary>
        private float lastComboTime = 0f;
        private int lastComboCount = 0;

        /// <summary>
        /// Seconds left out of 180, set by StartGame and lowered once per TimeCountdown tick; on a
        /// win CheckGameOver passes the value left to the GameWin screen.
        /// </summary>
        private int timeCountdown = 0;
        /// <summary>
        /// Stars still held, from 3 down to 0; on a win it picks the reward sprite and is the star
        /// count saved for the level.
        /// </summary>
        private int starCountdown = 0;
        /// <summary>
        /// While set, TimeCountdown skips the decrement but keeps refreshing the item and money
        /// labels.
        /// </summary>
        private bool isPause = false;

        /// <summary>
        /// Seconds left on the combo banner. CubeCombo sets it to 2 and Update counts it down,
        /// hiding the banner at 0 or below, so the starting value of -1 keeps the banner hidden.
        /// </summary>
        private float comboTime = -1;

        private int ReviveDelete = ManagerMediator.ConfigManager.IdiomConstantsConfig.CHONG_SHENG_XIAO_CHU_HANG_NUM;

        private List<int> Row = new List<int>();

        private List<SpriteId> spriteList = new List<SpriteId>
        {
            SpriteId.Panel_GuanQia_FangKuai_Hong,
            SpriteId.Panel_GuanQia_FangKuai_Huang,
            SpriteId.Panel_GuanQia_FangKuai_Lan,
            SpriteId.Panel_GuanQia_FangKuai_Lv
        };

        private int redTime = -1;
        
        /// <summary>
        /// Runs once per showing. Level-specific work is deferred into Init, which starts only
        /// after Model.CurrentLevel calls back; the rest of this method (camera, music, hidden
        /// overlays, red packet button, banner, bubble timer and StartGame) runs immediately.
        /// </summary>
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            if (ManagerMediator.ScreenDevice.IsNotchInScreen)
            {
                // On screens with a notch the top bar moves 50 local units down so its controls
                // sit below the cutout.
                Upper.localPosition = Upper.localPosition + new Vector3(0, -50, 0);
            }
            // Init is started through ContextEntranceUtils.StaticStartCoroutine rather than this
            // component's StartCoroutine, and only inside the callback, so it runs after the
            // current level is known.
            Model.CurrentLevel(() =>
            {
                ContextEntranceUtils.StaticStartCoroutine(Init());
            });
            
            // Sets the game camera's size and position from the screen's aspect ratio before play
            // starts.
            ScreenReslution();
            
            PlayBGM();
            // The return button, reward image, both bubble rewards and the level-clear effect
            // start hidden; QipaoRefresh and CheckGameOver turn them on later.
            Return.gameObject.SetActive(false);
            TweenRectTransform.gameObject.SetActive(false);
            IdiomReward.SetActive(false);
            IdiomGold.SetActive(false);
            IdiomEffect.SetActive(false);
            
            //红包初始化

            RedPacketButtonView.Init();
            // The red packet button is refreshed without playing its animation on entry.
            RedPacketButtonView.Refresh(new RedPacketButtonParameter()
            {
                IsCanPlayRedPacketAnimation = false,
                IsRefreshButton = true
            });
            // The level-jump button and input field are visible only when the native layer reports
            // a debug build; GotoLevelEvent is the handler that reads them.
            GotoLevel.gameObject.SetActiveSilent(NativeCodeGlobalInterface.IsDebug());
            LevelInputField.gameObject.SetActiveSilent(NativeCodeGlobalInterface.IsDebug());

            PassRedPacket.gameObject.SetActiveSilent(false);

            // The phone button appears only when IsNextVersion is false, the same flag
            // RefreshPhone checks before touching the badge.
            Phone.gameObject.SetActiveSilent(!ConfigManager.AppInfoConfig.IsNextVersion());
            
            RefreshPhone();
            // The banner is handled here only when canMaskWord is false. Init handles it when
            // canShowBanner and canMaskWord are both true, so for any one flag value only one of
            // the two places shows it, and Init repeats its check on every level load.
            LogManager.LogWarning("canMaskWord:" + IdiomSDKManager.canMaskWord.ToString());
            //因为Banner和其他广告冲突所以加入 判断
             if (!IdiomSDKManager.canMaskWord)
             {
                LogManager.LogWarning("Banner 可以显示");
                // A banner that is already ready is shown again; otherwise LoadBanner requests one
                // and checks back after 3 seconds.
                if (IdiomSDKManager.readyBannerAd())
                {
                    IdiomSDKManager.reshowBannerAd();
                }
                else
                {
                    LoadBanner();
                }
             }
            
            // QipaoRefresh runs at once and then every second until QuitGame cancels it.
            InvokeRepeating("QipaoRefresh", 0,1f);
            
            // This starts the timer before the board exists. InitGame calls StartGame again once
            // the board is built, which resets the count to 180.
            StartGame();
        }

        public void StartGame()
        {
            Model.IsInGame = true;
            // Any earlier TimeCountdown repeat is cancelled first. Calling StartGame again, from
            // InitGame or the time item, therefore leaves one repeat ticking instead of two that
            // would each take a second per tick.
            CancelInvoke("TimeCountdown");
            // Resets to a full 180 seconds and all three stars; this is how the time item refills
            // the clock.
            timeCountdown = 180;
            starCountdown = 3;
            isPause = false;
            for (int i = 0; i < 3; i++)
            {
                obj_Stars[i].SetActive(true);
            }
            // The first tick fires immediately, so the display drops to 02:59 as soon as the game
            // starts.
            InvokeRepeating("TimeCountdown", 0f, 1f);
        }

        public void ContinueGame()
        {
            // Only clears the pause flag. PauseEvent never cancels the repeating TimeCountdown, so
            // ticking resumes at the next call.
            isPause = false;
        }

        public void QuitGame()
        {
            // Stops both repeating invokes. After this only StartGame restarts the countdown, and
            // only InitAfterShow restarts QipaoRefresh.
            isPause = true;
            CancelInvoke("TimeCountdown");
            CancelInvoke("QipaoRefresh");
        }

        public void TimeCountdown()
        {
            // Called once a second by InvokeRepeating. The remaining fraction val decides the
            // stars, and the else-if chain lets at most one star go per tick: the third below 0.7,
            // the second below 0.4, the first below 0.2. At 125 seconds val is about 0.694, so
            // obj_Stars[2] goes out and starCountdown becomes 2; the next drops come at 71 and 35
            // seconds.
            if (!isPause) {
                // Once timeCountdown reaches 0 it stays there; this method takes no other step at
                // zero.
                if (timeCountdown > 0)
                {
                    timeCountdown--;
                    float val = (float) timeCountdown / 180;
                    SliderTime.value = val;

                    // Minutes and seconds with two digits each, so 125 shows as 02:05.
                    txt_TimeCountdown.text = (timeCountdown / 60).ToString("D2") + ":" + (timeCountdown % 60).ToString("D2");
                    if (starCountdown == 3)
                    {
                        if (val < 0.7f)
                        {
                            obj_Stars[2].SetActive(false);
                            starCountdown--;
                        }
                    }
                    else if (starCountdown == 2)
                    {
                        if (val < 0.4f)
                        {
                            obj_Stars[1].SetActive(false);
                            starCountdown--;
                        }
                    }
                    else if (starCountdown == 1)
                    {
                        if (val < 0.2f)
                        {
                            obj_Stars[0].SetActive(false);
                            starCountdown--;
                        }
                    }
                }
            }

            // These labels refresh on every tick, paused or not, so counts changed elsewhere show
            // within a second.
            SetItem();
            SetMoneyNum();
        }

        public void RefreshPhone()
        {
            // The badge number is the remaining draw count plus one when today's sign-in has not
            // happened; with 2 draws left and no sign-in it shows 3 and the button animates.
            if (!ConfigManager.AppInfoConfig.IsNextVersion())
            {
                // Whether the sign-in happened today is judged from phoneSignMs through
                // SystemTimeManager.IsToday.
                bool isSign = ManagerMediator.SystemTimeManager.IsToday(Singleton<Activity.ActivityModel>.Instance.phoneSignMs);
                PhoneTimes.text = (Singleton<Activity.ActivityModel>.Instance.HaveChouJiangTimes +  (isSign?0:1)).ToString();
                if ( (Singleton<Activity.ActivityModel>.Instance.HaveChouJiangTimes > 0) || !isSign)
                {
                    Phone.GetComponent<Animation>().Play();
                    PhoneRedDot.SetActiveSilent(true);
                }
                else
                {
                    // With nothing available the animation is stopped and the rotation set back to
                    // zero, so the icon does not stay tilted where the animation left it.
                    Phone.GetComponent<Animation>().Stop();
                    Phone.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    PhoneRedDot.SetActiveSilent(false);
                }
            }
        }

        public void QipaoRefresh()
        {
            // Chooses between the two bubble rewards from the seconds since Model.LastBubbleTime,
            // taking ServerTime in milliseconds divided by MilliSecondsPerSecond. Nothing changes
            // once the board is empty.
            if (IsGameOver())
            {
                return;
            }
            // Below maximum energy, the reward bubble appears after more than 60 seconds and both
            // bubbles hide at 20 seconds or less; between those bounds the current state is kept.
            if (UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy < Model.MaxEnergy)
            {
                if (ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime > 60)
                {
                    IdiomGold.SetActive(false);
                    IdiomReward.SetActive(true);
                }
                else if (ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime <= 20)
                {
                    IdiomReward.SetActive(false);
                    IdiomGold.SetActive(false);
                }
            }
            else
            {
                // At full energy the reward bubble is always hidden, and the gold bubble shows
                // only after more than 60 seconds.
                IdiomReward.SetActive(false);
                if (ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime > 60)
                {
                    IdiomGold.SetActive(true);
                }
                else
                {
                    IdiomGold.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 相机自适应
        /// </summary>
        private void ScreenReslution()
        {
            // The orthographic size and the camera's height both grow linearly with how far the
            // height-to-width ratio exceeds 16:9. For 1080x2340 the ratio is about 2.167, which is
            // 0.389 over, giving size 0.389 * 3.6 + 6.4 = 7.8 and y 6.5 + 0.389 * 1.08 = 6.92. At
            // 1080x1920 the values are 6.4 and 6.5, and lower ratios give smaller ones.
            float StaticOrthographicSizeValue = 3.6f;
            float StaticPostionValue = 1.08f;
            Model.GameCamera.orthographicSize = (((float) Screen.height / Screen.width) - 16.0f / 9) *
                                                StaticOrthographicSizeValue + 6.4f;

            Model.GameCamera.transform.position = new Vector3(4.84f,
                6.5f + (((float) Screen.height / Screen.width) - 16.0f / 9) * StaticPostionValue, 0);
        }

        public void PlayBGM()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.LinkBg, false);
        }

        public void StopBGM()
        {
            ManagerMediator.AudioManager.StopAudio(AudioId.LinkBg);
        }

        public void UseItemRefresh()
        {
            // Applies the refresh effect and records an item use. ItemRefreshEvent lowers the
            // stock before this; the video and debug paths do not lower it at all.
            UseRefreshTool();
            Model.SetUseItemCount();
        }

        public void UseItemBomb()
        {
            // Same as UseItemRefresh, for the bomb, which removes the current hint pair through
            // UseBoomTool.
            UseBoomTool();
            Model.SetUseItemCount();
        }

        public void UseItemTime()
        {
            // The time item is StartGame itself: the clock returns to 180 seconds and all three
            // stars light again.
            StartGame();
            
            // The slider pulses to 1.4 scale and back over 0.4 seconds, with the second tween
            // delayed until the first ends.
            SliderTime.transform.DOScale(1.4f, 0.2f);
            SliderTime.transform.DOScale(1f, 0.2f).SetDelay(0.2f);
            
            Model.SetUseItemCount();
        }

        public IEnumerator Init()
        {
            // Per-level entry point, used on first show and by ReStart, NextLevel and
            // GotoLevelEvent. All its work happens before its only yield break, so it finishes in
            // the frame it starts; InitGame builds the board later.
            Debug.Log("0 Time.time = " + Time.time);
            // The red packet trigger timer is reset on every level load, including loads that skip
            // the setup below.
            RedPacketManager.Instance.ResetRedTriggerTimer();
            
            _isSuccess = false;
            if (Data == null)
            {
                txt_GameLevel.text = Model.CurLevel.ToString();
                
                // InitGame is started on this component and waits for the end of the frame, so the
                // banner, SetSelected and ShowTableUI below run before the board is built.
                StartCoroutine(InitGame());
                //Banner广告展示
                if (IdiomSDKManager.canShowBanner && IdiomSDKManager.canMaskWord)
                {
                    LogManager.LogWarning("Banner 可以显示");
                    if (IdiomSDKManager.readyBannerAd())
                    {
                        IdiomSDKManager.reshowBannerAd();
                    }
                    else
                    {
                        LoadBanner();
                    }
                }

                SetSelected();
                // On levels listed in UnlockTable this may open the Table screen over the level.
                ShowTableUI();
            }
            yield break;
        }

        private IEnumerator InitGame()
        {

            // Builds the board in a fixed order. InitMapData creates or clears the map, InitData
            // sizes CurGO and zeroes the counters, and BuildMap's callbacks write into the CurGO
            // array InitData allocated. GetTotalFruitNum adds to totalFruitNum, which InitData has
            // just set to 0.
            Combol.SetActive(false);
            yield return new WaitForEndOfFrame();

            InitMapData();
            InitData();

                ContextEntranceUtils.CanShellDestory = true;
                BuildMap();

            GetTotalFruitNum();
            SetItem();
            SetMoneyNum();
            
            // Restarts the timer from 180 now that the board is in place.
            StartGame();
        }

        public void InitMapData()
        {
            // The map is loaded once. Its transform, CreatePoint, line and effects stay on Model
            // and are reused by later levels.
            if (Model.trans_Map == null)
            {
                //加载地图
                RInstancePrefabLoader.Load(PathUtils.TetrisMapResourcePath, true, ManagerMediator.DynamicSceneManager.RootTransform,
                    (ok, go) =>
                    {
                        // On a failed load neither the map nor its effects are created.
                        if (!ok)
                        {
                            return;
                        }

                        var map = go as GameObject;
                        Model.trans_Map = map.transform;
                        Model.trans_Map.gameObject.SetActive(true);
                        Model.trans_Map.name = "Map";
                        // CreatePoint is the parent under which every tile and effect in this
                        // class is loaded.
                        Model.CreatePoint = Model.trans_Map.Find("CreatePoint");

                        Model.OpenSkinAnimal();
                        
                        //连线
                        CreateLine();
                        //放大
                        CreateSelectEffect();
                        //提示连线
                        CreateTipEffect();
                        //清屏全局特效
                        CreateClearScreen();
                    });
            }
            else
            {
                // On later levels blockDestroy is sent to CreatePoint and all its children, which
                // hold the previous level's tiles and effects, and the hint and select markers are
                // hidden.
                Model.CreatePoint.BroadcastMessage("blockDestroy");
                Model._tipPointEffect1.SetActive(false);
                Model._tipPointEffect2.SetActive(false);
                Model._selectEffect1.SetActive(false);
                Model._selectEffect2.SetActive(false);
                // The water mask drops back over 0.1 seconds to 5.82, the start height InitData
                // writes to Model.waterLineY.
                GameObject.Find("WaterMask").transform.DOLocalMoveY(5.82f, 0.1f);
            }
        }

        public void InitData()
        {
            // horizontalMax is the column count and verticalMax the row count. CurGO is indexed
            // [column, row], matching linkBoard.board[x, y] in the loops below.
            Model.ColumNum = Model.BData.horizontalMax;
            Model.RowNum = Model.BData.verticalMax;
            Model.CurGO = new GameObject[Model.ColumNum, Model.RowNum];
            Model.linePathPoint = new List<Vector3>();
            // Clearing isGameOver lets Update read taps again after a win or stalemate.
            Model.isGameOver = false;
            Model.totalFruitNum = 0;
            Model.waterLineY = 5.82f;
            // kcRightNum and kcWrongNum restart at 0, so the dog's right and wrong reactions play
            // on the first match and first miss of each level.
            Model.kcRightNum = 0;
            Model.kcWrongNum = 0;
        }

        private void Update()
        {
            //combo
            if (comboTime > 0)
            {
                Combol.SetActive(true);
                // comboTime is clamped at 0 instead of going negative. ComboProgress is comboTime
                // / 2 because CubeCombo starts it at 2, so 1.5 seconds left shows as 0.75.
                comboTime = comboTime - Time.deltaTime > 0 ? comboTime - Time.deltaTime : 0;
                ComboProgress.value = comboTime / 2;
            }
            else
            {
                Combol.SetActive(false);
            }

            //提示
            Model.curTime += Time.deltaTime;
            // After tipTime seconds without a tap, CheckTip shows a hint. A tap resets curTime, so
            // hints only follow idle spells.
            if (Model.curTime >= Model.tipTime)
            {
                Model.curTime = 0;
                CheckTip();
            }

            //动画
            Model.curAniTime += Time.deltaTime;
            // The idle animation plays every aniTime seconds; taps reset this timer too.
            if (Model.curAniTime >= Model.aniTime)
            {
                Model.curAniTime = 0;
                Model.kcDog.GetComponent<KC>().DaiJi();
            }
            else
            {
                //强制第一次播放动画
                if (Model.beginTime < 1f)
                {
                    Model.beginTime += Time.deltaTime;
                }

                // Once beginTime passes 0.5 seconds it is set to 1, so the forced play happens
                // once while beginTime stays at 1; at 60 frames a second that is around the 31st
                // frame. beginTime only grows on frames where the timed animation did not play.
                if (Model.beginTime > 0.5f && Model.beginTime < 1f)
                {
                    Model.beginTime = 1f;
                    Model.kcDog.GetComponent<KC>().DaiJi();
                }
            }


            // After a win or stalemate the timers above keep running, but no input is read.
            if (Model.isGameOver == true)
            {
                return;
            }


            // A touch over a UI element is ignored here, so tapping a button does not also select
            // a tile.
            if (Input.touchCount > 0 && EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                return;
            }

            // A Fire1 press resets both the hint and idle timers before the raycast.
            if (Input.GetButtonDown("Fire1"))
            {
                Model.curTime = 0;
                Model.curAniTime = 0;
                IsSelect();
            }
            // The a and s keys apply the bomb and refresh effects directly, without touching item
            // stock or the use count.
            if (Input.GetKeyDown("a"))
            {
                UseBoomTool();
            }

            if (Input.GetKeyDown("s"))
            {
                UseRefreshTool();
            }
        }

        public void SetItem()
        {
            // Each item's number badge is shown only while its stock is above zero; the text is
            // rewritten even when hidden.
            txt_Gold.text = Model.Gold.ToString();
            //道具数量
            obj_ItemRefreshNumber.SetActiveSilent(Model.ItemRefreshCount > 0);
            ItemRefreshCount.text = Model.ItemRefreshCount.ToString();
            obj_ItemBombNumber.SetActiveSilent(Model.ItemBombCount > 0);
            ItemBombCount.text = Model.ItemBombCount.ToString();
            obj_ItemTimeNumber.SetActiveSilent(Model.ItemTimeCount > 0);
            ItemTimeCount.text = Model.ItemTimeCount.ToString();
        }

        public void SetMoneyNum()
        {
            // The player's red packet balance is formatted through TextDict's Yuan entry.
            txt_Money.text = ManagerMediator.TextDict.GetString(TextDictType.Yuan, RedPacketManager.Instance.playerMoney);
        }

        public void SetPanelShowStatus(bool isShow)
        {
            // Hides or shows the top and bottom UI together; IsSelect hides them before opening
            // GeXingHua.
            Panel.SetActiveSilent(isShow);
            PanelUp.SetActiveSilent(isShow);
        }

        //Refresh 广告
        public void ItemRefreshEvent()
        {
            // A held item is spent first: AddItem lowers the stock by one and the labels refresh
            // before the effect. With none held, a debug build grants the effect at once.
            // Otherwise a ready rewarded video is shown with ItemRefreshShowVideoSuccess as its
            // reward callback, while an unready one is only reloaded, so that tap has no effect
            // and must be repeated.
            if (Model.ItemRefreshCount > 0)
            {
                Model.AddItem((int)ItemType.REFRESH, -1);
                SetItem();
                UseItemRefresh();
            }
            else
            {
                if (Debug.isDebugBuild)
                {
                    ItemRefreshShowVideoSuccess();
                }
                else
                {
                    if (IdiomSDKManager.isVideoReady())
                    {
                        IdiomSDKManager.showVideo(ItemRefreshShowVideoSuccess,ShowVideoFail);
                    }
                    else
                    {
                        IdiomSDKManager.reloadVideo();
                    }
                }
            }
        }

        public void ItemRefreshShowVideoSuccess()
        {
            //激励视频展示上报
            AllSDKManager.RewardReport("rewardSuccess", "useRefresh");
            UseItemRefresh();
        }

        public void ItemBombEvent()
        {
            // Same flow as ItemRefreshEvent, for the bomb: stock first, then a debug grant or a
            // rewarded video.
            if (Model.ItemBombCount > 0)
            {
                Model.AddItem((int)ItemType.BOMB, -1);
                SetItem();
                UseItemBomb();
            }
            else
            {
                if (Debug.isDebugBuild)
                {
                    ItemBombShowVideoSuccess();
                }
                else
                {
                    if (IdiomSDKManager.isVideoReady())
                    {
                        IdiomSDKManager.showVideo(ItemBombShowVideoSuccess,ShowVideoFail);
                    }
                    else
                    {
                        IdiomSDKManager.reloadVideo();
                    }
                }
            }
        }

        public void ItemBombShowVideoSuccess()
        {
            //激励视频展示上报
            AllSDKManager.RewardReport("rewardSuccess", "useBomb");
            UseItemBomb();
        }

        public void ItemTimeEvent()
        {
            // Same flow again, for the time item.
            if (Model.ItemTimeCount > 0)
            {
                Model.AddItem((int)ItemType.TIME, -1);
                SetItem();
                UseItemTime();
            }
            else
            {
                if (Debug.isDebugBuild)
                {
                    ItemTimeShowVideoSuccess();
                }
                else
                {
                    if (IdiomSDKManager.isVideoReady())
                    {
                        IdiomSDKManager.showVideo(ItemTimeShowVideoSuccess,ShowVideoFail);
                    }
                    else
                    {
                        IdiomSDKManager.reloadVideo();
                    }
                    
                }
            }
        }

        public void ItemTimeShowVideoSuccess()
        {
            //激励视频展示上报
            AllSDKManager.RewardReport("rewardSuccess", "useTime");
            UseItemTime();
        }

        /// <summary>
        /// Passed to showVideo as the failure callback; it takes no action.
        /// </summary>
        public void ShowVideoFail()
        {
        }

        public void ReturnEvent()
        {
            // Opens IdiomMain with a single true show parameter.
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                new OpenUICommand.CommandParam
                {
                    UIName = UIDefine.Name.IdiomMain,
                    ShowParams = new object[]
                    {
                        true
                    }
                });
        }


        public void IsSelect()
        {
			RaycastHit hit;
			// A ray from the game camera through the mouse position picks the tile under the tap.
			// Tiles whose BoxCollider was removed, such as empty cells and tiles already matched,
			// cannot be hit. Taps alternate on Model.Select: the first fills G1, X1 and Y1, the
			// second G2, X2 and Y2.
			Ray ray = Model.GameCamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
                // An object whose name contains jese hides this screen's panels and opens
                // GeXingHua, if it is not already open, and plays the dog's Combol animation; the
                // selection is left unchanged.
                if (hit.transform.gameObject.name.Contains("jese"))
                {
                    if (!Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.GeXingHua))
                    {
                        SetPanelShowStatus(false);
                        Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                            new OpenUICommand.CommandParam
                            {
                                UIName = UIDefine.Name.GeXingHua,
                            }
                        );
                    }
                    Model.kcDog.GetComponent<KC>().Combol();
                    return ;
                }
                if (Model.Select == false)
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.LinkClick, false);
			
                    // The hit object is read through its Fruit component for grid position and
                    // item id.
                    Model.G1 = hit.transform.gameObject;
                    Model.X1 = Model.G1.GetComponent<Fruit>().X;
                    Model.Y1 = Model.G1.GetComponent<Fruit>().Y;
                    Model.Value1 = Model.G1.GetComponent<Fruit>().ItemID;
                    Model.Select = true;
                    HideTip();
                    // The highlight sits 0.1 further along z than the tile.
                    Model._selectEffect1.transform.position = Model.G1.transform.position + new Vector3(0, 0, 0.1f);
                    Model._selectEffect1.SetActive(true);
                }
                else 
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.LinkClick, false);

                    Model.G2 = hit.transform.gameObject;
                    Model.X2 = Model.G2.GetComponent<Fruit>().X;
                    Model.Y2 = Model.G2.GetComponent<Fruit>().Y;
                    Model.Value2 = Model.G2.GetComponent<Fruit>().ItemID;
                    // Setting Select back to false makes the next tap a new first tap.
                    Model.Select = false;
                    HideTip();
                    Model._selectEffect2.transform.position = Model.G2.transform.position + new Vector3(0, 0, 0.1f);
                    Model._selectEffect2.SetActive(true);
                }
                // IsSame runs after either tap. After a first tap, G2 still holds the previous
                // round's second tile, so the new tile is tested against it; if that object is
                // null or destroyed, IsSame returns at once.
                IsSame(Model.G1, Model.G2);
            }
        }

        public void IsSame(GameObject g1, GameObject g2)
        {
            if (g1 == null || g2 == null)
            {
                return;
            }
			
            // The link points come from Model's X and Y fields, not from g1 and g2, so callers
            // must set those first, as IsSelect and UseBoomTool do.
            LinkPoint linkPoint1 = new LinkPoint();
            linkPoint1.x = Model.X1;
            linkPoint1.y = Model.Y1;
			
            LinkPoint linkPoint2 = new LinkPoint();
            linkPoint2.x = Model.X2;
            linkPoint2.y = Model.Y2;

            // Equal positions mean the same tile was tapped twice, which does not count as a match
            // even if the link check passes.
            if (LinkUpProcessor.getInstance().isCanLink(linkPoint1,linkPoint2) && g1.transform.position != g2.transform.position)
            {
                // The dog's Right reaction plays on the first, fourth, seventh and later such
                // matches of a level, whenever kcRightNum is 0 or a multiple of 3 before the
                // increment.
                if (Model.kcRightNum == 0 || Model.kcRightNum % 3 == 0)
                {
                    Model.kcDog.GetComponent<KC>().Right();
                }
                Model.kcRightNum++;
                // boomCount counts eliminations still animating. XiaoChuAniMuti lowers it at its
                // end, and CheckGameOver is called only when it reaches zero.
                Model.boomCount++;
                // Removing the colliders stops the raycast in IsSelect from hitting these tiles
                // again while they animate.
                Destroy(g1.transform.GetComponent<BoxCollider>());
                Destroy(g2.transform.GetComponent<BoxCollider>());
                // link returns the path description that GetSimpleLinePath turns into corner
                // points for ShowLineEffect.
                GetSimpleLinePath(LinkUpProcessor.getInstance().link(linkPoint1,linkPoint2));
                RedPacketManager.Instance.CheckRedPacketWithEliminate();
                ContextEntranceUtils.StaticStartCoroutine(ShowLineEffect());
                ContextEntranceUtils.StaticStartCoroutine(XiaoChuAniMuti(g1, g2));
            }
            else
            {
                //卖萌
                if (Model.Select == false)
                {
                    // After a failed second tap the wrong reaction follows the same every-third
                    // cadence, and only the second tile stays highlighted; the next first tap is
                    // tested against it.
                    if (Model.kcWrongNum == 0 || Model.kcWrongNum % 3 == 0)
                    {
                        Model.kcDog.GetComponent<KC>().Wrong();
                    }
                    Model.kcWrongNum++;
                    Model._selectEffect1.SetActive(false);
                    Model._selectEffect2.SetActive(true);
                }
                else
                {
                    // After a failed first tap, which happens only when an older G2 remains, the
                    // new first tile stays highlighted.
                    Model._selectEffect1.SetActive(true);
                    Model._selectEffect2.SetActive(false);
                }
                
                
            }
        }

        public IEnumerator XiaoChuAniMuti(GameObject g1, GameObject g2)
        {

            // Plays one match as a timed sequence: rotate effects, bursts with tile shrink, water
            // sprites, three trail waves 0.1 seconds apart, then the spray, whose delayed action
            // raises the water about 2.7 seconds after the start. Every effect is loaded under
            // CreatePoint and destroys itself on a timer or at a tween's end. This wait is 0.2
            // seconds whatever the path length, since the count is multiplied by 0.
            yield return new WaitForSeconds(0 * Model.linePathPoint.Count + 0.2f);
            Model._selectEffect1.SetActive(false);
            Model._selectEffect2.SetActive(false);
            // If the board already reports no tiles, both bubble rewards are hidden before the
            // level-clear sequence.
            if (IsGameOver())
            {
                IdiomReward.SetActive(false);
                IdiomGold.SetActive(false);
            }
                    

            //旋转吸收特效
            RInstancePrefabLoader.Load(PathUtils.LinkRotateEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var rotate1 = go as GameObject;
                    rotate1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    rotate1.transform.position = g1.transform.position + new Vector3(0, 0, -0.1f);
                    ManagerMediator.TaskQueueManager.DelayAction(() => { Destroy(rotate1); },
                        0.5f);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkRotateEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var rotate2 = go as GameObject;
                    rotate2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    rotate2.transform.position = g2.transform.position + new Vector3(0, 0, -0.1f);
                    ManagerMediator.TaskQueueManager.DelayAction(() => { Destroy(rotate2); },
                        0.5f);
                });

            // The rotate effects live 0.5 seconds, so they are gone by the time the bursts appear.
            yield return new WaitForSeconds(0.5f);

            //爆炸特效
            RInstancePrefabLoader.Load(PathUtils.LinkBoomEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var boom1 = go as GameObject;
                    boom1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    boom1.transform.position = g1.transform.position + new Vector3(0, 0, -0.1f);
                    ManagerMediator.TaskQueueManager.DelayAction(() => { Destroy(boom1); },
                        1f);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkBoomEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var boom2 = go as GameObject;
                    boom2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    boom2.transform.position = g2.transform.position + new Vector3(0, 0, -0.1f);
                    ManagerMediator.TaskQueueManager.DelayAction(() => { Destroy(boom2); }, 1f);
                });
            ManagerMediator.AudioManager.PlayAudio(AudioId.LinkBoom, false);
            // Each tile grows to 1.5 over 0.25 seconds, shrinks to 0 over 0.25 seconds, then is
            // deactivated; it stays in the scene until the last trail wave destroys it.
            g1.transform.DOScale(new Vector3(1.5f, 1.5f, 1), 0.25f).OnComplete(() =>
            {
                g1.transform.DOScale(new Vector3(0, 0, 1), 0.25f).OnComplete(() => { g1.SetActive(false); });
            });
            g2.transform.DOScale(new Vector3(1.5f, 1.5f, 1), 0.25f).OnComplete(() =>
            {
                g2.transform.DOScale(new Vector3(0, 0, 1), 0.25f).OnComplete(() => { g2.SetActive(false); });
            });



            // The water sprites start once the tiles' 0.5-second grow-and-shrink is over.
            yield return new WaitForSeconds(0.5f);
            //水流特效 
            RInstancePrefabLoader.Load(PathUtils.LinkWaterEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var water1 = go as GameObject;
                    water1.transform.localScale = new Vector3(1f, 1f, 1);
                    water1.transform.position = g1.transform.position + new Vector3(0, 0, 0.1f);
                    // The spray sprite is chosen by the tile's Fruit color, which BuildMap set
                    // from its item id.
                    Sprite result = Resources.Load<Sprite>("UI/Atlases/Small/Spray/" + g1.GetComponent<Fruit>().color);
                    water1.GetComponent<SpriteRenderer>().sprite = result;
                    // Each water sprite flies to (4.22, 11.3) in 1 second, drops to y 10.8 in 0.5
                    // seconds, then is destroyed.
                    water1.transform.DOMove(new Vector3(4.22f, 11.3f, -0.1f), 1f).OnComplete(() =>
                    {
                        water1.transform.DOMoveY(10.8f, 0.5f)
                            .OnComplete(() => { Destroy(water1); });
                        
                    });
                });
            RInstancePrefabLoader.Load(PathUtils.LinkWaterEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var water2 = go as GameObject;
                    water2.transform.localScale = new Vector3(1f, 1f, 1);
                    water2.transform.position = g2.transform.position + new Vector3(0, 0, 0.1f);
                    Sprite result = Resources.Load<Sprite>("UI/Atlases/Small/Spray/" + g2.GetComponent<Fruit>().color);
                    water2.GetComponent<SpriteRenderer>().sprite = result;
                    water2.transform.DOMove(new Vector3(4.22f, 11.3f, -0.1f), 1f).OnComplete(() =>
                    {
                        water2.transform.DOMoveY(10.8f, 0.5f)
                            .OnComplete(() => { Destroy(water2); });
                        
                    });
                });

            yield return new WaitForSeconds(0.1f);

            //拖尾特效
            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail1 = go as GameObject;
                    trail1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    // Vector3.Angle gives an unsigned angle of 0 to 180 degrees between straight
                    // up and the direction to the target point; it is written as the trail's z
                    // rotation.
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g1.transform.position);
                    trail1.transform.position = g1.transform.position;
                    trail1.transform.localEulerAngles = new Vector3(trail1.transform.localEulerAngles.x, trail1.transform.localEulerAngles.y, Angle);
                    trail1.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(trail1); });
                });

            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail2 = go as GameObject;
                    trail2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g2.transform.position);
                    trail2.transform.position = g2.transform.position;
                    trail2.transform.localEulerAngles = new Vector3(trail2.transform.localEulerAngles.x, trail2.transform.localEulerAngles.y, Angle);
                    trail2.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(trail2); });
                });

            // Trail waves two and three repeat the first, 0.1 seconds apart.
            yield return new WaitForSeconds(0.1f);
            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail1 = go as GameObject;
                    trail1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g1.transform.position);
                    trail1.transform.position = g1.transform.position;
                    trail1.transform.localEulerAngles = new Vector3(trail1.transform.localEulerAngles.x, trail1.transform.localEulerAngles.y, Angle);
                    trail1.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(trail1); });
                });

            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail2 = go as GameObject;
                    trail2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g2.transform.position);
                    trail2.transform.position = g2.transform.position;
                    trail2.transform.localEulerAngles = new Vector3(trail2.transform.localEulerAngles.x, trail2.transform.localEulerAngles.y, Angle);
                    trail2.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(trail2); });
                });

            yield return new WaitForSeconds(0.1f);
            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail1 = go as GameObject;
                    trail1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g1.transform.position);
                    trail1.transform.position = g1.transform.position;
                    trail1.transform.localEulerAngles = new Vector3(trail1.transform.localEulerAngles.x, trail1.transform.localEulerAngles.y, Angle);
                    // The third wave's completion destroys the tile objects as well as the trails.
                    trail1.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(g1); Destroy(trail1);});
                });

            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail2 = go as GameObject;
                    trail2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                    float Angle = Vector3.Angle(Vector3.up, new Vector3(4.22f, 10.8f, 0) - g2.transform.position);
                    trail2.transform.position = g2.transform.position;
                    trail2.transform.localEulerAngles = new Vector3(trail2.transform.localEulerAngles.x, trail2.transform.localEulerAngles.y, Angle);
                    trail2.transform.DOMove(new Vector3(4.22f, 10.8f, 0f), 1f).OnComplete(() => { Destroy(g2); Destroy(trail2); });
                });

            // The spray starts one second after the last trail wave, when those trails have
            // reached the top point.
            yield return new WaitForSeconds(1);
            //分裂特效
            RInstancePrefabLoader.Load(PathUtils.LinkSprayEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var spray = go as GameObject;
                    spray.transform.position = new Vector3(4.22f, 10.9f, 0f);
                    // The spray lives 0.2 seconds, and its removal, the water change and the end
                    // check share one delayed action.
                    ManagerMediator.TaskQueueManager.DelayAction(() =>
                    {
                        Destroy(spray);
                        // Random.Range with int arguments returns 1 to 8, never 9. The chosen mix
                        // colour names the water sprite and, with 1 appended, the water line
                        // sprite.
                        string colorName = Model.GetRandomMixColor(UnityEngine.Random.Range(1, 9)).ToString();
                        GameObject.Find("CubWater").GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("UI/Atlases/Small/Water/" + colorName);
                        GameObject.Find("waterLine").GetComponent<SpriteRenderer>().sprite =
                            Resources.Load<Sprite>("UI/Atlases/Small/Water/" + colorName + 1);
                        // Each pair raises the line by 0.33 * 2 / totalFruitNum, so clearing every
                        // tile adds 0.33 in total. With 40 tiles, each of the 20 pairs adds
                        // 0.0165, taking the line from 5.82 to 6.15.
                        Model.waterLineY += 0.33f * (2f / Model.totalFruitNum);
                        GameObject.Find("WaterMask").transform.DOLocalMoveY(Model.waterLineY, 0.1f);
                        Model.boomCount--;
                        // Only the last running elimination checks for the end, and only if the
                        // level has not already ended another way.
                        if (!Model.isGameOver && Model.boomCount <= 0)
                        {
                            CheckGameOver();
                        }
                    }, 0.2f);
                });
            
        }

        public void HideTip()
        {
            // Killing by id stops both halves of the Smaller/Bigger pulse loop on the hinted
            // tiles, which go back to full size.
            DOTween.Kill("gosmall");
            DOTween.Kill("gobig");
            if (Model.G3 != null) Model.G3.transform.localScale = Vector3.one;
            if (Model.G4 != null) Model.G4.transform.localScale = Vector3.one;
            // Killing the tweens leaves the tiles at whatever scale they had reached, so both are
            // set back to one. G3 and G4 are cleared so CheckTip picks a fresh pair next time.
            Model.G3 = Model.G4 = null;
            Model._tipPointEffect1.SetActive(false);
            Model._tipPointEffect2.SetActive(false);
        }

        public void CheckGameOver()
        {
            // An empty board is a win. Otherwise, if no two remaining tiles can link, the level
            // ends without a win and is reloaded; with tiles left and a link available, nothing
            // happens.
            if (IsGameOver())
            {
                // QuitGame stops the clock, so timeCountdown and starCountdown keep their values
                // for the saved result and for GameWin.
                QuitGame();
                Model.isGameOver = true;
                
                //效果关卡达成
                IdiomEffect.SetActive(true);
                // With no stars left no reward image is shown. Otherwise the count picks the
                // sprite: 3 stars use Image_Reward3 and 1 star uses Image_Reward1.
                if (starCountdown > 0)
                {
                    List<SpriteId> spriteIds = new List<SpriteId>
                    {
                        SpriteId.Image_Reward1,
                        SpriteId.Image_Reward2,
                        SpriteId.Image_Reward3
                    };
                    TweenRectTransform.gameObject.SetActive(true);
                    RSpriteLoader.SetSprite(img_Reward, spriteIds[starCountdown - 1], false);
                    // The four scale tweens overlap through their delays: 2.8 in 0.02 seconds,
                    // then toward 1 until about 0.32 seconds, 1.8 until 0.5 seconds and 1.3 until
                    // 0.7 seconds.
                    TweenRectTransform.gameObject.transform.DOScale(2.8f, 0.02f);
                    TweenRectTransform.gameObject.transform.DOScale(1f, 0.3f).SetDelay(0.02f);
                    TweenRectTransform.gameObject.transform.DOScale(1.8f, 0.2f).SetDelay(0.3f);
                    TweenRectTransform.gameObject.transform.DOScale(1.3f, 0.2f).SetDelay(0.5f);
                }

                // After 0.1 seconds the congratulation sound and drink animation play, and the
                // water mask moves to 5.84 over 1 second.
                ManagerMediator.TaskQueueManager.DelayAction(() =>
                {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.Congralation, false);
                    Model.kcDog.GetComponent<KC>().Drink();
                    ManagerMediator.TaskQueueManager.DelayAction(() =>
                    {
                        GameObject.Find("WaterMask").transform.DOLocalMoveY(5.84f, 1f);
                    }, 0);
                }, 0.1f);

                // After 1.1 plus 0.1 seconds the result is recorded: the level is marked passed,
                // its stars saved and the pass count raised. GameWin opens only in ShowRedPacket's
                // callback, with the seconds left.
                ManagerMediator.TaskQueueManager.DelayAction(() =>
                {
                    ManagerMediator.TaskQueueManager.DelayAction(() =>
                    {
                        //效果关卡达成
                        IdiomEffect.SetActive(false);
                        Model.LastLevelIsPass = true;
                        Model.SetLevelStarDictionary(Model.CurLevel, starCountdown);
                        Model.SetPassCount();
                        // CurLevel is raised before ShowRedPacket runs, so anything that reads it
                        // from then on sees the next level.
                        Model.CurLevel++;
                        Model.ShowRedPacket(() =>
                        {
                            // The reward image stays up until the red packet step calls back.
                            TweenRectTransform.gameObject.SetActive(false);
                            
                            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                                new OpenUICommand.CommandParam
                                {
                                    UIName = UIDefine.Name.GameWin,
                                    ShowParams = new object[] { timeCountdown }
                                }
                            );
                            // UIBlockRaycastShow is turned off once GameWin has been requested.
                            Singleton<UIModel>.Instance.UIBlockRaycastShow = false;
                        });
                    }, 0.1f);
                }, 1.1f);
            }
            else if (RecommondTip().Count == 0)
            {
                // A stalemate sets isGameOver, so Update stops reading taps; it shows the
                // clear-screen effect and reloads the level after 2 seconds.
                Model.isGameOver = true;
                Model._clearScreen.SetActive(true);
                ContextEntranceUtils.StaticStartCoroutine(ReStart());
            }
        }



        public IEnumerator ReStart()
        {
            // Waits 2 seconds, hides the effect, reloads the data for Model.Level and reruns Init,
            // which rebuilds the board and restarts the clock.
            yield return new WaitForSeconds(2f);
            Model._clearScreen.SetActive(false);
            Model.SetIdiomDataByLevel(Model.Level, delegate
            {
                // Data is cleared inside the callback, after the level data is set, so Init runs
                // its setup.
                Data = null;
                ContextEntranceUtils.StaticStartCoroutine(Init());
            });
        }

		//PassGame
        public void PassRedPacketEvent(bool isShow)
        {
            // isShow is not read; the view is hidden either way.
            PassRedPacketView.SetActiveSilent(false);
        }

        public bool CheckTip()
        {
            // Returns true when a hint pair is in place, reusing an existing G3 and G4 without
            // checking them again. UseBoomTool relies on a true result meaning G3 and G4 are set.
            if (Model.G3 != null && Model.G4 != null)
            {
                return true;
            }
            HideTip();
									
            List<LinkPoint> tipPoints = RecommondTip();
            // With no linkable pair left the hint stays hidden and the result is false, the case
            // in which UseBoomTool does nothing.
            if (tipPoints.Count < 2)
            {
                return false;
            }
            // RecommondTip adds points in pairs, so entries 0 and 1 are always one linkable pair.
            Model.G3 = Model.CurGO[tipPoints[0].x, tipPoints[0].y];
            Model.G4 = Model.CurGO[tipPoints[1].x, tipPoints[1].y];
            Model._selectEffect1.SetActive(false);
            Model._selectEffect2.SetActive(false);
            // Showing a hint drops any half-made selection, so the next tap starts a new pair.
            Model.Select = false;
            Model._tipPointEffect1.transform.position = Model.G3.transform.position + new Vector3(0, 0, 0.1f);
            Model._tipPointEffect2.transform.position = Model.G4.transform.position + new Vector3(0, 0, 0.1f);
            Model._tipPointEffect1.SetActive(true);
            Model._tipPointEffect2.SetActive(true);
            // Both tiles start the endless Smaller/Bigger pulse that HideTip stops.
            Smaller(Model.G3);
            Smaller(Model.G4);
            return true;
        }

		public List<LinkPoint> RecommondTip()
        {
            // For each existing point, scanned from the end, it adds the first other point it can
            // link to and breaks. Each point adds at most one pair, so every linkable pair appears
            // twice, as (a, b) and later (b, a). Callers use only the count or the first pair;
            // with n tiles this takes up to n * (n - 1) link checks.
            List<LinkPoint> points = new List<LinkPoint>();
            List<LinkPoint> existPoints = GetCurExistPoint();
            for (int i = existPoints.Count - 1; i >= 0; i--)
            {

                for (int j = existPoints.Count - 1; j >= 0; j--)
                {
                    if (i != j)
                    {

                        if (LinkUpProcessor.getInstance().isCanLink(existPoints[i], existPoints[j]))
                        {
                            points.Add(existPoints[i]);
                            points.Add(existPoints[j]);
                            break;
                        }
                    }
                }
            }
            return points;
        }

        public List<LinkPoint> GetCurExistPoint()
        {
            // Cells are read row by row. The board is indexed [column, row], so x is the column j
            // and y is the row i.
            List<LinkPoint> points = new List<LinkPoint>();
            for (int i = 0; i < Model.RowNum; i++)
            {
                for (int j = 0; j < Model.ColumNum; j++)
                {
                    if (LinkUpProcessor.getInstance().linkBoard.board[j, i].hasItem)
                    {
                        LinkPoint link = new LinkPoint();
                        link.x = j;
                        link.y = i;
                        points.Add(link);
                    }
                }
            }
            return points;
        }

        public void GetTotalFruitNum()
        {
            // Adds to totalFruitNum without clearing it first; InitData sets it to 0 beforehand.
            for (int i = 0; i < Model.RowNum; i++)
            {
                for (int j = 0; j < Model.ColumNum; j++)
                {
                    if (LinkUpProcessor.getInstance().linkBoard.board[j, i].hasItem)
                    {
                        Model.totalFruitNum++;
                    }
                }
            }
        }

        public bool IsGameOver()
        {
            // True when no cell holds an item; a board with zero rows or columns also counts as
            // over.
            for (int i = 0; i < Model.RowNum; i++)
            {
                for (int j = 0; j < Model.ColumNum; j++)
                {
                    if (LinkUpProcessor.getInstance().linkBoard.board[j, i].hasItem)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 取得折线转折点
        /// </summary>
        public void GetSimpleLinePath(LinkDesc _des)
        {
            // Keeps only the corner points of the link: two for Direct, three through crossPoint
            // for Cross, four through both parallelPoints for Parallel; any other link type leaves
            // the list empty. The +1 shifts a 0-based board index to the 1-based grid BuildMap
            // positions tiles on, so cell (0, 2) becomes (1, 3); ShowLineEffect later turns these
            // into world positions.
            Model.linePathPoint.Clear();
            switch (_des.linkType)
            {
                case LinkType.Direct:
                    {
                        Model.linePathPoint.Add(new Vector3(_des.points[0].x + 1 , _des.points[0].y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.points[1].x + 1, _des.points[1].y + 1, 0));
                    }
                    break;
                case LinkType.Cross:
                    {
                        Model.linePathPoint.Add(new Vector3(_des.points[0].x + 1, _des.points[0].y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.crossPoint.x + 1, _des.crossPoint.y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.points[1].x + 1, _des.points[1].y + 1, 0));
                    }
                    break;
                case LinkType.Parallel:
                    {
                        Model.linePathPoint.Add(new Vector3(_des.points[0].x + 1, _des.points[0].y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.parallelPoints[0].x + 1, _des.parallelPoints[0].y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.parallelPoints[1].x + 1, _des.parallelPoints[1].y + 1, 0));
                        Model.linePathPoint.Add(new Vector3(_des.points[1].x + 1, _des.points[1].y + 1, 0));
                    }
                    break;
            }
        }

        public void GetLinePathPoint(LinkDesc _des)
        {
            // Unlike GetSimpleLinePath, this lists every cell along the path, with the same +1
            // shift. The step is 1 / pointsPerCell in integer division, which is 1 while
            // pointsPerCell is 1.
            int pointsPerCell = 1;
            Model.linePathPoint.Clear();
            switch (_des.linkType)
            {
                case LinkType.Direct:
                    // A Direct link runs along whichever axis the two ends share, from the lower
                    // index to the higher, both ends included.
                    if (_des.points[0].x == _des.points[1].x)
                    {
                        for (int _y = Mathf.Min(_des.points[0].y, _des.points[1].y); _y <= Mathf.Max(_des.points[0].y, _des.points[1].y); _y += 1 / pointsPerCell)
                        {
                            Vector3 _path1 = new Vector3(_des.points[0].x + 1, _y + 1, 0);
                            Model.linePathPoint.Add(_path1);
                        }
                    }
                    else
                    {
                        for (int _x = Mathf.Min(_des.points[0].x, _des.points[1].x); _x <= Mathf.Max(_des.points[0].x, _des.points[1].x); _x += 1 / pointsPerCell)
                        {
                            Vector3 _path1 = new Vector3(_x + 1, _des.points[0].y + 1, 0);
                            Model.linePathPoint.Add(_path1);
                        }
                    }
                    break;
                case LinkType.Cross:
                    {
                        // For Cross, the first leg stops before the corner, and the second
                        // includes both the corner and the end. With points[0] at (2, 1),
                        // crossPoint at (2, 4) and points[1] at (5, 4), the list is (3, 2), (3,
                        // 3), (3, 4), then (3, 5) through (6, 5).
                        if (_des.points[0].x == _des.crossPoint.x)
                        {
                            if (_des.points[0].y < _des.crossPoint.y)
                            {
                                for (int _y = _des.points[0].y; _y < _des.crossPoint.y; _y += 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_des.points[0].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }
                            else if (_des.points[0].y > _des.crossPoint.y)
                            {
                                for (int _y = _des.points[0].y; _y > _des.crossPoint.y; _y -= 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_des.points[0].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }

                            if (_des.crossPoint.x < _des.points[1].x)
                            {
                                for (int _x = _des.crossPoint.x; _x <= _des.points[1].x; _x += 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_x + 1, _des.points[1].y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                            else
                            {
                                for (int _x = _des.crossPoint.x; _x >= _des.points[1].x; _x -= 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_x + 1, _des.points[1].y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                        }
                        else
                        {
                            if (_des.points[0].x < _des.crossPoint.x)
                            {
                                for (int _x = _des.points[0].x; _x < _des.crossPoint.x; _x += 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_x + 1, _des.points[0].y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }
                            else if (_des.points[0].x > _des.crossPoint.x)
                            {
                                for (int _x = _des.points[0].x; _x > _des.crossPoint.x; _x -= 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_x + 1, _des.points[0].y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }
							
                            if (_des.crossPoint.y < _des.points[1].y)
                            {
                                for (int _y = _des.crossPoint.y; _y <= _des.points[1].y; _y += 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_des.points[1].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                            else
                            {
                                for (int _y = _des.crossPoint.y; _y >= _des.points[1].y; _y -= 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_des.points[1].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                        }
                    }
                    break;
                case LinkType.Parallel:
                    // Both parallel points are tried as the first corner. A corner that shares a
                    // column or a row with points[0] adds three legs for the path through it: to
                    // the corner, across to the other corner, and on to points[1].
                    for (int i = 0; i < 2; i++)
                    {
                        if (_des.points[0].x == _des.parallelPoints[i].x)
                        {
                            if (_des.points[0].y < _des.parallelPoints[i].y)
                            {
                                for (int _y = _des.points[0].y; _y < _des.parallelPoints[i].y; _y += 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_des.points[0].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }
                            else if (_des.points[0].y > _des.parallelPoints[i].y)
                            {
                                for (int _y = _des.points[0].y; _y > _des.parallelPoints[i].y; _y -= 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_des.points[0].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }

                            if (_des.parallelPoints[i].x < _des.parallelPoints[i != 0 ? 0 : 1].x)
                            {
                                for (int _x = _des.parallelPoints[i].x; _x < _des.parallelPoints[(i != 0 ? 0 : 1)].x; _x += 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_x + 1, _des.parallelPoints[i].y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                            else if (_des.parallelPoints[i].x > _des.parallelPoints[(i != 0 ? 0 : 1)].x)
                            {
                                for (int _x = _des.parallelPoints[i].x; _x > _des.parallelPoints[(i != 0 ? 0 : 1)].x; _x -= 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_x + 1, _des.parallelPoints[i].y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }

                            if (_des.parallelPoints[(i != 0 ? 0 : 1)].y < _des.points[1].y)
                            {
                                for (int _y = _des.parallelPoints[(i != 0 ? 0 : 1)].y; _y <= _des.points[1].y; _y += 1 / pointsPerCell)
                                {
                                    Vector3 _path3 = new Vector3(_des.points[1].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path3);
                                }
                            }
                            else
                            {
                                for (int _y = _des.parallelPoints[(i != 0 ? 0 : 1)].y; _y >= _des.points[1].y; _y -= 1 / pointsPerCell)
                                {
                                    Vector3 _path3 = new Vector3(_des.points[1].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path3);
                                }
                            }
                        }
                        if (_des.points[0].y == _des.parallelPoints[i].y)
                        {
                            if (_des.points[0].x < _des.parallelPoints[i].x)
                            {
                                for (int _x = _des.points[0].x; _x < _des.parallelPoints[i].x; _x += 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_x + 1, _des.points[0].y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }
                            else if (_des.points[0].x > _des.parallelPoints[i].x)
                            {
                                for (int _x = _des.points[0].x; _x > _des.parallelPoints[i].x; _x -= 1 / pointsPerCell)
                                {
                                    Vector3 _path1 = new Vector3(_x + 1, _des.points[0].y + 1, 0);
                                    Model.linePathPoint.Add(_path1);
                                }
                            }

                            if (_des.parallelPoints[i].y < _des.parallelPoints[(i != 0 ? 0 : 1)].y)
                            {
                                for (int _y = _des.parallelPoints[i].y; _y < _des.parallelPoints[(i != 0 ? 0 : 1)].y; _y += 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_des.parallelPoints[i].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }
                            else if (_des.parallelPoints[i].y > _des.parallelPoints[(i != 0 ? 0 : 1)].y)
                            {
                                for (int _y = _des.parallelPoints[i].y; _y > _des.parallelPoints[(i != 0 ? 0 : 1)].y; _y -= 1 / pointsPerCell)
                                {
                                    Vector3 _path2 = new Vector3(_des.parallelPoints[i].x + 1, _y + 1, 0);
                                    Model.linePathPoint.Add(_path2);
                                }
                            }

                            if (_des.parallelPoints[(i != 0 ? 0 : 1)].x < _des.points[1].x)
                            {
                                for (int _x = _des.parallelPoints[(i != 0 ? 0 : 1)].x; _x <= _des.points[1].x; _x += 1 / pointsPerCell)
                                {
                                    Vector3 _path3 = new Vector3(_x + 1, _des.points[1].y + 1, 0);
                                    Model.linePathPoint.Add(_path3);
                                }
                            }
                            else
                            {
                                for (int _x = _des.parallelPoints[(i != 0 ? 0 : 1)].x; _x >= _des.points[1].x; _x -= 1 / pointsPerCell)
                                {
                                    Vector3 _path3 = new Vector3(_x + 1, _des.points[1].y + 1, 0);
                                    Model.linePathPoint.Add(_path3);
                                }
                            }
                        }
                    }
                    break;
            }
        }
		
        public IEnumerator ShowLineEffect() {
			yield return new WaitForSeconds(0);
			// Each corner is converted in place to world space with the formula BuildMap uses for
			// tiles, x * XMove + XBegin and y * YMove + YBegin, at z -0.2, so the line runs
			// through tile centres; afterwards Model.linePathPoint holds world positions.
			// WaitForSeconds(0) yields between vertices, so the line grows by one point per frame.
			for (int i = 0; i < Model.linePathPoint.Count; i++)
            {
                Model.linePathPoint[i] = new Vector3(Model.linePathPoint[i].x * Model.XMove + Model.XBegin, Model.linePathPoint[i].y * Model.YMove + Model.YBegin, -0.2f);

                yield return new WaitForSeconds(0f);
                Model._line1.positionCount = i + 1;
                Model._line1.SetPosition(i, Model.linePathPoint[i]);
            }

            // The finished line stays for 0.2 seconds before its vertex count drops to 0.
            yield return new WaitForSeconds(0.2f);
            Model._line1.positionCount = 0;

            //格子动效
            if (Time.time - lastComboTime < 2) {
				// A match whose line finishes within 2 seconds of the previous one raises the
				// combo and shows the banner, and three or more in a row also play the dog's
				// Combol; otherwise the count restarts at 1 with no banner. Lines finishing at
				// 10.0, 11.5 and 12.9 seconds give counts 1, 2 and 3.
				lastComboCount +=1;
				CubeCombo(lastComboCount);
				if (lastComboCount >= 3) {
					Model.kcDog.GetComponent<KC> ().Combol ();
				}
			} else {
				lastComboCount = 1;
			}
			// The stamp is taken on every match, so the 2-second window runs from the latest
			// match, not the first.
			lastComboTime = Time.time;
        }

        public void CubeCombo(int lastComboCount)
        {
            // The colour index is the combo count, capped at 9 for counts of 10 and above.
            // ShowLineEffect calls this only with counts of 2 or more, so the first two entries
            // are not reached from there.
            Color[] colors = new Color[]{new Color(1, 1, 1, 0), new Color(1, 0.72f, 0.04f), new Color(0.52f, 0.84f, 0.12f), new Color(0.02f, 0.87f, 0.99f), new Color(0.37f, 0.54f, 0.97f), new Color(0.74f, 0.45f, 1), new Color(1, 0.33f, 0.66f), new Color(0.02f, 0.97f, 0.58f), new Color(0.1f, 1, 0.08f), new Color(1, 0.44f, 0.03f)};
            Combol.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = "连击x" + lastComboCount;
            Combol.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().color = lastComboCount < 10 ? colors[lastComboCount] : colors[9];
            Combol.transform.localScale = Vector3.one; 

            // Only the first combo step pulses the text to 1.4 scale and back over 0.4 seconds.
            if (lastComboCount == 2) {
                Combol.transform.GetChild(0).transform.DOScale(1.4f, 0.2f);
                Combol.transform.GetChild(0).transform.DOScale(1f, 0.2f).SetDelay(0.2f);
            }
			// The banner lasts two seconds, counted down in Update and shown through
			// ComboProgress.
			comboTime = 2f;
			
        }
		
		void Smaller(GameObject _go)
        {
            // Smaller and Bigger call each other from OnComplete, so the tile eases to 0.9 and
            // back to 1 every second without end. The ids gosmall and gobig let HideTip stop every
            // such loop at once through DOTween.Kill.
            _go.transform.DOScale(0.9f * Vector3.one, 0.5f).OnComplete(delegate ()
            {
                Bigger(_go);
            }).SetId("gosmall");
        }
		
		void Bigger(GameObject _go)
        {
            _go.transform.DOScale(Vector3.one, 0.5f).OnComplete(delegate ()
            {
                Smaller(_go);
            }).SetId("gobig");
        }

        protected override void OnHide()
        {
            // Stops the IdiomModel red package checks when the screen hides.
            Singleton<IdiomModel>.Instance.StopCheckRedPackage();
        }
        
        /// <summary>
        /// Loads one tile per cell. X and Y count from 1, so tiles sit at X * XMove + XBegin and Y
        /// * YMove + YBegin, while the board and CurGO indexes are X - 1 and Y - 1.
        /// </summary>
        public void BuildMap()
        {
            //创造方块
            for (int Y = 1; Y < Model.RowNum + 1; Y++)
            {
                for (int X = 1; X < Model.ColumNum + 1; X++)
                {
                    // tempX and tempY are copied inside the loop because a C# for-loop variable is
                    // shared across iterations; each load callback captures its own copy rather
                    // than the final loop values.
                    int tempX = X;
                    int tempY = Y;
                    RInstancePrefabLoader.Load(PathUtils.LinkItemResourcesPath, true, Model.CreatePoint,
                        (ok, go) =>
                        {
                            if (!ok)
                            {
                                return;
                            }
                            var tile = go as GameObject;
                            tile.transform.position = new Vector3(tempX * Model.XMove + Model.XBegin,
                                tempY * Model.YMove + Model.YBegin, 0);
                            // Item id 0 marks an empty cell: no texture is loaded, its collider is
                            // removed so taps miss it, and its first child is hidden.
                            if (LinkUpProcessor.getInstance().linkBoard.board[tempX - 1, tempY - 1].itemId != 0)
                            {
                                RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load(
                                    "Texture/Fruit/Fruit_" +
                                    LinkUpProcessor.getInstance().linkBoard.board[tempX - 1, tempY - 1].itemId
                                        .ToString(),
                                    (ok1, texture) =>
                                    {
                                        if (ok1)
                                        {
                                            // The sprite takes an 80 by 80 pixel rect from the
                                            // texture's corner and uses a centred pivot.
                                            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, 80, 80),
                                                new Vector2(0.5f, 0.5f));
                                            tile.transform.GetComponent<SpriteRenderer>().sprite = sprite;
                                        }
                                    });
                            }

                            // CurGO and Fruit carry the 0-based cell, so CheckTip and
                            // RefreshCurExistFruit can find this tile from board coordinates.
                            Model.CurGO[tempX - 1, tempY - 1] = tile;
                            tile.GetComponent<Fruit>().X = tempX - 1;
                            tile.GetComponent<Fruit>().Y = tempY - 1;
                            tile.GetComponent<Fruit>().ItemID =
                                LinkUpProcessor.getInstance().linkBoard.board[tempX - 1, tempY - 1].itemId;
                            // SetColorByItemID sets the color that XiaoChuAniMuti later uses to
                            // name the tile's spray sprite.
                            tile.GetComponent<Fruit>().SetColorByItemID();
                            if (tile.GetComponent<Fruit>().ItemID == 0)
                            {
                                Destroy(tile.transform.GetComponent<BoxCollider>());
                                tile.transform.GetChild(0).gameObject.SetActive(false);
                            }
                        });
                }
            }
        }

        private void LateUpdate() {
        }

        public void NextLevel()
        {
            // Reloads the data for Model.Level and reruns Init, as ReStart does without its
            // 2-second delay.
            Model.SetIdiomDataByLevel(Model.Level, delegate
            {
                Data = null;
                ContextEntranceUtils.StaticStartCoroutine(Init());
            });
        }

        public void PauseEvent()
        {
            // Pause is refused once the board is empty.
            if (IsGameOver())
            {
                return;
            }

            // TimeCountdown keeps being invoked but skips the decrement until ContinueGame clears
            // the flag.
            isPause = true;
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                new OpenUICommand.CommandParam
                {
                    UIName = UIDefine.Name.Setting,
                }
            );
        }


        public void GotoLevelEvent()
        {

            // Empty input, or a value of 0 or less, shows a prompt and changes nothing.
            if (string.IsNullOrEmpty(LevelInputField.text))
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入关卡等级！！！");
                return;
            }

            int level = StringUtils.ToInt(LevelInputField.text);
            if (level <= 0)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(
                    $"请输入有效关卡，> 0");
                return;
                
            }
            // The chosen level is saved through Model.SaveData before its data is loaded, and any
            // half-made selection is dropped.
            Model.Level = level;
            Model.Select = false;
            Model.SaveData();

            Model.SetIdiomDataByLevel(Model.Level, delegate
            {
                Data = null;
                ContextEntranceUtils.StaticStartCoroutine(Init());
            });
        }
        
        public void SetSelected()
        {
            if (_isSuccess)
            {
            }
        }

        private void LoadBanner()
        {
            // After a banner is requested, DelayCall waits 3 seconds and calls showBannerAdRect if
            // the banner is still not ready.
            IdiomSDKManager.loadBannerAd();
            StartCoroutine(DelayCall());
        }

        IEnumerator DelayCall()
        {
            //延迟3秒
            yield return new WaitForSeconds(3f);
            if (!IdiomSDKManager.readyBannerAd())
            {
                IdiomSDKManager.showBannerAdRect();
            }
        }

		public void CreateSelectEffect()
        {
			// Two select highlights, one per tap, are kept on Model and start hidden; IsSelect and
			// UseBoomTool move and show them.
			RInstancePrefabLoader.Load(PathUtils.LinkSelectEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var effect1 = go as GameObject;
                    Model._selectEffect1 = effect1;
                    Model._selectEffect1.SetActive(false);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkSelectEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var effect2 = go as GameObject;
                    Model._selectEffect2 = effect2;
                    Model._selectEffect2.SetActive(false);
                });
        }

		public void CreateTipEffect()
        {
			// The two hint markers are scaled 1.2 in x and y and stay hidden until CheckTip places
			// them.
			RInstancePrefabLoader.Load(PathUtils.LinkTipEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var tip1 = go as GameObject;
                    tip1.transform.localScale = new Vector3(1.2f,1.2f,1f);
                    Model._tipPointEffect1 = tip1;
                    Model._tipPointEffect1.SetActive(false);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkTipEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var tip2 = go as GameObject;
                    tip2.transform.localScale = new Vector3(1.2f,1.2f,1f);
                    Model._tipPointEffect2 = tip2;
                    Model._tipPointEffect2.SetActive(false);
                });
        }

        public void CreateWater()
        {
			RInstancePrefabLoader.Load(PathUtils.LinkWaterEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var water1 = go as GameObject;
                    Model._waterFly1 = water1;
                    Model._waterFly1.SetActive(false);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkWaterEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var water2 = go as GameObject;
                    Model._waterFly2 = water2;
                    Model._waterFly2.SetActive(false);
                });
        }

        public void CreateSpray()
        {
			RInstancePrefabLoader.Load(PathUtils.LinkSprayEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var spray = go as GameObject;
                    Model._sprayEffect = spray;
                    Model._sprayEffect.SetActive(false);
                });
        }

        public void CreateSprayTrail()
        {
			RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail1 = go as GameObject;
                    Model._sprayTrail1 = trail1;
                    Model._sprayTrail1.SetActive(false);
                });
            RInstancePrefabLoader.Load(PathUtils.LinkSprayTrailEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var trail2 = go as GameObject;
                    Model._sprayTrail2 = trail2;
                    Model._sprayTrail2.SetActive(false);
                });
        }

        public void CreateBoomEffect()
        {
			RInstancePrefabLoader.Load(PathUtils.LinkBoomEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var boom1 = go as GameObject;
                    Model._boomEffect1 = boom1;
                    Model._boomEffect1.SetActive(false);
                });
			RInstancePrefabLoader.Load(PathUtils.LinkBoomEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var boom2 = go as GameObject;
                    Model._boomEffect2 = boom2;
                    Model._boomEffect2.SetActive(false);
                });
        }

        public void CreateClearScreen()
        {
            // The clear-screen effect is fixed at (4.9, 7.1, 0) and is shown during a refresh and
            // a stalemate.
            RInstancePrefabLoader.Load(PathUtils.LinkClearScreenEffectResourcesPath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var clearScreen = go as GameObject;
                    Model._clearScreen = clearScreen;
                    Model._clearScreen.transform.position = new Vector3(4.9f, 7.1f, 0);
                    Model._clearScreen.SetActive(false);
                });
        }

        public void CreateLine()
        {
            // The line renderer starts with no vertices and a width of 0.3 at both ends;
            // ShowLineEffect raises the vertex count as it draws.
            RInstancePrefabLoader.Load(PathUtils.LineElementViewResourcePath, true, Model.CreatePoint,
                (ok, go) =>
                {
                    if (!ok)
                    {
                        return;
                    }
                    var _line = go as GameObject;
                    Model._line1 = _line.GetComponent<LineRenderer>();
                    Model._line1.gameObject.name = "line1";
                    //设置宽度和顶点数量
                    SetLineWidthAndvertex(0, 0.3f, 0.3f, Model._line1);

                });
        }


        /// <summary>
        ///  设置lineRenderer的顶点数量和线宽
        /// </summary>
        /// <param name="vertex">顶点数量</param>
        /// <param name="start">起始宽度</param>
        /// <param name="end">终点宽度</param>
        /// <param name="lineRenderer">lineRenderer组件</param>
        private void SetLineWidthAndvertex(int vertex, float start, float end, LineRenderer lineRenderer)
        {
            lineRenderer.positionCount = vertex;
            lineRenderer.startWidth = start;
            lineRenderer.endWidth = end;
        }
        

        private void UseBoomTool()
        {
            // A bomb needs CheckTip to keep or find a hint pair; with none, nothing happens.
            if (!CheckTip())
            {
                return;
            }
            ManagerMediator.AudioManager.PlayAudio(AudioId.LinkClick, false);
			
            // The hint pair is replayed as two taps: G1 from G3 and G2 from G4, ending with Select
            // false as after a real second tap.
            Model.G1 = Model.G3;
            Model.X1 = Model.G1.GetComponent<Fruit>().X;
            Model.Y1 = Model.G1.GetComponent<Fruit>().Y;
            Model.Value1 = Model.G1.GetComponent<Fruit>().ItemID;
            Model.Select = true;

            Model._selectEffect1.transform.position = Model.G1.transform.position + new Vector3(0, 0, 0.1f);
            Model._selectEffect1.SetActive(true);
			
            ManagerMediator.AudioManager.PlayAudio(AudioId.LinkClick, false);

            Model.G2 = Model.G4;
            Model.X2 = Model.G2.GetComponent<Fruit>().X;
            Model.Y2 = Model.G2.GetComponent<Fruit>().Y;
            Model.Value2 = Model.G2.GetComponent<Fruit>().ItemID;
            Model.Select = false;

            Model._selectEffect2.transform.position = Model.G2.transform.position + new Vector3(0, 0, 0.1f);

            Model._selectEffect2.SetActive(true);
            // HideTip clears G3 and G4, which is why the pair is copied into G1 and G2 before it
            // runs.
            HideTip();
            IsSame(Model.G1, Model.G2);
        }

        private void UseRefreshTool()
        {
            // The clear-screen effect covers the board during the 0.5-second wait in
            // RefreshCurExistFruit.
            Model._clearScreen.SetActive(true);
            ContextEntranceUtils.StaticStartCoroutine(RefreshCurExistFruit());
        }

        private IEnumerator RefreshCurExistFruit()
        {
            //需要时间
            yield return new WaitForSeconds(0.5f);
            Model._clearScreen.SetActive(false);

            // Shuffles by swapping item ids between the two halves of the occupied cells, sorted
            // by id, so each id keeps the same count on the board.
            List<Dictionary<string, int>> points = new List<Dictionary<string, int>>();
            for (int i = 0; i < Model.RowNum; i++)
            {
                for (int j = 0; j < Model.ColumNum; j++)
                {
                    if (LinkUpProcessor.getInstance().linkBoard.board[j, i].hasItem)
                    {
                        Dictionary<string, int> link = new Dictionary<string, int>();
                        link.Add("X", j);
                        link.Add("Y", i);
                        link.Add("ItemID", LinkUpProcessor.getInstance().linkBoard.board[j, i].itemId);
                        points.Add(link);
                    }
                }
            }

            // The comparison puts higher ids first. Sorted ids 5, 5, 3, 3, 2, 2 give half 3 and
            // swap positions 0 and 3, 1 and 4, and 2 and 5, leaving 3, 2, 2 on the first three
            // cells and 5, 5, 3 on the rest. With an odd count, the last cell keeps its id.
            points.Sort((a, b) => a["ItemID"] == b["ItemID"] ? 0 : (a["ItemID"] < b["ItemID"] ? 1 : -1));
            int half = points.Count / 2;
            for (int i = 0; i < half; i++)
            {
                // point1 and point2 are declared inside the loop, so each texture callback writes
                // to the cells of its own iteration.
                var point1 = points[i];
                var point2 = points[half + i];
                // The new ids go into the board that LinkUpProcessor checks links against, and
                // each tile's sprite is reloaded to match.
                LinkUpProcessor.getInstance().linkBoard.board[point1["X"], point1["Y"]].itemId = point2["ItemID"];
                LinkUpProcessor.getInstance().linkBoard.board[point2["X"], point2["Y"]].itemId = point1["ItemID"];
                RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load(
                    "Texture/Fruit/Fruit_" +
                    LinkUpProcessor.getInstance().linkBoard.board[point1["X"], point1["Y"]].itemId
                        .ToString(),
                    (ok1, texture) =>
                    {
                        if (ok1)
                        {
                            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, 80, 80),
                                new Vector2(0.5f, 0.5f));
                            Model.CurGO[point1["X"], point1["Y"]].transform.GetComponent<SpriteRenderer>()
                                .sprite = sprite;
                        }
                    });
                RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load(
                    "Texture/Fruit/Fruit_" +
                    LinkUpProcessor.getInstance().linkBoard.board[point2["X"], point2["Y"]].itemId
                        .ToString(),
                    (ok1, texture) =>
                    {
                        if (ok1)
                        {
                            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, 80, 80),
                                new Vector2(0.5f, 0.5f));
                            Model.CurGO[point2["X"], point2["Y"]].transform.GetComponent<SpriteRenderer>()
                                .sprite = sprite;
                        }
                    });
            }

            HideTip();
            // If no pair can link after the swap, the whole refresh runs again after another 0.5
            // seconds, repeating until a pair can.
            if (RecommondTip().Count == 0)
            {
                StartCoroutine(RefreshCurExistFruit());
            }
        }

        /// <summary>
        /// 显示大富翁UI
        /// </summary>
        public void ShowTableUI()
        {
            // Only levels listed in Model.UnlockTable can open the Table screen. isUnlock uses
            // integer division: with five comma-separated names, level 29 gives 29 / 5 = 5 and
            // passes, while level 30 gives 6 and does not.
            if (!Model.UnlockTable.Contains(Model.Level))
            {
                return;
            }
            string[] names = ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(',');
            bool isUnlock = Model.Level / names.Length <= names.Length;
            int index = Model.UnlockTable.IndexOf(Model.Level);

            if (isUnlock)
            {
                // The screen opens only when the level's position in UnlockTable is not already in
                // HaveTable, and the ball panel is hidden first.
                if (!Model.HaveTable.Contains(index))
                {
                    Singleton<IdiomSignalManager>.Instance.ViewSignalManager.BallSetPanelShowStatusSignal.Dispatch(false);   
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(
                        new OpenUICommand.CommandParam
                        {
                            UIName = UIDefine.Name.Table,
                            ShowParams = new object[]
                            {
                                Model.UnlockTable.IndexOf(Model.Level)
                            }
                        }
                    );
                }
            }
        }

        /// <summary>
        /// 刷新红包view
        /// </summary>
        /// <param name="parameter"></param>
        public void RefreshRedPacket(RedPacketButtonParameter parameter)
        {
            // Passes the parameter straight to the red packet button.
            RedPacketButtonView.Refresh(parameter);
        }
    }
}
