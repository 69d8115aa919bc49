/*
 * Singleton model for an idiom and tile-linking game. It keeps the player's progress in memory:
 * stamina with timed recovery, gold and item counts, owned and selected skins, levels, daily
 * turntable counts and a red-packet countdown, plus references to the board's scene objects.
 * LoadData copies the persisted role record into fields and SaveData writes most of them back,
 * while the Save* helpers change one field and save at once. Init must run first so fields are
 * filled before use. Energy is never cached and is read and written on the role record directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.Audio;
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using AppInfoConfig = com.bribevex.Common.ConfigManager.AppInfoConfig;

namespace com.bribevex.Context.Game.Idiom
{
	public class IdiomModel : Singleton<IdiomModel>, IModelSingleton
	{
		/// <summary>
		/// Counted up by AddCloseOpenTime and reset to 0 each time it reaches 3.
		/// </summary>
		public int CloseRedPacketTimes;

		public long LastClickRedOpenTime;

		/// <summary>
		/// Set by ShowNative and checked again when an asynchronous native load finishes, so the ad
		/// is shown then only if the flag is still true.
		/// </summary>
		public bool IsNeedShowNative;

		public bool IsTurnGetRed;

		public bool IsLevelUpGetRed;

		public List<int> HaveBall;

		public List<int> HaveTableIcon;

		public int SelectBall;

		public int SelectTableIcon;

		public List<int> HaveTable;

		public int SelectTable;

		/// <summary>
		/// While true, CheckRedPackageByTime returns without scheduling, so the red-packet
		/// countdown stays stopped until it is restarted.
		/// </summary>
		private bool bInGame;

		public bool IsInGame
		{
			get
			{
				return this.bInGame;
			}
			set
			{
				this.bInGame = value;
			}
		}

		/// <summary>
		/// -1 means not read yet; the getter fetches the app config value on first access and
		/// caches it for the rest of the session.
		/// </summary>
		private int maxTiLiCount = -1;

		public int MaxTiLiCount
		{
			get
			{
				if (this.maxTiLiCount < 0)
				{
					this.maxTiLiCount = AppInfoConfig.GetAppMaxTiliCount();
				}
				return this.maxTiLiCount;
			}
		}

		/// <summary>
		/// Read from config on every access, unlike the cached stamina values above.
		/// </summary>
		public int LookVideoGetTiLiCount
		{
			get
			{
				return ManagerMediator.ConfigManager.IdiomConstantsConfig.LookVideoGetTiLiCount;
			}
		}

		/// <summary>
		/// Seconds needed to refill one point of stamina. -1 means not read yet, and it is cached
		/// the same way as maxTiLiCount.
		/// </summary>
		private int tiliTime = -1;

		public int EveryoneTiLiRecoverTime
		{
			get
			{
				if (this.tiliTime < 0)
				{
					this.tiliTime = AppInfoConfig.GetAppTiliTime();
				}
				return this.tiliTime;
			}
		}

		public Dictionary<int, IdiomData> IdiomDatas = new Dictionary<int, IdiomData>();

		public int qipaoId;

		public float qipaoNum;

		public float beginTime;

		/// <summary>
		/// Raw comma-split strings from config, filled by OnLoadData and not converted to numbers.
		/// </summary>
		public List<string> UnlockBallCostGold;

		/// <summary>
		/// Index 0 is always 0 and index i holds the i-th config value; for config "100,200" the
		/// list is [0, 100, 200].
		/// </summary>
		public List<int> UnlockTable;

		/// <summary>
		/// Highest unlocked level, at least 1 after LoadData; SetLevelStarDictionary advances it
		/// only when the level just finished equals it.
		/// </summary>
		public int Level;

		public int CurLevel;

		public int RandomLevel;

		/// <summary>
		/// Picks the level whose board is loaded: past the configured MaxLevelCount it switches to
		/// RandomLevel, e.g. with a max of 500, CurLevel 501 loads RandomLevel.
		/// </summary>
		public int DataLevel
		{
			get
			{
				if (this.CurLevel > ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxLevelCount)
				{
					return this.RandomLevel;
				}
				return this.CurLevel;
			}
		}

		public BarrierData BData;

		/// <summary>
		/// Server time in milliseconds at which stamina becomes full again; 0 means already full
		/// with no recovery pending.
		/// </summary>
		public long RecoverTiLiEndTime;

		/// <summary>
		/// LoadData sets it before stamina is recomputed from the recovery time, so it holds the
		/// stored value from the last session.
		/// </summary>
		public int LastTiLi;

		public int TiLi;

		public int MaxScore;

		public int Gold;

		public int MaxEnergy = 20;

		public int ItemRefreshCount;

		public int ItemBombCount;

		public int ItemTimeCount;

		public int TurntableCouont;

		public bool LastLevelIsPass;

		public bool FirstRedPacketIsGet;

		public long LastTimeTurntable;

		public int RemainTimesTurntable;

		public int RemainTimesTurntable1;

		public int TurntableTimes;

		public int TurntableRewardTimes;

		public long LastBubbleTime;

		public Vector3 LevelPosition;

		public Vector3 PlayerPosition;

		public IdiomData CurrentIdiomData;

		public bool IsOpenBeginner;

		public long LastGetRedPacketTime;

		public bool CurrentLevelIsUsedReadyRedPacket;

		public int CurrentLevelRedPacketCount;

		public int TotalRightIdiomCount;

		public int PromotePopupId;

		public long LastOperationTime;

		public long LastRedRemainTime;

		public bool IsPopupBigRedPacket;

		public const int EveryLevelMaxRedPacketCount = 2;

		public const int XianYouItemId = 6;

		public bool IsMainPre;

		public Transform trans_Map;

		public GameObject centerBG;

		public GameObject kcDog;

		public Transform CreatePoint;

		public GameObject Maps;

		public Camera GameCamera;

		public GameObject G1;

		public GameObject G2;

		public GameObject G3;

		public GameObject G4;

		public int X1;

		public int X2;

		public int Y1;

		public int Y2;

		public int Value1;

		public int Value2;

		public bool Select;

		public Vector3 Z1;

		public Vector3 Z2;

		public LineRenderer _line1;

		public LineRenderer _line2;

		public LineRenderer _line3;

		public GameObject _selectEffect1;

		public GameObject _selectEffect2;

		public GameObject _tipPointEffect1;

		public GameObject _tipPointEffect2;

		public GameObject _boomEffect1;

		public GameObject _boomEffect2;

		public GameObject _waterFly1;

		public GameObject _waterFly2;

		public GameObject _sprayEffect;

		public GameObject _sprayTrail1;

		public GameObject _sprayTrail2;

		public GameObject _clearScreen;

		public GameObject[,] CurGO;

		public List<Vector3> linePathPoint;

		public bool isGameOver;

		public float curTime;

		public float curAniTime;

		public int totalFruitNum;

		public int boomCount;

		public bool isOpenPauseView;

		public int kcRightNum;

		public int kcWrongNum;

		public int RowNum = 7;

		public int ColumNum = 6;

		public float XMove = 1.01f;

		public float XBegin = 0.3f;

		public float YBegin = 1.67f;

		public float YMove = 1.01f;

		public bool isCanClick = true;

		public float tipTime = 5f;

		public float aniTime = 10f;

		public float waterLineY = 5.82f;

		public void Init()
		{
			// The camera is taken before LoadData so it is set even if later steps depend on it.
			this.GameCamera = ManagerMediator.SceneCamera;
			this.LoadData();
			// Saves the model whenever the daily zero-time refresh fires.
			ManagerMediator.DailyRefreshTimeManager.AddZeroObserver(delegate()
			{
				this.SaveData();
			}, SystemTimeManager.InvalidTime);
			// Each short clip is played once while the Short category is muted and the mute is
			// lifted afterwards, so these calls make no audible sound.
			ManagerMediator.AudioManager.SetMute(AudioManager.AudioSetType.Short, true);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Close, false);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Balloon, false);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Cursor, false);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Gameover, false);
			ManagerMediator.AudioManager.PlayAudio(AudioId.Lineclear, false);
			ManagerMediator.AudioManager.SetMute(AudioManager.AudioSetType.Short, false);
		}

		public void Clear()
		{
		}

		public void OnLoadData()
		{
			this.UnlockBallCostGold = ManagerMediator.ConfigManager.BrickConstantsConfig.UnlockBallCostGold.Split(new char[]{','}).ToList<string>();
			List<string> configValues = ManagerMediator.ConfigManager.BrickConstantsConfig.UnlockTable.Split(new char[]{','}).ToList<string>();
			this.UnlockTable = new List<int>();
			// Runs Count + 1 times because slot 0 is filled with 0 and slot i reads config value i
			// - 1.
			for (int i = 0; i <= configValues.Count; i++)
			{
				if (i == 0)
				{
					this.UnlockTable.Add(0);
				}
				else
				{
					this.UnlockTable.Add(configValues[i - 1].ToInt());
				}
			}
		}

		public void OnHumanLoginBefore()
		{
		}

		public void OnHumanLogin()
		{
		}

		public void OnHumanLoginAfter()
		{
		}

		public void AfterEnterHallScene()
		{
		}

		public void Tick(float deltaTimeInSecond)
		{

		}

		public void LoadData()
		{
			RoleSetting role = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role;
			this.TiLi = role.TiLi;
			this.MaxScore = role.MaxScore;
			this.LastTiLi = this.TiLi;
			this.Gold = role.Gold;
			this.HaveBall = role.HaveBall;
			this.HaveTableIcon = role.HaveTableIcon;
			this.SelectBall = role.SelectBall;
			this.SelectTableIcon = role.SelectTableIcon;
			this.HaveTable = role.HaveTable;
			this.SelectTable = role.SelectTable;
			this.ItemRefreshCount = role.ItemRefreshCount;
			this.ItemBombCount = role.ItemBombCount;
			this.ItemTimeCount = role.ItemTimeCount;
			// A fresh record holding zeros starts at level 1 with RandomLevel 2.
			this.Level = Math.Max(1, role.Level);
			this.RandomLevel = Math.Max(2, role.RandomLevel);
			this.CurLevel = this.Level;
			this.RecoverTiLiEndTime = role.RecoverTiLiEndTime;
			this.LastLevelIsPass = role.LastLevelIsPass;
			this.FirstRedPacketIsGet = role.FirstRedPacketIsGet;
			this.LastTimeTurntable = role.LastTimeTurntable;
			this.RemainTimesTurntable = role.RemainTimesTurntable;
			this.TurntableTimes = role.TurntableTimes;
			this.TurntableRewardTimes = role.TurntableRewardTimes;
			this.PromotePopupId = role.PromotePopupId;
			this.LastBubbleTime = 0L;
			// Order matters: stamina is rebuilt only after RecoverTiLiEndTime is loaded, and
			// turntable counts only after LastTimeTurntable is loaded.
			this.SetTiLiAndStartRecoverTime();
			this.InitTurntableTimes();
		}

		/// <summary>
		/// Writes the model back to the role and saves to storage. LastTimeTurntable is the time the
		/// turntable counts were last loaded, so a load on a later day resets them.
		/// </summary>
		public void SaveData()
		{
			// TiLi is not written here, because LoadData always recomputes it from
			// RecoverTiLiEndTime; owned tables and icons and the selections are written by their
			// own Save methods.
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Gold = this.Gold;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.ItemRefreshCount = this.ItemRefreshCount;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.ItemBombCount = this.ItemBombCount;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.ItemTimeCount = this.ItemTimeCount;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveBall = this.HaveBall;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.MaxScore = this.MaxScore;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Level = this.Level;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RandomLevel = this.RandomLevel;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RecoverTiLiEndTime = this.RecoverTiLiEndTime;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastLevelIsPass = this.LastLevelIsPass;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.FirstRedPacketIsGet = this.FirstRedPacketIsGet;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastTimeTurntable = this.LastTimeTurntable;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RemainTimesTurntable = this.RemainTimesTurntable;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TurntableTimes = this.TurntableTimes;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TurntableRewardTimes = this.TurntableRewardTimes;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.PromotePopupId = this.PromotePopupId;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveHaveBall(int index)
		{
			// No duplicate check: saving the same index twice stores it twice.
			this.HaveBall.Add(index);
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveBall = this.HaveBall;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveHaveTableIcon(int index)
		{
			this.HaveTableIcon.Add(index);
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTableIcon = this.HaveTableIcon;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveSelectBall(int index)
		{
			this.SelectBall = index;
			// The skin use is reported before the record is saved.
			AllSDKManager.UseSkinReport(this.SelectBall.ToString());
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectBall = this.SelectBall;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveSelectTableIcon(int index)
		{
			this.SelectTableIcon = index;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTableIcon = this.SelectTableIcon;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveSelectTable(int index)
		{
			this.SelectTable = index;
			AllSDKManager.UseTableReport(SelectTable.ToString());
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTable = this.SelectTable;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SaveHaveTable(int index)
		{
			this.HaveTable.Add(index);
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTable = this.HaveTable;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void InitTurntableTimes()
		{
			// On a new day the counters reset to 0 used and 10 remaining; on the same day they are
			// reread from the role record. Either way the timestamp then moves to now.
			if (!ManagerMediator.SystemTimeManager.IsToday(this.LastTimeTurntable))
			{
				this.TurntableTimes = 0;
				this.RemainTimesTurntable = 10;
			}
			else
			{
				this.RemainTimesTurntable = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RemainTimesTurntable;
				this.TurntableTimes = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TurntableTimes;
			}
			this.LastTimeTurntable = ManagerMediator.SystemTimeManager.ServerTime;
		}

		public bool CheckEnergyLack()
		{
			// Energy below 1 counts as lacking; the value comes straight from the role record.
			return UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy < 1;
		}

		public void AddEnergy(int value)
		{
			Debug.Log(UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy);
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy += value;
			// Stored in seconds: server time in milliseconds divided by the per-second factor.
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastGetEnergyTime = ManagerMediator.SystemTimeManager.ServerTime / SystemTimeManager.MilliSecondsPerSecond;
			Debug.Log(UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy);
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public long RemainRecoverTiLiTime
		{
			get
			{
				// One is subtracted so a remainder just past an interval boundary does not count
				// an extra missing point: with a 300 interval, 601 becomes 600 and ceil gives 2,
				// while 602 gives 3.
				return ManagerMediator.SystemTimeManager.GetCurrentTimeToTargerTime(this.RecoverTiLiEndTime) - 1;
			}
		}

		public int RemainRecoverOneTiLiTime(int lefttime)
		{
			// Time until the next single point: total remaining time minus the time for the other
			// missing points. Max 10, TiLi 7, interval 300, lefttime 700 gives 700 - 2 * 300 =
			// 100.
			return lefttime - ((MaxTiLiCount - TiLi - 1) * EveryoneTiLiRecoverTime);
		}

		public bool IsMaxTiLi
		{
			get
			{
				return this.TiLi >= this.MaxTiLiCount;
			}
		}

		public void SetTiLi(int changeCount)
		{
			// A deduction is skipped while LastLevelIsPass is false, and each deduction clears the
			// flag, so at most one deduction happens until the flag is set true again.
			if (!this.LastLevelIsPass && changeCount < 0)
			{
				return;
			}
			// Capped at the maximum, with no lower bound applied here.
			this.TiLi = Math.Min(this.TiLi + changeCount, this.MaxTiLiCount);
			if (changeCount < 0)
			{
				this.LastLevelIsPass = false;
			}
			if (this.TiLi >= this.MaxTiLiCount)
			{
				this.RecoverTiLiEndTime = 0L;
			}
			else if (this.RecoverTiLiEndTime > 0L)
			{
				// A gain moves the end time earlier by change * interval ms and a spend moves it
				// later. It is then capped at now plus the time for all missing points; with max
				// 10, TiLi 8 and a 300 s interval, the cap is now + 600000 ms.
				long endTime = this.RecoverTiLiEndTime - changeCount * this.EveryoneTiLiRecoverTime * SystemTimeManager.MilliSecondsPerSecond;
				long latestEndTime = ManagerMediator.SystemTimeManager.ServerTime + (this.MaxTiLiCount - this.TiLi) * this.EveryoneTiLiRecoverTime * SystemTimeManager.MilliSecondsPerSecond;
				if (endTime > latestEndTime)
				{
					endTime = latestEndTime;
				}
				this.RecoverTiLiEndTime = endTime;
			}
			else
			{
				// No recovery is running and stamina is below max, so a full recovery window
				// starts from now.
				this.RecoverTiLiEndTime = ManagerMediator.SystemTimeManager.ServerTime + (this.MaxTiLiCount - this.TiLi) * this.EveryoneTiLiRecoverTime * SystemTimeManager.MilliSecondsPerSecond;
			}
			// The UI is refreshed before the save so screens show the new stamina immediately.
			IdiomSignalManager.Instance.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
			IdiomSignalManager.Instance.ViewSignalManager.IdiomFillInTheBlankSuccessUIRefreshSignal.Dispatch();
			this.SaveData();
		}

		public void SetTiLiAndStartRecoverTime()
		{
			// An end time of 0, already past, or less than one second away means stamina is full.
			if (this.RecoverTiLiEndTime - ManagerMediator.SystemTimeManager.ServerTime <= SystemTimeManager.MilliSecondsPerSecond)
			{
				this.TiLi = this.MaxTiLiCount;
				this.RecoverTiLiEndTime = 0L;
				return;
			}
			// Missing points are the remaining time divided by the interval, rounded up; max 10,
			// interval 300, remaining 899 gives ceil(2.997) = 3, so TiLi is 7.
			int missingTiLi = (int)Math.Ceiling((float)RemainRecoverTiLiTime / this.EveryoneTiLiRecoverTime);
			this.TiLi = this.MaxTiLiCount - missingTiLi;
			if (this.TiLi >= this.MaxTiLiCount)
			{
				this.TiLi = this.MaxTiLiCount;
				this.RecoverTiLiEndTime = 0L;
			}
		}

		public void CurrentLevel(Action action)
		{
			// The board download is asynchronous, so SaveData below runs before the action does.
			this.SetIdiomDataByLevel(this.DataLevel, action);
			this.SaveData();
		}

		public int GetRandomLevel()
		{
			// Random.Range with ints excludes the upper bound, so the result lies in [100,
			// MaxLevelCount). The loop redraws until it differs from the previous RandomLevel.
			int level = UnityEngine.Random.Range(100, ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxLevelCount);
			while (level == this.RandomLevel)
			{
				level = UnityEngine.Random.Range(100, ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxLevelCount);
			}
			this.RandomLevel = level;
			return this.RandomLevel;
		}

		public void SetLevelStarDictionary(int level, int star)
		{
			// Keeps the best star count per level, and only raises it.
			LevelStarSerializableDictionary levelStarDictionary = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LevelStarDictionary;
			if (!levelStarDictionary.ContainsKey(level))
			{
				levelStarDictionary.Add(level, star);
			}
			else if (star > levelStarDictionary[level])
			{
				levelStarDictionary[level] = star;
			}
			if (level == this.Level)
			{
				this.Level++;
			}
			// Level changes only in memory here; it reaches storage on the next SaveData.
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LevelStarDictionary = levelStarDictionary;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SetPassCount()
		{
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.PassCount++;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SetPassCountDailyMissionData(int index)
		{
			// Marks the daily mission at this index as done and saves.
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.DailyMissionData[index] = true;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void SetUseItemCount()
		{
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.UseItemCount++;
			UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
		}

		public void PreloadIdiomData(int level)
		{
			this.SetIdiomDataByLevel(level, null);
		}

		public void SetIdiomDataByLevel(int level, Action action)
		{
			// Levels above 400 reuse files 200 to 399: 401 maps to 201, 600 to 200 and 799 to 399.
			int fileLevel = level;
			if (level > 400)
			{
				fileLevel = level % 200 + 200;
			}
			string url = string.Format(PathUtils.LinkLevelFilePath, fileLevel);
			Debug.LogError("**************************************************当前关卡为：" + level.ToString());
			Debug.Log(url);
			// When the download completes, BData is replaced and LinkUpProcessor is reinitialised
			// before the action runs. PreloadIdiomData passes null, so a preload still replaces
			// the current board data.
			ManagerMediator.HttpManager.DownloadFile(url, delegate(string str)
			{
				BarrierData barrierData = JsonUtility.FromJson<BarrierData>(str);
				Debug.Log(str);
				Debug.Log(barrierData);
				this.BData = barrierData;
				LinkUpProcessor.getInstance().init(barrierData);
				if (action != null)
				{
					action();
				}
			});
		}

		/// <summary>
		/// Weighted random pick among rows with positive weight, returned as TemplateId - 1. With
		/// weights 10, 30, 60 and a draw of 35, the running sums 10 and 40 stop at the second row.
		/// The draw repeats while nothing was reached or the chosen row has no weight, and isDone
		/// keeps the first match.
		/// </summary>
		public int GetTurntableIndex()
		{
			int index = -1;
			while (index == -1 || ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(index + 1).Weight <= 0)
			{
				int random = UnityEngine.Random.Range(0, TableTemplateZhuanPan.WeightTotle);
				int wight = 0;
				bool isDone = false;
				ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateZhuanPan>(delegate(TableTemplateZhuanPan tableRow)
				{
					if (tableRow.Weight <= 0)
					{
						return;
					}
					wight += tableRow.Weight;
					if (!isDone && wight > random)
					{
						index = tableRow.TemplateId - 1;
						isDone = true;
					}
				}, null);
			}
			return index;
		}

		/// <summary>
		/// Float counts are truncated by the int cast, so 2.9 adds 2. Unknown ids change nothing
		/// but still save and refresh the UI.
		/// </summary>
		public void AddItem(int id, float count, int templateId = -1)
		{
			switch (id)
			{
			case (int)ItemType.GOLD:
				this.Gold += (int)count;
				break;
			case (int)ItemType.REFRESH:
				this.ItemRefreshCount += (int)count;
				break;
			case (int)ItemType.BOMB:
				this.ItemBombCount += (int)count;
				break;
			// Energy goes through AddEnergy, which updates and saves the role record itself.
			case 7:
				this.AddEnergy((int)count);
				break;
			case (int)ItemType.TIME:
				this.ItemTimeCount += (int)count;
				break;
			}
			this.SaveData();
			IdiomSignalManager.Instance.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
			IdiomSignalManager.Instance.ViewSignalManager.IdiomFillInTheBlankUIRefreshSignal.Dispatch();
			IdiomSignalManager.Instance.ViewSignalManager.IdiomFillInTheBlankSuccessUIRefreshSignal.Dispatch();
		}

		public void RedPckageInit()
		{
			// Skipped when IsNextVersion is true or no red-packet manager exists. Otherwise the
			// manager is configured and initialised before Show is called.
			if (AppInfoConfig.IsNextVersion())
			{
				return;
			}
			if (RedPacketManager.Instance == null)
			{
				return;
			}
            RedPacketManager.Instance.SetWaitOpenTriggerInterval(10);
            //设置红包八宝箱现金上限
            int maxRed = IdiomSDKManager.GetRedValue();
            RedPacketManager.Instance.SetMaxCashLimit(maxRed);
			RedPacketManager.Instance.IsOpenLog(true);
            RedPacketManager.Instance.Init(new RedPacketListenerCustom(), AppInfoConfig.GetAppRedTime(), AppInfoConfig.GetAppRedTime());
            RedPacketManager.Instance.SetGetRedPacketTips(ManagerMediator.TextDict.GetString(TextDictType.GetRedPacketCondition));
            RedPacketManager.Instance.Show();

        }

        public void CheckRedPackage()
		{
			if (RedPacketManager.Instance == null)
			{
				return;
			}
			RedPacketManager.Instance.CheckRedPacket();
		}

		public void RestartWaitOpenCheckRedPackageTime()
		{
			LogManager.LogWarning(new object[]
			{
				"RestartCheckRedPackageTime"
			});
			this.LastOperationTime = ManagerMediator.SystemTimeManager.ServerTime;
			// Restarts the idle countdown with a 15-second wait counted from now.
			this.LastRedRemainTime = 15L;
			this.CheckRedPackageByTime();
		}

		public void StopCheckRedPackage()
		{
			LogManager.LogWarning(new object[]
			{
				"StopCheckRedPackage"
			});
			// Removes the countdown registered under this key, if any.
			Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("CheckRedPackageByTime", null);
		}

		public void OpenRedPackageRestartTime()
		{
			LogManager.LogWarning(new object[]
			{
				"OpenRedPackageStopTime"
			});
			// A full red-packet interval is set here, so RestartCheckRedPackageTime keeps it.
			this.LastRedRemainTime = AppInfoConfig.GetAppRedTime();
			this.RestartCheckRedPackageTime();
		}

		/// <summary>
		/// Target time is the last operation time plus LastRedRemainTime seconds, in milliseconds.
		/// If the target has passed, the packet check runs, the window resets to a full interval
		/// from now, and the method calls itself once to schedule the next countdown.
		/// </summary>
		public void CheckRedPackageByTime()
		{
			if (this.bInGame)
			{
				return;
			}
			// Removes any earlier countdown, so only one is registered under this key.
			this.StopCheckRedPackage();
			long targetTime = this.LastOperationTime + this.LastRedRemainTime * SystemTimeManager.MilliSecondsPerSecond;
			int currentTimeToTargerTime = ManagerMediator.SystemTimeManager.GetCurrentTimeToTargerTime(targetTime);
			if (currentTimeToTargerTime <= 0)
			{
				this.IsPopupBigRedPacket = true;
				this.CheckRedPacket();
				this.LastOperationTime = ManagerMediator.SystemTimeManager.ServerTime;
				this.LastRedRemainTime = AppInfoConfig.GetAppRedTime();
				this.CheckRedPackageByTime();
				return;
			}
			LogManager.LogWarning(new object[]
			{
				"CheckRedPackageByTime remainTime,",
				currentTimeToTargerTime,
				" LastRedRemainTime,",
				this.LastRedRemainTime
			});
			Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("CheckRedPackageByTime", currentTimeToTargerTime, delegate(int pTime)
			{
				// Each tick stores the seconds left, so RestartCheckRedPackageTime resumes from
				// that amount counted from the new time. At 0 the method re-enters and fires.
				this.LastRedRemainTime = pTime;
				if (pTime <= 0)
				{
					this.CheckRedPackageByTime();
				}
			});
		}

		private void CheckRedPacket()
		{
			if (AppInfoConfig.IsNextVersion())
			{
				return;
			}
			// With cash ready and the packet not opened by a click, a sound plays and the ad
			// handler is called; otherwise the manager is asked to check for a packet.
			if (RedPacketManager.Instance.isHaveRedCash)
			{
				if (!RedPacketManager.Instance.IsClickOpen)
				{
					ManagerMediator.AudioManager.PlayAudio(AudioId.HongBaoLaiLa, false);
					RedPacketManager.Instance.GetADHandler(false);
				}
			}
			else
			{
				RedPacketManager.Instance.CheckRedPacket();
			}
		}

		public void ShowRedPacket(Action endAction)
		{
			// Raycasts stay blocked here. When a packet is shown, endAction runs only when the
			// envelope closes; otherwise it runs at once.
			UIModel.Instance.UIBlockRaycastShow = true;
			if (!AppInfoConfig.IsNextVersion() && RedPacketManager.Instance != null && RedPacketManager.Instance.isHaveRedCash)
			{
				RedPacketManager.Instance.GetADHandler(true);
				RedPacketManager.Instance.CloseRedEnvelopeAction = endAction;
			}
			else
			{
				endAction();
			}
		}

		public void NoRedPackCheck()
		{
			LogManager.LogWarning(new object[]
			{
				"server return no have redpacket, request again"
			});
			// Uses its own key, so it does not disturb the idle countdown, and retries the check
			// after 10 seconds.
			Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("NoRedCheckRedPackageByTime", null);
			Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("NoRedCheckRedPackageByTime", 10f, delegate(int pTime)
			{
				if (pTime <= 0)
				{
					this.CheckRedPacket();
				}
			});
		}

		public void NoHaveRedPackRequest()
		{

		}

		public void AddCloseOpenTime()
		{
			this.CloseRedPacketTimes++;
			// Every third close shows an interstitial if one is ready, otherwise it starts a load.
			if (this.CloseRedPacketTimes == 3)
			{
				this.CloseRedPacketTimes = 0;
				if (IdiomSDKManager.readyInterstitialAd())
				{
					AllSDKManager.FullScreenReport("show", "closeRed");
					IdiomSDKManager.showInterstitalAdNow();
				}
				else
				{
					LogManager.Log(new object[]
					{
						"====dont have interstitialAd===="
					});
					IdiomSDKManager.loadInterstitialAd(null);
				}
			}
		}

		public void ShowNative(int posy)
		{
			this.IsNeedShowNative = true;
			if (IdiomSDKManager.readyNative())
			{
				IdiomSDKManager.isShowNative = true;
				IdiomSDKManager.showNative(posy);
			}
			else
			{
				IdiomSDKManager.loadNative(delegate()
                {
                    if (this.IsNeedShowNative)
                    {
						IdiomSDKManager.isShowNative = true;
						IdiomSDKManager.showNative(posy);
					}
				});
			}
		}

		/// <summary>
		/// Values 1 to 8 map to colours; any other value, including 0, returns white.
		/// </summary>
		public MixColor GetRandomMixColor(int _random)
		{
			if (_random == 1)
			{
				return MixColor.blue;
			}
			if (_random == 2)
			{
				return MixColor.green;
			}
			if (_random == 3)
			{
				return MixColor.orange;
			}
			if (_random == 4)
			{
				return MixColor.pink;
			}
			if (_random == 5)
			{
				return MixColor.purple;
			}
			if (_random == 6)
			{
				return MixColor.red;
			}
			if (_random == 7)
			{
				return MixColor.syan;
			}
			if (_random == 8)
			{
				return MixColor.yellow;
			}
			return MixColor.white;
		}

		public void RestartCheckRedPackageTime()
		{
			this.LastOperationTime = ManagerMediator.SystemTimeManager.ServerTime;
			// Keeps a remaining countdown if one was saved by a tick; 0 falls back to a full
			// interval.
			this.LastRedRemainTime = ((this.LastRedRemainTime != 0L) ? this.LastRedRemainTime : AppInfoConfig.GetAppRedTime());
			this.CheckRedPackageByTime();
		}

		public void OpenSkinAnimal()
		{
			// The table and ball skins are applied only after the background prefab loads, because
			// OpenSkinBG writes into centerBG's children.
			RInstancePrefabLoader.Load(PathUtils.TetrisMapBGResourcePath, true, this.trans_Map, delegate(bool ok, UnityEngine.Object go)
			{
				if (!ok)
				{
					return;
				}
				this.centerBG = go as GameObject;
				this.centerBG.transform.localPosition = new Vector3(4.82f, 8.88f, 0f);
				this.OpenSkinBG(this.SelectTable);
				this.ChangeDogSkin(this.SelectBall);
			}, false);
		}

		public void OpenSkinBG(int skinId)
		{
			// The sprite rects are fixed pixel sizes, so each texture must match them. Child 0,
			// child 1 and the object named "Checkerboard" are the three targets.
			RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load("Texture/Skin/Image_Skin" + skinId.ToString() + "_2", delegate(bool ok, Texture2D tex)
			{
				if (ok)
				{
					Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, 1000f, 720f), new Vector2(0.5f, 0.5f));
					this.centerBG.transform.GetChild(0).gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprite;
				}
			}, false);
			RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load("Texture/Skin/Image_Skin" + skinId.ToString() + "_1", delegate(bool ok, Texture2D tex)
			{
				if (ok)
				{
					Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, 720f, 280f), new Vector2(0.5f, 0.5f));
					this.centerBG.transform.GetChild(1).gameObject.transform.GetComponent<SpriteRenderer>().sprite = sprite;
				}
			}, false);
			RSimpleResourceLoader<RTexture2DLoader, Texture2D>.Load("Texture/Skin/skin_table_0000_" + skinId.ToString(), delegate(bool ok, Texture2D tex)
			{
				if (ok)
				{
					Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, 699f, 795f), new Vector2(0.5f, 0.5f));
					GameObject.Find("Checkerboard").GetComponent<SpriteRenderer>().sprite = sprite;
				}
			}, false);
		}

		public void ChangeDogSkin(int skinId)
		{
			Debug.Log(PathUtils.TetrisMapDogResourcePath + skinId.ToString());
			// The new dog is placed under trans_Map's third child. The old one is destroyed only
			// after the new one loads, so a failed load leaves the current dog in place.
			RInstancePrefabLoader.Load(PathUtils.TetrisMapDogResourcePath + skinId.ToString(), true, this.trans_Map.GetChild(2).gameObject.transform, delegate(bool ok, UnityEngine.Object go)
			{
				if (!ok)
				{
					return;
				}
				GameObject oldDog = this.kcDog;
				this.kcDog = go as GameObject;
				this.kcDog.transform.localPosition = new Vector3(4.71f, 10f, 0f);
				this.beginTime = 0f;
				if (oldDog != null)
				{
					GameObjectHelper.Destroy(oldDog);
				}
			}, false);
		}


		/// <summary>
		/// Read from the role record on each call; AddEnergy writes there too.
		/// </summary>
		public int GetCurrentEnergy()
		{
			return UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Energy;
		}
	}
}
