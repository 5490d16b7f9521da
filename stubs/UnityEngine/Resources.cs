// Stand-in for UnityEngine.Resources and TextAsset: Resources.Load reads text assets (.txt, .bytes, .json,
// .xml, .csv, ...) from the folder the environment variable UNITY_RESOURCES names (default: Resources under
// Application.dataPath). Other asset kinds (prefabs, materials, atlases) have no file form here: they are
// found only if a test has put them in with PlayerLoopStandIn.AddResource.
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

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }
}
