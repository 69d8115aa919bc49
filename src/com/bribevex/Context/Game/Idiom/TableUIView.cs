/*
 * Lets the player browse tables by button or swipe and unlock or start the one shown. Table names
 * come from a comma-separated text entry, and their count sets the browsing range. Each change of
 * index runs ChangeTable, which shows one of three states from Model.Level, UnlockTable and
 * HaveTable and previews the background through OpenSkinBG. Start saves the index as both selected
 * and owned. Back restores the background of the saved selection. The swipe delegates set in
 * InitAfterShow are cleared in OnHide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.Context.UI;
using com.bribevex.Common;
using TMPro;

namespace com.bribevex.Context.Game.Idiom
{
    public class TableUIView : IdiomBaseUIView
    {
        [AutoUIInject("Bg")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/Title")]
        public Text Title;

        [AutoUIInject("Panel/Left")]
        public EventTriggerListener Left;

        [AutoUIInject("Panel/Right")]
        public EventTriggerListener Right;

        [AutoUIInject("Panel/UnOpen")]
        public GameObject UnOpen;

        [AutoUIInject("Panel/UnOpen/Title")]
        public Text UnOpenTip;

        [AutoUIInject("Panel/Open")]
        public GameObject Open;

        [AutoUIInject("Panel/Open/UnLock")]
        public EventTriggerListener UnLock;

        [AutoUIInject("Panel/Opened")]
        public GameObject Opened;

        [AutoUIInject("Panel/Opened/Start")]
        public EventTriggerListener StartBtn;

        [AutoUIInject("Panel/Back")]
        public EventTriggerListener Back;


        private int _selectIndex;
        private List<string> _titles;
        private int _tableCount = 1;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            // The title list sets _tableCount, so Model.UnlockTable needs at least that many
            // entries for ChangeTable's indexing.
            _titles = ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(',').ToList();
            _tableCount = _titles.Count;
            // The starting index comes from show parameter 0, with Model.SelectTable as the
            // default.
            _selectIndex = ShowParams.GetParam<int>(0, Model.SelectTable);

            Vector3 startPos = Vector3.zero;
            Vector3 endPos;
            // isDown and startPos are captured by both delegates and shared between them, so a
            // release counts only after a press on the background.
            bool isDown = false;
            Quit.OnDownDelegate = (go, data) => 
            {
                isDown = true;
                startPos = InputDevice.Instance.GetPosition();
            };
            Quit.OnUpDelegate = (go, data) => 
            {
                if (isDown)
                {
                    isDown = false;
                    endPos = InputDevice.Instance.GetPosition();
                    // Screen.width / 3 is integer division. On a 1080-pixel-wide screen, the
                    // finger must travel at least 360 pixels horizontally to count as a swipe.
                    if (Math.Abs(startPos.x - endPos.x) >= Screen.width / 3)
                    {
                        // An end point to the right of the start (start x 100, end x 600) gives
                        // isNext true.
                        var isNext = startPos.x - endPos.x < 0;
                        FastBrowes(isNext);
                    }
                }
            };
            ChangeTable();
        }
        /// <summary>
        /// Both directions wrap. With three titles, next from index 2 goes to 0, and previous from
        /// 0 goes to 2.
        /// </summary>
        public void FastBrowes(bool isNext)
        {
            if(isNext)
            {
                if (_selectIndex + 1 < _tableCount)
                    _selectIndex++;
                else
                    _selectIndex = 0;
            }
            else
            {
                if (_selectIndex - 1 >= 0)
                    _selectIndex--;
                else
                    _selectIndex = _tableCount - 1;
            }
            ChangeTable();
        }

        private void ChangeTable()
        {
            Title.text = _titles[_selectIndex];
            // A table is open once the level reaches its unlock value. The Open group, which holds
            // the unlock button, shows only for an open table that is not yet owned.
            bool isOPen = Model.Level >= Model.UnlockTable[_selectIndex];
            bool haveTable = Model.HaveTable.Contains(_selectIndex);
            GameObjectHelper.SetActiveSilent(UnOpen, !isOPen);
            GameObjectHelper.SetActiveSilent(Opened, isOPen);
            GameObjectHelper.SetActiveSilent(Open, isOPen && !haveTable);
            if (!isOPen)
            {
                // The locked tip names the unlock value for this table.
                UnOpenTip.text = StringUtils.TransformString(ManagerMediator.TextDict.GetString(TextDictType.UnlockLevelNUM, Model.UnlockTable[_selectIndex]));
            }

            // The background changes on every browse step as a preview, which BackEvent later
            // undoes.
            Model.OpenSkinBG(_selectIndex);
        }

        public void UnLockEvent()
        {
            // The panels are switched directly instead of calling ChangeTable, leaving only Opened
            // visible.
            Model.SaveHaveTable(_selectIndex);
            GameObjectHelper.SetActiveSilent(UnOpen, false);
            GameObjectHelper.SetActiveSilent(Open, false);
            GameObjectHelper.SetActiveSilent(Opened, true);
        }

        public void StartEvent()
        {
            Model.SaveSelectTable(_selectIndex);
            // Starting also records ownership, so a table can be started without going through
            // UnLockEvent first.
            Model.SaveHaveTable(_selectIndex);
            CloseUI();
        }

        public void BackEvent()
        {
            CloseUI();
            // This resets the background to the saved selection, undoing any preview left by
            // browsing.
            Model.OpenSkinBG(Model.SelectTable);
        }

        private void CloseUI()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button, false);
            // Every close through this path sends BallSetPanelShowStatusSignal with true before
            // closing the panel.
            SignalManager.ViewSignalManager.BallSetPanelShowStatusSignal.Dispatch(true);
            ManagerMediator.UISignalManager.CloseUISignal.Dispatch(UIName);
        }

        protected override void OnHide()
        {
            base.OnHide();
            // Clearing both delegates drops the swipe closures and their captured state until the
            // next InitAfterShow sets them again.
            Quit.OnUpDelegate = null;
            Quit.OnDownDelegate = null;
        }
    }
}
