/*
 * Builds the StrangeIoC context for the idiom game. In Awake, IdiomRoot creates an IdiomContext,
 * and the base constructor calls MapBindings. MapBindings registers the shared IdiomSignalManager
 * and IdiomModel singletons for injection, binds the context's start signal to IdiomStartCommand,
 * and pairs each UI view with its mediator. When the context's Launch runs, IdiomStartCommand sets
 * the role id, initialises and loads the model, starts a repeating Tick on it, and opens the
 * IdiomMain UI.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 成语游戏的上下文：绑定IdiomModel、IdiomSignalManager和成语的各个界面
    /// </summary>
    public class IdiomContext : SignalMVCSContext<IdiomStartSignal>
    {
        public IdiomContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            // Any injection of IdiomSignalManager or IdiomModel in this context receives these
            // exact singleton instances, so the command's Model is Singleton<IdiomModel>.Instance.
            MapBindings<IdiomSignalManager, IdiomModel, IdiomStartCommand>(Singleton<IdiomSignalManager>.Instance, Singleton<IdiomModel>.Instance);

            // Each BindUIView also stores this context's root object against every UIDefine.Name
            // whose view type matches. Binding SettingUIView therefore sets both the Setting and
            // IdiomSetting entries.
            BindUIView<ChipMainUIView, ChipMainUIMediator>();
            BindUIView<DailyMissionUIView, DailyMissionUIMediator>();
            BindUIView<DailySignUIView, DailySignUIMediator>();
            BindUIView<GameWinUIView, GameWinUIMediator>();
            BindUIView<GeXingHuaUIView, GeXingHuaUIMediator>();
            BindUIView<GetItemUIView, GetItemUIMediator>();
            BindUIView<IdiomFillInTheBlankUIView, IdiomFillInTheBlankUIMediator>();
            BindUIView<IdiomFillInTheBlankSuccessUIView, IdiomFillInTheBlankSuccessUIMediator>();
            BindUIView<IdiomGetSomethingSuccessUIView, IdiomGetSomethingSuccessUIMediator>();
            BindUIView<IdiomGetTiLiUIView, IdiomGetTiLiUIMediator>();
            BindUIView<IdiomRewardUIView, IdiomRewardUIMediator>();
            BindUIView<IdiomHowToPlayUIView, IdiomHowToPlayUIMediator>();
            BindUIView<IdiomMainUIView, IdiomMainUIMediator>();
            BindUIView<RedPacketTiXianUIView, RedPacketTiXianUIMediator>();
            BindUIView<SettingUIView, SettingUIMediator>();
            BindUIView<TableUIView, TableUIMediator>();
            BindUIView<TetrisPauseUIView, TetrisPauseUIMediator>();
            BindUIView<TetrisReviveUIView, TetrisReviveUIMediator>();
            BindUIView<TurnTableUIView, TurnTableUIMediator>();
        }
    }

    /// <summary>
    /// 成语游戏的根节点
    /// </summary>
    public class IdiomRoot : ContextRoot<IdiomRoot, IdiomContext>
    {
        /// <summary>
        /// s_Instance is set before the context is built. DontDestroyOnLoad keeps this root, and
        /// the context it holds, alive when scenes change.
        /// </summary>
        void Awake()
        {
            s_Instance = this;
            Context = new IdiomContext(this);
            Object.DontDestroyOnLoad(this);
        }
    }

    /// <summary>
    /// 启动成语游戏：初始化并加载数据，之后每帧调用IdiomModel.Tick，打开主界面
    /// </summary>
    public class IdiomStartCommand : CommandBase
    {
        [Inject]
        public IdiomModel Model { get; set; }

        /// <summary>
        /// Steps run in this order: RoleId, Init, OnLoadData, the loop named IdiomModelTick that
        /// passes Time.deltaTime to Tick, and last the IdiomMain open. The main UI is only opened
        /// once the model has loaded its data.
        /// </summary>
        public override void Execute()
        {
            // 单机版只有一个本地角色：登录本应设置的角色id在这里设置，进度才会保存
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.RoleId = 1;
            Model.Init();
            Model.OnLoadData();
            ManagerMediator.TaskQueueManager.LoopAction(() => Model.Tick(Time.deltaTime), 0, true, "IdiomModelTick");
            UISignalManager.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.IdiomMain });
        }
    }
}
