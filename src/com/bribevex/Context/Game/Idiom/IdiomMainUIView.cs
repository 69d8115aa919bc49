/*
 * Drives the game's main menu screen. Each time it is shown, InitAfterShow resets the model's
 * in-game flags, positions the level panel, and refreshes the currency, daily-mission, sign-in,
 * phone and turntable badges. It also starts a once-per-second energy tick, a rotating light loop,
 * random cloud drifts and a red-packet reminder countdown, then loads the shared map scene. The
 * map prefab is loaded only once into Model, together with its line, select, tip and clear-screen
 * effects. Later shows only reset those objects. Turntable spins are paid for by a rewarded video,
 * and each completed spin opens the item-reward UI.
 */
using com.bribevex.Common;
using com.bribevex.ChannelSDK;
using UnityEngine.UI;
using UnityEngine;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using com.bribevex.Common.Helper;
using com.bribevex.Context.Game.Guide;
using DG.Tweening;
using com.bribevex.SDK;
using System;
using com.bribevex.ChannelSDK.HexDurian;
using com.bribevex.SDK.RedPacket;
using com.bribevex.SDK.UI;
using com.bribevex.Context.Game.Activity;
using com.bribevex.nativeCode;
using com.bribevex.Context;
using com.bribevex.Common.Task;
using com.bribevex.nativecode;
using com.bribevex.Common.Event;
using Tween = com.bribevex.SDK.Tween;

namespace com.bribevex.Context.Game.Idiom
{
	public class IdiomMainUIView : IdiomBaseUIView
	{
		//Player信息
		[AutoUIInject("Upper")]
		public RectTransform Upper;
		/// <summary>
		/// The string on each field's attribute is a child path below this view; Energy, EnergyIcon
		/// and EnergyValue all sit under "Upper/Energy".
		/// </summary>
		[AutoUIInject("Upper/Energy")]
		public EventTriggerListener Energy;
		[AutoUIInject("Upper/Energy/Icon")]
		public Transform EnergyIcon;
		[AutoUIInject("Upper/Energy/Icon/Value")]
		public Text EnergyValue;
		[AutoUIInject("Upper/Energy/Time")]
		public Text EnergyTime;

		[AutoUIInject("Upper/Gold/Value")]
		public Text txt_Gold;

		[AutoUIInject("Upper/RedPacket/Value")]
		public Text txt_Money;
		[AutoUIInject("Upper/RedPacket")]
		public EventTriggerListener RedPacket;
		[AutoUIInject("Upper/PassRedPacket")]
		public EventTriggerListener PassRedPacket;

		[AutoUIInject("Upper/RedPacketButtonElementView")]
		public RedPacketButtonElementView RedPacketButtonView;

		//底部按钮
		[AutoUIInject("Lower/Sign/Icon")]
		public EventTriggerListener Sign;
		[AutoUIInject("Lower/Task/Icon")]
		public EventTriggerListener Task;
		[AutoUIInject("Lower/Sign/RedDot")]
		public GameObject SignRedDot;
		[AutoUIInject("Lower/Task/RedDot")]
		public GameObject TaskRedDot;
		[AutoUIInject("Lower/Setting")]
		public EventTriggerListener Setting;
		[AutoUIInject("Lower/GotoLevel")]
		public EventTriggerListener GotoLevel;
		[AutoUIInject("TouchMask")]
		public GameObject TouchMask;
		[AutoUIInject("Upper/Phone")]
		public EventTriggerListener Phone;
		[AutoUIInject("Upper/Phone/RedDot")]
		public GameObject PhoneRedDot;
		[AutoUIInject("Upper/Phone/RedDot/Times")]
		public Text PhoneTimes;

