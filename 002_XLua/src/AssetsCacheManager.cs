/*
 * Loads UI atlases and a game shader and records the results in shared global state. Awake
 * registers the component in the static _instance and synchronously loads two atlases from
 * Resources into Global.AtlasDic. LoadAtlas requests a fixed set of atlases asynchronously through
 * Global.netload. OnLoadAtlasDone stores each loaded atlas in the same dictionary and then
 * notifies onLoadAtlasAssetDone. LoadShader follows the same request-and-callback pattern, handing
 * the instantiated shader component to UtilGameShaderManager.
 */
using System;
using System.Collections.Generic;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;
using Object = UnityEngine.Object;

public class AssetsCacheManager : MonoBehaviour
{
    public delegate void OnLoadAltasAssetDone(string atlasName);

    /// <summary>
    /// Set in Awake, so it refers to whichever instance woke last.
    /// </summary>
    public static AssetsCacheManager _instance;

    /// <summary>
    /// Keys are the asset identifiers sent to LoadGameAsset; values travel as the callback param
    /// and become the Global.AtlasDic keys.
    /// </summary>
    private Dictionary<string, string> loadAtlasDict;

    /// <summary>
    /// Raised only after the atlas is stored, so subscribers can read it from Global.AtlasDic.
    /// </summary>
    public OnLoadAltasAssetDone onLoadAtlasAssetDone;

    private void Awake()
    {
        _instance = this;
        LoadPreHotFixAtlas();
    }

    public void LoadPreAssets()
    {
        LoggerHelper.Debug("加载依赖包");
        GarteRel.NetLoaderMaster.LoadABDependencyPreAsync();
        GarteRel.NetLoaderMaster.LoadAudio();

        LuaLoadPreAssets();
        //游戏启动默认加载动态头像
        DynamicIconAtlasManager._instance.NewDynamicIconAtlas();
    }

    public void LuaLoadPreAssets()
    {
    }

    private void LoadPreHotFixAtlas()
    {
        var preHotFixAtlas = Resources.Load("CommonAtlas/PreHotFixAtlas", typeof(UIAtlas)) as UIAtlas;
        // The as-cast gives null when the asset is absent or not a UIAtlas, and that null is still
        // stored under the key.
        Global.AtlasDic["PreHotFixAtlas"] = preHotFixAtlas;

        var RenderQSCAtlas = Resources.Load("CommonAtlas/RenderQSCAtlas", typeof(UIAtlas)) as UIAtlas;
        Global.AtlasDic["RenderQSCAtlas"] = RenderQSCAtlas;
    }


    private void InitAtlasDict()
    {
        //加载图集
        loadAtlasDict = new Dictionary<string, string>();

        loadAtlasDict["skilliconatlas"] = "SkillIconAtlas";

        loadAtlasDict["ymfyl_atlas1"] = "YMFYL_Atlas1";
        loadAtlasDict["ymfyl_atlas1_1"] = "YMFYL_Atlas1_1";
        loadAtlasDict["ymfyl_atlas1_2"] = "YMFYL_Atlas1_2";
        loadAtlasDict["ymfyl_atlas2"] = "YMFYL_Atlas2";
        loadAtlasDict["ymfyl_atlas3"] = "YMFYL_Atlas3";
        loadAtlasDict["ymfyl_atlas4"] = "YMFYL_Atlas4";
        
        loadAtlasDict["itemquaa1"] = "ItemQuaA1";
        
        loadAtlasDict["createcharatlas"] = "CreateCharAtlas";
        
        loadAtlasDict["sgzb_atlas1"] = "SGZB_Atlas1";
        loadAtlasDict["sgzb_atlas1_1"] = "SGZB_Atlas1_1";
        loadAtlasDict["sgzb_atlas1_2"] = "SGZB_Atlas1_2";
        loadAtlasDict["sgzb_atlas1_3"] = "SGZB_Atlas1_3";
        loadAtlasDict["sgzb_atlas2"] = "SGZB_Atlas2";
        loadAtlasDict["sgzb_atlas3"] = "SGZB_Atlas3";
        loadAtlasDict["sgzb_atlas4"] = "SGZB_Atlas4";
        
    }

    public void LoadAtlas()
    {
        // Rebuilds the map on every call, so a second LoadAtlas re-requests every atlas.
        InitAtlasDict();

        // For example, the request for "sgzb_atlas1" carries "SGZB_Atlas1", and that is the key
        // the callback stores under.
        foreach (var item in loadAtlasDict)
            Global.netload.LoadGameAsset(item.Key, OnLoadAtlasDone, item.Value, "", false, true, SourceLoderType.ATLAS);
    }

    private void OnLoadAtlasDone(object retVal, object param)
    {
        if (null != retVal && null != param)
        {
            var atlas = (retVal as GameObject).GetComponent<UIAtlas>();
            if (null != atlas)
            {
                var atlasName = param as string;
                // Overwrites any atlas already stored under the same name.
                Global.AtlasDic[atlasName] = atlas;
                if (onLoadAtlasAssetDone != null) onLoadAtlasAssetDone(atlasName);
            }
        }
    }

    public void LoadShader()
    {
        // Passes a null param because LoadShaderDone does not read it.
        Global.netload.LoadGameAsset("utilgameshader", LoadShaderDone, null, "gameshader", true, true, SourceLoderType.AFASSET);
    }

    private void LoadShaderDone(object retVal, object param)
    {
        // A null retVal casts to null without error and is then caught by the check below.
        var gameShaderObject = (GameObject) retVal;
        if (null != retVal)
        {
            // Clones the loaded object and gives the clone's UtilGameShader to the manager.
            var _curGameShader = Instantiate(gameShaderObject).GetComponent<UtilGameShader>();
            UtilGameShaderManager.Instance().Init(_curGameShader);
        }
        else
        {
            LoggerHelper.Error("LoadShaderDone Error!!!\n");
        }
    }
}
