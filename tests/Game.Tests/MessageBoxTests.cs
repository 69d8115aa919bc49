/*
 * Opens the shared screens by dispatching UISignalManager signals, then checks their texts, their
 * buttons' actions and that they close, finding active views through UIModel. Open starts the
 * game, waits for the screen to become active and runs two more frames before returning the view,
 * so tests read fields after the screen has applied its parameters. Red points are checked on
 * UIRedPointManager alone, with a tree built from ids 9100 to 9103. The banner test compares
 * against the broadcast list loaded from guangbo.json.
 */
using System;
using System.IO;
using com.bribevex.Common;
using com.bribevex.Context.Game.GuangBo;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.GameBoot;

namespace Game.Tests
{
    /// <summary>Message boxes, help text, prompts, red points, the banner and the screens nothing opens.</summary>
    public class MessageBoxTests
    {
        static UISignalManager Signals => Singleton<UISignalManager>.Instance;
        static UIModel UIModel => Singleton<UIModel>.Instance;

        /// <summary>Opens a screen by its signal and runs frames until its mediator is registered.</summary>
        internal static T Open<T>(UIDefine.Name name, params object[] showParams) where T : UIView
        {
            GameBoot.Start();
            Signals.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = name, ShowParams = showParams });
            // The cast at the end throws if the active view is not a T. The two extra frames let
            // the view finish showing before its fields are read.
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(name), 2));
            EnginePlayer.RunFrames(2);
            return (T)UIModel.GetActiveUI(name);
        }

        [Fact]
        public void AMessageBoxShowsItsTextsAndItsConfirmRunsItsAction()
        {
            GameBoot.Start();
            int confirmed = 0;
            // The confirm action counts its run and dispatches the close itself; the test then
            // expects one run and no active box after one frame.
            Signals.OpenMessageBoxSignal.Dispatch(new OpenMessageBoxCommand.CommandParam
            {
                UIName = UIDefine.Name.MessageBox2, TitleString = "标题", ContentString1 = "内容", ConfirmString = "好", CancelString = "不",
                ConfirmAction = () => { confirmed++; Signals.CloseUISignal.Dispatch(UIDefine.Name.MessageBox2); },
                CancelAction = () => { },
            });
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.MessageBox2), 2));
            EnginePlayer.RunFrame();
            var box = (MessageBox2UIView)UIModel.GetActiveUI(UIDefine.Name.MessageBox2);
            // Texts are compared in the order title, content, confirm, cancel.
            Assert.Equal(new[] { "标题", "内容", "好", "不" }, new[] { box.Title.text, box.Content.text, box.ConfirmText.text, box.CancelText.text });

            Assert.True(EnginePlayer.Click(box.Confirm.gameObject));
            EnginePlayer.RunFrame();
            Assert.Equal(1, confirmed);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.MessageBox2));
        }

        [Fact]
        public void MessageBoxTakesItsSixShowParamsAndEachButtonRunsItsActionAndCloses()
        {
            string ran = "";
            var template = new TableTemplateMessageBox { CancelText = "取消", ConfirmText = "确定" };
            // The six show params go in this order: left action, right action, title, tip text,
            // warning text, template. The template's CancelText labels the left button and its
            // ConfirmText the right one.
            var box = Open<MessageBoxUIView>(UIDefine.Name.MessageBox, (Action)(() => ran += "L"), (Action)(() => ran += "R"), "标题", "提示", "警告", template);
            Assert.Equal(new[] { "标题", "提示", "警告", "取消", "确定" },
                new[] { box.Title.text, box.TipText.text, box.WarningTipText.text, box.LeftBtnName.text, box.RightBtnName.text });

            EnginePlayer.Click(box.RightButton.gameObject);
            EnginePlayer.RunFrame();
            // ran collects one letter per run, so "R" and then "RL" show that each button ran only
            // its own action, and only once.
            Assert.Equal("R", ran);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.MessageBox));

            // A box given only the left action still opens and runs that action.
            box = Open<MessageBoxUIView>(UIDefine.Name.MessageBox, (Action)(() => ran += "L"));
            EnginePlayer.Click(box.LeftButton.gameObject);
            EnginePlayer.RunFrame();
            Assert.Equal("RL", ran);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.MessageBox));
        }

        [Fact]
        public void TheHelpBoxShowsTheLinesOfItsTopicAndQuitCloses()
        {
            // The JiFenDuiHuan topic is expected to fill exactly two lines, both shown, with these
            // texts in this order.
            var box = Open<MessageTextBoxUIView>(UIDefine.Name.MessageTextBox, MessageTextBoxUIView.MessageTextBoxType.JiFenDuiHuan);
            Assert.Equal(2, box.WarningTipTexts.Length);
            Assert.Equal(new[] { "积分兑换说明", "用积分兑换道具" }, Array.ConvertAll(box.WarningTipTexts, t => t.text));
            Assert.All(box.WarningTipTexts, t => Assert.True(t.gameObject.activeSelf));

            EnginePlayer.Click(box.Quit.gameObject);
            EnginePlayer.RunFrame();
            Assert.False(UIModel.IsUIActive(UIDefine.Name.MessageTextBox));
        }

        [Fact]
        public void APromptShowsItsTextForAWhileAndABubbleShowsOnItsTarget()
        {
            GameBoot.Start();
            Signals.ShowPromptSignal.Dispatch("已领取");
            EnginePlayer.RunFrame();
            // EnginePlayer.Show lists the live hierarchy with its texts, so the prompt is found by
            // path and text. After ShowTimeInSeconds plus half a second it must be gone.
            Assert.Contains("UIRoot/Prompt: \"已领取\"", EnginePlayer.Show());
            EnginePlayer.RunSeconds(ShowPromptCommand.ShowTimeInSeconds + 0.5f);
            Assert.DoesNotContain("已领取", EnginePlayer.Show());

            var target = new GameObject("Target").transform;
            // The bubble is expected as a child of the given target, carrying the text. The target
            // is destroyed afterwards so it does not outlive the test.
            Signals.QiPaoSignal.Dispatch("气泡", target);
            EnginePlayer.RunFrame();
            Assert.Equal("气泡", target.GetComponentInChildren<Text>().text);
            UnityEngine.Object.Destroy(target.gameObject);
        }

        [Fact]
        public void ARedPointShowsUpItsParentsAndTheParentHidesWhenItsLastChildHides()
        {
            var redPoints = Singleton<UIRedPointManager>.Instance;
            // root 9100 <- 9101 <- leaves 9102, 9103
            redPoints.InitRedPoint(9100, 9101, 0);
            // Each call gives an id, one child (0 for none) and its parent (0 for none), so 9101
            // is registered once for each child.
            redPoints.InitRedPoint(9101, 9102, 9100);
            redPoints.InitRedPoint(9101, 9103, 9100);
            redPoints.InitRedPoint(9102, 0, 9101);
            redPoints.InitRedPoint(9103, 0, 9101);

            redPoints.SetRedPoint(9102, true);
            redPoints.SetRedPoint(9103, true);
            Assert.True(redPoints.GetShowOrHideRedPointByRedId(9100));
            // With 9102 hidden, 9103 still keeps 9101 and the root shown. Hiding 9103 as well, the
            // last shown leaf, hides both.
            redPoints.SetRedPoint(9102, false);
            Assert.True(redPoints.GetShowOrHideRedPointByRedId(9101));
            Assert.True(redPoints.GetShowOrHideRedPointByRedId(9100));
            redPoints.SetRedPoint(9103, false);
            Assert.False(redPoints.GetShowOrHideRedPointByRedId(9101));
            Assert.False(redPoints.GetShowOrHideRedPointByRedId(9100));

            // Hiding the branch hides the root that only it showed.
            redPoints.SetRedPoint(9103, true);
            redPoints.SetAllRedPointFalseFromSelfId(9101);
            Assert.False(redPoints.GetShowOrHideRedPointByRedId(9100));

            redPoints.SetRedPoint(9103, true);
            // Clearing from the root reaches the leaves too, so 9103 ends hidden.
            redPoints.SetAllRedPointFalseFromSelfId(9100);
            Assert.False(redPoints.GetShowOrHideRedPointByRedId(9103));
        }

        [Fact]
        public void OpeningTwoScreensPlaysTheServersBroadcastsInTurnInTheBanner()
        {
            GameBoot.Start();
            // Broadcast texts come from guangbo.json in the test output folder, and the sequence
            // starts at the role's DefaultGuangBoInfoIndex.
            var infos = JsonUtility.FromJson<GuangBoModel.GuangBoInfoList>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "guangbo.json"))).GuangBoInfos;
            int index = GameBoot.Role.DefaultGuangBoInfoIndex;
            // An earlier broadcast's hide, still pending, would cut this one short.
            EnginePlayer.RunSeconds(5.5f);
            Open<IdiomHowToPlayUIView>(UIDefine.Name.IdiomHowToPlay);
            Assert.True(UIModel.GuangBoColumn.activeInHierarchy);
            Assert.Equal(infos[index], UIModel.GuangBoColumn.GetComponentInChildren<Text>().text);
            // The banner is still shown after 4 seconds and hidden within the next 2, so it stays
            // up between 4 and 6 seconds.
            Assert.False(GameBoot.RunUntil(() => !UIModel.GuangBoColumn.activeSelf, 4));
            Assert.True(GameBoot.RunUntil(() => !UIModel.GuangBoColumn.activeSelf, 2));
            Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause);
            // The next screen shows the next text, wrapping by the list count: with 3 texts and
            // index 2, it shows infos[0].
            Assert.Equal(infos[(index + 1) % infos.Count], UIModel.GuangBoColumn.GetComponentInChildren<Text>().text);
            Close(UIDefine.Name.IdiomHowToPlay, UIDefine.Name.TetrisPause);
        }

        [Fact]
        public void IdiomGetSomethingSuccessGrantsItsItemAndOkCloses()
        {
            GameBoot.Start();
            int refresh = GameBoot.Model.ItemRefreshCount;
            // Opening alone, before Ok is clicked, is expected to add the 2f amount to
            // ItemRefreshCount and show it as x2.
            var view = Open<IdiomGetSomethingSuccessUIView>(UIDefine.Name.IdiomGetSomethingSuccess, 3, 2f);
            Assert.Equal(refresh + 2, GameBoot.Model.ItemRefreshCount);
            Assert.Equal("x2", view.Value.text);
            EnginePlayer.Click(view.Ok.gameObject);
            EnginePlayer.RunFrame();
            Assert.False(UIModel.IsUIActive(UIDefine.Name.IdiomGetSomethingSuccess));
        }

        [Fact]
        public void HowToPlayClosesOnATapOfItsBackground()
        {
            var view = Open<IdiomHowToPlayUIView>(UIDefine.Name.IdiomHowToPlay);
            EnginePlayer.Click(view.Close_Bg.gameObject);
            EnginePlayer.RunFrame();
            Assert.False(UIModel.IsUIActive(UIDefine.Name.IdiomHowToPlay));
        }

        [Fact]
        public void TetrisPauseTogglesSoundAndContinueCloses()
        {
            var system = ManagerMediator.GameRecord.System;
            // Sound is forced on first, so the toggle goes off and back on, with SoundClose shown
            // only while sound is off.
            system.IsSoundEffectOn = true;
            var view = Open<TetrisPauseUIView>(UIDefine.Name.TetrisPause);
            Assert.False(view.SoundClose.activeSelf);
            EnginePlayer.Click(view.btn_Sound.gameObject);
            Assert.False(system.IsSoundEffectOn);
            Assert.True(view.SoundClose.activeSelf);
            EnginePlayer.Click(view.btn_Sound.gameObject);
            Assert.True(system.IsSoundEffectOn);

            // Btn_Pause is the control the test expects to close the screen.
            EnginePlayer.Click(view.Btn_Pause.gameObject);
            EnginePlayer.RunFrame();
            Assert.False(UIModel.IsUIActive(UIDefine.Name.TetrisPause));
        }

        [Fact]
        public void TetrisReviveCountsFiveSecondsDownThenShowsTheFailResult()
        {
            Open<TetrisReviveUIView>(UIDefine.Name.TetrisRevive);
            // The screen is still open after 4.5 seconds and gone within the next one, so the
            // countdown ends between 4.5 and 5.5 seconds and opens the result screen.
            EnginePlayer.RunSeconds(4.5f);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.TetrisRevive));
            Assert.True(GameBoot.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.IdiomFillInTheBlankSuccess), 1));
            Assert.False(UIModel.IsUIActive(UIDefine.Name.TetrisRevive));
            Assert.False(GameBoot.Model.LastLevelIsPass);
            // The fail leaves LastLevelIsPass false. It is set back to true and the result screen
            // is closed, so later tests start from a passed level.
            GameBoot.Model.LastLevelIsPass = true;
            Close(UIDefine.Name.IdiomFillInTheBlankSuccess);
        }
    }
}
