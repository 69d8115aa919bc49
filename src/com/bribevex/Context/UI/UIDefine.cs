/*
 * Names every UI and maps each name to the view type behind it and to the context root under which
 * it is created. OpenType tells OpenUICommand whether a UI replaces the screen or stacks above it.
 * Every NameDefineDict entry starts with a null root. SignalMVCSContext.BindUIView fills the root
 * in when a context binds the matching view type.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Context.Game.Idiom;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 界面定义
    /// </summary>
    public static class UIDefine
    {
        /// <summary>
        /// 界面名字（UIConfig.json中按数值配置）
        /// </summary>
        public enum Name
        {
            /// <summary>
            /// Values are explicit, so reordering members keeps their numbers. A new name needs a
            /// number not already taken.
            /// </summary>
            MessageBox = 1,
            MessageBox1 = 2,
            MessageBox2 = 3,
            MessageBox3 = 4,
            MessageTextBox = 5,
            MessageBoxBuy = 6,
            MessageBoxConnection = 7,

            /// <summary>
            /// Login, CreateHuman, SceneLoading and the NewerGuide names have no NameDefineDict
            /// entry, so BindUIView never records a root for them.
            /// </summary>
            Login = 10,
            CreateHuman = 11,
            SceneLoading = 12,
            ChipMain = 13,
            IdiomReward = 14,
            IdiomSetting = 15,

            NewerGuide_FirstWindow = 20,
            NewerGuide_EndChoose = 21,
            NewerGuide_Chapter_Choose_Duo_Dang = 22,
            NewerGuide_Chapter_Choose_GeDang = 23,
            NewerGuide_Chapter_Choose_GeDuoDang = 24,
            NewerGuide_Chapter_Choose = 25,
            NewerGuide_Chapter1 = 26,

            /// <summary>
            /// IdiomMain is the UI that IdiomStartCommand and ReturnToMainUICommand open.
            /// </summary>
            IdiomMain = 100,
            IdiomFillInTheBlank = 101,
            IdiomFillInTheBlankSuccess = 102,
            GameWin = 103,
            Setting = 104,
            Table = 105,
            GetItem = 106,
            DailySign = 107,
            DailyMission = 108,
            TurnTable = 109,
            RedPacketTiXian = 110,
            GeXingHua = 111,
            IdiomGetTiLi = 112,
            IdiomGetSomethingSuccess = 113,
            IdiomHowToPlay = 114,
            TetrisPause = 115,
            TetrisRevive = 116,
        }

        /// <summary>
        /// 打开方式：全屏界面盖住之前的界面，弹窗在当前全屏界面之上
        /// </summary>
        public enum OpenType
        {
            /// <summary>
            /// Opening a FullScreen UI hides other active views and pushes it onto
            /// FullScreenUINames. A PopUp joins the newest full-screen UI's popup list.
            /// </summary>
            FullScreen,
            PopUp,
        }

        /// <summary>
        /// 界面的组件类型，和创建它的上下文根节点（绑定界面时设置）
        /// </summary>
        public static readonly Dictionary<Name, KeyValuePair<Type, GameObject>> NameDefineDict = new Dictionary<Name, KeyValuePair<Type, GameObject>>
        {
            { Name.MessageBox, Define(typeof(MessageBoxUIView)) },
            { Name.MessageBox1, Define(typeof(MessageBox1UIView)) },
            { Name.MessageBox2, Define(typeof(MessageBox2UIView)) },
            { Name.MessageBox3, Define(typeof(MessageBox3UIView)) },
            { Name.MessageTextBox, Define(typeof(MessageTextBoxUIView)) },
            { Name.MessageBoxBuy, Define(typeof(MessageBoxBuyUIView)) },
            { Name.MessageBoxConnection, Define(typeof(MessageBoxConnectionUIView)) },

            { Name.IdiomMain, Define(typeof(IdiomMainUIView)) },
            { Name.IdiomFillInTheBlank, Define(typeof(IdiomFillInTheBlankUIView)) },
            { Name.IdiomFillInTheBlankSuccess, Define(typeof(IdiomFillInTheBlankSuccessUIView)) },
            { Name.GameWin, Define(typeof(GameWinUIView)) },
            { Name.Setting, Define(typeof(SettingUIView)) },
            { Name.IdiomSetting, Define(typeof(SettingUIView)) },
            { Name.IdiomReward, Define(typeof(IdiomRewardUIView)) },
            { Name.ChipMain, Define(typeof(ChipMainUIView)) },
            { Name.Table, Define(typeof(TableUIView)) },
            { Name.GetItem, Define(typeof(GetItemUIView)) },
            { Name.DailySign, Define(typeof(DailySignUIView)) },
            { Name.DailyMission, Define(typeof(DailyMissionUIView)) },
            { Name.TurnTable, Define(typeof(TurnTableUIView)) },
            { Name.RedPacketTiXian, Define(typeof(RedPacketTiXianUIView)) },
            { Name.GeXingHua, Define(typeof(GeXingHuaUIView)) },
            { Name.IdiomGetTiLi, Define(typeof(IdiomGetTiLiUIView)) },
            { Name.IdiomGetSomethingSuccess, Define(typeof(IdiomGetSomethingSuccessUIView)) },
            { Name.IdiomHowToPlay, Define(typeof(IdiomHowToPlayUIView)) },
            { Name.TetrisPause, Define(typeof(TetrisPauseUIView)) },
            { Name.TetrisRevive, Define(typeof(TetrisReviveUIView)) },
        };

        /// <summary>
        /// Builds an entry with a null root. IdiomContext later replaces the root for the types it
        /// binds. Two names can share one type: Setting and IdiomSetting both map to SettingUIView.
        /// </summary>
        private static KeyValuePair<Type, GameObject> Define(Type viewType)
        {
            return new KeyValuePair<Type, GameObject>(viewType, null);
        }
    }
}
