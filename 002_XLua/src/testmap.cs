/*
 * Unity test component that draws a navigation path between two scene transforms. Awake fills the
 * static path strings. Update reacts to the Q key and checks the start point through
 * GameRecastManager every frame. FindRoad asks RecastInterface for a smoothed path and spawns a
 * pathPoint copy at each returned position.
 */
using UnityEngine;
using RecastNavMap;
using System.Collections.Generic;

public class testmap : MonoBehaviour
{
    public static string PLATFORM_PATH = "";
    public static string PLATFORM_SERVER_PATH = "";

    public static string APP_PATH_D = "";
    public static string STREAM_PLATFORM_PATH_D = "";
    public static string STREAM_PATH_D = "";

    public static string STREAM_PLATFORM_PATH = "";
    public static string ASSET_CACHE_NAME_D = "cache/";
    public static string DEFAULT_ASSET_CACHE_NAME = "cache";


    public Transform startPoint;
    public Transform endPoint;
    public Transform pathPoint;
    /// <summary>
    /// Holds the markers spawned by the previous FindRoad call, so the next call can destroy them
    /// before drawing new ones.
    /// </summary>
    List<Transform> pathPointList = new List<Transform>();

    public bool isOk;
    bool checkIdSwim;

    void Awake()
    {
        // The literal is never null, so PLATFORM_PATH always becomes "pc/".
        PLATFORM_PATH = "pc" == null ? "" : "pc/";
        APP_PATH_D = Application.dataPath + "/";
        STREAM_PATH_D = "file:///" + Application.streamingAssetsPath + "/";
        STREAM_PLATFORM_PATH_D = "file:///" + Application.streamingAssetsPath + "/" + PLATFORM_PATH;
    }

    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            FindRoad();
        }

        // Runs every frame, so isOk is true only while fixposition returns a non-null array for
        // the current start position.
        float[] pos = GameRecastManager._instance.fixposition(startPoint.position, ref checkIdSwim);
        if (pos != null)
        {
            isOk = true;
        }
        else
        {
            isOk = false;
        }
        
    }

    void FindRoad()
    {
        for (int i = 0; i < pathPointList.Count; i++)
        {
            Destroy(pathPointList[i].gameObject);
        }
        pathPointList.Clear();

        // The same id 1000 is passed to all three RecastInterface calls, and smoothing is
        // attempted only after FindPath succeeds.
        if (RecastInterface.FindPath(1000, startPoint.position, endPoint.position))
        {
            if (RecastInterface.Smooth(1000, 2.0f, 0.01f))
            {
                int size = 0;
                float[] pos = RecastInterface.GetPathSmooth(1000, out size);

                Debug.Log("smoothcount-->>" + size);
                // pos is a flat x,y,z array, so 6 floats give two markers; size is only logged,
                // and the loop is bounded by pos.Length.
                for (int i = 0; i < pos.Length; i += 3)
                {
                    Vector3 v = new Vector3(pos[i], pos[i + 1], pos[i + 2]);
                    Debug.Log(v.x + "," + v.y + "," + v.z);

                    Transform tr = Instantiate(pathPoint, v, Quaternion.identity);
                    pathPointList.Add(tr);
                }
            }
        }
        else
        {
            Debug.LogError("找不到路径！");

        }
    }
}
