namespace AllaNor
{
    /// <summary>
    /// What a LoadInfo asks the Loader to make of a download. The Loader builds its result from the
    /// five base kinds; the other names are the callers' words for one of them.
    /// </summary>
    public enum WWWEnum
    {
        /// <summary>The reply as a UTF-8 string.</summary>
        TEXT,
        /// <summary>The raw bytes (decrypted first when NeedDecode is set).</summary>
        BYTES,
        /// <summary>A Texture2D, or with NeedDecode the first asset of the bundle.</summary>
        TEXTURE,
        /// <summary>The AssetBundle itself.</summary>
        ASSETBUNDLE,
        /// <summary>The first asset inside the bundle.</summary>
        MAIN_ASSET,

        /// <summary>A plain request (GET) whose reply is read as text.</summary>
        WWW = TEXT,
        /// <summary>A form post (LoadInfo.Form) whose reply is read as text.</summary>
        POST_WWW = TEXT,
        /// <summary>A dependency bundle, kept as the AssetBundle.</summary>
        Bundle = ASSETBUNDLE,
        /// <summary>A bundle holding one loader object (the config database), handed out as that asset.</summary>
        ASSETSLOADER = MAIN_ASSET,
    }
}
