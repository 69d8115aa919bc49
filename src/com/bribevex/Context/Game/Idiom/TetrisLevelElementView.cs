/*
 * Lays out one page of ten level stages on the level map and starts a level when a stage is
 * clicked. Refresh takes a page index and sets the page background. It numbers and positions the
 * ten stages from the coordinate table, and styles each one as played, current or locked against
 * IdiomModel.Level, with earned stars shown for played stages. It also binds each stage click to
 * StartGameCoroutine, which dispatches the energy signal and then calls StartGame either at once
 * or after a transition effect. StartGame updates the current level in IdiomModel, opens the
 * fill-in-the-blank UI, spends one energy and dispatches the refresh and start signals. IdiomModel
 * and the saved role record are the state shared by these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public class TetrisLevelElementView : AutoInjectUI
    {
        /// <summary>
        /// The per-slot arrays are filled from the children matching the "?" pattern, and the code
        /// indexes them as slots 0 to 9, so slot i on page dataIndex is level dataIndex*10+i+1.
        /// </summary>
        [AutoUIInject("Level/Level_?", 0, 10)]
        public EventTriggerListener[] ClickStage;
        [AutoUIInject("Level/Level_?", 0, 10)]
        public UnityEngine.Transform[] trans_levels;
        [AutoUIInject("Level/Level_?", 0, 10)]
        public UnityEngine.UI.Image[] img_levels;
        [AutoUIInject("Level/Level_?", 0, 10)]
        public UnityEngine.UI.Button[] Button;
        [AutoUIInject("Level/Level_?/Num", 0, 10)]
        public UnityEngine.UI.Text[] txt_levels;
        [AutoUIInject("Level/Level_?/Ring", 0, 10)]
        public GameObject[] obj_Ring;
        [AutoUIInject("Level/Level_?/Pass/Star", 0, 10)]
        public GameObject[] Obj_Stars;
        /// <summary>
        /// Each of these holds the three star objects of one stage, and SetStarNum picks the array
        /// by slot index.
        /// </summary>
        [AutoUIInject("Level/Level_0/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum1;
        [AutoUIInject("Level/Level_1/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum2;
        [AutoUIInject("Level/Level_2/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum3;
        [AutoUIInject("Level/Level_3/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum4;
        [AutoUIInject("Level/Level_4/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum5;
        [AutoUIInject("Level/Level_5/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum6;
        [AutoUIInject("Level/Level_6/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum7;
        [AutoUIInject("Level/Level_7/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum8;
        [AutoUIInject("Level/Level_8/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum9;
        [AutoUIInject("Level/Level_9/Pass/Star/Star_?", 0, 3)]
        public GameObject[] Obj_StarsNum10;

        [AutoUIInject("Bg/Bg1")]
        public Image Bg1;
        [AutoUIInject("Bg/Bg2")]
        public Image Bg2;
        /// <summary>
        /// Holds the page index from the last Refresh. The click handlers use the captured Refresh
        /// parameter instead.
        /// </summary>
        public int dataIndex;
        public void Refresh(int _dataIndex)
        {
            dataIndex = _dataIndex;

            // The twelve scene backgrounds repeat by page, so page 13 uses scene 1 (13 % 12) and
            // page 12 uses scene 0.
            RSpriteLoader.SetSprite(Bg2, "Image_ChangJing" + dataIndex % 12 + "_BG2");
            RSpriteLoader.SetSprite(Bg1, "Image_ChangJing" + dataIndex % 12 + "_BG1");
            for (int i = 0; i < txt_levels.Length; i++)
            {
                // Numbers are 1-based across pages, so page 2, slot 0 shows 21.
                txt_levels[i].text = (_dataIndex * 10 + i + 1).ToString();
            }
            // max rounds the highest level up to a multiple of 30. Level 45 gives (44/30+1)*30 =
            // 60, Level 30 gives 30 and Level 31 gives 60. Stages above max are hidden in the
            // display loop.
            int max = ((Singleton<IdiomModel>.Instance.Level - 1) / 30 + 1) * 30;
            //默认的等级坐标填写
            for (int i = 0; i < trans_levels.Length; i++)
            {
                int level = _dataIndex * 10 + i + 1;
                // The coordinate table is keyed by level number, and its itemX and itemY give the
                // stage's local position on the page.
                TableTemplateCoordinate tableData = ManagerMediator.DataManager.GetTableData<TableTemplateCoordinate>(level);
                trans_levels[i].localPosition = new UnityEngine.Vector3(tableData.itemX, tableData.itemY, 0);
            }
            // 刷新显示
            for (int i = 0; i < img_levels.Length; i++)
            {
                // A stage at or below max is shown and then styled by comparing its level with
                // IdiomModel.Level. A stage above max is hidden entirely.
                if (_dataIndex * 10 + (i + 1) <= max)
                {
                    // Reachable but beyond the current level: locked sprite, hidden number and
                    // input disabled on both the Button and its listener; reached stages take input.
                    Button[i].enabled = true;
                    Button[i].GetComponent<EventTriggerListener>().enabled = true;
                    if (_dataIndex * 10 + (i + 1) > Singleton<IdiomModel>.Instance.Level)
                    {
                        txt_levels[i].gameObject.SetActive(false);
                        RSpriteLoader.SetSprite(img_levels[i], SpriteId.home17);
                        Button[i].enabled = false;
                        Button[i].GetComponent<EventTriggerListener>().enabled = false;
                        obj_Ring[i].SetActiveSilent(false);
                    }
                    else if (_dataIndex * 10 + (i + 1) == Singleton<IdiomModel>.Instance.Level)
                    {
                        // For the current stage, the number and ring are shown. Its position
                        // relative to this page is stored as LevelPosition, and the player signal
                        // receives that same offset plus (300, 900, 0).
                        txt_levels[i].gameObject.SetActive(true);
                        RSpriteLoader.SetSprite(img_levels[i], SpriteId.home16);
                        obj_Ring[i].SetActiveSilent(true);
                        Singleton<IdiomModel>.Instance.LevelPosition = trans_levels[i].localPosition - transform.localPosition;
                        Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomInitPlayerSignal.Dispatch(trans_levels[i].localPosition - transform.localPosition + new UnityEngine.Vector3(300, 900, 0));
                    }
                    else
                    {
                        // A played stage keeps the number and input enabled above, gets the played
                        // sprite and has no ring.
                        txt_levels[i].gameObject.SetActive(true);
                        RSpriteLoader.SetSprite(img_levels[i], SpriteId.home15);
                        obj_Ring[i].SetActiveSilent(false);
                    }
                    trans_levels[i].gameObject.SetActive(true);
                }
                else
                {
                    trans_levels[i].gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < trans_levels.Length; i++)
            {
                int level = _dataIndex * 10 + (i + 1);
                TableTemplateCoordinate tableData = ManagerMediator.DataManager.GetTableData<TableTemplateCoordinate>(level);
                trans_levels[i].localPosition = new UnityEngine.Vector3(tableData.itemX, tableData.itemY, 0);
            }
            for (int i = 0; i < Obj_Stars.Length; i++)
            {
                // Stars appear only for levels strictly below Level, so the current stage and
                // later ones hide their star group.
                if (_dataIndex * 10 + (i + 1) >= Singleton<IdiomModel>.Instance.Level)
                {
                    Obj_Stars[i].SetActive(false);
                }
                else
                {
                    Obj_Stars[i].SetActive(true);
                    SetStarNum(i, _dataIndex * 10 + (i + 1));
                }
            }
            // Each handler closes over _dataIndex, so it starts the level on the page given to
            // this Refresh call. Calling Refresh again replaces all ten handlers.
            ClickStage[0].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 1));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 1));
            };
            ClickStage[1].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 2));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 2));
            };
            ClickStage[2].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 3));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 3));
            };
            ClickStage[3].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 4));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 4));
            };
            ClickStage[4].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 5));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 5));
            };
            ClickStage[5].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 6));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 6));
            };
            ClickStage[6].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 7));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 7));
            };
            ClickStage[7].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 8));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 8));
            };
            ClickStage[8].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 9));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 9));
            };
            ClickStage[9].OnClickDelegate = (go, data) =>
            {
                StartCoroutine(StartGameCoroutine(_dataIndex * 10 + 10));
                LogManager.LogError("click level num->" + (_dataIndex * 10 + 10));
            };
        }
        /// <summary>
        /// Picks the star array for a slot, and any index outside 0 to 9 falls back to the first
        /// stage's stars. It then shows the first n of the three stars, where n is the saved star
        /// count for the level. For example, a count of 2 turns stars 0 and 1 on and star 2 off.
        /// </summary>
        public void SetStarNum(int index, int level)
        {
            LevelStarSerializableDictionary levelStars = UnitySingletonPersistent<SDK.UnitySDKManager>.Instance.GameRecord.Role.LevelStarDictionary;
            GameObject[] stars;
            switch (index)
            {
                case 0:
                    stars = Obj_StarsNum1;
                    break;
                case 1:
                    stars = Obj_StarsNum2;
                    break;
                case 2:
                    stars = Obj_StarsNum3;
                    break;
                case 3:
                    stars = Obj_StarsNum4;
                    break;
                case 4:
                    stars = Obj_StarsNum5;
                    break;
                case 5:
                    stars = Obj_StarsNum6;
                    break;
                case 6:
                    stars = Obj_StarsNum7;
                    break;
                case 7:
                    stars = Obj_StarsNum8;
                    break;
                case 8:
                    stars = Obj_StarsNum9;
                    break;
                case 9:
                    stars = Obj_StarsNum10;
                    break;
                default:
                    stars = Obj_StarsNum1;
                    break;
            }
            for (int i = 0; i < 3; i++)
            {
                // A count of 3 or more shows all three stars, and a count of 0 or less shows none.
                if (i < levelStars[level])
                {
                    stars[i].SetActive(true);
                }
                else
                {
                    stars[i].SetActive(false);
                }
            }
        }
        public IEnumerator StartGameCoroutine(int level)
        {
            // The slot on this page, e.g. level 27 gives slot 6.
            int slot = (level - 1) % 10;
            if (slot > Singleton<IdiomModel>.Instance.Level) yield break;
            // The energy signal is sent with the stage's world position before any energy check is
            // made.
            Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomUseEnergySignal.Dispatch(trans_levels[slot].position);
            // When CheckEnergyLack returns true, StartGame runs immediately and opens the energy
            // UI there. Otherwise the coroutine waits 1 second and queues the IdiomYunMove effect
            // and then StartGame, with delays of 1 and 1.6. The effect is destroyed when the queue
            // finishes.
            if (Singleton<IdiomModel>.Instance.CheckEnergyLack())
            {
                StartGame(level);
            }
            else
            {
                yield return new WaitForSeconds(1f);
                ManagerMediator.TaskQueueManager.Create(ToString())
                    .AddTaskQueue(() =>
                    {
                        ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.IdiomYunMove).Play(viewGameObject =>
                        {
                        });
                    }, 1f)
                    .AddTaskQueue(() => { StartGame(level); }, 1.6f)
                    .Start(() => { ManagerMediator.UIDynamicEffectManager.Destroy(UIDynamicEffectName.IdiomYunMove); });
            }
        }
        public void StartGame(int level)
        {
            // Levels above the highest reached level are refused, so nothing is spent or opened
            // for them.
            if (level > Singleton<IdiomModel>.Instance.Level) return;
            if (Singleton<IdiomModel>.Instance.CheckEnergyLack())
            {
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                {
                    UIName = UIDefine.Name.IdiomGetTiLi,
                });
                return;
            }
            ManagerMediator.TaskQueueManager.DelayAction(() =>
            {
                // The first start of any level marks the beginner-guide answer flag once and saves
                // it.
                if (!UnitySingletonPersistent<SDK.UnitySDKManager>.Instance.GameRecord.Role.BeginnerGuidFirstAnswer)
                {
                    UnitySingletonPersistent<SDK.UnitySDKManager>.Instance.GameRecord.Role.BeginnerGuidFirstAnswer = true;
                    Singleton<IdiomModel>.Instance.SaveData();
                }

                // Starting the highest reached level stores it as both Level and CurLevel and
                // saves. Replaying a lower level sets only CurLevel and does not save.
                if (level == Singleton<IdiomModel>.Instance.Level)
                {
                    Singleton<IdiomModel>.Instance.Level = level;
                    Singleton<IdiomModel>.Instance.CurLevel = level;
                    Singleton<IdiomModel>.Instance.SaveData();
                }
                else if (level < Singleton<IdiomModel>.Instance.Level)
                {
                    Singleton<IdiomModel>.Instance.CurLevel = level;
                }
                // The fill-in-the-blank UI is opened from the callback that CurrentLevel receives,
                // with true as its show parameter.
                Singleton<IdiomModel>.Instance.CurrentLevel(() =>
                {
                    Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {
                        UIName = UIDefine.Name.IdiomFillInTheBlank,
                        ShowParams = new object[] { true }
                    });
                });
            }, Singleton<IdiomModel>.Instance.LastLevelIsPass ? 0f : 0f);
            // One energy is spent for each start, then the main UI refresh and start-game signals
            // are dispatched.
            Singleton<IdiomModel>.Instance.AddEnergy(-1);
            Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomMainUIRefreshSignal.Dispatch();
            Singleton<IdiomSignalManager>.Instance.ViewSignalManager.IdiomStartGameSignal.Dispatch();
        }
    }
}
