// Stands in for StrangeIoC's context (strange.extensions.context.impl): the binders of one context,
// and the MonoBehaviour at the root of its objects, which launches it in Start.
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
    public abstract class MVCSContext
    {
        public readonly InjectionBinder InjectionBinder = new InjectionBinder();
        public readonly CommandBinder CommandBinder;
        public readonly MediationBinder MediationBinder;
        public readonly MonoBehaviour contextView;

        protected MVCSContext(MonoBehaviour view)
        {
            contextView = view;
            CommandBinder = new CommandBinder(InjectionBinder);
            MediationBinder = new MediationBinder(InjectionBinder);
        }

        /// <summary>Starts the context once every binding is made.</summary>
        public abstract void Launch();
    }

    public class ContextView : MonoBehaviour
    {
        public MVCSContext context;

        protected virtual void Start()
        {
            context.Launch();
        }
    }
}
