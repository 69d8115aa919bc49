// Stand-in of the Unity engine: objects, game objects, components, transforms and their lifecycle
// (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int _nextId;
        int _id = ++_nextId;
        internal void ResetId() { _id = ++_nextId; destroyed = false; }
        internal bool destroyed;
        string _name = "";

        public virtual string name { get => _name; set => _name = value ?? ""; }

        public override int GetHashCode() => _id;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent);
        /// <summary>
        /// The worldPositionStays flag is ignored in this stub, so every overload attaches the copy
        /// to parent in the same way; Unity keeps the world position only when this flag is true.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Cloner.Clone(original, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, t => { t.position = position; t.rotation = rotation; });
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            Engine.DestroyLater(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj) { if (!(obj is null)) Engine.DestroyNow(obj); }
        /// <summary>
        /// This does nothing in this stub, whereas Unity keeps the target's root object alive when
        /// a new scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var go in Engine.SceneObjects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T g) list.Add(g);
                foreach (var c in go.components) if (c is T t) list.Add(t);
            }
            return list.ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool isAsset;        // a prefab asset: never runs
        internal bool isPlaceholder;  // made for art the project doesn't ship
        internal bool isInstanceRoot; // the root of an Instantiate copy
        internal HashSet<Type> autoAdded;
        Transform _transform;

        public GameObject(string name, params Type[] types) : this(name, false, types.Contains(typeof(RectTransform)))
        {
            foreach (var t in types) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        internal GameObject(string name, bool asset, bool rect)
        {
            this.name = name;
            isAsset = asset;
            _transform = rect ? new RectTransform() : new Transform();
            _transform.gameObjectValue = this;
            components.Add(_transform);
            if (!asset) Engine.SceneObjects.Add(this);
        }

        public Transform transform => _transform;
        public bool activeSelf => activeSelfValue;
        public bool active => activeInHierarchy;
        public bool activeInHierarchy => !destroyed && !isAsset && activeSelfValue && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Any string is taken as a tag in this stub, unlike Unity, which throws when a tag that is
        /// not defined in the project's tag list is set.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (!was && now) Engine.Activate(this);
            else if (was && !now) Engine.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && !(_transform is RectTransform))
            {
                var rt = new RectTransform { gameObjectValue = this };
                rt.CopyFrom(_transform);
                components[components.IndexOf(_transform)] = rt;
                _transform = rt;
                return rt;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObjectValue = this;
            // As Unity's serializer does, a serialized curve field is never null (an empty curve).
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType == typeof(AnimationCurve) && f.GetValue(c) == null) f.SetValue(c, new AnimationCurve());
            components.Add(c);
            if (activeInHierarchy) Engine.ActivateComponent(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder, a missing type is added on first lookup, at most once per type as
            // autoAdded records, so a component of that type destroyed later is not made again;
            // Unity's GetComponent only returns null here.
            if (isPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && (autoAdded ??= new HashSet<Type>()).Add(type))
                return AddComponent(type);
            return null;
        }
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        // Like GetComponent, a placeholder that has none gets one: the prefab would have held it.
        public T GetComponentInChildren<T>(bool includeInactive) { var c = GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); return c != null || !isPlaceholder ? c : GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.GetComponents<T>());
            foreach (var child in go.transform.children.ToArray()) Collect(child.gameObject, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponents<T>();
                if (c.Length > 0) return c[0];
            }
            return default;
        }

        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                var parts = name.TrimStart('/').Split('/', 2);
                var root = Engine.SceneObjects.FirstOrDefault(g => g.transform.parent == null && g.activeInHierarchy && g.name == parts[0]);
                var found = root?.transform.Find(parts[1]);
                return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
            }
            var go = Engine.SceneObjects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
            if (go != null) return go;
            // Missing art: a named part of a world prefab the project doesn't ship is made as a child
            // of the latest placeholder prefab instance in the world, as that prefab would hold it.
            var holder = Engine.SceneObjects.LastOrDefault(g => g.isPlaceholder && g.activeInHierarchy && (g.transform.parent == null || !g.transform.parent.gameObject.isPlaceholder) && g.GetComponentInParent<Canvas>() == null);
            return holder?.transform.Find(name)?.gameObject;
        }

        /// <summary>
        /// The options argument is ignored in this stub: a missing method just does nothing,
        /// whereas Unity reports an error under RequireReceiver when no component has the method.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed) Messages.Call(mb, methodName, value);
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            SendMessage(methodName, parameter, options);
            foreach (var child in transform.children.ToArray()) child.gameObject.BroadcastMessage(methodName, parameter, options);
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectValue;
        internal bool awoken, startQueued, started, enabledCalled;

        public GameObject gameObject => gameObjectValue;
        public Transform transform => gameObjectValue.transform;
        public override string name { get => gameObjectValue.name; set => gameObjectValue.name = value; }

        public T GetComponent<T>() => gameObjectValue.GetComponent<T>();
        public Component GetComponent(Type type) => gameObjectValue.GetComponent(type);
        public T GetComponentInChildren<T>() => gameObjectValue.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObjectValue.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObjectValue.GetComponentInParent<T>();
        public void BroadcastMessage(string methodName) => gameObjectValue.BroadcastMessage(methodName);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (gameObjectValue == null || !gameObjectValue.activeInHierarchy) return;
                if (value) Engine.ActivateComponent(this); else Engine.DisableComponent(this);
            }
        }
        public bool isActiveAndEnabled => _enabled && gameObjectValue.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            Engine.Coroutines.Add(co);
            co.Run();
            return co;
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)Messages.Call(this, methodName, value);
            var co = StartCoroutine(routine);
            co.methodName = methodName;
            return co;
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in Engine.Coroutines) if (co.owner == this && co.root == routine) co.done = true;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
        public void CancelInvoke(string methodName) { foreach (var i in Engine.Invokes) if (i.owner == this && i.method == methodName) i.cancelled = true; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal bool endOfFrame;  // resumes after this frame's LateUpdate
        float waitUntil = float.MinValue;
        Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            if (routine != null) stack.Push(routine); else done = true;
        }

        internal int lastFrame = -1;

        // A step that throws ends the coroutine, as in Unity, and the exception is logged.
        internal void Run()
        {
            try { Step(); }
            catch (Exception e) { done = true; Debug.LogException(e); }
        }

        // Runs the routine until it yields something that waits; called once a frame.
        void Step()
        {
            if (done) return;
            lastFrame = Time.frameCount;
            if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
            if (Time.time < waitUntil || (waitFor != null && !waitFor.done)) return;
            waitFor = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                switch (top.Current)
                {
                    case IEnumerator nested: stack.Push(nested); continue;
                    case WaitForSeconds w: waitUntil = Time.time + w.seconds; return;
                    case WaitForEndOfFrame _: endOfFrame = true; return;
                    case Coroutine c: waitFor = c; return;
                    default: return;
                }
            }
            done = true;
        }
    }

    // Message methods of MonoBehaviours (private, found by name).
    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return cache[(type, name)] = m;
        }

        internal static object Call(Component target, string name, object arg = null)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }
    }
}
