// Stand-in of the Unity engine: Input (a mouse-like pointer and keys, set by the player for one frame)
// and UnityEngine.EventSystems (pointer events delivered to UI objects as Unity's EventSystem does).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Touch
    {
        public int fingerId { get; set; }
    }

    public static class Input
    {
        internal static Vector3 nextMouse;
        internal static bool nextFire;
        internal static readonly HashSet<string> nextKeys = new HashSet<string>();
        static bool fire;
        static readonly HashSet<string> keys = new HashSet<string>();

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new System.ArgumentException("Index out of bounds.");
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire;
        public static bool GetKeyDown(string name) => keys.Contains(name);

        internal static void BeginFrame()
        {
            mousePosition = nextMouse;
            fire = nextFire;
            keys.Clear();
            keys.UnionWith(nextKeys);
            nextFire = false;
            nextKeys.Clear();
        }

        internal static void EndFrame()
        {
            fire = false;
            keys.Clear();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public class EventSystem : Behaviour
    {
        static EventSystem _current;
        public static EventSystem current => _current ??= new GameObject("EventSystem").AddComponent<EventSystem>();
        public bool IsPointerOverGameObject(int pointerId) => false;

        // Pointer down, up and click on the object, each going up the hierarchy to the first object
        // that handles it, as Unity's EventSystem delivers a tap. A CanvasGroup above that doesn't
        // block raycasts, or a graphic of the object's that is no raycast target, lets the tap
        // through to nothing.
        internal static bool Click(GameObject target)
        {
            if (target == null || !target.activeInHierarchy || !current.enabled) return false;
            var graphics = target.GetComponents<UI.Graphic>();
            if (graphics.Length > 0 && System.Array.TrueForAll(graphics, g => !g.raycastTarget)) return false;
            for (var t = target.transform; t != null; t = t.parent)
            {
                foreach (var g in t.gameObject.GetComponents<CanvasGroup>()) if (!g.blocksRaycasts) return false;
            }
            var data = new PointerEventData(current);
            Send<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            Send<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            return true;
        }

        static GameObject Send<T>(GameObject target, System.Action<T> call)
        {
            for (var t = target.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.GetComponents<T>();
                if (handlers.Length == 0) continue;
                foreach (var h in handlers)
                    if (h is Behaviour b && !b.isActiveAndEnabled) continue;
                    else
                    {
                        try { call(h); }
                        catch (System.Exception e) { Debug.LogException(e); }
                    }
                return t.gameObject;
            }
            return null;
        }
    }
}
