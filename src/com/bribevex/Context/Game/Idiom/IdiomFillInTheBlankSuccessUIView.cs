using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using static com.bribevex.Context.UI.CloseUICommand;
using com.bribevex.SDK.UI.UICommonIntroduction;
using com.bribevex.SDK.UI.DynamicEffect;
using com.bribevex.Framework.Res.AssetBundle;
using com.bribevex.ChannelSDK;
namespace com.bribevex.Context.Game.Idiom
{
	public class IdiomFillInTheBlankSuccessUIView : IdiomBaseUIView
	{
		[AutoUIInject("Home")]
		public EventTriggerListener Home;
		[AutoUIInject("Success/NextLevel")]
		public EventTriggerListener NextLevel;
		[AutoUIInject("Success/Again")]
		public EventTriggerListener btn_successAgain;
		[AutoUIInject("Fail/Continue")]
		public EventTriggerListener Continue;
		[AutoUIInject("Success/NextLevel/Icon")]
		public Transform NextLevelIcon;
		[AutoUIInject("Success/Star/Star_?/open", 0, 3)]
		public GameObject[] Obj_Stars;
		[AutoUIInject("Level")]
		public Text Level;
		[AutoUIInject("IdiomUITitleElementView")]
		public IdiomUITitleElementView IdiomUITitleView;
		[AutoUIInject("Success")]
		public GameObject Obj_Success;
		[AutoUIInject("Fail")]
		public GameObject Obj_Fail;

		[AutoUIInject("Obj_Score/Line/text/num")]
		public Text txt_line;

		[AutoUIInject("Obj_Score/ScoreMax")]
		public GameObject obj_ScoreMax;

		[AutoUIInject("Obj_Score/ScoreMax/text/num")]
		public Text txt_ScoreMax;

		[AutoUIInject("Obj_Score/Score/text/num")]
		public Text txt_score;

		public EndType endType;

		protected override void InitAfterShow()
		{
			base.InitAfterShow();

			if (!IsBackOpen)
			{
				var param = ShowParams.GetParam<IdiomData>(0);
				StateKeepParam.SetParam(0, param);

				endType = ShowParams.GetParam<EndType>(1, EndType.Success);
				StateKeepParam.SetParam(1, endType);
			}
			else
			{
				var param = StateKeepParam.GetParam<IdiomData>(0);
				endType = StateKeepParam.GetParam<EndType>(1, EndType.Success);
			}

			Refresh();
			RefreshUIType(endType);
			IdiomSDKManager.hideBannerAd();//弹出猜词成功
#if UNITY_IOS
			if (!IdiomSDKManager.isShowNative)
#else
			if (IdiomSDKManager.readyNative())
#endif
			{
				IdiomSDKManager.isShowNative = true;
				IdiomSDKManager.showNative();
			}

			RefreshTip();

		}

		public void ShowNative()
		{
#if UNITY_IOS
			if (!IdiomSDKManager.isShowNative)
#else
			if (IdiomSDKManager.readyNative())
#endif
			{
				IdiomSDKManager.showNative();
			}
		}
		public void RefreshUIType(EndType type)
		{
			Obj_Success.SetActiveSilent(type == EndType.Success);
			Obj_Fail.SetActiveSilent(type == EndType.Fail);
		}

		public void Refresh()
		{
			IdiomUITitleView.Refresh(ToString());
		}

		public void RefreshTip()
		{
		}

		public void PlayAgain(int level)
		{
			if (Model.TiLi <= 0)
			{
				Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
				{
					UIName = UIDefine.Name.IdiomGetTiLi,
				});
				return;
			}
			ManagerMediator.TaskQueueManager.DelayAction(() =>
			{
				var gameRecord = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord;
				if (gameRecord.Role.BeginnerGuidFirstAnswer == false)
				{
					gameRecord.Role.BeginnerGuidFirstAnswer = true;
					Singleton<IdiomModel>.Instance.SaveData();
				}

				Singleton<IdiomModel>.Instance.CurLevel = level;

				Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);

				Singleton<UISignalManager>.Instance
				.OpenUISignal.Dispatch(new CommandParam()
				{
					UIName = UIDefine.Name.IdiomFillInTheBlank,
					ShowParams = new object[] { true },
				});
			}
			, Singleton<IdiomModel>.Instance.LastLevelIsPass ? 1.1f : 0);
			Singleton<IdiomModel>.Instance.SetTiLi(-1);
		}
		/// <summary>
		/// 下一关
		/// </summary>
		public void NextLevelEvent()
		{
			if (Model.TiLi <= 0)
			{
				Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
				{
					UIName = UIDefine.Name.IdiomGetTiLi,
				});
				return;
			}

			if (Model.Level <= 10)
			{
				showAdEnd();
				return;
			}
			if (Model.Level == 11 && !ConfigManager.AppInfoConfig.IsNextVersion() && ConfigManager.AppInfoConfig.GetAppIsIOSScore())
			{
				AllSDKManager.RequestStoreReview();
				showAdEnd();
				return;
			}
#if UNITY_ANDROID
            if (IdiomSDKManager.readyInterstitialAd())
            {
                IdiomSDKManager.showInterstitialAd(showAdEnd);
				return;
			}
			Debug.Log("====没有全屏视频广告====");
			showAdEnd();
			IdiomSDKManager.loadInterstitialAd(null);
#else
            showAdEnd();
#endif
            

        }

        private void showAdEnd()
		{
			Singleton<UIModel>.Instance.UIBlockRaycastShow = true;
			Model.SetTiLi(-1);

			ManagerMediator.UIDynamicEffectManager.Open(
				UIDynamicEffectName.ConsumeTiLi
				, null
				, null
				)
			.Play(
				(viewGameObject) => { _ = null == viewGameObject; }
			, null
			, new object[] { IdiomUITitleView.TiLiIcon, NextLevelIcon }
			);

			ManagerMediator.TaskQueueManager.DelayAction(() =>
			{

				Singleton<UIModel>.Instance.UIBlockRaycastShow = false;

				Singleton<UISignalManager>.Instance
				.CloseUISignal.Dispatch(UIName);

				SignalManager.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();

				SignalManager.ViewSignalManager.IdiomFillInTheBlankNextLevelSignal.Dispatch();

#if UNITY_ANDROID
                if (IdiomSDKManager.canShowBanner && !IdiomSDKManager.canMaskWord && IdiomSDKManager.readyBannerAd())
                {
                    IdiomSDKManager.reshowBannerAd();
                }
#endif

			}
			, 1.1f
			);
		}

		/// <summary>
		/// OnHide
		/// </summary>
		protected override void OnHide()
		{
			base.OnHide();
			IdiomSDKManager.cleanNative();
			IdiomSDKManager.loadNative();//加载下一个原生
			IdiomSDKManager.isShowNative = false;
			LogManager.LogInfo("cleanNative called");
		}

		private void PlayRewardTween()
		{
		}

		public void ContinueEvent()
		{
			if (!IdiomSDKManager.isVideoReady())
			{
				//没有广告 加载广告
				IdiomSDKManager.loadVideo();
			}
		}
		void ShowVideoFail()
		{
			Singleton<UISignalManager>.Instance
			.CloseUISignal.Dispatch(UIName);
		}

	}
}
