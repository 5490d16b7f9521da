/*
 * Builds the playable scene each time the client enters a map, and provides target selection and
 * cached table lookups that other code calls into. A VDMLOADOK message reaches processVDMOK, which
 * checks the map data, sets up the ground camera and asks Global.netload for the terrain bundle
 * and its dependent HD-texture bundles. The callbacks Load3DMapModel and LoadSubMapHDTextureDone
 * instantiate those under mMapItem, and whichever arrives second applies the HD textures through
 * ApplyMap3DHDTextures. After that, CreateMapObjs spawns connection and jump markers and queues
 * effects, and CloseLoading hides the loading UI. mCanCreateMapItemTag decides whether terrain is
 * loaded again or reused; ResetMapState sets it again when the map file changes, and CleanMap
 * tears down objects and the duplicate-name lists. initflag moves from 0 in CleanMap to 1 in
 * processVDMOK and to 2 in CloseLoading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using DG.Tweening;
using AllaNor;
using InterMsg;
using static GarteRel.StaticData;
using XLua;

/// <summary>
/// 场景地表控制（地图加载、地图中物体加载）
/// </summary>
public class DisplayGround : MonoBehaviour
{

    /// <summary>
    /// Targets already picked by ChangeRangeTarget in the current cycle, keyed by mParam, so
    /// repeated calls with the same type move to a new target. The cycle is cleared when the
    /// requested type changes or when at most one fresh candidate was left.
    /// </summary>
    private Dictionary<uint, Player3D> mRangeMapPlayerList = new Dictionary<uint, Player3D>(); //范围选人使用的列表
    /// <summary>
    /// Ghost types that may enter range selection. Slaves pass this filter but are only ever added
    /// to playerList or monsterList if they are players or monsters, so they never become
    /// candidates.
    /// </summary>
    private int[] mRangeType = new int[] { InterGhost.GHOST_TYPE_PLAYER, InterGhost.GHOST_TYPE_MONSTER, InterGhost.GHOST_TYPE_SLAVE }; //范围选人需要的类型
    /// <summary>
    /// Set to 0 by CleanMap, to 1 once processVDMOK has accepted the map data and name, and to 2 at
    /// the end of CloseLoading.
    /// </summary>
    public int initflag;
    public const int mCellWidth = 48;
    public const int mCellHeight = 48;
    /// <summary>
    /// Used as the ground camera's near clip plane. processVDMOK replaces it with the configured
    /// CameraNearClipPlane value divided by 100, so a configured 30 becomes 0.3.
    /// </summary>
    float minDistanceAngle = 0.5f;   //默认离玩家最近
    /// <summary>
    /// Applied as the ground camera's far clip plane in processVDMOK on every map entry.
    /// </summary>
    float farClipPlane = 1000f;      //默认相机最远视距高度
    /// <summary>
    /// Pushed into Application.targetFrameRate in Awake.
    /// </summary>
    public const int maxFrame = 60;  //设置FPS数

    /// <summary>
    /// 地图左上功能按钮组件
    /// </summary>
    public LeftTopControllerView _LeftTopController;

    /// <summary>
    /// Parent of the instantiated terrain and HD-texture objects. Load3DMapModel resets its
    /// rotation and position before parenting, and CleanMapTerrain collects its children for
    /// destruction.
    /// </summary>
    public Transform mMapItem;       //地图物体控制

    /// <summary>
    /// Parent of map effects created in LoadMapEffectDone. CleanMap destroys its children only when
    /// the new map is not the same map.
    /// </summary>
    public Transform mMapEffectParent;    //地图特效固定父节点

    /// <summary>
    /// 答题圈预设
    /// </summary>
    private Dictionary<string, GameObject> datiQuanDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// Second clock for the timing check in FixedUpdate. It is started in Awake and restarted at
    /// the start of each 10-second window, and its GetTime value is compared in milliseconds.
    /// </summary>
    private TimeInterval mTimeInterval;

    public const float LoginLoadingTime = 2f;
    public const float SelectedEffectTime = 0.2f;
    public MapBgController mMapBgController;

    /// <summary>
    /// UI effect nodes created from the map's _tipefffect_id. They are destroyed and cleared both
    /// before CheckIfShowUIEffect creates new ones and in CleanMap.
    /// </summary>
    List<UIEffectNode> mMapUIEffectList = new List<UIEffectNode>();

    /// <summary>
    /// Lightmap data taken from the instantiated terrain in Load3DMapModel. ApplyMap3DHDTextures
    /// and SetMapLightmap do nothing until it is set, and ResetMapState nulls it when the map file
    /// changes.
    /// </summary>
    public PrefabLightmapData mPrefabLightmapData;
    /// <summary>
    /// Instance of the HD-texture bundle set in LoadSubMapHDTextureDone. It is one of the two
    /// inputs ApplyMap3DHDTextures waits for, and ResetMapState clears it.
    /// </summary>
    [HideInInspector]
    public GameObject mHdTextureGameObject;
    /// <summary>
    /// Becomes true once ApplyMap3DHDTextures has run for the current map. Both load callbacks call
    /// that method, so this flag keeps it to a single run; ResetMapState clears it.
    /// </summary>
    [HideInInspector]
    public bool mCurrentIsUseHdTexture;
    /// <summary>
    /// Lightmap items that receive the HD textures. The list is cleared in LoadSubMapAndHDTexture
    /// before the new map's dependency bundles are requested.
    /// </summary>
    public List<PrefabLightmapDataItem> mPrefabLightmapDataItem = new List<PrefabLightmapDataItem>();
    /// <summary>
    /// HD-texture components collected by ApplyMap3DHDTextures. The list is cleared together with
    /// mPrefabLightmapDataItem on each load.
    /// </summary>
    public List<Map3DHDTextures> mMap3DHDTextures = new List<Map3DHDTextures>();
    /// <summary>
    /// When true, the next processVDMOK requests the terrain bundle and then sets this to false.
    /// When false, the existing terrain is reused and only the map objects are rebuilt.
    /// ResetMapState sets it back to true only when the map file differs from the last one.
    /// </summary>
    public bool mCanCreateMapItemTag = true;
    /// <summary>
    /// Names of effects already instantiated, used by LoadMapEffectDone to skip a second copy.
    /// CleanMap clears it when it destroys the effects, which happens only when the new map is not
    /// the same map.
    /// </summary>
    public List<string> mMapIsThereEffTag = new List<string>();
    /// <summary>
    /// Names of terrain and HD-texture prefabs already instantiated, used to skip duplicates in
    /// both load callbacks. CleanMap clears it on every call.
    /// </summary>
    public List<string> mMapIsThereTerrainTag = new List<string>();

    public bool Is3DSceneCamera = false;

    /// <summary>
    /// Handle of the coroutine waiting for a story to end. CloseLoading stops the previous one
    /// before starting another, so tips are not shown twice.
    /// </summary>
    Coroutine showNewPlayerTipsCoro = null;

    /// <summary>
    /// Blocks whose names parse to integer keys. UpdateBlockKey hides each block whose key is in
    /// mBlockKeyList and shows all the others.
    /// </summary>
    public static List<MapBlockItemData> mBlockList = new List<MapBlockItemData>();
    public static List<int> mBlockKeyList = new List<int>();
    public static Dictionary<string, string> animatorControllerDic = new Dictionary<string, string>();
    public static Dictionary<int, string> createCharacterAniContr = new Dictionary<int, string>();
    public static Dictionary<int, TipsPanelDef> tipsPanelDefDic = new Dictionary<int, TipsPanelDef>();
    public static Dictionary<string, string> afwindowPanelJsonDic = new Dictionary<string, string>();
    public static Dictionary<int, PlayerSystemDef> playerSystemDefDic = new Dictionary<int, PlayerSystemDef>();
    /// <summary>
    /// Main-task definitions keyed by task state alone, filled lazily by GetMainTaskXDef.
    /// </summary>
    public static Dictionary<int, TaskXDef> task150DefDic = new Dictionary<int, TaskXDef>();
    /// <summary>
    /// Definitions for all tasks other than the main task, keyed by taskID * 100 + taskState and
    /// filled lazily by GetOtherTaskXDef. Placeholder results are never stored here.
    /// </summary>
    public static Dictionary<int, TaskXDef> taskXDefDic = new Dictionary<int, TaskXDef>();
    public static Dictionary<string, Dictionary<string, System.Collections.IDictionary>> otherJson = new Dictionary<string, Dictionary<string, System.Collections.IDictionary>>();
    public static List<int> InnateSkillsTypeList = new List<int>();
    public static Dictionary<int, bufftriggerDB> InnateSkillsDic = new Dictionary<int, bufftriggerDB>();
    /// <summary>
    /// Buff trigger rows keyed by bufftriggerKey(type, level). This class only reads it, in
    /// GetBufftriggerDB.
    /// </summary>
    public static Dictionary<int, bufftriggerDB> buffsDic = new Dictionary<int, bufftriggerDB>();
    public static Dictionary<int, Dictionary<int, ui_model_settingDB>> systemModelSettingDic = new Dictionary<int, Dictionary<int, ui_model_settingDB>>();
    /// <summary>
    /// Plant position rows keyed by model name. This class only reads it, in GetPlantPosDef.
    /// </summary>
    public static Dictionary<string, plant_posDB> plantPosDefDic = new Dictionary<string, plant_posDB>();
    /// <summary>
    /// Type passed to the previous ChangeRangeTarget call. A different type clears the selection
    /// cycle.
    /// </summary>
    int lastTabType = 0; //上次Tab的类型

    /// <summary>
    /// Debug stopwatch. processVDMOK starts it, and the two load callbacks log the elapsed time and
    /// restart it.
    /// </summary>
    private Stopwatch ddMapwatchTime = new Stopwatch();

    /// <summary>
    /// True means the next FixedUpdate step opens a new measuring window and zeroes both clocks.
    /// </summary>
    bool checkflag = true;

    /// <summary>
    /// Milliseconds since the window began, read from mTimeInterval.
    /// </summary>
    int realtime = 0;   //实时时间

    /// <summary>
    /// Number of consecutive 10-second windows in which the two clocks differed by more than 2000
    /// ms. Reaching 2 sends BACKLOGIN.
    /// </summary>
    int waigua = 0;     //外挂专用超过2秒

    /// <summary>
    /// Seconds since the window began, taken from Time.realtimeSinceStartup.
    /// </summary>
    float gametime;         //游戏时间

    /// <summary>
    /// Time.realtimeSinceStartup at the start of the current window.
    /// </summary>
    float gamestarttime;    //加载地图时间

    /// <summary>
    /// Sum of fixedDeltaTime since the last ping. FixedUpdate pings once this passes 1 and then
    /// resets it to 0.
    /// </summary>
    float waiguaTime = 0;   //外挂计数
    /// <summary>
    /// Scratch candidate lists for ChangeRangeTarget. They are cleared at the start and at the end
    /// of each call, and ResetmRangMapPlayerList reads their counts in between.
    /// </summary>
    List<Player3D> playerList = new List<Player3D>();
    List<Player3D> monsterList = new List<Player3D>();

    [HideInInspector]
    public bool isConfigSongShen;
    [HideInInspector]
    public static taskpublicdefDB taskPublicDef;

    void Awake()
    {
        LoggerHelper.Debug("DisplayGround Awake!");
        // Registers this instance on UIMsgReceive so message handlers there can reach the ground.
        UIMsgReceive.instance._DisplayGround = this;
        Application.targetFrameRate = maxFrame;
        mTimeInterval = new TimeInterval();
        mTimeInterval.StartTime();
        // VDMLOADOK starts the whole map build in processVDMOK. BACKLOGIN only clears road effects
        // here.
        MsgDispatch.AddListener(LocalMsgType.VDMLOADOK, processVDMOK);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
    }

    private void processVDMOK(object param)
    {
        GameTimeWatchLog.GameEnterMapWatchPrint("调用DisplayGround方法processVDMOK");
        // The configured value is divided by 100 before use as the near plane, so a configured 50
        // becomes 0.5.
        minDistanceAngle = (float)JsonDB.Get_camera_configDB("CameraNearClipPlane")._var.AFToFloat() / 100;
        bool flag = (bool)param;
        // Returns without touching initflag when no map data is loaded, so it keeps the 0 set by
        // CleanMap.
        if (!GarteRel.NetLoaderMapData.mapdata)
        {
            LoggerHelper.Warning("processVDMOK---->>displayMapData is null!" + DisplayMap.mMapName);
            return;
        }
        // Drops the event when the name of the loaded map data does not match the client's current
        // map file, so scene objects are built only for the map the client is actually on.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null && DisplayMap.mMapName != Global.mInterClient.mMap.mMapFile)
        {
            LoggerHelper.Warning("processVDMOK---->>名字不对应" + DisplayMap.mMapName);
            return;
        }
        LoggerHelper.Debug("修改地图时修改了该功能CheckNeedNavigate");
        // ContainsMapMonsterMap decides, from the entry position, whether the dungeon navigator
        // should navigate on this map.
        if (CheckNeedNavigate())
        {
            HookController.fubenNavigate.NeedNavigate();
        }
        else
        {
            HookController.fubenNavigate.NoNavigate();
        }
        // Set before the client check below, so initflag can be 1 even when no camera setup or
        // loading follows.
        initflag = 1;
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
            return;
        // Switches the ground's own camera to perspective with the current clip planes.
        // ResetProjectionMatrix makes Unity rebuild the projection from these properties instead
        // of keeping any custom matrix.
        var camera = DisplayMap.mGround.gameObject.GetComponent<Camera>();
        camera.orthographic = false;
        camera.nearClipPlane = minDistanceAngle;
        camera.farClipPlane = farClipPlane;
        camera.ResetProjectionMatrix();
        string msgStr = "";
        string nameStr = "";
        // The bundle path is ab_dir + _unityname + ".assetbundle". A missing record or an empty
        // _unityname only raises an alert and leaves msgStr empty.
        mapinfoDB record = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (record != null)
        {
            if (!string.IsNullOrEmpty(record._unityname))
            {
                nameStr = record._unityname;
                msgStr = AssetsManager.ab_dir + record._unityname + ".assetbundle";
            }
            else
            {
                Global.Alert("获取不到地图unityname配置，请检查"+ Global.mInterClient.mMap.mMap_ID);
            }
        }
        else
        {
            Global.Alert("获取不到地图配置，请检查" + Global.mInterClient.mMap.mMap_ID);
        }
        UnityEngine.Debug.Log("processVDMOK LoadGameAsset-------------------->>>>>" + mCanCreateMapItemTag.ToString() + " url:" + msgStr);
        bool isinassratebundle = false;
        string oriurl;
        // CheckAssetUrl resolves the path into oriurl. An empty result skips all loading and goes
        // straight to CloseLoading, so no terrain or map objects are built on that path.
        AssetsManager._instance.CheckAssetUrl(msgStr, out oriurl, out isinassratebundle);
        if (string.IsNullOrEmpty(oriurl))
        {
            CloseLoading(false);
        }
        else
        {
            // Started here and stopped in Load3DMapModel, so the first debug log there measures
            // the bundle load time.
            ddMapwatchTime.Start();
            // On the first entry into a map file, this branch requests the terrain, which arrives
            // in Load3DMapModel, together with the dependent HD-texture bundles.
            if (mCanCreateMapItemTag == true)
            {
                if (!string.IsNullOrEmpty(record._unityname))
                {
                    GameTimeWatchLog.GameEnterMapWatchPrint("调用DisplayGround方法processVDMOK(Load3DMapModel加载地图场景)");
                    Global.netload.LoadGameAsset(nameStr, new LoadCallback(Load3DMapModel), nameStr, "map3d", false, true, SourceLoderType.MAP);
                    LoadSubMapAndHDTexture();
                }
                // Cleared even when _unityname is empty. Later VDMLOADOK events for the same map
                // file then take the reuse branch until ResetMapState sets the flag again.
                mCanCreateMapItemTag = false;
            }
            else
            {
                // The terrain is already in place, so only connections, effects and UI effects are
                // rebuilt before loading closes at once.
                CreateMapObjs();
                CloseLoading(false);
            }
        }
        // Runs on every path that passed the client and map check, including the path that closed
        // loading straight away.
        DisplayMap.TheInit();
    }

    /// <summary>
    /// 强制更新对象的位置y值
    /// </summary>
    private void ForceUpdateHeight()
    {
        // Called from CloseLoading, so heights are corrected after the terrain and objects exist.
        // Without this step, objects would keep positions computed before the navigation mesh was
        // ready.
        LoggerHelper.Debug("进入地图强制初始话一次位置高度");
        // The logical server X/Y is applied first, so GetTransformXYZ returns the position derived
        // from the main character's coordinates before it is snapped.
        DisplayMap.mTarget.SetPositionLogic(Global.mInterClient.mMainCharacter.mX, Global.mInterClient.mMainCharacter.mY);
        bool recastisfixed = false;
        // fixposition snaps the point onto the recast height. A null result leaves the target
        // where it is and only logs an error.
        float[] pos1 = GameRecastManager._instance.fixposition(DisplayMap.mTarget.GetTransformXYZ(), ref recastisfixed, true);
        if (pos1 == null)
            UnityEngine.Debug.LogError("无效主角位置（processVDMOK）");
        else
        {
            var pos1u = new Vector3(pos1[0], pos1[1], pos1[2]);
            DisplayMap.mTarget.transform.localPosition = pos1u;
        }
        //同步地图各对象位置
        foreach (DisplayPixesObject dpo in DisplayMap.mLayerMid.mObjs)
        {
            // Each object in the middle layer is snapped the same way. forceUpdateTf still runs
            // when the snap fails, so the object refreshes from its unsnapped position.
            var pos = GameRecastManager._instance.fixposition(dpo.GetTransformXYZ(), ref recastisfixed, true);
            if (pos == null)
            {
                UnityEngine.Debug.LogError("无效位置（processVDMOK）");
            }
            else
            {
                var posv3 = new Vector3(pos[0], pos[1], pos[2]);
                dpo.transform.localPosition = posv3;
            }
            dpo.forceUpdateTf();
        }
    }



    private void LoadSubMapAndHDTexture()
    {
        // The CDN row is looked up by map name rather than by map ID. Without a row, no HD-texture
        // bundle is requested and the terrain is used alone.
        map_cdnDB map_cdn = JsonDB.Get_map_cdnDB(DisplayMap.mMapName);
        if (map_cdn != null)
        {
            // Cleared before the new requests, so HD data from the previous map is not applied to
            // this one.
            mPrefabLightmapDataItem.Clear();
            mMap3DHDTextures.Clear();
            if (map_cdn._depe_res != null)
            {
                for (int i = 0; i < map_cdn._depe_res.Length; i++)
                {
                    // The map name is passed as the callback parameter. LoadSubMapHDTextureDone
                    // compares it with DisplayMap.mMapName and discards results that arrive after
                    // the map has changed.
                    Global.netload.LoadGameAsset(map_cdn._depe_res[i], new LoadCallback(LoadSubMapHDTextureDone), DisplayMap.mMapName, "map3d", false, true, SourceLoderType.MAP);
                }
            }
        }
    }

    private void CreateMapObjs()
    {
        // Recycles every pooled marker before spawning, so repeated calls for the same map do not
        // stack duplicates.
        DisplayMap.mGround.ClearMapConnect();
        // Story maps still compute their connections but spawn no connection markers and get no
        // jump points.
        if (DisplayMap.IsStoryMap())
        {
            DisplayMap.mGround.CreateMapConnect(false);
        }
        else
        {
            DisplayMap.mGround.CreateMapConnect(true);
            DisplayMap.mGround.CreateJumpPoint();
        }
        // Block visibility, the safe zone (currently a log line only), effect loads and tip UI
        // effects follow, in that order, after the markers.
        DisplayMap.mGround.UpdateBlockKey();
        DisplayMap.mGround.CreateMapSafe();
        DisplayMap.mGround.CreateMapEffect();
        CheckIfShowUIEffect();
    }

    void CheckIfShowUIEffect()
    {
        // Effects from an earlier call are destroyed first, so re-entering the same map shows each
        // tip effect only once.
        if (mMapUIEffectList.Count > 0)
        {
            for (int k = 0; k < mMapUIEffectList.Count; k++)
            {
                if (mMapUIEffectList[k] != null)
                {
                    mMapUIEffectList[k].DestroyNow();
                }
            }
            mMapUIEffectList.Clear();
        }

        mapinfoDB record = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (record != null && !string.IsNullOrEmpty(record._tipefffect_id))
        {
            // Entries are separated by '#' and fields by '|' in the order
            // name|delay|duration|scale. For example, "a|500|3000|100#b|0|0|50" gives two panels.
            // An entry with fewer than four fields is skipped, and a non-numeric field becomes 0.
            string[] strArray = record._tipefffect_id.Split('#');

            foreach (string _uiEffectStr in strArray)
            {
                string[] uiEffectArray = _uiEffectStr.Split('|');

                if (uiEffectArray.Length > 3)
                {
                    string _mUIEffectStr = uiEffectArray[0];
                    int _delayTime = StringExpand.AFToInt(uiEffectArray[1], 0);
                    int _durationTime = StringExpand.AFToInt(uiEffectArray[2], 0);
                    int _effScale = StringExpand.AFToInt(uiEffectArray[3], 0);
                    mMapUIEffectList.Add(Global.ShowUIEffectPanel(_mUIEffectStr, _delayTime, _durationTime, _effScale, true));
                }
            }
        }
    }

    /// <summary>
    /// 地表销毁（角色退出场景并销毁当前场景时可调用地表销毁）
    /// </summary>
    public void DestroyTheEnd()
    {
        // Stops every coroutine on this component, including a pending WaitForStoryOver. Clearing
        // the name makes LoadSubMapHDTextureDone discard results that are still pending.
        base.StopAllCoroutines();
        DisplayMap.mMapName = "";
    }

    #region 地图接壤相关
    /// <summary>
    /// 清除地图接壤信息
    /// </summary>
    public void ClearMapConnect()
    {
        // Both connection markers and jump-point markers come from this pool, so this clears both
        // kinds.
        PoolManager.Instance().RecycleAll("MapconnPool");
    }

    /// <summary>
    /// 生成地图接壤点
    /// </summary>
    /// <param name="isCreate">Is create.</param>
    public void CreateMapConnect(bool isCreate)
    {
        // Any exception ends the whole loop and is only logged, so the connections after a bad row
        // are not created.
        try
        {
            // A _head_ui value of "0" turns player heads on, and any other non-empty value turns
            // them off. An empty value leaves the current setting unchanged.
            string mapHead = JsonDB.Get_mapinfoDB(Global.GetMapID())._head_ui.ToString();
            if (!string.IsNullOrEmpty(mapHead))
            {
                Global.mInterClient.mMap.mIsShowPlayerHead = mapHead.Equals("0");
            }
            // Scans every connection row and keeps only those whose source map ID equals the
            // current map ID.
            foreach (mapconnectDB mapCon in JsonDB.mapconnectDBDict.Values)
            {
                string mapKey = mapCon._srcmapid;
                if (string.IsNullOrEmpty(mapKey) || !Global.mInterClient.mMap.mMap_ID.Equals(mapKey))
                {
                    continue;
                }
                InterMapConn conni = new InterMapConn();
                conni.mMapID = mapKey;
                string des_mapName = "";
                string des_mapKey = mapCon._tomapid;
                mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(des_mapKey);
                // The destination name is set only when the destination has a config row with a
                // non-empty _mapname. Otherwise the marker is labelled with an empty string.
                if (!string.IsNullOrEmpty(des_mapKey) && mapinfo != null)
                {
                    des_mapName = mapinfo._mapname;
                    if (!string.IsNullOrEmpty(des_mapName))
                    {
                        conni.mDesMapID = des_mapKey;
                        conni.mDesMapName = des_mapName;
                    }
                }
                //获取目标地图设定等级
                foreach (var item in JsonDB.worldmapDBDict)
                {
                    // The first world-map row whose source ID equals the destination supplies
                    // mNeedLevel. Dictionary order decides between several matches.
                    var mapString = item.Value._srcmapid;
                    if (!String.IsNullOrEmpty(mapString) && mapString.Equals(des_mapKey) && !string.IsNullOrEmpty(item.Value._need_level.ToString()))
                    {
                        conni.mNeedLevel = item.Value._need_level;
                        break;
                    }
                }

                // Destination coordinates and size are stored on conni, but only the destination
                // name and the source coordinates reach the spawned marker.
                conni.mFromX = mapCon._srcmapx;
                conni.mFromY = mapCon._srcmapy;
                conni.mDesX = mapCon._tomapx;
                conni.mDesY = mapCon._tomapy;
                conni.mSize = mapCon._point;

                // With isCreate false the rows are still walked and the head flag is still
                // updated, but no marker is spawned.
                if (isCreate)
                {
                    GameObject obj = PoolManager.Instance().Spawn("MapconnPool");
                    if (obj != null)
                    {
                        DisplayObjectConn displayObjectConn = obj.GetComponent<DisplayObjectConn>();
                        if (displayObjectConn != null)
                        {
                            // The last argument is 0 for connection markers and 1 for jump points,
                            // which is how DisplayObjectConn tells them apart.
                            displayObjectConn.SetMapConnData(des_mapName, conni.mFromX, conni.mFromY, 0);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error(e.Message + "    StackTrace:" + e.StackTrace);
        }
    }

    public void CreateJumpPoint()
    {
        // Cleared first, so jump points from the previous map do not remain listed.
        DisplayMap.mapLeapPointId.Clear();
        // 判断地图是否支持跳点
        foreach (var item in JsonDB.jumpmapDBDict)
        {
            // Jump rows are matched by map name, whereas connections are matched by map ID.
            if (item.Value._srcmapid == DisplayMap.mMapName)
            {
                DisplayMap.mapLeapPointId.Add(item.Key);
                // One marker is spawned for each animation ID that has a jumpmapdata row. All of
                // them use the same _turnplot, so a row with three valid IDs stacks three markers
                // on one spot.
                for (int index = 0; index < item.Value._jumpAniID.Length; index++)
                {
                    if (JsonDB.Get_jumpmapdataDB(item.Value._jumpAniID[index]) != null)
                    {
                        GameObject obj = PoolManager.Instance().Spawn("MapconnPool");
                        if (obj != null)
                        {
                            DisplayObjectConn displayObjectConn = obj.GetComponent<DisplayObjectConn>();
                            if (displayObjectConn != null)
                            {
                                displayObjectConn.SetMapConnData("", item.Value._turnplot.x, item.Value._turnplot.y, 1);
                            }
                        }
                    }
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// 加载安全区
    /// </summary>
    public void CreateMapSafe()
    {
        // Creates no safe zone; it only writes the log line.
        LoggerHelper.Debug("修改地图时先屏蔽了改功能(安全区)");
    }

    /// <summary>
    /// 加载地图特效
    /// </summary>
    public void CreateMapEffect()
    {
        // Each named entry in _mapefffect_id becomes one asynchronous load, finished in
        // LoadMapEffectDone.
        mapinfoDB record = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (record != null && record._mapefffect_id != null)
        {
            for (int index = 0; index < record._mapefffect_id.Length; index++)
            {
                DBTfData tfData = record._mapefffect_id[index];
                if (!string.IsNullOrEmpty(tfData._name))
                {
                    // The lower-cased name is used both as the asset name and as the duplicate key
                    // in mMapIsThereEffTag.
                    string str = tfData._name.ToLower();
                    Vector3 pos = new Vector3((float)tfData._pos._value_x, (float)tfData._pos._value_y, (float)tfData._pos._value_z);
                    Vector3 rot = new Vector3((float)tfData._rot._value_x, (float)tfData._rot._value_y, (float)tfData._rot._value_z);
                    // The scale is always 100, so the callback receives 1.0 and the effect keeps
                    // its prefab size.
                    int scale = 100;
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("name", str);
                    param.Add("pos", pos);
                    param.Add("rot", rot);
                    param.Add("scale", (scale / 100f));
                    // The current map ID travels with the request, so the callback can drop an
                    // effect that finishes after the client has left this map.
                    param.Add("mapId", Global.mInterClient.mMap.mMap_ID);

                    Global.netload.LoadGameAsset(str, new LoadCallback(LoadMapEffectDone), param, "map3d", false, true, SourceLoderType.MAP);
                }
            }
        }
    }

    public void SetMapLightmap(GameObject go)
    {
        if (go != null)
        {
            // The lightmap item is only initialised once the terrain's PrefabLightmapData exists;
            // before that, this call does nothing.
            PrefabLightmapDataItem prefabLightmapDataItem = go.GetComponent<PrefabLightmapDataItem>();
            if (mPrefabLightmapData != null && prefabLightmapDataItem != null)
            {
                prefabLightmapDataItem.Init(mPrefabLightmapData);
            }
        }
    }

    private void LoadMapEffectDone(object retValue, object param)
    {
        // A failed load returns null, and nothing is created for it.
        if (retValue == null || Global.mInterClient == null)
        {
            return;
        }

        Dictionary<string, object> data = (Dictionary<string, object>)param;
        // Drops the result when the map ID stored at request time is not the client's current map.
        if (!Global.mInterClient.mMap.mMap_ID.Equals(data["mapId"].ToString()))
        {
            return;
        }
        string name = (string)data["name"];

        // A second load of the same effect name is ignored until CleanMap clears the list, which
        // happens only when the new map is not the same map.
        if (mMapIsThereEffTag.Contains(name))
        {
            LoggerHelper.Warning("LoadMapEffectDone--->>>场景已存在特效：" + name);
            return;
        }
        else
        {
            mMapIsThereEffTag.Add(name);
        }


        Vector3 pos = (Vector3)data["pos"];
        GameObject go = (GameObject)GameObject.Instantiate(retValue as GameObject);
        go.transform.parent = mMapEffectParent;
        bool isFixY = false;
        // The configured x and y are treated as the ground x and z and snapped to the recast
        // height. For example, pos (10, 20, 0) uses the snapped height, while pos (10, 20, 5)
        // forces the height to 5. If the snap fails, x and z stay 0, so the effect sits at the
        // parent's origin.
        var yHeight = GameRecastManager._instance.fixposition(new Vector3(pos.x, 0, pos.y), ref isFixY, true);
        Vector3 yPos = Vector3.zero;
        if (yHeight != null)
        {
            yPos = new Vector3(yHeight[0], yHeight[1], yHeight[2]);
        }
        if (pos.z != 0)
        {
            yPos.y = pos.z;
        }
        go.transform.localPosition = yPos;
        // The scale multiplies the root and, in addition, every ParticleSystem transform.
        // GetComponentsInChildren includes the root itself, so a root particle system is scaled
        // twice. With the fixed 1.0 nothing changes.
        go.transform.localScale *= (float)data["scale"];
        var particleSystems = go.transform.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particleSystems.Length; i++)
        {
            if (particleSystems[i] != null)
            {
                particleSystems[i].transform.localScale *= (float)data["scale"];
            }
        }
        // CreateMapEffect always adds "rot", so the configured Euler angles are always applied.
        if (data.ContainsKey("rot"))
        {
            go.transform.localEulerAngles = (Vector3)data["rot"];
        }
    }

    private void BackLogin(object param)
    {
        ClearRoadEffect();
    }

    public void ShowNormalRoadEffect()
    {
    }
    /// <summary>
    /// 清楚普通地图皇宫引导指引。
    /// </summary>
    public void ClearRoadEffect()
    {
    }
    /// <summary>
    /// 切换地图的时候 复位 注释地图释放被引用的锁。
    /// mCanCreateMapItemTag锁
    /// </summary>
    public void ResetMapState()
    {
        // Acts only when the map file differs from the previous one. It then arms the terrain
        // load, clears the loader queues and drops the HD and lightmap references. Re-entering the
        // same file keeps all of this, so processVDMOK reuses the terrain.
        if (Global.mInterClient != null && Global.mInterClient.mMap != null && Global.mInterClient.mMap.mMapFile != Global.mInterClient.mMap.mLastMapFile)
        {
            mCanCreateMapItemTag = true;
            //生成连接点后清除旧地图
            clearLoad();
            mPrefabLightmapData = null;
            mHdTextureGameObject = null;
            mCurrentIsUseHdTexture = false;
        }
    }
    /// <summary>
    /// 清空地图地图
    /// </summary>
    public void CleanMapTerrain(List<GameObject> golist)
    {
        // Terrain children are handed to the caller for destruction only when the VDM differs or a
        // new terrain load is armed. Otherwise they stay in place for reuse.
        if (!DisplayMap.IsSameMapVdm() || mCanCreateMapItemTag)
        {
            foreach (Transform t in mMapItem.transform)
            {
                golist.Add(t.gameObject);
            }
            LoggerHelper.Debug("CleanMapTerrain------------------->>" + DisplayMap.IsSameMapVdm() + "   " + mCanCreateMapItemTag);
        }
    }
    /// <summary>
    /// 清空地图
    /// </summary>
    public void CleanMap(bool is_same_map = false)
    {
        // Returns initflag to 0; processVDMOK and CloseLoading raise it again.
        initflag = 0;
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            string mapFile = Global.mInterClient.mMap.mMapFile;
            string lastMapFile = Global.mInterClient.mMap.mLastMapFile;
            LoggerHelper.Debug("<color=blue>CleanMap-------------------->>>>>>>>>>>." + mapFile + "  " + lastMapFile + "</color>");
        }
        // Stops pending coroutines such as WaitForStoryOver before anything is destroyed.
        base.StopAllCoroutines();
        DisplayMap.mMapName = "";
        var golist = new List<GameObject>();
        CleanMapTerrain(golist);
        // When the map stays the same, effects and their names are kept, so LoadMapEffectDone
        // skips creating them again.
        if (!is_same_map)
        {
            foreach (Transform t in mMapEffectParent)
            {
                golist.Add(t.gameObject);
            }
            //删除掉的东西记得清除tag.
            mMapIsThereEffTag.Clear();
        }
        for (int i = 0; i < golist.Count; i++)
        {
            // Object.Destroy takes effect at the end of the frame, so the objects stay visible for
            // the rest of this frame.
            UnityEngine.Object.Destroy(golist[i]);
            golist[i] = null;
        }
        golist.Clear();
        golist = null;
        // Terrain names are cleared on every call, even when CleanMapTerrain kept the terrain
        // objects.
        mMapIsThereTerrainTag.Clear();
        if (mMapUIEffectList.Count > 0)
        {
            for (int k = 0; k < mMapUIEffectList.Count; k++)
            {
                if (mMapUIEffectList[k] != null)
                {
                    mMapUIEffectList[k].DestroyNow();
                }
            }
            mMapUIEffectList.Clear();
        }
        ClearRoadEffect();

    }

    void FixedUpdate()
    {
        // Nothing runs, not even the ping, until the middle layer and the main target exist.
        if (DisplayMap.mLayerMid == null || DisplayMap.mTarget == null)
            return;

        //外挂检测============开始
        //外挂超过10秒开始检测
        //超过10秒重新记时计数
        if (checkflag)
        {
            // Opens a new window: both clocks start from zero.
            gamestarttime = Time.realtimeSinceStartup;
            mTimeInterval.StartTime();
            gametime = 0;
            realtime = 0;
            checkflag = false;
        }
        else
        {
            // gametime comes from Unity in seconds, and realtime comes from TimeInterval in
            // milliseconds.
            gametime = Time.realtimeSinceStartup - gamestarttime;
            realtime = mTimeInterval.GetTime();
        }

        //每秒一次
        waiguaTime = waiguaTime + Time.fixedDeltaTime;
        // Pings the server once the summed fixed steps pass 1. With a fixed step of 0.02 that is
        // about every 50 steps. Any remainder above 1 is dropped on reset.
        if (waiguaTime > 1)
        {
            Global.mInterClient.Ping();
            waiguaTime = 0;
        }

        //大于10秒
        if (realtime >= 10000)
        {
            //差值相差太大2秒，次数大于2次，自主退出账号。
            if (Math.Abs(realtime - gametime * 1000) > 2000)
            {
                // Example: realtime 10000 and gametime 7.5 differ by 2500, which is more than
                // 2000, so the count rises. Two such windows in a row send BACKLOGIN and turn off
                // auto-login. A window within 2000 resets the count to 0.
                waigua++;
                if (waigua > 1)
                {
                    // Sent with false. This component's own BackLogin listener also receives it.
                    MsgDispatch.SendMsg(LocalMsgType.BACKLOGIN, false);
                    DisplayMap.mIsAutoLogin = false;
                    waigua = 0;
                }
            }
            else
            {
                waigua = 0;
            }

            // A new window starts after every 10-second check, whatever the result.
            checkflag = true;
        }

        //外挂检测============结束
    }

    /// <summary>
    /// 按类型范围选人 
    /// </summary>
    /// <param name="type">Type.</param>
    public void ChangeRangeTarget(int type)
    {
        // Range selection needs the middle layer and the main target.
        if (DisplayMap.mLayerMid == null || DisplayMap.mTarget == null)
        {
            return;
        }
        // Switching between player and monster selection forgets which targets were already cycled
        // through.
        if (lastTabType != type)
        {
            mRangeMapPlayerList.Clear();
        }
        lastTabType = type;
        List<DisplayPixesObject> localMapObjList = DisplayMap.mLayerMid.mObjs;
        playerList.Clear();
        monsterList.Clear();
        // Snapshot of remembered keys. Each remembered target found in range has its key zeroed,
        // and keys still non-zero after the scan belong to targets that left range and are removed
        // from the memory.
        uint[] arryKey = mRangeMapPlayerList.Keys.ToArray<uint>();
        Player3D mTarget = null;
        // Side length taken from config "sb_fanwei_qiehuan". With the default 0, no object passes
        // the strict comparison in CheckPlayerMap, so nothing is selected.
        float range = StringExpand.AFToFloat(Global.GetGlobalConfig("sb_fanwei_qiehuan"), 0f);
        for (int index = localMapObjList.Count - 1; index >= 0; index--)
        {
            if (!mRangeType.Contains(localMapObjList[index].mObjectType))//只找怪物或玩家
            {
                continue;
            }
            // The main character's own slave is never a candidate.
            if (localMapObjList[index].mIsMainSlave == true)
            {
                continue;
            }

            var mObj = (Player3D)localMapObjList[index];
            // Objects the current attack mode may not hit are skipped before the range test.
            if (!CheckAttackModle(mObj))
            {
                continue;
            }
            // A type of 0 or less accepts any eligible type. The range is a square on x and z
            // around the main character, not a circle.
            if ((type <= 0 || mObj.mObjectType == type) && CheckPlayerMap(range, range, mObj.GetTransformX(), mObj.GetTransformZ()))
            {
                if (mObj.IsState(Player3DAnimator.STATE_DIE_TAG))
                    continue;
                // Special monsters and monsters in the main character's group or team are never
                // picked.
                if (mObj.mObjectType == InterGhost.GHOST_TYPE_MONSTER && Global.mInterClient != null && Global.mInterClient.mMap != null && Global.mInterClient.mMap.mGhosts.ContainsKey(mObj.mParam.ToString()) && (Global.mInterClient.mMap.mGhosts[mObj.mParam.ToString()].mSpecialMonster || IsSameGroup(mObj) || IsSameTeamID(mObj)))
                {
                    continue;
                }
                // A remembered target still in range is skipped, so the cycle moves on to targets
                // not yet picked.
                int index2 = Array.IndexOf<uint>(arryKey, mObj.mParam);
                if (index2 != -1)
                {
                    arryKey[index2] = 0;
                    continue;
                }
                if (mObj.mObjectType == InterGhost.GHOST_TYPE_PLAYER && !mRangeMapPlayerList.ContainsKey(mObj.mParam))
                {
                    // The current attack target is left out, so pressing again always moves to a
                    // different target.
                    if (DisplayMap.mTarget.AttackTarget == null || DisplayMap.mTarget.AttackTarget.mParam != mObj.mParam)
                    {
                        playerList.Add(mObj);
                    }
                }
                else if (mObj.mObjectType == InterGhost.GHOST_TYPE_MONSTER && !mRangeMapPlayerList.ContainsKey(mObj.mParam))
                {
                    if (DisplayMap.mTarget.AttackTarget == null || DisplayMap.mTarget.AttackTarget.mParam != mObj.mParam)
                    {
                        monsterList.Add(mObj);
                    }
                }
            }

        }

        // Cleared before choosing. If nothing is chosen it stays null, and the alert below fires.
        DisplayMap.mTarget.AttackTarget = null;

        for (int index = 0; index < arryKey.Length; index++)
        {
            if (arryKey[index] != 0)
            {
                mRangeMapPlayerList.Remove(arryKey[index]);
            }
        }

        bool isSetDis = false;
        // With type 0 players are preferred, and monsters are considered only when no player was
        // found.
        if (type == 0 || type == InterGhost.GHOST_TYPE_PLAYER)
        {//玩家或任意
            if (playerList.Count > 0)
            {
                mTarget = GetNearTarget(playerList);
            }
        }

        if (mTarget == null && (type == 0 || type == InterGhost.GHOST_TYPE_MONSTER))
        {//怪或任意
            if (monsterList.Count > 0)
            {
                // A monster that TryGetBoss reports wins over distance and also opens the
                // other-object panel.
                var isBoss = TryGetBoss(monsterList);
                if (isBoss != null)
                {
                    mTarget = isBoss;
                    isSetDis = true;
                }
                else
                {
                    mTarget = GetNearTarget(monsterList);
                }
            }
        }

        if (mTarget != null)
        {
            // Players always open the panel, and monsters open it only when chosen as a boss.
            if ((mTarget.mObjectType == InterGhost.GHOST_TYPE_PLAYER || mTarget.mObjectType == InterGhost.GHOST_TYPE_SLAVE) || isSetDis)
            {
                MsgDispatch.SendMsg(LocalMsgType.OPEN_OTHER_PANEL, (object)mTarget.mParam);
            }
            SetAttackTarget(mTarget);
            // The chosen target joins the memory, so the next call skips it while it stays in
            // range.
            if (!mRangeMapPlayerList.ContainsKey(mTarget.mParam))
            {
                mRangeMapPlayerList.Add(mTarget.mParam, mTarget);
            }
        }
        // A missing or ineligible attack target shows a tip matching the requested type; type 0
        // and any other type use the generic tip.
        if (DisplayMap.mTarget.AttackTarget == null || !mRangeType.Contains(DisplayMap.mTarget.AttackTarget.mObjectType))
        {
            if (type == InterGhost.GHOST_TYPE_PLAYER)
            {
                Global.Alert(Global.GetTip("NoSelectPlayerTips"));
            }
            else if (type == InterGhost.GHOST_TYPE_MONSTER)
            {
                Global.Alert(Global.GetTip("NoSelectMonsterTips"));
            }
            else
            {
                Global.Alert(Global.GetTip("D_G_10536"));
            }
        }
        ResetmRangMapPlayerList();
        playerList.Clear();
        monsterList.Clear();
    }
    void ResetmRangMapPlayerList()
    {
        // Example with monsters A, B and C in range: the first call picks A, with three
        // candidates. The second call picks B from B and C. The third call picks C as the only
        // candidate, so the memory is cleared. The fourth call then chooses from A and B, because
        // C is the current target.
        if (playerList.Count + monsterList.Count > 1)
        {
            return;
        }
        mRangeMapPlayerList.Clear();
    }

    /// <summary>
    /// 获取最近目标.
    /// </summary>
    /// <returns>The near target.</returns>
    /// <param name="mRangeList">M range list.</param>
    private Player3D GetNearTarget(List<Player3D> mRangeList)
    {
        // Expects a non-empty list; both callers check Count first. It starts from element 0 and
        // replaces it only on a strictly smaller x/z distance, so element 0 wins any tie with it.
        Player3D targetCha = mRangeList[0];
        Vector2 endPos = new Vector2(0, 0);
        Vector2 miniPos = new Vector2(0, 0);
        Vector2 mPlayerPos = new Vector2(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
        endPos.x = mRangeList[0].GetTransformX();
        endPos.y = mRangeList[0].GetTransformZ();
        for (int i = mRangeList.Count - 1; i > 0; i--)
        {
            miniPos.x = mRangeList[i].GetTransformX();
            miniPos.y = mRangeList[i].GetTransformZ();

            if (Vector2.Distance(mPlayerPos, miniPos) < Vector2.Distance(mPlayerPos, endPos))
            {
                endPos = miniPos;
                targetCha = mRangeList[i];
            }
        }

        return targetCha;
    }

    /// <summary>
    /// BOSS高优先级.
    /// </summary>
    /// <returns>The get near target.</returns>
    /// <param name="mRangeList">M range list.</param>
    private Player3D TryGetBoss(List<Player3D> mRangeList)
    {
        // Returns the first monster in list order, which is the reverse of the layer order, whose
        // ghost mTeXiao passes CheckBinary with 1. Without the client map it never reports a boss.
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return null;
        }
        foreach (var item in mRangeList)
        {
            if (item.mObjectType == InterGhost.GHOST_TYPE_MONSTER && Global.mInterClient.mMap.mGhosts.ContainsKey(item.mParam.ToString())
                && CheckFuncHelper.CheckBinary(Global.mInterClient.mMap.mGhosts[item.mParam.ToString()].mTeXiao, 1))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 设置攻击目标
    /// </summary>
    /// <param name="player">Player.</param>
    private void SetAttackTarget(Player3D player)
    {
        // The name and ID are stored on DisplayMap as well, and SetHP is called with the target's
        // current values so the target's HP state is set again.
        DisplayMap.mTarget.AttackTarget = player;
        DisplayMap.mLastFindTargetName = player.mUniqueID;
        DisplayMap.mLastFindTargetID = player.mParam;
        player.SetHP(player.mCurHp, player.mMaxHp);
    }

    /// <summary>
    /// 检测攻击模式
    /// </summary>
    /// <returns><c>true</c>, if attack mode was checked, <c>false</c> otherwise.</returns>
    /// <param name="target">Target.</param>
    private bool CheckAttackModle(Player3D target)
    {
        // A target without a ghost entry under its mParam string is never attackable.
        InterGhost ghost = null;
        if (Global.mInterClient.mMap.mGhosts.ContainsKey(target.mParam.ToString()))
        {
            ghost = Global.mInterClient.mMap.mGhosts[target.mParam.ToString()];
        }
        if (ghost == null)
            return false;

        // Modes 100 to 105 each have their own filter, and any other mode value lets every target
        // through.
        int attackmode = Global.mInterClient.mMainCharacter.mAttackMode;
        switch (attackmode)
        {
            // Mode 100 allows any monster or player and excludes everything else, including
            // slaves.
            case 100:
                {
                    if (target.mObjectType != InterGhost.GHOST_TYPE_MONSTER && target.mObjectType != InterGhost.GHOST_TYPE_PLAYER)
                    {
                        return false;
                    }
                    break;
                }
            // Mode 101 excludes monsters and players of the main character's nation or allied
            // nation, as long as the ghost's nation is above 0.
            case 101:
                {
                    if (target.mObjectType == InterGhost.GHOST_TYPE_MONSTER || target.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                    {
                        if (ghost != null && ghost.mNation > 0 && (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                }
            // Mode 102 applies the nation rule of mode 101 and also excludes the same group when
            // the main character's group ID is above 0.
            case 102:
                {
                    if (target.mObjectType == InterGhost.GHOST_TYPE_MONSTER || target.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                    {
                        //同势力不可攻击
                        if (Global.mInterClient.mMainCharacter.mGroupID > 0 && ghost.mGroupID == Global.mInterClient.mMainCharacter.mGroupID)
                        {
                            return false;
                        }
                        //同国家
                        if (ghost != null && ghost.mNation > 0 && (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                }
            // Mode 103 excludes the same guild when both sides have a non-empty guild name and a
            // title above 101. Same-nation targets are excluded only when the map's
            // _canSelectSameCountry is 0.
            case 103:
                {
                    if (target.mObjectType == InterGhost.GHOST_TYPE_MONSTER || target.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                    {
                        //同一非国家行会
                        if (ghost.mGuildName.Length > 0 && ghost.mGuildTitle > 101)
                        {
                            if (Global.mInterClient.mMainCharacter.mGuildTitle > 101 && Global.mInterClient.mMainCharacter.mGuildName.Length > 0)
                            {
                                //同行会
                                if (Global.mInterClient.mMainCharacter.mGuildName == ghost.mGuildName)
                                {
                                    return false;
                                }
                            }
                        }

                        mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                        // 不可选择同国玩家和怪物
                        if (mapinfo != null && mapinfo._canSelectSameCountry == 0
                            && ghost != null && ghost.mNation > 0 && (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                }
            // Mode 104 allows players only when their PK value is at least 200, and lets every
            // non-player type through, including slaves.
            case 104:
                {
                    if (target != null && target.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                    {
                        if (ghost.mPKValue < 200)
                        {
                            return false;
                        }
                    }
                    break;
                }
            // Mode 105 excludes the same team when the team ID is above 0 and the ghost's team
            // name is non-empty, plus same-nation targets on maps with _canSelectSameCountry set
            // to 0.
            case 105:
                {
                    if (target.mObjectType == InterGhost.GHOST_TYPE_MONSTER || target.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
                    {
                        //同队伍
                        if (Global.mInterClient.mMainCharacter.mTeamID > 0 && ghost.mTeamID == Global.mInterClient.mMainCharacter.mTeamID && ghost.mTeamName.Length > 0)
                        {
                            return false;
                        }
                        //目标表不可选同国目标
                        mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                        if (mapinfo != null && mapinfo._canSelectSameCountry == 0
                            && ghost != null && ghost.mNation > 0 && (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                }
        }

        return true;
    }

    /// <summary>
    /// 是否同一个行会
    /// </summary>
    /// <returns><c>true</c>, if same group was ised, <c>false</c> otherwise.</returns>
    /// <param name="target">Target.</param>
    public static bool IsSameGroup(DisplayPixesObject target)
    {
        // With no group of its own (ID 0 or below), the main character is never in the same group.
        // A target with no ghost entry also returns false.
        if (Global.mInterClient.mMainCharacter.mGroupID <= 0)
        {
            return false;
        }
        InterGhost moster = null;
        if (!Global.mInterClient.mMap.mGhosts.TryGetValue(target.mParam.ToString(), out moster))
        {
            return false;
        }

        if (moster.mGroupID != Global.mInterClient.mMainCharacter.mGroupID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否同一个家族
    /// </summary>
    /// <returns><c>true</c>, if same group was ised, <c>false</c> otherwise.</returns>
    /// <param name="ghost">Target.</param>
    public static bool IsSameGroup(InterGhost ghost)
    {
        // Same rule as the overload above, applied to an InterGhost the caller already has.
        if (Global.mInterClient.mMainCharacter.mGroupID <= 0)
        {
            return false;
        }

        if (ghost.mGroupID != Global.mInterClient.mMainCharacter.mGroupID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否同一个小队
    /// </summary>
    public static bool IsSameTeamID(DisplayPixesObject target)
    {
        // With no team of its own (ID 0 or below), the main character is never in the same team. A
        // target with no ghost entry returns false.
        if (Global.mInterClient.mMainCharacter.mTeamID <= 0)
        {
            return false;
        }
        InterGhost moster = null;
        if (!Global.mInterClient.mMap.mGhosts.TryGetValue(target.mParam.ToString(), out moster))
        {
            return false;
        }

        if (moster.mTeamID != Global.mInterClient.mMainCharacter.mTeamID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否同一个小队
    /// </summary>
    public static bool IsSameTeamID(InterGhost ghost)
    {
        // Same team rule as the overload above, for an InterGhost the caller already has.
        if (Global.mInterClient.mMainCharacter.mTeamID <= 0)
        {
            return false;
        }

        if (ghost.mTeamID != Global.mInterClient.mMainCharacter.mTeamID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 判断坐标点是否在地图中
    /// </summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    public static bool isInMap(float x, float y)
    {
        return true;
    }

    /// <summary>
    /// 检查目标是否在玩家周边
    /// </summary>
    /// <returns><c>true</c>, if player map was checked, <c>false</c> otherwise.</returns>
    /// <param name="Range_x">Range x.</param>
    /// <param name="Range_z">Range z.</param>
    /// <param name="Player_x">Player x.</param>
    /// <param name="Player_z">Player z.</param>
    public static bool CheckPlayerMap(float Range_x, float Range_z, float Player_x, float Player_z)
    {
        // Uses an axis-aligned box with strict comparisons. With range 10, a target 9.9 away on x
        // and 3 away on z is inside, and one exactly 10 away on x is outside.
        float my_x = DisplayMap.mTarget.GetTransformX();
        float my_z = DisplayMap.mTarget.GetTransformZ();
        if (Math.Abs(Player_x - my_x) < Range_x && Math.Abs(Player_z - my_z) < Range_z)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 清空地图加载队列
    /// </summary>
    private void clearLoad()
    {
        // Called only from ResetMapState when the map file has changed.
        AllaNor.Loader.Instance.ClearQueue(6);
        AllaNor.Loader.Instance.ClearAllManaged(false);
    }

    //加载3d地图并组装
    public void Load3DMapModel(object retVal, object param)
    {
        GameTimeWatchLog.GameEnterMapWatchPrint("调用DisplayGround方法Load3DMapModel开始");
        // Logs the time since processVDMOK started the load, then restarts the stopwatch for the
        // assembly phase.
        ddMapwatchTime.Stop();
        LoggerHelper.Debug(String.Format("Total-->Load3DMapModel1: {0} \t time: {1} ms", ddMapwatchTime.ElapsedMilliseconds, ddMapwatchTime.ElapsedMilliseconds));
        ddMapwatchTime.Reset();
        ddMapwatchTime.Restart();
        UnityEngine.Debug.Log("Load3DMapModel------------ok>> " + DisplayMap.mMapName);
        // Without a client map it returns before CloseLoading, so the loading UI stays open.
        if (Global.mInterClient.mMap == null)
            return;
        var lastgo = (GameObject)retVal;
        // A terrain name already instantiated only rebuilds the map objects and returns without
        // calling CloseLoading.
        if (lastgo != null && mMapIsThereTerrainTag.Contains(lastgo.name))
        {
            CreateMapObjs();
            LoggerHelper.Warning("LoadMapEffectDone--->>>场景已存在" + lastgo.name);
            return;
        }
        else if (lastgo != null)
        {
            mMapIsThereTerrainTag.Add(lastgo.name);
        }
        // The parameter is the _unityname that processVDMOK passed with the request.
        string nameStr = (string)param;
        string lastName = "";
        mapinfoDB record = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (record != null)
        {
            if (!string.IsNullOrEmpty(record._unityname))
            {
                lastName = record._unityname;
            }
            else
            {
                Global.Alert("获取不到地图unityname配置，请检查" + Global.mInterClient.mMap.mMap_ID);
            }
        }
        else
        {
            Global.Alert("获取不到地图配置，请检查" + Global.mInterClient.mMap.mMap_ID);
        }
        // The terrain is instantiated only when the requested name still matches the current map's
        // _unityname. A stale result is dropped, but map objects are still built and loading still
        // closes.
        if (lastName == nameStr)
        {
            if (retVal != null)
            {
                // The parent transform is reset, so the terrain's local zero lines up with the
                // world positions that the recast snapping uses.
                mMapItem.rotation = Quaternion.identity;
                mMapItem.localPosition = Vector3.zero;
                GameObject go = (GameObject)GameObject.Instantiate(lastgo);
                // Taken from the instance, so later HD and lightmap steps work on the copy in the
                // scene.
                mPrefabLightmapData = go.GetComponent<PrefabLightmapData>();
                go.transform.parent = mMapItem;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                var map3dData = go.GetComponent<Map3DData>();
                if (map3dData != null)
                {
                    // The map size and the height-collider choice come from the prefab's
                    // Map3DData. Without that component the previous values stay.
                    DisplayMap.mUnityWidth = map3dData._widthNum;
                    DisplayMap.mUnityHeight = map3dData._heightNum;
                    GameRecastManager.mUseMapHeightMeshCollider = map3dData.useMapHeightMeshCollider;
                }
                // Succeeds here only when the HD bundle arrived first; otherwise
                // LoadSubMapHDTextureDone applies it later.
                ApplyMap3DHDTextures();
            }
            else
            {
                LoggerHelper.Error("Map Error!!!\n" + DisplayMap.mMapName);
            }

        }
        else
        {
            retVal = null;
        }
        ddMapwatchTime.Stop();
        LoggerHelper.Debug(String.Format("Total-->Load3DMapModel2: {0} \t time: {1} ms", ddMapwatchTime.ElapsedMilliseconds, ddMapwatchTime.ElapsedMilliseconds));
        // Runs on every path past the duplicate check, including a failed load, so the loading
        // screen always closes.
        CreateMapObjs();
        CloseLoading(false);
        GameTimeWatchLog.GameEnterMapWatchPrint("调用DisplayGround方法Load3DMapModel 结束");
        GameTimeWatchLog.GameEnterMapWatchStop();
    }

    public void LoadSubMapHDTextureDone(object retVal, object param)
    {
        // Logs the time since the last restart, whether that was processVDMOK or the other
        // callback.
        ddMapwatchTime.Stop();
        LoggerHelper.Debug(String.Format("Total-->LoadSubMapHDTextureDone: {0} \t time: {1} ms", ddMapwatchTime.ElapsedMilliseconds, ddMapwatchTime.ElapsedMilliseconds));
        ddMapwatchTime.Reset();
        ddMapwatchTime.Restart();
        var lastgo = (GameObject)retVal;
        // Duplicate names are skipped until CleanMap clears the list.
        if (mMapIsThereTerrainTag.Contains(lastgo.name))
        {
            LoggerHelper.Warning("LoadMapEffectDone--->>>场景已存在" + lastgo.name);
            return;
        }
        else
        {
            mMapIsThereTerrainTag.Add(lastgo.name);
        }
        string nameStr = (string)param;
        UnityEngine.Debug.Log("LoadSubMapHDTextureDone------------ok>> " + DisplayMap.mMapName + "      gName:" + nameStr);
        // The parameter is the map name at request time; a mismatch means the map changed, and the
        // object is not created.
        if (DisplayMap.mMapName == nameStr)
        {
            if (retVal != null)
            {
                mMapItem.rotation = Quaternion.identity;
                mMapItem.localPosition = Vector3.zero;
                GameObject go = (GameObject)GameObject.Instantiate(lastgo);
                // Stored before ApplyMap3DHDTextures runs, so that call can succeed right away
                // when the terrain's lightmap data is already present.
                mHdTextureGameObject = go;
                ApplyMap3DHDTextures();
                go.transform.parent = mMapItem;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }
            else
            {
                LoggerHelper.Error("Map Error(LoadSubMapHDTextureDone)!!!\n" + DisplayMap.mMapName);
            }
        }
        else
        {
            retVal = null;
        }
        ddMapwatchTime.Stop();
        LoggerHelper.Debug(String.Format("Total-->Load3DMapModel2: {0} \t time: {1} ms", ddMapwatchTime.ElapsedMilliseconds, ddMapwatchTime.ElapsedMilliseconds));
    }

    private void ApplyMap3DHDTextures()
    {
        // Needs both the HD object and the terrain lightmap data. Whichever callback finishes
        // second performs the work, and the flag stops a second run.
        if (mHdTextureGameObject != null && mPrefabLightmapData != null && !mCurrentIsUseHdTexture)
        {
            mCurrentIsUseHdTexture = true;
            PrefabLightmapDataItem prefabLightmapDataItem = mHdTextureGameObject.GetComponent<PrefabLightmapDataItem>();
            if (prefabLightmapDataItem != null)
            {
                // The HD object's own lightmap item joins the list and is initialised with the
                // terrain's lightmap data.
                mPrefabLightmapDataItem.Add(prefabLightmapDataItem);
                SetMapLightmap(mHdTextureGameObject);
            }

            Map3DHDTextures map3DHDTexturesitem = mHdTextureGameObject.GetComponent<Map3DHDTextures>();
            if (map3DHDTexturesitem != null)
            {
                UnityEngine.Debug.Log("LoadSubMapHDTextureDone------------mMap3DHDTexturesitem>> ");
                mMap3DHDTextures.Add(map3DHDTexturesitem);
                // Applies the HD textures to the terrain's info first, then to every collected
                // item. An exception is only logged, and the flag stays true, so nothing retries
                // for this map.
                try
                {
                    if (mPrefabLightmapData != null)
                    {
                        Map3DHDTextures.ApplyHDMapTexs(map3DHDTexturesitem.mMap3dHDTextureData, mPrefabLightmapData.m_Map3dHDInfo);
                    }
                    for (int i = 0; i < mPrefabLightmapDataItem.Count; i++)
                    {
                        Map3DHDTextures.ApplyHDMapTexs(map3DHDTexturesitem.mMap3dHDTextureData, mPrefabLightmapDataItem[i].m_Map3dHDInfo);
                    }
                }
                catch (System.Exception)
                {
                    LoggerHelper.Error("LoadSubMapHDTextureDone error!" + DisplayMap.mMapName);
                }
            }
        }
    }

    public void CloseLoading(bool needGC)
    {
        //先强制更新一次位置信息
        ForceUpdateHeight();
        // Every call in this class passes false. When true, unused assets are unloaded and
        // generations 0, 1 and 2 are collected by force.
        if (needGC)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect(0, System.GCCollectionMode.Forced);
            System.GC.Collect(1, System.GCCollectionMode.Forced);
            System.GC.Collect(2, System.GCCollectionMode.Forced);
        }

        // Without a client this returns to login, and initflag is not raised to 2.
        if (Global.mInterClient == null)
        {
            MsgDispatch.SendMsg(LocalMsgType.BACKLOGIN, false);
            return;
        }
        // Clears the map-change flag and sends the messages that hide loading, progress and
        // background.
        CloseAllLoadingMapUI();

        // If a story starts, the tips wait until it ends; a previous wait is stopped first.
        if (StoryManager._instance.TryPlayStory())
        {
            if (showNewPlayerTipsCoro != null)
            {
                base.StopCoroutine(showNewPlayerTipsCoro);
            }
            showNewPlayerTipsCoro = base.StartCoroutine(WaitForStoryOver());
        }
        else
        {
            // When NewPlayer_OPEN is 0 and this is the first entry, the main task starts directly
            // and the first-entry flag is cleared. An empty value shows the tips panel instead.
            // int.Parse throws on a non-numeric value.
            string newPlayerOpen = Global.GetGlobalConfig("NewPlayer_OPEN");
            if (!string.IsNullOrEmpty(newPlayerOpen))
            {
                if (int.Parse(newPlayerOpen) == 0 && DisplayMap.mIsFirstInGame)
                {
                    DisplayMap.mIsFirstInGame = false;
                    XmlDataParse.mInstance.StartToDoTask((int)TaskIdx.Task_Type_main);
                }
                else
                {
                    ShowNewPlayerTipsPanel();
                }
            }
            else
            {
                ShowNewPlayerTipsPanel();
            }
        }

        // Set even while a story wait is still pending.
        initflag = 2;
    }

    private void CloseAllLoadingMapUI()
    {
        UnityEngine.Debug.Log("-------------------------------CloseAllLoadingMapUI");
        DisplayMap.ChangeMapLoading = false;
        MsgDispatch.SendMsg(LocalMsgType.QUITMAPLOADING);
        MsgDispatch.SendMsg(LocalMsgType.HIDE_PROGRESS);
        MsgDispatch.SendMsg(LocalMsgType.HIDEBG, null, true);
        // From here on the low-status warning may be shown.
        LessLifeWarn.couldShow = true;//可以显示补状态了
        MsgDispatch.SendMsg(LocalMsgType.HOTKEYSTATE, true);//进地图显示最近任务
    }

    /// <summary>
    /// 显示新手引导界面
    /// </summary>
    void ShowNewPlayerTipsPanel()
    {
        // "2" sends Lua message misc 108. "1" decides on the guide panel. Any other value does
        // nothing.
        string type = Global.GetGlobalConfig("SHOW_NEWPLAYERTIPS_TYPE");
        if (type.Equals("2"))
        {
            Global.mInterClient.LuaMsg("misc", 108, "");
        }
        else if (type.Equals("1"))
        {
            // On the first entry or while the guide is open, chat and the game panel are hidden
            // and the main panel alpha is set to 0.001. Later entries restore them.
            if (DisplayMap.mIsFirstInGame || UIManager.GetInstance().IsPanelDisplay("btnewplayerpanel"))
            {
                GameObjectExpand.AFHide(Global.uiMsgReceive._ChatMessage.gameObject);
                GameObjectExpand.AFHide(Global.uiMsgReceive._GamePanelController.gameObject);
                Global.uiMsgReceive.mMainPanel.alpha = 0.001f;
                // 新手小手指引
                if (!UIManager.GetInstance().IsPanelDisplay("btnewplayerpanel"))
                {
                    UIManager.GetInstance().Open("btnewplayerpanel");
                }
                // Cleared so the guide branch runs only once per first entry.
                DisplayMap.mIsFirstInGame = false;
            }
            else
            {
                GameObjectExpand.AFShow(Global.uiMsgReceive._ChatMessage.gameObject);
                GameObjectExpand.AFShow(Global.uiMsgReceive._GamePanelController.gameObject);
                Global.uiMsgReceive.mMainPanel.alpha = 1f;
            }
        }
    }

    IEnumerator WaitForStoryOver()
    {
        // Checks once per frame until the story stops, then shows the tips.
        while (StoryManager._instance.IsPlayStorying())
        {
            yield return null;
        }
        ShowNewPlayerTipsPanel();
    }

    bool CheckNeedNavigate()
    {
        // Without a client map, no navigation is requested.
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return false;
        }
        string mapId = Global.mInterClient.mMap.mMap_ID;
        return ContainsMapMonsterMap(mapId);
    }

    public bool isSYZB()
    {
        // A substring match, so any map ID containing "crossfightwar" counts.
        if (Global.GetMapID().Contains("crossfightwar"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取地图回血区数据.
    /// </summary>
    /// <returns>The map heal ring def.</returns>
    /// <param name="mapID">Map I.</param>
    List<MapHealDB> GetMapHealRingDef(string mapID)
    {
        return new List<MapHealDB>();
    }
    /// <summary>
    /// 获取task_def定义
    /// </summary>
    /// <returns>The task X def.</returns>
    /// <param name="taskID">Task I.</param>
    /// <param name="taskState">Task state.</param>
    public TaskXDef GetTaskXDef(int taskID, int taskState)
    {
        // Task 150 is looked up by state alone in the main-task table; every other task goes
        // through the combined key.
        if (taskID == 150)
            return GetMainTaskXDef(taskID, taskState);
        return GetOtherTaskXDef(taskID, taskState);
    }


    TaskXDef GetMainTaskXDef(int taskID, int taskState)
    {
        // A missing main-task row returns a fresh placeholder that is not cached, so later calls
        // look it up again.
        task150defDB mainData = JsonDB.Get_task150defDB(taskState);
        if (mainData == null)
        {
            LoggerHelper.Debug("对话==NPC==任务ID==" + taskID + "==获取任务描述==111");
            return new TaskXDef
            {
                t_name = Global.GetTip("D_G_10537"),
                t_shortdesp = string.Empty,
            };
        }
        TaskXDef taskXDef = null;
        // The cached entry is reused. Because the cache is keyed by state alone, different task
        // IDs routed here with the same state share one entry.
        if (task150DefDic.ContainsKey(taskState))
            taskXDef = task150DefDic[taskState];
        else
        {
            taskXDef = new TaskXDef
            {
                t_status = mainData._t_status,
                t_name = mainData._t_name,
                t_needlevel = mainData._t_needlevel,
                t_status_desp = mainData._t_status_desp,
                t_target = mainData._t_target,
                t_target_num = mainData._t_target_num,
                t_award = mainData._t_award,
                dynamic_show = mainData._dynamic_show,
                t_shortdesp = mainData._t_shortdesp,
                t_longdesp = mainData._t_longdesp,
                t_word = mainData._t_word,
                t_chapter = mainData._t_chapter,
                t_huax = mainData._t_huax,
                t_kjia = mainData._t_kjia,
                t_flyShoes = mainData._t_flyShoes,
                t_chapter_id = mainData._t_chapter_id//获取章节显示
            };
            task150DefDic[taskState] = taskXDef;
        }
        return taskXDef;
    }
    TaskXDef GetOtherTaskXDef(int taskID, int taskState)
    {
        // Example: task 203 in state 5 gives key 20305. Keys stay distinct only while the state is
        // below 100, because 203 with state 105 and 204 with state 5 both give 20405.
        int uniqueID = taskID * 100 + taskState;
        TaskXDef taskXDef = null;
        if (taskXDefDic.ContainsKey(uniqueID))
            return taskXDefDic[uniqueID];
        // Categories are tested in this order and the first match wins, so a task ID accepted by
        // two tests uses the earlier table.
        if (InterTask.IsBranchTask(taskID))//支线任务
        {
            // The branch and daily tables hold the target count as text, converted with AFToInt.
            taskbranchdefDB branchData = JsonDB.Get_taskbranchdefDB(uniqueID);
            if (branchData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = branchData._t_name,
                    t_needlevel = branchData._t_needlevel,
                    t_status_desp = branchData._t_status_desp,
                    t_target = branchData._t_target,
                    t_target_num = branchData._t_target_num.AFToInt(),
                    t_award = branchData._t_award,
                    dynamic_show = branchData._dynamic_show,
                    t_shortdesp = branchData._t_shortdesp,
                    t_word = branchData._t_word,
                    t_flyShoes = branchData._t_flyShoes,
                    sort = branchData._sort
                };
        }
        else if (InterTask.IsDailyTask(taskID))//日常任务
        {
            taskDailyDefDB dailyData = JsonDB.Get_taskDailyDefDB(uniqueID);
            if (dailyData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = dailyData._t_name,
                    t_needlevel = dailyData._t_needlevel,
                    t_status_desp = dailyData._t_status_desp,
                    t_target = dailyData._t_target,
                    t_target_num = dailyData._t_target_num.AFToInt(),
                    t_award = dailyData._t_award,
                    dynamic_show = dailyData._dynamic_show,
                    t_shortdesp = dailyData._t_shortdesp,
                    t_word = dailyData._t_word,
                    t_flyShoes = dailyData._t_flyShoes,
                    sort = dailyData._sort
                };
        }
        else if (InterTask.IsRewardTask(taskID))//赏金任务
        {
            taskrewarddefDB rewardData = JsonDB.Get_taskrewarddefDB(uniqueID);
            if (rewardData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = rewardData._t_name,
                    t_needlevel = rewardData._t_needlevel,
                    t_status_desp = rewardData._t_status_desp,
                    t_target = rewardData._t_target,
                    t_target_num = rewardData._t_target_num,
                    t_award = rewardData._t_award,
                    dynamic_show = rewardData._dynamic_show,
                    t_shortdesp = rewardData._t_shortdesp,
                    t_word = rewardData._t_word,
                    t_flyShoes = rewardData._t_flyShoes
                };
        }
        else if (InterTask.IsGuildTask(taskID))//行会任务
        {
            taskguilddefDB guildData = JsonDB.Get_taskguilddefDB(uniqueID);
            if (guildData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = guildData._t_name,
                    t_needlevel = guildData._t_needlevel,
                    t_status_desp = guildData._t_status_desp,
                    t_target = guildData._t_target,
                    t_target_num = guildData._t_target_num,
                    t_award = guildData._t_award,
                    dynamic_show = guildData._dynamic_show,
                    t_shortdesp = guildData._t_shortdesp,
                    t_word = guildData._t_word,
                    t_flyShoes = guildData._t_flyShoes
                };
        }
        else if (InterTask.IsBorderTask(taskID))//边境任务
        {
            taskborderdefDB borderData = JsonDB.Get_taskborderdefDB(uniqueID);
            if (borderData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = borderData._t_name,
                    t_needlevel = borderData._t_needlevel,
                    t_status_desp = borderData._t_status_desp,
                    t_target = borderData._t_target,
                    t_target_num = borderData._t_target_num,
                    t_award = borderData._t_award,
                    dynamic_show = borderData._dynamic_show,
                    t_shortdesp = borderData._t_shortdesp,
                    t_word = borderData._t_word
                };
        }
        else if (InterTask.IsRunBusinessTask(taskID))//跑商任务
        {
            taskRunBusinessDB runBusinessData = JsonDB.Get_taskRunBusinessDB(uniqueID);
            if (runBusinessData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = runBusinessData._t_name,
                    t_needlevel = runBusinessData._t_needlevel,
                    t_status_desp = runBusinessData._t_status_desp,
                    t_target = runBusinessData._t_target,
                    t_target_num = runBusinessData._t_target_num,
                    t_award = runBusinessData._t_award,
                    dynamic_show = runBusinessData._dynamic_show,
                    t_reward_front = runBusinessData._t_award_front,
                    t_shortdesp = runBusinessData._t_shortdesp,
                    t_word = runBusinessData._t_word,
                    t_flyShoes = runBusinessData._t_flyShoes
                };
        }
        else if (InterTask.IsShouHuBianJinTask(taskID))//守护边境任务
        {
            taskGuarddefDB guardData = JsonDB.Get_taskGuarddefDB(uniqueID);
            if (guardData != null)
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = guardData._t_name,
                    t_needlevel = guardData._t_needlevel,
                    t_status_desp = guardData._t_status_desp,
                    t_target = guardData._t_target,
                    t_target_num = guardData._t_target_num,
                    dynamic_show = guardData._dynamic_show,
                    t_shortdesp = guardData._t_shortdesp,
                    t_word = guardData._t_word,
                    t_flyShoes = guardData._t_flyShoes
                };
        }
        else if (InterTask.IsWoXinChangDanTask(taskID))//异变任务
        {
            tasknormalCydefDB tncydata = JsonDB.Get_tasknormalCydefDB(uniqueID);
            if (tncydata != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = tncydata._t_name,
                    t_needlevel = tncydata._t_needlevel,
                    t_status_desp = tncydata._t_status_desp,
                    t_target = tncydata._t_target,
                    t_target_num = tncydata._t_target_num,
                    dynamic_show = tncydata._dynamic_show,
                    t_shortdesp = tncydata._t_shortdesp,
                    t_word = tncydata._t_word,
                    t_flyShoes = tncydata._t_flyShoes
                };
            }
        }
        else if (InterTask.IsDGSL(taskID))//敌国试炼
        {
            taskenemyCydefDB data = JsonDB.Get_taskenemyCydefDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    dynamic_show = data._dynamic_show,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word,
                    t_flyShoes = data._t_flyShoes
                };
            }
        }
        else if (InterTask.IsFHLYL(taskID))//飞火流油.
        {
            taskfhlydefDB data = JsonDB.Get_taskfhlydefDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    dynamic_show = data._dynamic_show,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word,
                    t_flyShoes = data._t_flyShoes
                };
            }
        }
        else if (InterTask.IsCTJQ(taskID))//持戈践祚
        {
            taskctjqdefDB data = JsonDB.Get_taskctjqdefDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    dynamic_show = data._dynamic_show,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word,
                    t_flyShoes = data._t_flyShoes
                };
            }
        }
        else if (InterTask.IsQYZZ(taskID))//枪炎之灾
        {
            taskqyzzdefDB data = JsonDB.Get_taskqyzzdefDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    dynamic_show = data._dynamic_show,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word,
                    t_flyShoes = data._t_flyShoes
                };
            }
        }
        else if (InterTask.GongChengLueDi(taskID))//工程掠地
        {
            task_gcldDB data = JsonDB.Get_task_gcldDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word
                };
            }
        }
        else if (InterTask.IsQDTF(taskID))//枪弹天返
        {
            taskqdtfdefDB data = JsonDB.Get_taskqdtfdefDB(uniqueID);
            if (data != null)
            {
                // The short description is rewritten for the main character's nation at first
                // lookup, and that text stays cached for this key.
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    dynamic_show = data._dynamic_show,
                    t_shortdesp = StringHelper.DearTaskDescCountryId(data._t_shortdesp, Global.mInterClient.mMainCharacter.mNation),
                    t_word = data._t_word,
                    t_flyShoes = data._t_flyShoes
                };
            }
        }
        else if (InterTask.IsRaisePigTask(taskID))//养猪任务
        {
            task_GuildRaisePigDB data = JsonDB.Get_task_GuildRaisePigDB(uniqueID);
            if (data != null)
            {
                // Pig-raising and escort tasks put _t_award_real in t_award and _t_award in
                // t_reward_front.
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    t_award = data._t_award_real,
                    t_reward_front = data._t_award,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word
                };
            }
        }
        else if (InterTask.IsYabiaoTask(taskID))//押镖任务
        {
            task_EscortCarDB data = JsonDB.Get_task_EscortCarDB(uniqueID);
            if (data != null)
            {
                taskXDef = new TaskXDef
                {
                    t_status = uniqueID,
                    t_name = data._t_name,
                    t_needlevel = data._t_needlevel,
                    t_status_desp = data._t_status_desp,
                    t_target = data._t_target,
                    t_target_num = data._t_target_num,
                    t_award = data._t_award_real,
                    t_reward_front = data._t_award,
                    t_shortdesp = data._t_shortdesp,
                    t_word = data._t_word
                };
            }
        }
        else
        {
            // Task IDs outside every category fall through here. This returns null, so they end
            // with the placeholder below.
            taskXDef = XLuaGetOtherTaskXDef(taskID, taskState);
        }

        // Placeholders are not cached, so a later call with the same key tries the lookup again.
        if (taskXDef == null)
        {
            return new TaskXDef
            {
                t_name = Global.GetTip("D_G_10537"),
                t_shortdesp = string.Empty,
            };
        }
        taskXDefDic[uniqueID] = taskXDef;
        return taskXDef;
    }

    public TaskXDef XLuaGetOtherTaskXDef(int taskID, int taskState)
    {
        return null;
    }

    /// <summary>
    /// 生成buf数据
    /// </summary>
    /// <returns>The triggerKey.</returns>
    /// <param name="buffType">Buff type.</param>
    /// <param name="level">Level.</param>
    public static int bufftriggerKey(int buffType, int level)
    {
        // Example: type 12 at level 3 gives 12003. Levels of 1000 or more would run into the next
        // type's keys.
        return buffType * 1000 + level;
    }

    /// <summary>
    /// 获取bufftriggerDB
    /// </summary>
    /// <returns>The bufftrigger DB.</returns>
    /// <param name="buffType">Buff type.</param>
    /// <param name="level">Level.</param>
    public static bufftriggerDB GetBufftriggerDB(int buffType, int level)
    {
        bufftriggerDB data = null;
        int buffKey = bufftriggerKey(buffType, level);
        // Returns null for a missing key and logs it.
        if (!buffsDic.TryGetValue(buffKey, out data))
        {
            LoggerHelper.Debug("bufftriggerDB表没有key: " + buffKey);
        }
        return data;
    }

    /// <summary>
    /// 获取坐骑Y轴高度.
    /// </summary>
    /// <returns>The mounting y.</returns>
    /// <param name="modelID">Model I.</param>
    public static int GetMountingY(int modelID, int gender)
    {
        // Model 0 or -1, a missing row, fewer than two heights or a gender other than 200/201 all
        // give 80. Gender 200 reads the first height and 201 the second.
        if (modelID == 0 || modelID == -1)
            return 80;
        mounting_yDB mountingData = JsonDB.Get_mounting_yDB(modelID);
        if (mountingData != null && mountingData._yHeight != null && mountingData._yHeight.Length > 1)
        {
            switch (gender)
            {
                case 200:
                    return mountingData._yHeight[0];
                case 201:
                    return mountingData._yHeight[1];
            }
        }
        return 80;
    }


    /// <summary>
    /// 获取坐骑名字Y轴高度.
    /// </summary>
    /// <returns>The mounting name y.</returns>
    /// <param name="modelID">Model I.</param>
    public static int GetMountingNameY(int modelID, int gender)
    {
        // Same selection as GetMountingY, but 100 is subtracted: a stored 250 gives 150. The
        // default is 0.
        if (modelID == 0 || modelID == -1)
            return 0;
        mounting_yDB mountingData = JsonDB.Get_mounting_yDB(modelID);
        if (mountingData != null && mountingData._nameHeight != null && mountingData._nameHeight.Length > 1)
        {
            switch (gender)
            {
                case 200:
                    return mountingData._nameHeight[0] - 100;
                case 201:
                    return mountingData._nameHeight[1] - 100;
            }
        }
        return 0;
    }
    /// <summary>
    /// 设置商品信息
    /// </summary>
    /// <returns>The shop item.</returns>
    /// <param name="itemID">Item I.</param>
    public shop_itemDB GetShopItem(int itemID)
    {
        // Linear scan over every shop row; the first row with the item ID, in dictionary order, is
        // returned, or null when none matches.
        foreach (var shopData in JsonDB.shop_itemDBDict)
        {
            if (shopData.Value._itemid == itemID)
            {
                return shopData.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取种植位置数据
    /// </summary>
    /// <returns>The plant position def.</returns>
    /// <param name="modelName">Model name.</param>
    public plant_posDB GetPlantPosDef(string modelName)
    {
        string key = modelName;
        plant_posDB plantPosDef = null;
        // Returns null when the model name has no row.
        if (!plantPosDefDic.TryGetValue(key, out plantPosDef))
        {
            return null;
        }
        return plantPosDef;
    }

    /// <summary>
    /// 判断该地图是否有怪点
    /// </summary>
    /// <returns><c>true</c>, if map monster map was containsed, <c>false</c> otherwise.</returns>
    /// <param name="mapID">Map I.</param>
    public bool ContainsMapMonsterMap(string mapID)
    {
        LoggerHelper.Debug("修改地图时修改了该功能ContainsMapMonsterMap");

        // True as soon as any key for this map gives a positive CheckMapFindMonsterKey result at
        // the entry position.
        if (mapFindMonsterDic.ContainsKey(mapID))
        {
            foreach (var item in mapFindMonsterDic[mapID])
            {
                if (DisplayMap.CheckMapFindMonsterKey(DisplayMap.mEnterMapX, DisplayMap.mEnterMapY, item.Key) > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取地图怪物列表
    /// </summary>
    /// <returns>The map monster list.</returns>
    /// <param name="mapID">Map I.</param>
    public List<Vector2> GetMapMonsterList(string mapID)
    {
        List<Vector2> monsterList = null;
        // Starts from the key for the entry position and switches to the first positive check
        // result. The result is null when the map is absent or no list exists under the final key.
        long key = DisplayMap.GetMapFindMonsterKey(DisplayMap.mEnterMapX, DisplayMap.mEnterMapY);
        if (mapFindMonsterDic.ContainsKey(mapID))
        {
            foreach (var item in mapFindMonsterDic[mapID])
            {
                if (DisplayMap.CheckMapFindMonsterKey(DisplayMap.mEnterMapX, DisplayMap.mEnterMapY, item.Key) > 0)
                {
                    key = DisplayMap.CheckMapFindMonsterKey(DisplayMap.mEnterMapX, DisplayMap.mEnterMapY, item.Key);
                    break;
                }
            }
            mapFindMonsterDic[mapID].TryGetValue(key, out monsterList);
        }
        return monsterList;
    }

    /// <summary>
    /// Map ID, then monster-search key, then the monster points for that key; read by
    /// ContainsMapMonsterMap and GetMapMonsterList.
    /// </summary>
    public static Dictionary<string, Dictionary<long, List<Vector2>>> mapFindMonsterDic = new Dictionary<string, Dictionary<long, List<Vector2>>>();

    /// <summary>
    /// 更新Block的Key
    /// </summary>
    public void UpdateBlockKey()
    {
        //遍历
        for (int i = 0; i < mBlockList.Count; i++)
        {
            //获取信息.
            int key = AFUtil.ParseInt(mBlockList[i].name, 0);
            // A block name that does not parse becomes key 0. A block whose key is listed is
            // hidden, and every other block is shown.
            if (mBlockKeyList.Contains(key))
            {
                mBlockList[i].ShowBlock(false);
            }
            else
            {
                mBlockList[i].ShowBlock(true);
            }
        }
    }
}
