// Stand-in for UnityEngine.AssetBundle: the engine's binary bundle format cannot be read here, so a bundle
// is read from a text form (TextAssetBundle below) whose assets are objects of the program's classes. Binary
// bundle data gives a bundle with no readable assets; data that is no bundle at all gives null, as the engine
// does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly string[] s_Signatures = { "UnityFS", "UnityWeb", "UnityRaw", "UnityArchive" };

        // The text form's data, or null for a binary bundle (whose assets cannot be read).
        private byte[] m_TextData;

        private AssetBundle()
        {
        }

        internal static bool LooksLikeBundle(byte[] data)
        {
            if (data == null)
                return false;
            if (TextAssetBundle.IsTextBundle(data))
                return true;
            foreach (string sig in s_Signatures)
            {
                if (data.Length >= sig.Length && Encoding.ASCII.GetString(data, 0, sig.Length) == sig)
                    return true;
            }
            return false;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (!LooksLikeBundle(binary))
            {
                Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'.");
                return null;
            }
            return new AssetBundle { name = "Memory", m_TextData = TextAssetBundle.IsTextBundle(binary) ? binary : null };
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return new AssetBundleCreateRequest(LoadFromMemory(binary));
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            byte[] data = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
            if (data == null)
                Debug.LogError("Unable to open archive file: " + path);
            return new AssetBundleCreateRequest(data == null ? null : LoadFromMemory(data));
        }

        public string[] GetAllAssetNames()
        {
            return m_TextData == null ? new string[0] : TextAssetBundle.GetAllAssetNames(m_TextData);
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            Object asset = m_TextData == null ? null : TextAssetBundle.LoadAsset(m_TextData, name);
            return new AssetBundleRequest(asset == null ? new Object[0] : new[] { asset });
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return new AssetBundleRequest(m_TextData == null ? new Object[0] : TextAssetBundle.LoadAllAssets(m_TextData));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        private readonly AssetBundle m_Bundle;

        internal AssetBundleCreateRequest(AssetBundle bundle)
        {
            m_Bundle = bundle;
        }

        public AssetBundle assetBundle
        {
            get { return m_Bundle; }
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        private readonly Object[] m_Assets;

        internal AssetBundleRequest(Object[] assets)
        {
            m_Assets = assets;
        }

        public Object asset
        {
            get { return m_Assets.Length > 0 ? m_Assets[0] : null; }
        }

        public Object[] allAssets
        {
            get { return m_Assets; }
        }
    }

    // Bundles kept as text, the form the engine's binary bundles take in this stand-in: the first line is
    // "UnityTextBundle", the rest is JSON {"assets":[{"name":..., "type":..., "fields":{...}}]}; a GameObject
    // asset has "prefab": {node} instead of "fields" (the node form is described in PrefabText.cs). "type" is the
    // full name of the asset's class; "fields" holds its serialized fields as the engine stores them (public
    // or [SerializeField] fields; arrays, List<T>, [Serializable] classes and structs nested). A field the JSON
    // leaves out keeps the value its class gives it.
    internal static class TextAssetBundle
    {
        internal const string Signature = "UnityTextBundle";

        internal static bool IsTextBundle(byte[] data)
        {
            return data != null && data.Length >= Signature.Length && Encoding.ASCII.GetString(data, 0, Signature.Length) == Signature;
        }

        internal static string[] GetAllAssetNames(byte[] data)
        {
            List<string> names = new List<string>();
            using (JsonDocument doc = Parse(data))
            {
                foreach (JsonElement asset in doc.RootElement.GetProperty("assets").EnumerateArray())
                    names.Add(asset.GetProperty("name").GetString());
            }
            return names.ToArray();
        }

        // The named asset (names compare without case, as the engine's do), or null when the bundle has none.
        internal static Object LoadAsset(byte[] data, string name)
        {
            using (JsonDocument doc = Parse(data))
            {
                foreach (JsonElement asset in doc.RootElement.GetProperty("assets").EnumerateArray())
                {
                    if (string.Equals(asset.GetProperty("name").GetString(), name, StringComparison.OrdinalIgnoreCase))
                        return Make(asset);
                }
            }
            return null;
        }

        internal static Object[] LoadAllAssets(byte[] data)
        {
            List<Object> all = new List<Object>();
            using (JsonDocument doc = Parse(data))
            {
                foreach (JsonElement asset in doc.RootElement.GetProperty("assets").EnumerateArray())
                {
                    Object o = Make(asset);
                    if (o != null)
                        all.Add(o);
                }
            }
            return all.ToArray();
        }

        private static JsonDocument Parse(byte[] data)
        {
            int start = Signature.Length;
            return JsonDocument.Parse(new ReadOnlyMemory<byte>(data, start, data.Length - start));
        }

        private static Object Make(JsonElement asset)
        {
            JsonElement prefab;
            if (asset.TryGetProperty("prefab", out prefab))
                return PrefabText.Read(prefab, AssetName(asset.GetProperty("name").GetString()));
            return MakeObject(asset, AssetName(asset.GetProperty("name").GetString()));
        }

        // "assets/ab/loginpanel.prefab" -> "loginpanel", as the engine names a loaded asset.
        internal static string AssetName(string name)
        {
            int slash = name.LastIndexOf('/');
            int dot = name.LastIndexOf('.');
            return dot > slash ? name.Substring(slash + 1, dot - slash - 1) : name.Substring(slash + 1);
        }

        // An asset of a kind other than a prefab: {"type": ..., "fields": {...}}.
        internal static Object MakeObject(JsonElement asset, string name)
        {
            string typeName = asset.GetProperty("type").GetString();
            Type type = FindType(typeName);
            if (type == null || !typeof(Object).IsAssignableFrom(type))
            {
                Debug.LogError("The asset's script class '" + typeName + "' cannot be loaded.");
                return null;
            }
            Object o = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Activator.CreateInstance(type, true);
            JsonElement fields;
            if (!asset.TryGetProperty("fields", out fields))
                fields = default(JsonElement);
            Fill(o, type, fields, null);
            o.name = name;
            return o;
        }

        // A class of the loaded assemblies or of the assemblies they reference (loaded on demand, as the
        // libraries a scene's scripts live in are not loaded before their first use).
        internal static Type FindType(string fullName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(fullName, false);
                if (t != null)
                    return t;
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (AssemblyName reference in a.GetReferencedAssemblies())
                {
                    Type t;
                    try
                    {
                        t = Assembly.Load(reference).GetType(fullName, false);
                    }
                    catch (System.IO.IOException)
                    {
                        continue;
                    }
                    if (t != null)
                        return t;
                }
            }
            return null;
        }

        // Sets the serialized fields the JSON object names (json may be default: no fields). A field it is
        // silent on keeps its class's initial value, except that a null string, array or List<T> of a kind
        // the engine stores becomes empty and a null [Serializable] class becomes a new object, as the
        // engine's deserializer gives them. root is the prefab a {"ref"} value points into (null outside one).
        internal static void Fill(object target, Type type, JsonElement json, GameObject root, int depth = 0)
        {
            bool hasJson = json.ValueKind == JsonValueKind.Object;
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
                        continue;
                    JsonElement value;
                    if (hasJson && json.TryGetProperty(f.Name, out value))
                        f.SetValue(target, Read(value, f.FieldType, root, depth));
                    else if (f.GetValue(target) == null && depth < 7 && InstantiateSupport.CanStore(f.FieldType))
                        f.SetValue(target, EmptyValue(f.FieldType, root, depth));
                }
            }
            ISerializationCallbackReceiver receiver = target as ISerializationCallbackReceiver;
            if (receiver != null)
                receiver.OnAfterDeserialize();
        }

        // The value the engine's deserializer gives a serialized field it has no data for (null for an
        // engine object).
        private static object EmptyValue(Type type, GameObject root, int depth)
        {
            if (type == typeof(string))
                return "";
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            if (type.IsValueType || typeof(Object).IsAssignableFrom(type))
                return null;
            object o = NewPlain(type);
            Fill(o, type, default(JsonElement), root, depth + 1);
            return o;
        }

        private static object NewPlain(Type type)
        {
            return type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
        }

        private static object Read(JsonElement json, Type type, GameObject root, int depth)
        {
            if (json.ValueKind == JsonValueKind.Null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (typeof(Object).IsAssignableFrom(type) && json.ValueKind == JsonValueKind.Object
                && (json.TryGetProperty("ref", out _) || json.TryGetProperty("asset", out _)))
                return PrefabText.ReadReference(json, type, root);
            if (type == typeof(string))
                return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
            if (type.IsEnum)
                return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            if (type == typeof(bool))
                return json.ValueKind == JsonValueKind.Number ? json.GetInt32() != 0 : json.GetBoolean();
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                return Convert.ChangeType(json.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(ulong))
                return json.GetUInt64();
            if (type.IsPrimitive)
                return Convert.ChangeType(json.GetInt64(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                Array array = Array.CreateInstance(element, json.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in json.EnumerateArray())
                    array.SetValue(Read(item, element, root, depth + 1), i++);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in json.EnumerateArray())
                    list.Add(Read(item, element, root, depth + 1));
                return list;
            }
            object o = NewPlain(type);
            Fill(o, type, json, root, depth + 1);
            return o;
        }
    }
}
