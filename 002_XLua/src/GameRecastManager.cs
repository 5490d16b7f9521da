/*
 * Wraps a native Recast navigation library behind a lazily created singleton component, keyed by
 * integer map ids. Each navmesh file name gets an id on first load, and LoadNavMesh makes that map
 * current. Position fixing, pathfinding and raycasts without an explicit id then act on the last
 * map it loaded. Queries send XZ-flattened points (y set to 0) to the native side, and several
 * replace the height by casting a ray down onto the MapCollider layer. A second group of methods
 * loads and queries other maps by name or id without changing the current map.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using RecastNavMap;
using Object = UnityEngine.Object;
using AllaNor;

public class GameRecastManager : MonoBehaviour
{
    /// <summary>
    /// Backing field for _instance, filled on the first access of that property.
    /// </summary>
    private static GameRecastManager instance;
    /// <summary>
    /// Counter for the ids given to new map file names; it is incremented before use, so the first
    /// file gets 1001.
    /// </summary>
    private int InitMapId = 1000;
    /// <summary>
    /// Id used by every query that takes no map argument; only LoadNavMesh changes it.
    /// </summary>
    private int CurrentMapID = 1000;


    // if using MapHeightMeshCollider, we can not load the whole navemesh,we use findpath with 2d pos,then raycast the 3d pos.
    public static bool mUseMapHeightMeshCollider = false;
    const string Tag_Swim = "swim";
    /// <summary>
    /// Origin and size of the current navmesh, written only by a successful LoadNavMesh.
    /// </summary>
    public static Vector3 OrigPos = Vector3.zero;
    public static float NavMeshWidth = 0;
    public static float NavMeshHeight = 0;

    public static bool IsInSwim = false;
    /// <summary>
    /// Maps a navmesh file name to its native map id; entries are never removed, so loading the
    /// same name again reuses its id.
    /// </summary>
    Dictionary<string, int> cacheMapID = new Dictionary<string, int>();
    public Transform pathPoint;

    #region public
    public static GameRecastManager _instance
    {
        get
        {
            // Creating the GameObject and calling Init here means the native library is set up
            // once, on the first access.
            if (instance == null)
            {
                LoggerHelper.Debug("GameRecastManager Instance");
                GameObject obj = new GameObject("GameRecastManager");
                instance = obj.AddComponent<GameRecastManager>();
                instance.Init();
            }

            return instance;
        }
    }

    void Init()
    {
        // Registers the message callback before Init, then logs the library's greeting string.
        RecastInterface.SetMessageCallBack();
        Debug.Log(RecastInterface.RecastHello());
        RecastInterface.Init();
    }


    public bool LoadNavMesh(string fileName)
    {
        string path = (GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + AssetsManager.data_vdm + fileName + ".bin").Replace("file:///", "");        
        Debug.Log("LoadNavMesh--->>>" + path);
        if (!cacheMapID.ContainsKey(fileName))
        {
            InitMapId++;
            cacheMapID.Add(fileName, InitMapId);
        }
        // The map becomes current before LoadMap runs, so it stays current even if loading fails.
        CurrentMapID = cacheMapID[fileName];
        if (RecastInterface.LoadMap(CurrentMapID, path))
        {
            // getOrigPos and getWitdhHeigth read CurrentMapID, which is why they run after the id
            // is set; the arrays are read as x,y,z and width,height.
            float[] origpos = getOrigPos();
            OrigPos = new Vector3(origpos[0], origpos[1], origpos[2]);
            float[] width_heigth = getWitdhHeigth();
            NavMeshWidth = width_heigth[0];
            NavMeshHeight = width_heigth[1];
            Debug.Log("GameRecastManager-->>getOrigPos:" + OrigPos + "   NavMeshWidth:" + NavMeshWidth + " NavMeshHeight:" + NavMeshHeight);
            return true;
        }
        return false;
    }

    public bool FreeMap()
    {
        // Frees only the current map; its name and id stay in cacheMapID.
        return RecastInterface.FreeMap(CurrentMapID);
    }
    
    public Vector3 fixpositionV3(Vector3 pos, bool calculateHeight = true)
    {
        Vector3 ret = Vector3.zero;
        bool cs = false;
        var arr = fixposition(pos, ref cs, calculateHeight);
        // A null native result is returned as Vector3.zero.
        if (arr != null)
            ret = new Vector3(arr[0], arr[1], arr[2]);
        return ret;
    }
   
    public float[] fixposition(Vector3 pos, ref bool checkIdSwim, bool calculateHeight = true)
    {
        // With the height mesh collider on and calculateHeight set, the native fix uses y = 0 and
        // the height comes from a physics ray; otherwise pos goes to the native side unchanged.
        if (mUseMapHeightMeshCollider)
        {
            if (calculateHeight)
            {
                var ret = RecastInterface.fixposition(CurrentMapID, new Vector3(pos.x, 0, pos.z));
                if (ret != null)
                {
                    RaycastHit hit;
                    // The ray starts at y = 100 and reaches 100 units down, so only MapCollider
                    // hits between y 100 and 0 count. On a miss the native y is kept and
                    // checkIdSwim is left as passed in.
                    if (Physics.Raycast(new Ray(new Vector3(ret[0], 100, ret[2]), Vector3.down), out hit, 100,1 << Model3DLoader.layerMask[ModelLayer.MapCollider]))
                    {
                        ret[1] = hit.point.y;
                        if (hit.transform.gameObject.tag == Tag_Swim)
                            checkIdSwim = true;
                        else
                            checkIdSwim = false;
                    }
                }
                return ret;
            }
        }

        return RecastInterface.fixposition(CurrentMapID, pos);
    }

    public Vector3 getHeight(float x, float z)
    {
        RaycastHit hit;
        // Same ray as in fixposition; a miss gives height 0, e.g. getHeight(5, 7) over no collider
        // returns (5, 0, 7).
        if (Physics.Raycast(new Ray(new Vector3(x, 100, z), Vector3.down), out hit, 100, 1 << Model3DLoader.layerMask[ModelLayer.MapCollider]))
            return new Vector3(x, hit.point.y, z);
        return new Vector3(x, 0, z);
    }

    /// <summary>
    /// 路径裁剪
    /// </summary>
    public List<Vector3> FindRoad(Vector3 startPoint, Vector3 endPoint)
    {
        // Finds a path between the flattened endpoints, smooths it, then grounds each point by
        // raycast. Returns null if finding or smoothing fails, and an empty list if the smoothed
        // array is null.
        if (RecastInterface.FindPath(CurrentMapID, new Vector3(startPoint.x, 0, startPoint.z), new Vector3(endPoint.x, 0, endPoint.z)))
        {
            List<Vector3> path = new List<Vector3>();
            if (RecastInterface.Smooth(CurrentMapID, 2.0f, 0.01f))
            {
                int size = 0;
                float[] pathArr = RecastInterface.GetPathSmooth(CurrentMapID, out size);

                if (pathArr != null)
                {
                    // The native path is a flat array of x,y,z triplets, so 6 floats give two
                    // points.
                    for (int j = 0; j < pathArr.Length; j += 3)
                    {
                        Vector3 pos = new Vector3(pathArr[j], pathArr[j + 1], pathArr[j + 2]);
                        RaycastHit hit;
                        if (Physics.Raycast(new Ray(new Vector3(pathArr[j], 100, pathArr[j + 2]), Vector3.down), out hit, 100, 1<<Model3DLoader.layerMask[ModelLayer.MapCollider]))
                        {
                            // Points with no collider below keep the native y.
                            pos.y = hit.point.y;
                        }
                        path.Add(pos);
                    }
                }
                return path;
            }
        }

        return null;
    }

    public bool Raycast(Vector3 mePos, Vector3 targetPos)
    {
        // Tests the straight line between two flattened points on the current map.
        return RecastInterface.Raycast(CurrentMapID, new Vector3(mePos.x, 0, mePos.z), new Vector3(targetPos.x, 0, targetPos.z));
    }
    public float[] getHitPosition()
    {
        // Reads the hit position that the native side holds for the current map.
        return RecastInterface.getHitPosition(CurrentMapID);
    }
    public float[] getOrigPos()
    {
        return RecastInterface.getOrigPos(CurrentMapID);
    }

    public float[] getWitdhHeigth()
    {
        return RecastInterface.getWitdhHeigth(CurrentMapID);
    }

    void OnApplicationQuit()
    {
        RecastInterface.Finish();
    }

    #endregion

    #region other map
    public void LoadOtherMap(string file)
    {
        string temp_file = file + ".bin";
        LoggerHelper.Debug("LoadOtherMap------------>>>>>>>>" + temp_file);
        // Loading goes through Global.netload with the bare name as the callback parameter, so
        // LoadLocalOtherComplete can register the navmesh under that name.
        Global.netload.LoadMapVdm(temp_file, LoadLocalOtherComplete, file);   
    }
    void LoadLocalOtherComplete(object retVal, object param)
    {
        string map_name = (string)param;
        // A null retVal skips registration; a name that was never registered makes
        // fixpositionMapID return null.
        if (retVal != null)
        {
            LoadOtherNavMesh(map_name);
        }
    }
    /// <summary>
    /// Same id assignment and path as LoadNavMesh, but CurrentMapID, OrigPos and the navmesh size
    /// are left untouched.
    /// </summary>
    bool LoadOtherNavMesh(string fileName)
    {
        string path = (GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + AssetsManager.data_vdm + fileName + ".bin").Replace("file:///", "");
        Debug.Log("LoadOtherNavMesh--->>>" + path);
        if (!cacheMapID.ContainsKey(fileName))
        {
            InitMapId++;
            cacheMapID.Add(fileName, InitMapId);
        }
        if (RecastInterface.LoadMap(cacheMapID[fileName], path))
        {
            Debug.Log("LoadOtherNavMesh ok!");
            return true;
        }
        return false;
    }
    
    public float[] fixpositionMapID(string map_name, Vector3 pos)
    {
        // Returns null for any name never passed to LoadOtherNavMesh or LoadNavMesh.
        if (cacheMapID.ContainsKey(map_name))
        {
            return RecastInterface.fixposition(cacheMapID[map_name], pos);
        }
        return null;
    }

    /// <summary>
    /// Like FindRoad but on a given id and without the raycast height pass, so points keep the
    /// native y. Any failure is logged with the id and endpoints before null is returned.
    /// </summary>
    public List<Vector3> FindRoadMapID(int mapid, Vector3 startPoint, Vector3 endPoint)
    {
        if (RecastInterface.FindPath(mapid, new Vector3(startPoint.x, 0, startPoint.z), new Vector3(endPoint.x, 0, endPoint.z)))
        {
            List<Vector3> path = new List<Vector3>();
            if (RecastInterface.Smooth(mapid, 2.0f, 0.01f))
            {
                int size = 0;
                float[] pathArr = RecastInterface.GetPathSmooth(mapid, out size);

                if (pathArr != null)
                {
                    for (int j = 0; j < pathArr.Length; j += 3)
                    {
                        Vector3 pos = new Vector3(pathArr[j], pathArr[j + 1], pathArr[j + 2]);
                        path.Add(pos);
                    }
                }
                return path;
            }
        }
        LoggerHelper.Error(String.Format("找不到路径！mapid={0}-->startPoint={1}-->endPoint={2}", mapid, startPoint, endPoint));
        return null;
    }
    #endregion

}
