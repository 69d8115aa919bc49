// Stand-in of the Unity engine: Resources (shipped files under Resources/ next to the assembly,
// blank placeholders for art the project doesn't ship), TextAsset, PlayerPrefs (kept in a file under
// Application.persistentDataPath) and JsonUtility (public and [SerializeField] fields).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text => Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".csv", ".xml", ".tsv", "" };

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type type)
        {
            if (loaded.TryGetValue((path, type), out var o)) return o;
            return loaded[(path, type)] = Find(path, type);
        }

        /// <summary>
        /// A path with no shipped file gives a blank placeholder prefab, sprite, texture or new
        /// asset here, where Unity's Resources.Load returns null; a missing TextAsset still gives
        /// null.
        /// </summary>
        static Object Find(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                var root = Path.Combine(AppContext.BaseDirectory, "Resources");
                foreach (var ext in textExtensions)
                {
                    var file = Path.Combine(root, path + ext);
                    if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = name };
                }
                if (type == typeof(TextAsset)) return null;
            }
            if (type == typeof(GameObject) || type == typeof(Object)) return Placeholders.Prefab(path);
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(100, 100) { name = name }, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(100, 100) { name = name };
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Component).IsAssignableFrom(type))
            {
                var o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            return null;
        }
    }

    public static class PlayerPrefs
    {
        // Kept in memory as int, float or string; the file holds {"key": {"int": 5}, ...}.
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var kv in JsonNode.Parse(File.ReadAllText(FilePath)).AsObject())
                        foreach (var v in kv.Value.AsObject())
                            values[kv.Key] = v.Key == "int" ? v.Value.GetValue<int>() : v.Key == "float" ? v.Value.GetValue<float>() : (object)v.Value.GetValue<string>();
                return values;
            }
        }

        /// <summary>
        /// Each set, delete or clear rewrites the whole file at once in this stub, while Unity
        /// keeps changes in memory until Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            var obj = new JsonObject();
            foreach (var kv in Values)
                obj[kv.Key] = new JsonObject { [kv.Value is int ? "int" : kv.Value is float ? "float" : "string"] = JsonValue.Create(kv.Value) };
            File.WriteAllText(FilePath, obj.ToJsonString());
        }
    }

    // Unity's rules: public fields and [SerializeField] private fields (not properties, not
    // [NonSerialized]); nested [Serializable] classes, arrays and List<T>.
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            var obj = New(type);
            Fill(obj, JsonNode.Parse(json)?.AsObject());
            return obj;
        }
        public static string ToJson(object obj) => obj == null ? "" : Write(obj).ToJsonString();

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType) chain.Insert(0, t);
            return chain.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))));
        }

        // Like Unity, a class without a parameterless constructor is made without running one.
        static object New(Type type) => type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
            ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);

        static void Fill(object obj, JsonObject json)
        {
            if (json == null) return;
            foreach (var f in Fields(obj.GetType()))
                if (json.TryGetPropertyValue(f.Name, out var node))
                    f.SetValue(obj, Read(node, f.FieldType, f.GetValue(obj)));
            (obj as ISerializationCallbackReceiver)?.OnAfterDeserialize();
        }

        static object Read(JsonNode node, Type type, object current)
        {
            if (node == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString();
            if (type == typeof(bool)) return node.GetValueKind() == JsonValueKind.True || (node.GetValueKind() == JsonValueKind.Number && node.GetValue<double>() != 0);
            if (type.IsEnum) return Enum.ToObject(type, (long)node.GetValue<double>());
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(node.GetValue<double>(), type);
            if (type.IsArray)
            {
                var items = node.AsArray();
                var a = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(Read(items[i], type.GetElementType(), null), i);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)Activator.CreateInstance(type);
                foreach (var item in node.AsArray()) l.Add(Read(item, type.GetGenericArguments()[0], null));
                return l;
            }
            var obj = current ?? New(type);
            Fill(obj, node.AsObject());
            return obj;
        }

        static JsonNode Write(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return JsonValue.Create(s);
                case bool b: return JsonValue.Create(b);
                case Enum e: return JsonValue.Create(Convert.ToInt64(e));
                case float f: return JsonValue.Create(f);
                case double d: return JsonValue.Create(d);
                case IList list:
                    var arr = new JsonArray();
                    foreach (var x in list) arr.Add(Write(x));
                    return arr;
            }
            if (v.GetType().IsPrimitive) return JsonValue.Create(Convert.ToInt64(v));
            (v as ISerializationCallbackReceiver)?.OnBeforeSerialize();
            var obj = new JsonObject();
            foreach (var f in Fields(v.GetType()))
            {
                var x = f.GetValue(v);
                if (x == null && f.FieldType != typeof(string) && !typeof(Object).IsAssignableFrom(f.FieldType))
                    x = f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : New(f.FieldType);
                obj[f.Name] = Write(x);
            }
            return obj;
        }
    }
}