		// 去考试
		[AutoUIInject("GoToAnswer")]
		public EventTriggerListener GoToAnswer;
		[AutoUIInject("GoToAnswer/Icon")]
		public Transform GoToAnswerTiLiIcon;
		[AutoUIInject("Music")]
		public EventTriggerListener Music;
		[AutoUIInject("RankingList")]
		public EventTriggerListener RankingList;
		[AutoUIInject("Music/Close")]
		public GameObject MusicClose;
		[AutoUIInject("SoundEffect")]
		public EventTriggerListener SoundEffect;
		[AutoUIInject("SoundEffect/Close")]
		public GameObject SoundEffectClose;
		[AutoUIInject("Upper/TurntableBg/Turntable")]
		public EventTriggerListener Turntable;
		[AutoUIInject("Upper/TurntableBg/Turntable/Light")]
		public Transform Light;
		[AutoUIInject("Upper/TurntableBg/Turntable/RedPoint")]
		public GameObject RedPoint;
		[AutoUIInject("Upper/TurntableBg/Turntable/RedPoint/Value")]
		public Text txt_Turn;
		[AutoUIInject("TurntableView")]
		public IdiomTurntableElementView IdiomTurntableView;
		[AutoUIInject("TurntableView/Pointer")]
		public ZhuanPanControl Pointer;
		[AutoUIInject("TurntableView/StartTurn")]
		public EventTriggerListener StartTurn;
		/// <summary>
		/// Same child as StartTurn: RefreshTruntableState swaps this Image's sprite and
		/// raycastTarget to light or grey out the spin button.
		/// </summary>
		[AutoUIInject("TurntableView/StartTurn")]
		public Image StartTurnIcon;
		[AutoUIInject("TurntableView/CloseTurntable")]
		public EventTriggerListener CloseTurntable;
		[AutoUIInject("TurntableView/TurntableRemainTimes")]
		public Text TurntableRemainTimes;
		[AutoUIInject("PassRedPacketView/GetRedPacket")]
		public EventTriggerListener GetRedPacket;
		[AutoUIInject("PassRedPacketView/GoToAnswer")]
		public EventTriggerListener PassRedPacketGoToSnswer;
		[AutoUIInject("PassRedPacketView")]
		public GameObject PassRedPacketView;
		[AutoUIInject("SmartScrollView")]
		public TetrisLevelPanelElementView LevelPanelView;
		[AutoUIInject("SmartScrollView/Viewport/Content/Player")]
		public Transform Player;

		[AutoUIInject("Yun/Yun1Pos1")]
		public Transform Yun1Pos1;
		[AutoUIInject("Yun/Yun1Pos2")]
		public Transform Yun1Pos2;
		[AutoUIInject("Yun/Yun1")]
		public Tween Yun1;
		[AutoUIInject("Yun/Yun2Pos1")]
		public Transform Yun2Pos1;
		[AutoUIInject("Yun/Yun2Pos2")]
		public Transform Yun2Pos2;
		[AutoUIInject("Yun/Yun2")]
		public Tween Yun2;
		[AutoUIInject("Yun/Yun3Pos1")]
		public Transform Yun3Pos1;
		[AutoUIInject("Yun/Yun3Pos2")]
		public Transform Yun3Pos2;
		[AutoUIInject("Yun/Yun3")]
		public Tween Yun3;
		[AutoUIInject("Yun/Yun4Pos1")]
		public Transform Yun4Pos1;
		[AutoUIInject("Yun/Yun4Pos2")]
		public Transform Yun4Pos2;
		[AutoUIInject("Yun/Yun4")]
		public Tween Yun4;
		[AutoUIInject("RedPacketRemind")]
		public GameObject RedPacketRemind;
		[AutoUIInject("IdiomReward")]
		public GameObject IdiomReward;
		[AutoUIInject("IdiomReward/Reward")]
		public EventTriggerListener BublleButton;
		[AutoUIInject("IdiomGold")]
		public GameObject IdiomGold;
		[AutoUIInject("IdiomGold/Reward")]
		public EventTriggerListener GoldButton;

