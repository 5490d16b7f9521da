// Stand-in for UnityEngine.Resources and TextAsset: Resources.Load reads the folder the environment variable
// UNITY_RESOURCES names (default: Resources under Application.dataPath): <path>.prefab is a prefab in the text
// form PrefabText.cs describes (loaded as an asset, not in the scene), <path>.asset holds one object of
// another kind as {"type": "UnityEngine.Material", "fields": {...}}, and text files (.txt, .bytes, .json,
// .xml, .csv, ...) are TextAssets. A loaded prefab or asset is kept, so loading the path again gives the same
// object. A test may also put an object in with PlayerLoopStandIn.AddResource.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        private TextAsset()
        {
            m_Bytes = new byte[0];
        }

        internal TextAsset(byte[] bytes, string name)
        {
            m_Bytes = bytes;
            this.name = name;
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get
            {
                if (m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF)
                    return Encoding.UTF8.GetString(m_Bytes, 3, m_Bytes.Length - 3);
                return Encoding.UTF8.GetString(m_Bytes);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public static class Resources
    {
        private static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        internal static readonly Dictionary<string, Object> s_Registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The Resources folder: $UNITY_RESOURCES, or Application.dataPath + "/Resources".</summary>
        internal static string Folder
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
                return string.IsNullOrEmpty(env) ? Application.dataPath + "/Resources" : Path.GetFullPath(env).Replace('\\', '/');
            }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
                return null;
            path = path.Replace('\\', '/').TrimStart('/');
            lock (s_Registered)
            {
                if (s_Registered.TryGetValue(path, out Object registered) && Object.IsAlive(registered) && systemTypeInstance.IsInstanceOfType(registered))
                    return registered;
            }
            Object loaded = LoadObjectFile(path, systemTypeInstance);
            if (loaded != null)
                return loaded;
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                string baseName = Folder + "/" + path;
                foreach (string ext in s_TextExtensions)
                {
                    if (File.Exists(baseName + ext))
                        return new TextAsset(File.ReadAllBytes(baseName + ext), Path.GetFileName(path));
                }
            }
            return null;
        }

        // A .prefab (for a GameObject or a component type: the root's component) or a .asset file.
        private static Object LoadObjectFile(string path, Type type)
        {
            bool wantsPrefab = type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type);
            string file = Folder + "/" + path + (wantsPrefab && File.Exists(Folder + "/" + path + ".prefab") ? ".prefab" : ".asset");
            if (!File.Exists(file))
                return null;
            Object asset;
            lock (s_Loaded)
            {
                if (!s_Loaded.TryGetValue(file, out asset))
                {
                    if (file.EndsWith(".prefab"))
                    {
                        asset = PrefabText.Read(File.ReadAllBytes(file), Path.GetFileName(path));
                    }
                    else
                    {
                        using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(File.ReadAllBytes(file)))
                            asset = TextAssetBundle.MakeObject(doc.RootElement, Path.GetFileName(path));
                    }
                    s_Loaded[file] = asset;
                }
            }
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
                return go.GetComponent(type);
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }
}
