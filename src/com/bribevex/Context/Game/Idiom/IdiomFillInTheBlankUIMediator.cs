/*
 * Connects the fill-in-the-blank game view to shared view signals and maps each of its clickable
 * elements to an action. OnRegister attaches view methods to global signals, fills
 * ViewEventTriggerActions and only then calls base.OnRegister; OnRemove calls the base first, then
 * detaches the same handlers and drops the map. The success popup's delayed step dispatches
 * IdiomFillInTheBlankNextLevelSignal, which reaches View.NextLevel through the listener added
 * here.
 */
using com.bribevex.SDK.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using static com.bribevex.Context.UI.CloseUICommand;

using com.bribevex.Context.UI;
using com.bribevex.Context.UI.BeginnerGuid;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

using com.bribevex.Common;
namespace com.bribevex.Context.Game.Idiom
{
	public class IdiomFillInTheBlankUIMediator : IdiomBaseUIMediator
	{
		[Inject]
		public IdiomFillInTheBlankUIView View { get; set; }

		/// <summary>
		/// 注册
		/// </summary>
		public override void OnRegister()
		{
			View.OnClickSignal.AddListener(OnClick);
			SignalManager.ViewSignalManager.IdiomStartGameSignal.AddListener(View.StartGame);
			SignalManager.ViewSignalManager.IdiomContinueGameSignal.AddListener(View.ContinueGame);
			SignalManager.ViewSignalManager.IdiomQuitGameSignal.AddListener(View.QuitGame);

			// Both the go-next signal and the success popup's next-level signal run
			// View.NextLevel, so either path advances the level in this view.
			SignalManager.ViewSignalManager.IdiomGoNextSignal.AddListener(View.NextLevel);
			SignalManager.ViewSignalManager.IdiomFillInTheBlankNextLevelSignal.AddListener(View.NextLevel);


			SignalManager.ViewSignalManager.BallSetPanelShowStatusSignal.AddListener(View.SetPanelShowStatus);
			// The handler is bound to whatever RedPacketButtonView holds at registration time.
			// Removal at OnRemove only matches if that same instance is still assigned.
			SignalManager.ViewSignalManager.IdiomFillInTheBlankUIRedPacketRefreshSignal.AddListener(View.RedPacketButtonView.Refresh);
			SignalManager.ViewSignalManager.IdiomMainUIRedPacketRefreshSignal.AddListener(View.RefreshRedPacket);
			SignalManager.ViewSignalManager.PhoneRewardSignal.AddListener(View.RefreshPhone);

			// A collection initializer calls Add for each entry, so every listener key must be
			// distinct and non-null, or building this map throws.
			ViewEventTriggerActions = new Dictionary<EventTriggerListener, System.Action>()
			{
				{View.PassRedPacket,()=>{
					// The pass-red-packet button calls the same view method as the go-to-answer
					// button, with true here and false below.
					View.PassRedPacketEvent(true);
				} },
				{View.GetRedPacket,()=>{
					// This button does not open anything. It only shows the prompt text for not
					// having passed all levels.
					UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.DontPassAllLevel));
				} },
				{View.RedPacket,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					UISignalManager.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.RedPacketTiXian,
					});
				} },
				{View.PassRedPacketGoToSnswer,()=>{
					View.PassRedPacketEvent(false);
				} },

				{View.GotoLevel,()=>{
					View.GotoLevelEvent();
				} },
				{View.Pause,()=>{
					View.PauseEvent();
				} },
				{View.SkinAnimal,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					// The game panel is hidden before the customisation screen opens. SkinBG does
					// the same before opening the table screen.
					View.SetPanelShowStatus(false);
					UISignalManager.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.GeXingHua,
					});
				} },
				{View.SkinBG,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.SetPanelShowStatus(false);
					UISignalManager.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.Table,
					});
				} },
				{View.ItemRefresh,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemRefreshEvent();
				} },
				{View.ItemBomb,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemBombEvent();
				} },
				{View.ItemTime,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemTimeEvent();
				} },
				{View.ItemRefreshGet,()=>{
					// The three Get buttons run the same item events as the plain item buttons, so
					// both entry points behave alike.
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemRefreshEvent();
				} },
				{View.ItemBombGet,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemBombEvent();
				} },
				{View.ItemTimeGet,()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					View.ItemTimeEvent();
				} },
				{View.BublleButton, ()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					// The model's qipaoId is set before IdiomReward opens. The gold button below
					// uses the GOLD item's integer value instead.
					Model.qipaoId = 7;
					Singleton<UISignalManager>.Instance
					.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.IdiomReward,
					});
				} },
				{View.GoldButton, ()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					Model.qipaoId = (int)ItemType.GOLD;
					Singleton<UISignalManager>.Instance
					.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.IdiomReward,
					});
				} },
								{View.Return, ()=>{
					// Return has an entry in the map, but its action does nothing.
					return;
				} },
				{View.Phone, ()=>{
					ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
					Singleton<UISignalManager>.Instance
					.OpenUISignal.Dispatch(new CommandParam()
					{
						UIName = UIDefine.Name.ChipMain,
					});
				} }
			};
			base.OnRegister();
		}

		/// <summary>
		/// 解除注册
		/// </summary>
		public override void OnRemove()
		{
			// The order is the reverse of OnRegister, where the base call comes last.
			base.OnRemove();
			View.OnClickSignal.RemoveListener(OnClick);
			SignalManager.ViewSignalManager.IdiomStartGameSignal.RemoveListener(View.StartGame);
			SignalManager.ViewSignalManager.IdiomContinueGameSignal.RemoveListener(View.ContinueGame);
			SignalManager.ViewSignalManager.IdiomQuitGameSignal.RemoveListener(View.QuitGame);

			SignalManager.ViewSignalManager.IdiomGoNextSignal.RemoveListener(View.NextLevel);
			SignalManager.ViewSignalManager.IdiomFillInTheBlankNextLevelSignal.RemoveListener(View.NextLevel);


			SignalManager.ViewSignalManager.BallSetPanelShowStatusSignal.RemoveListener(View.SetPanelShowStatus);
			SignalManager.ViewSignalManager.IdiomFillInTheBlankUIRedPacketRefreshSignal.RemoveListener(View.RedPacketButtonView.Refresh);
			SignalManager.ViewSignalManager.IdiomMainUIRedPacketRefreshSignal.RemoveListener(View.RefreshRedPacket);
			SignalManager.ViewSignalManager.PhoneRewardSignal.RemoveListener(View.RefreshPhone);

			// The map is cleared after every listener added in OnRegister has been removed again.
			ViewEventTriggerActions = null;
		}
	}
}