		/// <summary>
		/// 是否显示过红包提醒。
		/// </summary>
		public bool _isShowRedPacketRemind = false;
		/// <summary>
		/// Cycles 0..23; RotateLight receives lightStep * 15, so the angle runs 0 to 345 degrees
		/// and then wraps.
		/// </summary>
		int lightStep;
		protected override void InitAfterShow()
		{
			#region 顶部刘海屏幕适配
			base.InitAfterShow();

			// On notched screens the whole top bar is moved down 35 units so it clears the notch.
			if (ManagerMediator.ScreenDevice.IsNotchInScreen)
			{
				this.Upper.localPosition += new Vector3(0, -35, 0);
			}
			#endregion
			Model.IsInGame = false;
			Model.RestartCheckRedPackageTime();
			//按等级初始化
			LevelPanelView.Init();
			// The panel is scrolled to the current level only when the view is not opened by a
			// back navigation (IsBackOpen false).
			if (!IsBackOpen)
			{
				LevelPanelView.SetLevelPostion();
			}

			ContextEntranceUtils.CanShellDestory = true;

			_isShowRedPacketRemind = false;

			// Hides the turntable panel while registering the spin-result callback and setting the
			// button state.
			TurntableEvent(false);
			// The phone entry is shown only when the app config is not the next version;
			// RefreshPhone applies the same check.
			Phone.gameObject.SetActiveSilent(!ConfigManager.AppInfoConfig.IsNextVersion());
			RefreshPhone();


			LogManager.LogError("CurLevel ->" + Model.Level);

			Refresh();


			// Unity resolves EnergyRefresh by its string name, so renaming that method stops the
			// energy timer without any compile error; the first call is immediate and then repeats
			// every second.
			InvokeRepeating("EnergyRefresh", 0f, 1.0f);

			RedPacketButtonView.Init();
			RedPacketButtonView.Refresh(new RedPacketButtonParameter { IsCanPlayRedPacketAnimation = false, IsRefreshButton = true });
			RedPacketRemind.SetActiveSilent(false);
			IdiomReward.SetActive(false);
			IdiomGold.SetActive(false);
			Turntable.gameObject.SetActiveSilent(!ConfigManager.AppInfoConfig.IsNextVersion());
			IdiomTurntableView.Init();

			MusicClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsMusicOn);
			SoundEffectClose.SetActiveSilent(!ManagerMediator.GameRecord.System.IsSoundEffectOn);

			PassRedPacket.gameObject.SetActiveSilent(!ConfigManager.AppInfoConfig.IsNextVersion());

			// The ranking button is visible only on iOS.
			RankingList.gameObject.SetActiveSilent(NativeCodeGlobalInterface.IsIOS());
			AllSDKManager.InitSDK();
			IdiomSDKManager.hideBannerAd();
			AddPlayAction();

			OpenRedPacketRemindCountDown();
			//点亮背景
			LightAni();
			SetTurnNum();
			InitGame();
		}

		private void InitGame()
		{
			InitMapData();
		}

		/// <summary>
		/// Model.trans_Map being null is the only signal that the map has never been loaded. The
		/// load is asynchronous, so the effect creators run inside the callback after CreatePoint
		/// has been found; they parent to it and would fail if called earlier.
		/// </summary>
		public void InitMapData()
		{
			//此部分只执行一次
			if (Model.trans_Map == null)
			{
				RInstancePrefabLoader.Load(PathUtils.TetrisMapResourcePath, true, ManagerMediator.DynamicSceneManager.RootTransform, (bool ok, UnityEngine.Object go) =>
				{
					if (ok)
					{
						var map = go as GameObject;
						Model.trans_Map = map.transform;
						Model.trans_Map.gameObject.SetActive(true);
						Model.trans_Map.name = "Map";
						Model.CreatePoint = Model.trans_Map.Find("CreatePoint");
						Model.OpenSkinAnimal();
						CreateLine();
						CreateSelectEffect();
						CreateTipEffect();
						CreateClearScreen();
					}
				});
			}
			else
			{ //此部分退出当前关卡时执行
				// Sends the "blockDestroy" message to CreatePoint and all its children by string,
				// so each block component with that method clears itself when the player leaves a
				// level.
				Model.CreatePoint.BroadcastMessage("blockDestroy");
				Model._tipPointEffect1.SetActive(false);
				Model._tipPointEffect2.SetActive(false);
				Model._selectEffect1.SetActive(false);
				Model._selectEffect2.SetActive(false);
				// Finds the water object by its scene name each time and slides it back to local Y
				// 5.82 over 0.1 seconds.
				GameObject.Find("WaterMask").transform.DOLocalMoveY(5.82f, 0.1f);
			}
		}

