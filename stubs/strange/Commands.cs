// Stands in for StrangeIoC's signal command binding (strange.extensions.command.impl): on each
// Dispatch of a bound signal a new command is made, given the signal's values by their declared
// types and the context's bindings, and executed.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    public abstract class Command
    {
        public abstract void Execute();
    }

    public class CommandBinder
    {
        private readonly InjectionBinder _injectionBinder;

        public CommandBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        public Binding Bind(BaseSignal signal) => new Binding(this, signal);

        public class Binding
        {
            private readonly CommandBinder _binder;
            private readonly BaseSignal _signal;

            internal Binding(CommandBinder binder, BaseSignal signal)
            {
                _binder = binder;
                _signal = signal;
            }

            public void To<TCommand>() where TCommand : Command, new()
            {
                var types = _signal.GetTypes();
                _signal.CommandCallback += data =>
                {
                    var values = new Dictionary<Type, object>();
                    for (var i = 0; i < types.Length; i++)
                    {
                        values[types[i]] = data[i];
                    }
                    _binder._injectionBinder.Inject(new TCommand(), values).Execute();
                };
            }
        }
    }
}
