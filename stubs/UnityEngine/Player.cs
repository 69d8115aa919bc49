// Stand-in of the Unity engine: the player that the host and tests drive. It runs frames, passes
// input (a click on a UI object, a tap on a screen or world point, a key) and shows the screen as text.
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EnginePlayer
    {
        public static void RunFrame() => Engine.RunFrame();
        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Engine.RunFrame(); }
        public static void RunSeconds(float seconds) => RunFrames(Mathf.CeilToInt(seconds / Time.Step - 1e-3f));

        // The first active object of that name, or of that path's end ("Panel/Btn_Start"); "NAME#N"
        // is the N-th of them (from 0), as the rows of a list share one name.
        public static GameObject Find(string name)
        {
            int hash = name.LastIndexOf('#'), n = 0;
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out n)) name = name.Substring(0, hash);
            return Engine.SceneObjects.Where(g => g.activeInHierarchy && (g.name == name || PathOf(g).EndsWith("/" + name))).ElementAtOrDefault(n);
        }

        // A tap on a UI object: its pointer handlers get a PointerEventData; then one frame runs.
        public static bool Click(string name) => Click(Find(name));
        public static bool Click(GameObject target)
        {
            bool ok = false;
            Engine.RunFrame(() => ok = EventSystem.Click(target));
            return ok;
        }

        // A tap at a screen point: Input.mousePosition and GetButtonDown("Fire1") hold for one frame.
        public static void TapScreen(Vector2 screenPoint)
        {
            Input.nextMouse = screenPoint;
            Input.nextFire = true;
            Engine.RunFrame();
        }

        // A tap at a world point as the camera (by default the main one, else the first active one
        // outside the UI) sees it.
        public static void TapWorld(Vector3 worldPoint, Camera camera = null)
        {
            camera ??= Camera.main ?? Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.GetComponentInParent<Canvas>() == null);
            TapScreen(camera.WorldToScreenPoint(worldPoint));
        }
        public static void Tap(GameObject worldObject, Camera camera = null) => TapWorld(worldObject.transform.position, camera);

        // A key press: Input.GetKeyDown(key) holds for one frame.
        public static void PressKey(string key)
        {
            Input.nextKeys.Add(key);
            Engine.RunFrame();
        }

        // What is shown now: each open screen (an object with a UIView) with its active texts,
        // images, buttons and the active objects that show nothing else (such as a red dot), then
        // the world objects that draw a sprite.
        public static string Show()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"frame {Time.frameCount}, t={Time.time:F2}s");
            foreach (var go in Engine.SceneObjects.ToArray())
            {
                if (!go.activeInHierarchy || !IsScreen(go)) continue;
                sb.AppendLine("[" + go.name + "]");
                ShowChildren(go.transform, "", sb);
            }
            // Texts outside any screen, such as a prompt.
            foreach (var go in Engine.SceneObjects.ToArray())
                if (go.activeInHierarchy && go.components.Any(c => c is UI.Text t && t.enabled && t.text != "") && !InScreen(go))
                    sb.AppendLine($"  {PathOf(go)}: \"{go.components.OfType<UI.Text>().First().text}\"");
            foreach (var go in Engine.SceneObjects.ToArray())
            {
                if (!go.activeInHierarchy || go.GetComponentInParent<Canvas>() != null) continue;
                foreach (var r in go.GetComponents<SpriteRenderer>())
                    if (r.enabled)
                        sb.AppendLine($"  {go.name} ({go.transform.position.x:0.##},{go.transform.position.y:0.##}) {(r.sprite != null ? r.sprite.name : "-")}");
            }
            return sb.ToString();
        }

        static bool InScreen(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent) if (IsScreen(t.gameObject)) return true;
            return false;
        }

        static bool IsScreen(GameObject go) =>
            go.components.Any(c => { for (var t = c.GetType(); t != null; t = t.BaseType) if (t.Name == "UIView") return true; return false; });

        static void ShowChildren(Transform parent, string prefix, StringBuilder sb)
        {
            foreach (var t in parent.children.ToArray())
            {
                var go = t.gameObject;
                if (!go.activeSelf || IsScreen(go)) continue;
                var path = prefix + go.name;
                var line = "";
                foreach (var c in go.components)
                {
                    if (c is UI.Text text && text.enabled && text.text != "") line += $" \"{text.text}\"";
                    if (c is UI.Image img && img.enabled && img.sprite != null) line += $" <{img.sprite.name}>";
                }
                if (go.components.Any(c => c is IPointerClickHandler || c is IPointerDownHandler)) line += " (button)";
                if (t.localEulerAngles.z != 0) line += $" (turned {t.localEulerAngles.z:0.#}°)";
                if (line != "" || !t.children.Any(c => c.gameObject.activeSelf)) sb.AppendLine("  " + path + ":" + line);
                ShowChildren(t, path + "/", sb);
            }
        }

        static string PathOf(GameObject go)
        {
            var s = go.name;
            for (var t = go.transform.parent; t != null; t = t.parent) s = t.name + "/" + s;
            return s;
        }
    }
}
