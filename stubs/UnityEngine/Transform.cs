// Stand-in of the Unity engine: Transform and RectTransform hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal virtual void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }

        public Transform parent { get => _parent; set => SetParent(value, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            bool was = gameObject.activeInHierarchy;
            Vector3 world = position;
            Quaternion worldRot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            // Keeps world position and rotation but leaves localScale as it was, while Unity also
            // adjusts the local scale so the world scale stays.
            if (worldPositionStays) { position = world; rotation = worldRot; }
            bool now = gameObject.activeInHierarchy;
            if (!was && now) Engine.Activate(gameObject);
            else if (was && !now) Engine.Deactivate(gameObject);
        }
        internal void Detach() { _parent?.children.Remove(this); _parent = null; }
        internal void AttachQuiet(Transform p) { _parent = p; p.children.Add(this); }

        /// <summary>
        /// On a placeholder object, an index past the end calls Placeholders.AddChild with names
        /// Child0, Child1 and so on until the index exists, while Unity throws for any index out of
        /// range.
        /// </summary>
        public Transform GetChild(int index)
        {
            while (gameObject.isPlaceholder && index >= children.Count) Placeholders.AddChild(this, "Child" + children.Count);
            return children[index];
        }

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var c in t.children) if (c.name == part) { next = c; break; }
                // On a placeholder object, a missing path part is added through
                // Placeholders.AddChild instead of giving null as Unity's Find does.
                if (next == null && t.gameObject.isPlaceholder) next = Placeholders.AddChild(t, part);
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }

        internal override void CopyFrom(Transform t)
        {
            base.CopyFrom(t);
            if (t is RectTransform r) { anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot; sizeDelta = r.sizeDelta; }
        }
    }
}
