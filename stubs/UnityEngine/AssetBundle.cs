// Stand-in for UnityEngine.AssetBundle: the engine's bundle format cannot be read here. Data that starts
// like a bundle gives a bundle with no readable assets; any other data gives null, as the engine does
// for data that is not a bundle.
using System;
using System.Text;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly string[] s_Signatures = { "UnityFS", "UnityWeb", "UnityRaw", "UnityArchive" };

        private AssetBundle()
        {
        }

        internal static bool LooksLikeBundle(byte[] data)
        {
            if (data == null)
                return false;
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
            return new AssetBundle { name = "Memory" };
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            AssetBundle bundle = LoadFromMemory(binary);
            return new AssetBundleCreateRequest(bundle);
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
            return new string[0];
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return new AssetBundleRequest(new Object[0]);
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return new AssetBundleRequest(new Object[0]);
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
}
