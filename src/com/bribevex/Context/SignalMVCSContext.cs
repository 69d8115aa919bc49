/*
 * Base classes for the StrangeIoC contexts and for the commands and mediators that run in them. A
 * SignalMVCSContext owns one start signal. Its constructor calls the subclass's MapBindings, which
 * uses these helpers to bind a signal manager and model for injection, bind the start signal to a
 * start command, and pair views with mediators while recording which root creates each UI. Launch
 * dispatches the start signal. ContextRoot exposes the typed context and a static instance.
 * CommandBase and UIMediator give shortcuts to the UI singletons, and UIMediator routes button
 * clicks to its action tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context
{
    /// <summary>
    /// 信号上下文：构造时建立绑定，根节点Start时派发启动信号
    /// </summary>
    public abstract class SignalMVCSContext<TStartSignal> : MVCSContext where TStartSignal : Signal, new()
    {
        /// <summary>
        /// A field initializer, so the signal exists before the constructor calls MapBindings,
        /// which binds it to the start command.
        /// </summary>
        private readonly TStartSignal _startSignal = new TStartSignal();

        protected SignalMVCSContext(MonoBehaviour view) : base(view)
        {
            // The subclass's MapBindings runs here, before the subclass's own constructor body.
            MapBindings();
        }

        protected abstract void MapBindings();

        /// <summary>
        /// 绑定信号管理器和数据模型的实例以供注入，启动信号绑定启动命令
        /// </summary>
        protected void MapBindings<TSignalManager, TModel, TStartCommand>(TSignalManager signalManager, TModel model) where TStartCommand : Command, new()
        {
            InjectionBinder.Bind(typeof(TSignalManager), signalManager);
            InjectionBinder.Bind(typeof(TModel), model);
            // Dispatching the start signal from now on runs TStartCommand.
            CommandBinder.Bind(_startSignal).To<TStartCommand>();
        }

        /// <summary>
        /// 绑定界面和它的媒介者；这个界面在本上下文的根节点下创建，所以向本上下文注册
        /// </summary>
        protected void BindUIView<TView, TMediator>() where TView : View where TMediator : Mediator, new()
        {
            MediationBinder.Bind<TView, TMediator>();
            // ToArray copies the matches first because the loop writes back into NameDefineDict
            // while iterating it. If two contexts bind the same view type, the one bound last owns
            // the entry.
            foreach (var pair in UIDefine.NameDefineDict.Where(pair => pair.Value.Key == typeof(TView)).ToArray())
            {
                UIDefine.NameDefineDict[pair.Key] = new KeyValuePair<Type, GameObject>(typeof(TView), contextView.gameObject);
            }
        }

        public override void Launch()
        {
            // Runs whatever command MapBindings bound to the start signal.
            _startSignal.Dispatch();
        }
    }

    /// <summary>
    /// 上下文的根节点
    /// </summary>
    public abstract class ContextRoot<TRoot, TContext> : ContextView where TContext : MVCSContext
    {
        /// <summary>
        /// Stays null until the subclass assigns it, as IdiomRoot does in Awake.
        /// </summary>
        public static TRoot s_Instance;

        public TContext Context
        {
            // The cast expects the stored context to be a TContext; any other context type makes
            // this getter throw InvalidCastException.
            get { return (TContext)context; }
            set { context = value; }
        }
    }

    /// <summary>
    /// 命令基类
    /// </summary>
    public abstract class CommandBase : Command
    {
        /// <summary>
        /// Both shortcuts read the singleton on every access; nothing is cached.
        /// </summary>
        public UIModel UIModel => Singleton<UIModel>.Instance;
        public UISignalManager UISignalManager => Singleton<UISignalManager>.Instance;
    }

    /// <summary>
    /// 界面媒介者基类：界面按钮的点击执行ViewEventTriggerActions中对应的动作，
    /// 按钮数组中的按钮执行ArrayViewEventTriggerActions中对应的动作并传入按钮的序号
    /// </summary>
    public abstract class UIMediator : Mediator
    {
        /// <summary>
        /// Checked before the array table, so a listener found here never reaches
        /// ArrayViewEventTriggerActions.
        /// </summary>
        protected Dictionary<EventTriggerListener, Action> ViewEventTriggerActions;
        protected Dictionary<EventTriggerListener[], Action<int>> ArrayViewEventTriggerActions;

        public UIModel UIModel => Singleton<UIModel>.Instance;
        public UISignalManager UISignalManager => Singleton<UISignalManager>.Instance;

        /// <summary>
        /// A null listener is ignored. A match in the single-button table runs and stops. Otherwise
        /// the first array that contains the listener gets its position: a click on the third
        /// button of an array calls its action with 2. If a listener appears in two arrays,
        /// dictionary order decides which one wins.
        /// </summary>
        protected void OnClick(EventTriggerListener listener)
        {
            if (null == listener)
            {
                return;
            }

            if (null != ViewEventTriggerActions && ViewEventTriggerActions.TryGetValue(listener, out var action))
            {
                action();
                return;
            }

            if (null == ArrayViewEventTriggerActions)
            {
                return;
            }

            foreach (var pair in ArrayViewEventTriggerActions)
            {
                var index = Array.IndexOf(pair.Key, listener);
                if (index >= 0)
                {
                    pair.Value(index);
                    return;
                }
            }
        }
    }
}
