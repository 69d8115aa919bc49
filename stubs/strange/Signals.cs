// Stands in for StrangeIoC's signals (strange.extensions.signal.impl): listeners are called on each
// Dispatch, then the commands a context bound to the signal run with the dispatched values.
using System;

// Named in a using line; nothing is taken from it.
namespace strange.extensions.dispatcher.eventdispatcher.api { }

namespace strange.extensions.signal.impl
{
    public abstract class BaseSignal
    {
        /// <summary>The command bindings of the contexts; they survive RemoveAllListeners.</summary>
        internal Action<object[]> CommandCallback;

        /// <summary>The types of the dispatched values, in order.</summary>
        internal abstract Type[] GetTypes();

        protected static TDelegate AddUnique<TDelegate>(TDelegate listeners, TDelegate callback) where TDelegate : Delegate
        {
            if (listeners != null && Array.IndexOf(listeners.GetInvocationList(), callback) >= 0)
            {
                return listeners;
            }
            return (TDelegate)Delegate.Combine(listeners, callback);
        }
    }

    public class Signal : BaseSignal
    {
        private Action _listeners;

        public void AddListener(Action callback) => _listeners = AddUnique(_listeners, callback);
        public void RemoveListener(Action callback) => _listeners -= callback;
        internal override Type[] GetTypes() => Type.EmptyTypes;

        public void Dispatch()
        {
            _listeners?.Invoke();
            CommandCallback?.Invoke(new object[0]);
        }
    }

    public class Signal<T> : BaseSignal
    {
        private Action<T> _listeners;

        public void AddListener(Action<T> callback) => _listeners = AddUnique(_listeners, callback);
        public void RemoveListener(Action<T> callback) => _listeners -= callback;
        public void RemoveAllListeners() => _listeners = null;
        internal override Type[] GetTypes() => new[] { typeof(T) };

        public void Dispatch(T type1)
        {
            _listeners?.Invoke(type1);
            CommandCallback?.Invoke(new object[] { type1 });
        }
    }

    public class Signal<T, U> : BaseSignal
    {
        private Action<T, U> _listeners;

        public void AddListener(Action<T, U> callback) => _listeners = AddUnique(_listeners, callback);
        public void RemoveListener(Action<T, U> callback) => _listeners -= callback;
        internal override Type[] GetTypes() => new[] { typeof(T), typeof(U) };

        public void Dispatch(T type1, U type2)
        {
            _listeners?.Invoke(type1, type2);
            CommandCallback?.Invoke(new object[] { type1, type2 });
        }
    }
}
