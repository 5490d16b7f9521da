/*
 * Points UI sprites at atlases held in Global.AtlasDic, keyed by atlas name. Awake assigns each
 * distinct atlas that is already cached. If fewer than all entries resolve, it subscribes to
 * AssetsCacheManager's onLoadAtlasAssetDone, assigns the rest as their names are reported, and
 * unsubscribes once the loaded counter reaches the list count. OnDestroy releases the textures and
 * materials listed in UnloadAsset when AutoRelease is on.
 */
using UnityEngine;
using ObnoRio;
using System.Collections.Generic;
using System;
using XLua;

[Hotfix]
public class CommonAtlas : MonoBehaviour
{
    public List<CommonAtlasData> AtlasDataList = new List<CommonAtlasData>();
    int loadedAtlasNum = 0;
    public List<CommonUnLoadAtlas> UnloadAsset = new List<CommonUnLoadAtlas>();//释放UI预制体的时候要卸载的图集
    public bool AutoRelease = true;
    void Awake()
    {
        int atlasCount = AtlasDataList.Count;
        for (int i = 0; i < atlasCount; i++)
        {
            // An entry is handled here only if its name is non-empty, it is the first entry with
            // that name (FindIndex returns its own index), and its atlas is already in the
            // dictionary.
            if (!string.IsNullOrEmpty(AtlasDataList[i].atlasName) && AtlasDataList.FindIndex(d => d.atlasName == AtlasDataList[i].atlasName) == i && LoadAtlas(AtlasDataList[i].atlasName, AtlasDataList[i].path) != null)
            {
                //这里的atlasName传进去后，是作为key作用，所以图集在资源的名字千万不可以包含path进去
                OnLoadAtlasAssetDone(AtlasDataList[i].atlasName);
            }
        }

        // Example: with three distinct entries of which two are cached, the counter is 2 after the
        // loop, so the component waits for the third event.
        if (loadedAtlasNum < atlasCount)
        {
            AssetsCacheManager._instance.onLoadAtlasAssetDone += OnLoadAtlasAssetDone;
        }
    }

    void OnLoadAtlasAssetDone(string atlasName)
    {
        int count = AtlasDataList.Count;
        for (int i = 0; i < count; i++)
        {
            if (AtlasDataList[i].atlasName == atlasName)
            {
                UIAtlas atlas = LoadAtlas(AtlasDataList[i].atlasName, AtlasDataList[i].path);
                int spCount = AtlasDataList[i].SpriteList.Count;
                for (int j = 0; j < spCount; j++)
                {
                    if (AtlasDataList[i].SpriteList[j] != null && AtlasDataList[i].SpriteList[j].atlas != atlas)
                    {
                        AtlasDataList[i].SpriteList[j].atlas = atlas;
                    }
                }
                loadedAtlasNum++;
                if (loadedAtlasNum >= count)
                {
                    AssetsCacheManager._instance.onLoadAtlasAssetDone -= OnLoadAtlasAssetDone;
                }
            }
        }
    }

    UIAtlas LoadAtlas(string atlasName, string path)
    {
        if (Global.AtlasDic.ContainsKey(atlasName))
        {
            return Global.AtlasDic[atlasName];
        }
        // Returns null when the name is not cached; the path argument is not consulted.
        return null;
    }

    void OnDestroy()
    {
        if (AutoRelease)
        {
            for (int i = 0; i < UnloadAsset.Count; i++)
            {
                if (UnloadAsset[i].texture != null)
                {
                    Global.RemoveTexResoure(UnloadAsset[i].texture, true);
                    Global.RemoveTexResoure(UnloadAsset[i].material, true);
                }
            }
        }
        if (UnloadAsset.Count > 0)
        {
            UnloadAsset.Clear();
        }
    }
}

[Hotfix, LuaCallCSharp]
[Serializable]
public class CommonUnLoadAtlas
{
    public string name;
    public Texture texture;
    public Material material;
}
