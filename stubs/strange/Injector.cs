// Stands in for StrangeIoC's injector (strange.extensions.injector.*): fills the public [Inject]
// properties of an object from values bound by type, then calls its [PostConstruct] methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace strange.extensions.injector.api
{
    public enum InjectionBindingScope
    {
        SINGLE_CONTEXT,
        CROSS_CONTEXT,
    }
}

namespace strange.extensions.injector.impl
{
    public class InjectionBinder
    {
        private readonly Dictionary<Type, object> _values = new Dictionary<Type, object>();

        public void Bind(Type type, object value) => _values[type] = value;

        /// <summary>
        /// Values of <paramref name="extra"/> (e.g. a signal's, by its declared types) come before the
        /// bindings; a property with neither is left as it is.
        /// </summary>
        public T Inject<T>(T target, Dictionary<Type, object> extra = null)
        {
            foreach (var property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.IsDefined(typeof(Inject), true) || !property.CanWrite)
                {
                    continue;
                }
                if ((null != extra && extra.TryGetValue(property.PropertyType, out var value)) ||
                    _values.TryGetValue(property.PropertyType, out value))
                {
                    property.SetValue(target, value);
                }
            }

            var postConstructs = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.IsDefined(typeof(PostConstruct), true))
                .OrderBy(m => m.GetCustomAttribute<PostConstruct>(true).priority);
            foreach (var method in postConstructs)
            {
                method.Invoke(target, null);
            }
            return target;
        }
    }
}
