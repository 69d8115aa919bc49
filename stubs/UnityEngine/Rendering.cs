// Stand-in of the Unity engine: assets and components that only draw, animate or collide. They keep
// their settings and draw nothing; the camera maps screen points to rays and Physics.Raycast hits
// box colliders, so taps reach world objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; } = 100;
        public int height { get; set; } = 100;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, name = texture != null ? texture.name : "" };
    }

    public class AnimationCurve
    {
        public Keyframe[] keys { get; set; } = new Keyframe[0];
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    var a = keys[i - 1]; var b = keys[i];
                    // Keys are joined by straight lines and their tangents are ignored, unlike
                    // Unity, which evaluates a Hermite curve; with keys (0,0) and (2,4), time 0.5
                    // gives 0 + 4 * 0.5 / 2 = 1.
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// Always true in this stub, whereas Unity's Play returns false when there is no clip to
        /// play.
        /// </summary>
        public bool Play() => true;
        public void Stop() { }
    }


    public class Canvas : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.SceneObjects.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;
        public RenderTexture targetTexture { get; set; }

        // Orthographic camera looking down +z: the screen's height spans 2 * orthographicSize.
        public Ray ScreenPointToRay(Vector3 p)
        {
            float unit = 2 * orthographicSize / Screen.height;
            var c = transform.position;
            return new Ray(new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z), Vector3.forward);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            float unit = 2 * orthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f, w.z - c.z);
        }
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public static class Physics
    {
        // Hits the nearest enabled box collider, of an active object, that the ray (along +z) passes
        // through; of equally near ones, the one whose centre is nearest the ray. The root of a
        // placeholder prefab's instance in the world that carries a script (a tile, a character)
        // answers with a collider (made on first lookup), as the prefab would have one; effects don't.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue, bestOff = float.MaxValue;
            foreach (var go in Engine.SceneObjects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go.isPlaceholder && go.isInstanceRoot && go.GetComponentInParent<Canvas>() == null && go.GetComponents<MonoBehaviour>().Length > 0) go.GetComponent<BoxCollider>();
                foreach (var box in go.GetComponents<BoxCollider>())
                {
                    if (!box.enabled) continue;
                    var s = Vector3.Scale(box.size, go.transform.lossyScale);
                    var c = go.transform.TransformPoint(box.center);
                    // Only the ray's origin is tested, as if every ray ran along +z; Unity follows
                    // ray.direction.
                    if (Math.Abs(ray.origin.x - c.x) > Math.Abs(s.x) / 2 || Math.Abs(ray.origin.y - c.y) > Math.Abs(s.y) / 2) continue;
                    float d = c.z - Math.Abs(s.z) / 2 - ray.origin.z;
                    float off = new Vector2(ray.origin.x - c.x, ray.origin.y - c.y).magnitude;
                    if (c.z + Math.Abs(s.z) / 2 < ray.origin.z || d > best + 1e-4f || (d > best - 1e-4f && off >= bestOff)) continue;
                    best = d;
                    bestOff = off;
                    // A box that holds the ray's origin is hit at distance 0, whereas Unity's
                    // raycast does not detect a collider that the ray starts inside.
                    hit = new RaycastHit { collider = box, point = new Vector3(ray.origin.x, ray.origin.y, ray.origin.z + Math.Max(d, 0)), distance = Math.Max(d, 0) };
                }
            }
            return hit.collider != null;
        }
    }
}

namespace UnityEngine
{
    // Sound is a device: nothing is heard; what is set to play is kept.
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
