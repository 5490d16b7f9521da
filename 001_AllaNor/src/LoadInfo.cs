using UnityEngine;

namespace AllaNor
{
    /// <summary>
    /// One request to the Loader: the address, what to make of it, which queue serves it, and what
    /// to do with the result.
    /// </summary>
    public class LoadInfo
    {
        /// <summary>
        /// Address to load (http, file://, or a plain path on WebGL). The Loader may rewrite it to
        /// the local cached copy.
        /// </summary>
        public string Url;

        /// <summary>What the result is made into.</summary>
        public WWWEnum Type;

        /// <summary>
        /// Queue the request goes into; each category has its own coroutine. Must be >= 0, negative
        /// numbers are the Loader's companion queues.
        /// </summary>
        public int Category;

        /// <summary>Called with the result and Param.</summary>
        public LoadCallback Callback;

        /// <summary>Handed to Callback unchanged.</summary>
        public object Param;

        /// <summary>Form to post; null for a plain request.</summary>
        public WWWForm Form;

        /// <summary>Save the downloaded bytes into the Loader's cache folder.</summary>
        public bool IsSaveFile;

        /// <summary>The bytes are encrypted and are decrypted before use.</summary>
        public bool NeedDecode;

        /// <summary>Skip the queues and load at once in its own coroutine.</summary>
        public bool DownloadNow;

        /// <summary>Put the request at the front of its queue.</summary>
        public bool InsertQueue;

        /// <summary>
        /// Keep the result in the Loader under this tag, so later requests for the same url get it
        /// at once. Empty or null: not kept.
        /// </summary>
        public string ManageTag;

        /// <summary>A kept result survives ClearManagedByTag / ClearAllManaged without isCleanDontDestroy.</summary>
        public bool DontDestroy;

        /// <summary>Still called back when its queue is cleared.</summary>
        public bool ClearStillCallback;

        /// <summary>Load the url as given: no merging with queued requests and no cache lookup.</summary>
        public bool ForceLoadOriginURL;

        /// <summary>An uncached http download may move to the companion queue of its category.</summary>
        public bool IsChangeCategory;

        /// <summary>Open the bundle straight from the local file instead of downloading its bytes.</summary>
        public bool AssetBundleFromLocalFile;

        /// <summary>
        /// After the asset is taken out of the bundle, Unload(false) frees the bundle. On by
        /// default; callers turn it off where the bundle must stay loaded.
        /// </summary>
        public bool AssetBundleUnloadFalse = true;

        /// <summary>TextureFormat value for TEXTURE results; 0 lets the download pick it.</summary>
        public int TextureFormat;

        public LoadInfo(string url, WWWEnum type, int category = 0)
        {
            Url = url;
            Type = type;
            Category = category;
        }
    }
}