		public void CreateLine()
		{
			RInstancePrefabLoader.Load(PathUtils.LineElementViewResourcePath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var line = go as GameObject;
					Model._line1 = line.GetComponent<LineRenderer>();
					Model._line1.gameObject.name = "line1";
					// The line starts with zero points, and later code adds vertices; both ends
					// are 0.3 units wide.
					SetLineWidthAndvertex(0, 0.3f, 0.3f, Model._line1);
				}
			});
		}

		private void SetLineWidthAndvertex(int vertex, float start, float end, LineRenderer lineRenderer)
		{
			lineRenderer.positionCount = vertex;
			lineRenderer.startWidth = start;
			lineRenderer.endWidth = end;
		}

		public void CreateSelectEffect()
		{

			// Two separate instances of the same effect prefab are loaded, one for each selected
			// point; both start hidden.
			RInstancePrefabLoader.Load(PathUtils.LinkSelectEffectResourcesPath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var effect1 = go as GameObject;
					Model._selectEffect1 = effect1;
					Model._selectEffect1.SetActive(false);
				}
			});

			RInstancePrefabLoader.Load(PathUtils.LinkSelectEffectResourcesPath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var effect2 = go as GameObject;
					Model._selectEffect2 = effect2;
					Model._selectEffect2.SetActive(false);
				}
			});
		}

		public void CreateTipEffect()
		{
			RInstancePrefabLoader.Load(PathUtils.LinkTipEffectResourcesPath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var tip1 = go as GameObject;
					// Scales the tip effect to 1.2 on X and Y before it is stored and hidden.
					tip1.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
					Model._tipPointEffect1 = tip1;
					Model._tipPointEffect1.SetActive(false);
				}
			});

			RInstancePrefabLoader.Load(PathUtils.LinkTipEffectResourcesPath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var tip2 = go as GameObject;
					tip2.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
					Model._tipPointEffect2 = tip2;
					Model._tipPointEffect2.SetActive(false);
				}
			});
		}

		public void CreateClearScreen()
		{
			RInstancePrefabLoader.Load(PathUtils.LinkClearScreenEffectResourcesPath, true, Model.CreatePoint.transform, (bool ok, UnityEngine.Object go) =>
			{
				if (ok)
				{
					var clearScreen = go as GameObject;
					Model._clearScreen = clearScreen;
					// Placed at a fixed world position (4.9, 7.1) rather than relative to
					// CreatePoint.
					Model._clearScreen.transform.position = new Vector3(4.9f, 7.1f, 0);
					Model._clearScreen.SetActive(false);
				}
			});
		}


		public void MovePlayer(Vector3 position)
		{
			// Vector3.zero means no position has been stored yet. The first call snaps there, and
			// later calls animate from the stored position. For example, stored (0,100,0) moving
			// to (0,250,0) glides over 1 second after a 0.3-second delay.
			if (Model.PlayerPosition == Vector3.zero)
			{
				Player.localPosition = position;
				Model.PlayerPosition = position;
			}
			else
			{
				Player.localPosition = Model.PlayerPosition;
				Player.DOLocalMove(position, 1f).SetDelay(0.3f);
				Model.PlayerPosition = position;
			}
		}

		//点击去下個关卡按钮
		public void GotoLevelEvent()
		{
			LevelPanelView.GotoLevelPostion();
		}

		void LightAni()
		{
			// Stopping the group first prevents a second loop from stacking when the view is shown
			// again; one full turn takes 24 ticks of 0.1 seconds, which is 2.4 seconds.
			ManagerMediator.TaskQueueManager.StopGroup("LightMainAni");
			ManagerMediator.TaskQueueManager.LoopAction(() =>
			{
				RotateLight(lightStep * 15);
				lightStep++;
				if (lightStep >= 24)
				{
					lightStep = 0;
				}
			}, 0.1f, false, "LightMainAni");
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// The light loop keeps running through hides and is stopped here on destroy.
			ManagerMediator.TaskQueueManager.StopGroup("LightMainAni");
		}
		void RotateLight(float angle)
		{
			Light.localEulerAngles = new Vector3(0, 0, angle);
		}

		public void RefreshPhone()
		{

			if (!ConfigManager.AppInfoConfig.IsNextVersion())
			{
				bool isTodaySign = ManagerMediator.SystemTimeManager.IsToday(Singleton<ActivityModel>.Instance.phoneSignMs);
				// The badge count adds one free draw if the phone sign-in has not happened today.
				// For example, 2 stored draws and no sign-in today shows 3.
				PhoneTimes.text = (Singleton<ActivityModel>.Instance.HaveChouJiangTimes + (isTodaySign ? 0 : 1)).ToString();

				if (Singleton<ActivityModel>.Instance.HaveChouJiangTimes > 0 || !isTodaySign)
				{
					Phone.GetComponent<Animation>().Play();
					PhoneRedDot.SetActiveSilent(true);
				}
				else
				{
					Phone.GetComponent<Animation>().Stop();
					// Stopping the swing animation can leave the icon tilted, so the rotation is
					// reset to upright.
					Phone.transform.localRotation = Quaternion.Euler(0, 0, 0);
					PhoneRedDot.SetActiveSilent(false);
				}
			}
		}

		protected override void OnHide()
		{
			// Removes the reminder countdown and the cloud task group; the light loop is left
			// running.
			Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("RedPacketRemindCountDown");

			ManagerMediator.TaskQueueManager.StopGroup(StringUtils.LinkText(UIName.ToString(), "PlayYunAction"));
			_isShowRedPacketRemind = false;
		}

		public void Refresh()
		{
			// RefreshDailyData runs before RefreshDailyRedDot so the red dot reads counters that
			// have already been reset for a new day.
			SetGold();
			SetMoney();
			RefreshDailyData();
			RefreshDailyRedDot();
			RefreshSignRedDot();
		}

		public void RefreshDailyRedDot()
		{
			bool hasUnclaimedMission = false;
			// Daily mission table rows 1 to 4 map to DailyMissionData indices 0 to 3, and a true
			// entry marks a claimed mission. The red dot shows if any mission has reached its
			// Count but is not claimed. Types other than the two handled keep progress at 0.
			for (int i = 0; i < 4; i++)
			{
				var record = ManagerMediator.DataManager.GetTableData<TableTemplateDailyMission>(i + 1);
				int progress = 0;
				switch (record.Type)
				{
					case "PASS_COUNT":
						progress = UnitySDKManager.Instance.GameRecord.Role.PassCount;
						break;
					case "USE_ITEM_COUNT":
						progress = UnitySDKManager.Instance.GameRecord.Role.UseItemCount;
						break;
				}
				if (progress >= record.Count && !UnitySDKManager.Instance.GameRecord.Role.DailyMissionData[i])
				{
					hasUnclaimedMission = true;
					break;
				}
			}
			TaskRedDot.SetActiveSilent(hasUnclaimedMission);
		}

		public void RefreshSignRedDot()
		{
			SignRedDot.SetActiveSilent(!ManagerMediator.SystemTimeManager.IsToday(UnitySDKManager.Instance.GameRecord.Role.LastSignTime));
		}

		public void RefreshDailyData()
		{
			// If the last login was not today, pass and item-use counts and all four claim flags
			// are cleared. The login time is stamped and saved on every call.
			if (!ManagerMediator.SystemTimeManager.IsToday(UnitySDKManager.Instance.GameRecord.Role.LastLoginTime))
			{
				UnitySDKManager.Instance.GameRecord.Role.PassCount = 0;
				UnitySDKManager.Instance.GameRecord.Role.UseItemCount = 0;
				for (int i = 0; i < 4; i++)
				{
					UnitySDKManager.Instance.GameRecord.Role.DailyMissionData[i] = false;
				}
			}
			UnitySDKManager.Instance.GameRecord.Role.LastLoginTime = ManagerMediator.SystemTimeManager.ServerTime;
			Singleton<IdiomModel>.Instance.SaveData();
		}

		public void SetGold()
		{
			txt_Gold.text = Model.Gold.ToString();
		}

		public void SetMoney()
		{
			txt_Money.text = ManagerMediator.TextDict.GetString(TextDictType.Yuan, RedPacketManager.Instance.playerMoney);
		}

		public void EnergyEffect(Vector3 position)
		{
			// The fly-to effect plays only when the model reports enough energy; TouchMask is
			// enabled to block taps during the flight.
			if (!Model.CheckEnergyLack())
			{
				TouchMask.SetActiveSilent(true);
				RInstancePrefabLoader.Load("Prefabs/UIEffects/Energy.prefab", true, this.transform, (bool ok, UnityEngine.Object go) =>
				{
					if (ok)
					{
						var energy = (GameObject)go;
						energy.transform.position = EnergyIcon.position;
						// The energy icon effect starts at the top-bar icon and moves to the given
						// world position over 1 second.
						energy.transform.DOMove(position, 1.0f);
					}
				});
			}
		}

		#region  体力刷新
		public void EnergyRefresh()
		{
			SetMoney();
			// Times here are in seconds. A LastGetEnergyTime of 0 or below is treated as never
			// set, which fills energy to max and starts the clock.
			if (UnitySDKManager.Instance.GameRecord.Role.LastGetEnergyTime <= 0)
			{
				UnitySDKManager.Instance.GameRecord.Role.Energy = Model.MaxEnergy;
				UnitySDKManager.Instance.GameRecord.Role.LastGetEnergyTime = ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond;
				UnitySDKManager.Instance.GameRecord.Save();
			}
			else if (UnitySDKManager.Instance.GameRecord.Role.Energy < Model.MaxEnergy)
			{
				// One energy point per full 300 seconds, using integer division. For example, 700
				// seconds elapsed gives 2 points, and the timestamp then advances by 600, keeping
				// the leftover 100 seconds toward the next point.
				int countEnergy = (int)(ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - UnitySDKManager.Instance.GameRecord.Role.LastGetEnergyTime) / 300;
				if (countEnergy > 0)
				{
					UnitySDKManager.Instance.GameRecord.Role.Energy += countEnergy;
					if (UnitySDKManager.Instance.GameRecord.Role.Energy > Model.MaxEnergy)
					{
						// When the gain hits the cap, energy is clamped and the timestamp is not
						// advanced.
						UnitySDKManager.Instance.GameRecord.Role.Energy = Model.MaxEnergy;
					}
					else
					{
						UnitySDKManager.Instance.GameRecord.Role.LastGetEnergyTime += countEnergy * 300;
					}
					UnitySDKManager.Instance.GameRecord.Save();
				}
			}
			int energyValue = UnitySDKManager.Instance.GameRecord.Role.Energy;
			long leftTime = 300 - (ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - UnitySDKManager.Instance.GameRecord.Role.LastGetEnergyTime);
			EnergyValue.text = energyValue.ToString();
			// Shows the remaining wait as mm:ss, or fixed text when full. For example, 100 seconds
			// accrued leaves 200 seconds, which shows "03:20".
			EnergyTime.text = energyValue < Model.MaxEnergy ? (leftTime / 60).ToString("D2") + ":" + (leftTime % 60).ToString("D2") : "已满";
			if (UnitySDKManager.Instance.GameRecord.Role.Energy < Model.MaxEnergy)
			{
				// When energy is below max, the reward bubble appears once more than 60 seconds
				// have passed since LastBubbleTime, and both bubbles hide within the first 20
				// seconds. Between 20 and 60 seconds, their current state is left unchanged.
				if ((ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime) > 60)
				{
					IdiomGold.SetActive(false);
					IdiomReward.SetActive(true);
				}
				else if ((ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime) <= 20)
				{
					IdiomReward.SetActive(false);
					IdiomGold.SetActive(false);
				}
			}
			else
			{
				IdiomReward.SetActive(false);
				// When energy is full, only the gold bubble can show, again after 60 seconds.
				if ((ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond - Model.LastBubbleTime) > 60)
				{
					IdiomGold.SetActive(true);
				}
				else
				{
					IdiomGold.SetActive(false);
				}
			}
		}
		#endregion

		public void RefreshRedPacket(RedPacketButtonParameter parameter)
		{
			// Forwards the parameter to the red-packet button, then re-evaluates the reminder.
			RedPacketButtonView.Refresh(parameter);

			RefreshRedPacketRemind();
		}

		/// <summary>
		/// 转盘事件。
		/// </summary>
		public void TurntableEvent(bool isShow)
		{
			// While the pointer is spinning, the call does nothing, so neither the callback nor
			// the panel visibility changes mid-spin.
			if (Pointer.Spinning)
			{
				return;
			}
			Pointer.Init((index) =>
			{
				//返回的index是以0开始的，而数据表的index从1开始，故需+1
				TableTemplateZhuanPan zhuanPan = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(index + 1);
				if (zhuanPan == null)
				{
					return;
				}
				Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
				{
					UIName = UIDefine.Name.GetItem,
					ShowParams = new object[] { 0, zhuanPan.ItemId, zhuanPan.Count, }
				});
				// The button is re-enabled only after the reward UI has been requested for the
				// landed slot.
				RefreshTruntableState(true);
			});

			RefreshTruntableState(true);

			IdiomTurntableView.RectTransform.gameObject.SetActiveSilent(isShow);
		}

		public void PassRedPacketEvent(bool isShow)
		{
			this.PassRedPacketView.SetActiveSilent(isShow);
		}


		/// <summary>
		/// 点击开始转盘。
		/// </summary>
		public void StartTurntableEvent()
        {
			// If no video is ready, this only starts a load, so the player has to tap again once
			// it is ready.
			if (IdiomSDKManager.isVideoReady())
			{
				IdiomSDKManager.showVideo(showVideoSuccess, showVideoFail);
			}
			else
			{
				IdiomSDKManager.loadVideo();
			}
		}

		private void showVideoSuccess()
		{
			AllSDKManager.RewardReport("rewardSuccess", "zhuanpan");
			// The remaining count is decremented and saved before the spin starts.
			Model.RemainTimesTurntable--;
			Model.SaveData();
			//开始转盘
			int spinTime = 3;
			var defalutIndex = Model.GetTurntableIndex();
			int count = ManagerMediator.DataManager.GetTableRowCount<TableTemplateZhuanPan>();
            // The spin lasts 3 units, lands on the index chosen by the model, and uses the table's
            // row count as the number of slots.
            Pointer.StartTurn(spinTime, defalutIndex, count);
			//刷新按钮状态
			RefreshTruntableState(false);
		}

		/// <summary>
		/// 刷新转盘按钮状态。
		/// </summary>
		/// <param name="isCanClick">If set to <c>true</c> is can click.</param>
		private void RefreshTruntableState(bool isCanClick)
		{
			// The button is lit and tappable only when clicks are allowed and at least one spin
			// remains.
			RSpriteLoader.SetSprite(this.StartTurnIcon, isCanClick && Model.RemainTimesTurntable > 0 ? SpriteId.BtnStartTurnLight : SpriteId.BtnStartTurnGray);
			this.StartTurnIcon.raycastTarget = isCanClick && Model.RemainTimesTurntable > 0;

			// The Percent text (remaining over the daily maximum) is nested inside the RemainTimes
			// text.
			LanguageManager.SetText(this.TurntableRemainTimes,
				ManagerMediator.TextDict.GetString(TextDictType.RemainTimes,
					ManagerMediator.TextDict.GetString(TextDictType.Percent, Model.RemainTimesTurntable, ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxTimesTurntableEveryDay)));
		}

		//设置可转盘次数
		public void SetTurnNum()
		{
			// The turntable badge shows the remaining count only when it is above zero.
			if (Model.RemainTimesTurntable > 0)
			{
				txt_Turn.text = Model.RemainTimesTurntable.ToString();
				RedPoint.SetActive(true);
			}
			else
			{
				RedPoint.SetActive(false);
			}
		}


		// 点击完成动画播放计时器，到点播出动画，动画播放结束下次才开始播放计时
		private void AddPlayAction()
		{
			// Only Yun1 and Yun2 are hidden here; Yun3 and Yun4 keep their current state until
			// MoveYun shows them.
			this.Yun1.gameObject.SetActiveSilent(false);
			this.Yun2.gameObject.SetActiveSilent(false);
			ManagerMediator.TaskQueueManager.StopGroup(StringUtils.LinkText(UIName.ToString(), "PlayYunAction"));
			ManagerMediator.TaskQueueManager.DelayAction(() =>
			{
				ManagerMediator.TaskQueueManager.LoopAction(() =>
				{
					// The integer Random.Range excludes its maximum, so Range(1, 3) returns 1 or
					// 2, which is a 50% choice. Each tick moves either clouds 1 and 4 or clouds 2
					// and 3. Scale is 1.0 to 1.9 in steps of 0.1, and a negative X mirrors the
					// cloud to face its travel direction.
					if (UnityEngine.Random.Range(1, 3) == 1)
					{
						bool random1 = UnityEngine.Random.Range(1, 3) == 1;
						float scale1 = 1 + UnityEngine.Random.Range(0, 10) / 10f;
						Yun1.transform.localScale = new Vector3(random1 ? scale1 : -scale1, scale1, scale1);
						MoveYun(Yun1, random1 ? Yun1Pos1.localPosition : Yun1Pos2.localPosition, random1 ? Yun1Pos2.localPosition : Yun1Pos1.localPosition);

						bool random4 = UnityEngine.Random.Range(1, 3) == 1;
						float scale4 = 1 + UnityEngine.Random.Range(0, 10) / 10f;
						Yun4.transform.localScale = new Vector3(random4 ? scale4 : -scale4, scale4, scale4);
						MoveYun(Yun4, random4 ? Yun4Pos1.localPosition : Yun4Pos2.localPosition, random4 ? Yun4Pos2.localPosition : Yun4Pos1.localPosition);
					}
					else
					{
						bool random2 = UnityEngine.Random.Range(1, 3) == 1;
						float scale2 = 1 + UnityEngine.Random.Range(0, 10) / 10f;
						// Clouds 2 and 3 use the opposite sign from clouds 1 and 4 when mirroring,
						// for the same from-Pos1 direction.
						Yun2.transform.localScale = new Vector3(random2 ? -scale2 : scale2, scale2, scale2);
						MoveYun(Yun2, random2 ? Yun2Pos1.localPosition : Yun2Pos2.localPosition, random2 ? Yun2Pos2.localPosition : Yun2Pos1.localPosition);

						bool random3 = UnityEngine.Random.Range(1, 3) == 1;
						float scale3 = 1 + UnityEngine.Random.Range(0, 10) / 10f;
						Yun3.transform.localScale = new Vector3(random3 ? -scale3 : scale3, scale3, scale3);
						MoveYun(Yun3, random3 ? Yun3Pos1.localPosition : Yun3Pos2.localPosition, random3 ? Yun3Pos2.localPosition : Yun3Pos1.localPosition);
					}
				}, () => UnityEngine.Random.Range(12f, 20f), true, StringUtils.LinkText(UIName.ToString(), "PlayYunAction"), -1);
			}, UnityEngine.Random.Range(3f, 6f), StringUtils.LinkText(UIName.ToString(), "PlayYunAction"));
		}

		public void MoveYun(Tween tween, Vector3 startPos, Vector3 endPos)
		{
			// Any running move is killed first so a new flight starts cleanly from startPos; each
			// flight lasts a random 7 to 10 seconds.
			tween.KillActing();
			tween.gameObject.SetActiveSilent(true);
			tween.ActingType = ActingType.RectPosition;
			tween.TweenData.Time = UnityEngine.Random.Range(7.0f, 10.0f);
			tween.TweenData.From = startPos;
			tween.TweenData.To = endPos;
			tween.PerformActing();
			// The previous move's listener is removed, so each OnStop hides the cloud once.
			tween.OnStop.RemoveAllListeners();
			tween.OnStop.AddListener(() =>
			{
				tween.gameObject.SetActiveSilent(false);
			});
		}

		#region 视频回调

		/// <summary>
		///播放视频失败。
		/// </summary>
		private void showVideoFail()
		{
		}

		/// <summary>
		/// 显示红包提醒倒计时。
		/// </summary>
		public void OpenRedPacketRemindCountDown()
		{
			// The 15-second countdown passes the remaining time to this delegate, and only a value
			// of zero or below flags the reminder and refreshes it.
			Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("RedPacketRemindCountDown", 15f, delegate (int pTime)
			{
				if (pTime <= 0)
				{
					_isShowRedPacketRemind = true;
					RefreshRedPacketRemind();
				}
			});
		}

		/// <summary>
		/// 刷新红包提醒。
		/// </summary>
		public void RefreshRedPacketRemind()
		{
		}

		#endregion
	}
}
