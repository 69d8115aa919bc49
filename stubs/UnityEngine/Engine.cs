// Stand-in of the Unity engine: the scene, the frame loop (lifecycle messages, coroutines, Invoke,
// deferred Destroy), Instantiate's deep copy and the placeholders made for art the project doesn't ship.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class Engine
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float at, rate; public bool cancelled; }

        internal static readonly List<GameObject> SceneObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();

        internal static void Activate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                ActivateComponent(c);
            }
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf && go.activeInHierarchy) Activate(child.gameObject);
        }

        internal static void ActivateComponent(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.destroyed) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Behaviours.Add(mb);
                Messages.Call(mb, "Awake");
            }
            if (mb.enabled && !mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.enabledCalled = true;
                Messages.Call(mb, "OnEnable");
                if (!mb.startQueued) { mb.startQueued = true; pendingStart.Add(mb); }
            }
        }

        internal static void DisableComponent(Component c)
        {
            if (!(c is MonoBehaviour mb) || !mb.enabledCalled) return;
            mb.enabledCalled = false;
            Messages.Call(mb, "OnDisable");
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                DisableComponent(c);
                foreach (var co in Coroutines) if (co.owner == c) co.done = true;
            }
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        internal static void DestroyLater(Object obj, float at) => pendingDestroy.Add((obj, at));

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                    if (go.activeInHierarchy) Deactivate(go);
                    go.transform.Detach();
                    MarkDestroyed(go);
                    break;
                case Transform _:
                    Debug.LogError("Can't destroy Transform component");
                    break;
                case Component c:
                    DisableComponent(c);
                    if (c is MonoBehaviour mb && mb.awoken) { Messages.Call(mb, "OnDestroy"); Behaviours.Remove(mb); }
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (var child in go.transform.children.ToArray()) MarkDestroyed(child.gameObject);
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken) { Messages.Call(mb, "OnDestroy"); Behaviours.Remove(mb); }
            foreach (var c in go.components) c.destroyed = true;
            go.destroyed = true;
            SceneObjects.Remove(go);
        }

        // One frame: input (the player's action, delivered as Unity's EventSystem does in its
        // Update), Start, Update, Invoke, coroutines, LateUpdate, then the Destroy calls due.
        internal static void RunFrame(Action input = null)
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;

            Input.BeginFrame();
            RunStarts();
            input?.Invoke();
            // FixedUpdate and OnGUI are never sent in this stub; of the per-frame messages only
            // Update and LateUpdate run, unlike Unity.
            foreach (var mb in Behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "Update");

            foreach (var inv in Invokes.ToArray())
            {
                while (!inv.cancelled && inv.at <= Time.time)
                {
                    if (inv.owner.destroyed) { inv.cancelled = true; break; }
                    if (inv.rate > 0) inv.at += inv.rate; else inv.cancelled = true;
                    Messages.Call(inv.owner, inv.method);
                }
            }
            Invokes.RemoveAll(i => i.cancelled);

            foreach (var co in Coroutines.ToArray())
                if (co.lastFrame != Time.frameCount && !co.endOfFrame)
                    co.Run();
            Coroutines.RemoveAll(c => c.done);

            foreach (var mb in Behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "LateUpdate");

            foreach (var co in Coroutines.ToArray())
                if (co.endOfFrame)
                {
                    co.endOfFrame = false;
                    co.Run();
                }
            Coroutines.RemoveAll(c => c.done);

            foreach (var d in pendingDestroy.ToArray())
                if (d.at <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
        }

        static void RunStarts()
        {
            bool progress = true;
            while (progress)
            {
                progress = false;
                foreach (var mb in pendingStart.ToArray())
                {
                    if (mb.destroyed) { pendingStart.Remove(mb); continue; }
                    if (!mb.isActiveAndEnabled) continue;
                    pendingStart.Remove(mb);
                    mb.started = true;
                    progress = true;
                    Messages.Call(mb, "Start");
                }
            }
        }
    }

    // Deep copy for Instantiate: hierarchy and components; public and [SerializeField] fields of game
    // components, every field of engine components; references inside the copied hierarchy remapped.
    static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, Action<Transform> setup = null)
        {
            switch (original)
            {
                case GameObject go:
                    return CloneGameObject(go, parent, setup);
                case Component c:
                    var copy = CloneGameObject(c.gameObject, parent, setup);
                    return copy.components[c.gameObject.components.IndexOf(c)];
                default:
                    // An object that is neither a game object nor a component is copied with
                    // MemberwiseClone here, so its arrays, lists and nested objects stay shared
                    // with the original, while Unity's Instantiate copies their serialized data.
                    var o = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                    o.ResetId();
                    o.name = original.name + "(Clone)";
                    return o;
            }
        }

        static GameObject CloneGameObject(GameObject src, Transform parent, Action<Transform> setup)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Build(src, map);
            copy.name = src.name + "(Clone)";
            copy.isInstanceRoot = true;
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, c.GetType(), map);
            if (parent != null) copy.transform.AttachQuiet(parent);
            if (setup != null) setup(copy.transform);
            copy.activeSelfValue = false;
            copy.SetActive(src.activeSelf);
            return copy;
        }

        static GameObject Build(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false, src.transform is RectTransform)
            {
                isPlaceholder = src.isPlaceholder, tag = src.tag, layer = src.layer, activeSelfValue = src.activeSelf,
                autoAdded = src.autoAdded == null ? null : new HashSet<Type>(src.autoAdded)
            };
            map[src] = go;
            go.transform.CopyFrom(src.transform);
            map[src.transform] = go.transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObjectValue = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in src.transform.children)
                Build(child.gameObject, map).transform.AttachQuiet(go.transform);
            return go;
        }

        static bool IsEngineType(Type t) => t.Namespace != null && t.Namespace.StartsWith("UnityEngine");

        static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = engine || (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField))));
                    if (serialized) f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                // A UnityEvent comes out empty in the copy, so persistent listeners on the
                // original are lost, whereas Unity's Instantiate copies them.
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType());
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(CopyValue(x, map));
                    return nl;
            }
            var type = v.GetType();
            if (type.IsClass && type.IsDefined(typeof(SerializableAttribute)) && !IsEngineType(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var n = Activator.CreateInstance(type);
                CopyFields(v, n, type, map);
                return n;
            }
            return v;
        }
    }

    // Blank stand-ins for art the project doesn't ship: a prefab whose instances make the children and
    // components their code looks up, on first lookup.
    static class Placeholders
    {
        internal static GameObject Prefab(string path)
        {
            return new GameObject(System.IO.Path.GetFileName(path), true, true) { isPlaceholder = true };
        }

        internal static Transform AddChild(Transform parent, string name)
        {
            var go = new GameObject(name, parent.gameObject.isAsset, true) { isPlaceholder = true };
            go.transform.SetParent(parent, false);
            return go.transform;
        }
    }
}
