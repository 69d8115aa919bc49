/*
 * Wires the UI layer of a Strange IoC signal context: UISignalManager holds one readonly signal
 * per UI action, UIContext binds each of those signals to the command that handles it and pairs
 * each message-box view with its mediator, and UIRoot creates the context when its component
 * wakes. Dispatching a signal on the shared manager instance runs its bound command, so binding
 * and dispatch must use the same instance.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.UI
{
    public class UIStartSignal : Signal
    {
    }

    /// <summary>
    /// UI信号管理器
    /// </summary>
    public class UISignalManager : Singleton<UISignalManager>
    {
        /// <summary>
        /// Signals are readonly and created together with the manager, so the objects bound in
        /// MapBindings stay the ones callers dispatch on for the manager's whole lifetime.
        /// </summary>
        public readonly Signal<OpenUICommand.CommandParam> OpenUISignal = new Signal<OpenUICommand.CommandParam>();
        public readonly Signal<UIDefine.Name> BackOpenFormerUIsSignal = new Signal<UIDefine.Name>();
        
        public readonly Signal<UIDefine.Name> CloseUISignal = new Signal<UIDefine.Name>();
        public readonly Signal<UIDefine.Name> CloseUIAndPromptSignal = new Signal<UIDefine.Name>();
        public readonly Signal CloseAllUIBeforeChangeSceneSignal = new Signal();

        public readonly Signal<bool> ShowHideAllUISignal = new Signal<bool>();

        public readonly Signal<string> ShowPromptSignal = new Signal<string>();
        /// <summary>
        /// Carries a string and a Transform together as one dispatch to the QiPaoCommand bound
        /// below.
        /// </summary>
        public readonly Signal<string,UnityEngine.Transform> QiPaoSignal = new Signal<string,UnityEngine.Transform>();


        public readonly Signal<OpenMessageBoxCommand.CommandParam> OpenMessageBoxSignal = new Signal<OpenMessageBoxCommand.CommandParam>();
        public readonly Signal ReturnToMainUISignal = new Signal();

        public readonly Signal<IUI3DActorController> ShowUI3DActorSignal = new Signal<IUI3DActorController>();
        public readonly Signal<IUI3DActorController> HideUI3DActorSignal = new Signal<IUI3DActorController>();
        
        /// <summary>
        /// The bool and the SpriteId are dispatched together as a single call.
        /// </summary>
        public readonly Signal<bool,SpriteId> ShowOrHideSceneBackgroundSignal = new Signal<bool, SpriteId>();

        public readonly Signal<AddExpPromptCommand.CommandParam> AddExpPromptSignal = new Signal<AddExpPromptCommand.CommandParam>();

        public readonly Signal<ZhanLiChangePromptCommand.CommandParam> ZhanLiChangePromptSignal = new Signal<ZhanLiChangePromptCommand.CommandParam>();
    }

    /// <inheritdoc />
    /// <summary>
    /// UI上下文
    /// </summary>
    public class UIContext : SignalMVCSContext<UIStartSignal>
    {
        /// <inheritdoc />
        public UIContext(UnityEngine.MonoBehaviour view) : base(view)
        {
        }

        /// <inheritdoc />
        protected override void MapBindings()
        {
            // Passes the shared signal manager and model instances with UIStartCommand as type
            // argument; every later binding reads its signal from that same manager instance.
            MapBindings<UISignalManager, UIModel, UIStartCommand>(Singleton<UISignalManager>.Instance, Singleton<UIModel>.Instance);

            // CommandBinder maps each signal to one command type, so dispatching OpenUISignal with
            // a CommandParam runs OpenUICommand with that payload.
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.OpenUISignal).To<OpenUICommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.BackOpenFormerUIsSignal).To<BackOpenFormerUIsCommand>();

            CommandBinder.Bind(Singleton<UISignalManager>.Instance.CloseUISignal).To<CloseUICommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.CloseUIAndPromptSignal).To<CloseUIAndPromptCommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.CloseAllUIBeforeChangeSceneSignal).To<CloseAllUIBeforeChangeSceneCommand>();

            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ShowPromptSignal).To<ShowPromptCommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ShowHideAllUISignal).To<ShowHideAllUICommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.QiPaoSignal).To<Game.UI.QiPaoCommand>();

            CommandBinder.Bind(Singleton<UISignalManager>.Instance.OpenMessageBoxSignal).To<OpenMessageBoxCommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ReturnToMainUISignal).To<ReturnToMainUICommand>();

            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ShowUI3DActorSignal).To<ShowUI3DActorCommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.HideUI3DActorSignal).To<HideUI3DActorCommand>();

            CommandBinder.Bind(Singleton<UISignalManager>.Instance.AddExpPromptSignal).To<AddExpPromptCommand>();
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ZhanLiChangePromptSignal).To<ZhanLiChangePromptCommand>();
            
            CommandBinder.Bind(Singleton<UISignalManager>.Instance.ShowOrHideSceneBackgroundSignal).To<ShowOrHideSceneBackgroundCommand>();
            // This signal belongs to GuangBoSignalManager rather than UISignalManager, yet its
            // command is bound in this context.
            CommandBinder.Bind(Singleton<Game.GuangBo.GuangBoSignalManager>.Instance.GuangBoColumnSignal).To<Game.GuangBo.GuangBoColumnCommand>();
            

            // Each call pairs a view type with its mediator type; the seven message-box views are
            // each bound once.
            BindUIView<MessageBoxUIView, MessageBoxUIMediator>();
            BindUIView<MessageBox1UIView, MessageBox1UIMediator>();
            BindUIView<MessageBox2UIView, MessageBox2UIMediator>();
            BindUIView<MessageBox3UIView, MessageBox3UIMediator>();
            BindUIView<MessageTextBoxUIView, MessageTextBoxUIMediator>();
            BindUIView<MessageBoxBuyUIView, MessageBoxBuyUIMediator>();
            BindUIView<MessageBoxConnectionUIView, MessageBoxConnectionUIMediator>();
        }
    }
    public class UIRoot : ContextRoot<UIRoot, UIContext>
    {
        /// <inheritdoc />
        void Awake()
        {
            // Stores this component as the static instance, then creates the context with this
            // component as its view.
            s_Instance = this;
            Context = new UIContext(this);
            // DontDestroyOnLoad keeps the root, and with it the context it holds, alive across
            // scene loads.
            UnityEngine.Object.DontDestroyOnLoad(this);
        }
    }
}
