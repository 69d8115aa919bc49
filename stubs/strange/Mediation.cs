// Stands in for StrangeIoC's mediation (strange.extensions.mediation.*): a View registers with the
// context above it in Start (after whoever made it has set it up) and is injected; if its type is
// bound, a new mediator gets the view injected and OnRegister runs. OnRemove runs when the view is
// destroyed.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.api
{
    public enum MediationEvent
    {
        AWAKE,
        DESTROYED,
    }
}

namespace strange.extensions.mediation.impl
{
    public class View : MonoBehaviour
    {
        private MediationBinder _registeredWith;

        /// <summary>
        /// Registration happens only here, while StrangeIoC's View already tries to register in
        /// Awake.
        /// </summary>
        protected virtual void Start()
        {
            var contextView = GetComponentInParent<ContextView>();
            if (null == contextView || null == contextView.context)
            {
                return;
            }
            _registeredWith = contextView.context.MediationBinder;
            _registeredWith.Trigger(MediationEvent.AWAKE, this);
        }

        protected virtual void OnDestroy()
        {
            _registeredWith?.Trigger(MediationEvent.DESTROYED, this);
            _registeredWith = null;
        }
    }

    public class Mediator
    {
        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    public class MediationBinder
    {
        private readonly InjectionBinder _injectionBinder;
        private readonly Dictionary<Type, Type> _mediatorTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<View, Mediator> _mediators = new Dictionary<View, Mediator>();

        public MediationBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        public void Bind<TView, TMediator>() where TView : View where TMediator : Mediator, new()
        {
            _mediatorTypes[typeof(TView)] = typeof(TMediator);
        }

        public void Trigger(MediationEvent evt, View view)
        {
            if (MediationEvent.DESTROYED == evt)
            {
                if (_mediators.Remove(view, out var mediator))
                {
                    mediator.OnRemove();
                }
                return;
            }

            var viewType = view.GetType();
            _injectionBinder.Inject(view);
            if (!_mediatorTypes.TryGetValue(viewType, out var mediatorType))
            {
                return;
            }
            // Creates a plain object held in a dictionary, while a StrangeIoC mediator is a
            // MonoBehaviour added to the view's GameObject.
            var newMediator = (Mediator)Activator.CreateInstance(mediatorType);
            _injectionBinder.Inject(newMediator, new Dictionary<Type, object> { { viewType, view } });
            _mediators[view] = newMediator;
            newMediator.OnRegister();
        }
    }
}
