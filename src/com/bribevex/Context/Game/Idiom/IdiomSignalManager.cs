/*
 * Groups the game's signals into three holders (command, view and service) reached through one
 * singleton. Only the view holder declares signals. Each signal is a readonly field created once,
 * so the code that subscribes and the code that dispatches always share the same object for the
 * manager's lifetime. Views and mediators dispatch these signals to ask for UI refreshes, to
 * start, continue or quit play, and to pass values such as positions, show flags and amounts.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomSignalManager : Singleton<IdiomSignalManager>
    {
        /// <summary>
        /// The command and service holders declare no signals, so these two fields only hold empty
        /// groupings.
        /// </summary>
        public readonly CommandManager CommandSignalManager = new CommandManager();
        public readonly ViewManager ViewSignalManager = new ViewManager();
        public readonly ServiceManager ServiceSignalManager = new ServiceManager();

        public class CommandManager
        {

        }
        /// <summary>
        /// Each signal here carries either nothing or one or two typed values, and Dispatch must
        /// pass exactly those types. For example, the energy and player-init signals take a
        /// Vector3, and the lottery signal takes two floats.
        /// </summary>
        public class ViewManager
        {
            /// <summary>
            /// 使用精力。
            /// </summary>
            public readonly Signal<Vector3> IdiomUseEnergySignal = new Signal<Vector3>();
            /// <summary>
            /// 初始化玩家
            /// </summary>
            public readonly Signal<Vector3> IdiomInitPlayerSignal = new Signal<Vector3>();
            /// <summary>
            /// 开始游戏。
            /// </summary>
            public readonly Signal IdiomStartGameSignal = new Signal();
            /// <summary>
            /// 继续游戏。
            /// </summary>
            public readonly Signal IdiomContinueGameSignal = new Signal();
            /// <summary>
            /// 退出游戏。
            /// </summary>
            public readonly Signal IdiomQuitGameSignal = new Signal();
            /// <summary>
            /// 切换到下一关。
            /// </summary>
            public readonly Signal IdiomGoNextSignal  = new Signal();
            /// <summary>
            /// Parameterless, so dispatching it passes nothing to its listeners.
            /// </summary>
            public readonly Signal  IdiomFillInTheBlankNextLevelSignal = new Signal();
            /// <summary>
            /// 主UI 刷新。
            /// </summary>
            public readonly Signal IdiomMainUIRefreshSignal = new Signal();
            /// <summary>
            /// 主UI 红包刷新。
            /// </summary>
            public readonly Signal<RedPacketButtonParameter> IdiomMainUIRedPacketRefreshSignal = new Signal<RedPacketButtonParameter>();
            /// <summary>
            /// 填字UI 刷新,自动刷新数据
            /// </summary>
            public readonly Signal IdiomFillInTheBlankUIRefreshSignal = new Signal();
            /// <summary>
            /// 填字UI 红包刷新,只刷新红包的状态
            /// </summary>
            public readonly Signal<RedPacketButtonParameter> IdiomFillInTheBlankUIRedPacketRefreshSignal = new Signal<RedPacketButtonParameter>();
            /// <summary>
            /// 填字获得奖励的UI 刷新。
            /// </summary>
            public readonly Signal IdiomFillInTheBlankSuccessUIRefreshSignal = new Signal();
            /// <summary>
            /// Parameterless like its neighbours, so any listener must fetch its own data.
            /// </summary>
            public readonly Signal IdiomXiuLianInitPanel = new Signal();
            /// <summary>
            /// 填字获得奖励.。
            /// </summary>
            public readonly Signal IdiomFillInTheBlankSuccessGetWordSignal = new Signal();
            /// <summary>
            /// 成功后展示特效
            /// </summary>
            public readonly Signal IdiomFillInTheBlankSuccessShowNativeSignal = new Signal();
            /// <summary>
            /// 设置界面开关按钮
            /// </summary>
            public readonly Signal<bool> BallSetPanelShowStatusSignal = new Signal<bool>();
            /// <summary>
            /// 红包领取+刷新
            /// </summary>
            public readonly Signal PhoneRewardSignal = new Signal();
            /// <summary>
            /// 金币转盘领取金币
            /// </summary>
            public readonly Signal BallTurnSetGoldSignal = new Signal();
            /// <summary>
            /// 金币转盘转动转盘
            /// </summary>
            public readonly Signal<float,float> BallTurnStartLotterySignal = new Signal<float,float>();
            /// <summary>
            /// 消砖块界面的红包收取了
            /// </summary>
            public readonly Signal BrickRedPackGainSignal = new Signal();
            /// <summary>
            /// 转盘
            /// </summary>
            public readonly Signal TurnTableSignal = new Signal();
            /// <summary>
            /// 金币刷新信号
            /// </summary>
            public readonly Signal<float> MoenyRefreshSignal = new Signal<float>();
        }
        /// <summary>
        /// Empty, like CommandManager, so ServiceSignalManager holds an instance with no signals.
        /// </summary>
        public class ServiceManager
        {

        }
    }
}
