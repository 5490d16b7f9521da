/*
 * Shows and hides the map-loading screen and preloads the loading screen's NPC models. The
 * ON_PRELOADING handler loads the current map's NPC models one after another, each load's callback
 * starting the next. A 2.5-second realtime timer runs alongside; whichever ends first, the timer
 * or the last load, closes the loading screen once. OPENMAPLOADING shows the story screen for map
 * type 1, and QUITMAPLOADING runs Over after a short wait. Over resets the shared DisplayMap
 * flags, sends the close and UI messages, and plays any NPC voice line held back during loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// 摄像机特效类
/// </summary>
public class CameraEffect : MonoBehaviour
{
    /// <summary>
    /// 延迟播放的NPC名称
    /// </summary>
    public string NpcName = "";
    /// <summary>
    /// 是否需要显示加载画面
    /// </summary>
    public bool showLoading = false;
    /// <summary>
    /// 是否需要延迟播放NPC声音
    /// </summary>
    public bool DelyPlayNpcSound = false;
    /// <summary>
    /// 延迟播放的NPC的pos
    /// </summary>
    public Vector3 NpcPos = Vector3.zero;
    /// <summary>
    /// 剧情加载界面
    /// </summary>
    public Transform storyLoading;

    /// <summary>
    /// Registers this component and its Grayscale effect with UIMsgReceive, then subscribes three
    /// handlers that OnDestroy removes in the same pairs, so the dispatcher never calls back into a
    /// destroyed object.
    /// </summary>
    void Awake()
    {
        //灰色滤镜
        UIMsgReceive.instance.GameCameraEffect = this;
        UIMsgReceive.instance._GameCameraEffect = GetComponent<UnityStandardAssets.ImageEffects.Grayscale>();

        MsgDispatch.AddListener((int)MSGDEFINE.ON_PRELOADING, PreLoadOnLoading);
        MsgDispatch.AddListener((int)MSGDEFINE.OPENMAPLOADING, OpenMapLoading);
        MsgDispatch.AddListener((int)MSGDEFINE.QUITMAPLOADING, QuitMapLoading);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)MSGDEFINE.ON_PRELOADING, PreLoadOnLoading);
        MsgDispatch.RemoveListener((int)MSGDEFINE.OPENMAPLOADING, OpenMapLoading);
        MsgDispatch.RemoveListener((int)MSGDEFINE.QUITMAPLOADING, QuitMapLoading);
    }

    #region 预加载界面

    /// <summary>
    /// OverCoroutine is the pending MoveIn wait; delayCloseCoroutine is the 2.5-second close timer;
    /// stopPreLoad is set once that timer has fired, so the NPC chain stops and does not close the
    /// screen a second time.
    /// </summary>
    Coroutine OverCoroutine;
    Coroutine delayCloseCoroutine;
    bool stopPreLoad;

    void PreLoadOnLoading(object param)
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return;
        }
        string mapID = Global.mInterClient.mMap.mMap_ID;
        List<int> npcList = GetMapNpcAvatarList(mapID);
        if (npcList == null)
        {
            return;
        }

        stopPreLoad = false;

        // A repeated preload message restarts the timer rather than running two timers that would
        // each close the screen.
        if (delayCloseCoroutine != null)
        {
            StopCoroutine(delayCloseCoroutine);
        }
        delayCloseCoroutine = StartCoroutine(DelayToCloseLoading());

        LoadNextNpc(npcList, 0);
    }

    IEnumerator DelayToCloseLoading()
    {
        // Realtime wait, so a changed Time.timeScale does not stretch or freeze the timeout.
        yield return new WaitForSecondsRealtime(2.5f);
        stopPreLoad = true;
        CloseLoading();
    }

    private class LoadNpcParam
    {
        public List<int> npcList;
        public int index;
    };

    void LoadNextNpc(List<int> npcList, int index)
    {
        int curNpc = npcList[index];

        LoadNpcParam param = new LoadNpcParam();
        param.npcList = npcList;
        // The param carries the index of the next NPC. With three ids, index 0 loads list[0] and
        // passes 1; the callback that receives 3 sees 3 >= Count and ends the chain.
        param.index = ++index;

        //把NPC也开启预加载
        Model3DLoader.Instance.LoadCloth(curNpc,
            0, 0, ModelLayer.Game, OnLoadOneNpcOk, param);
    }

    void OnLoadOneNpcOk(object ret, object param)
    {
        LoadNpcParam lnParam = (LoadNpcParam)param;
        // Ends the chain either on timeout or after the last NPC. The screen is closed here only
        // when the timer has not already closed it.
        if (stopPreLoad || lnParam.index >= lnParam.npcList.Count)
        {
            //浏览结束
            if (delayCloseCoroutine != null)
            {
                StopCoroutine(delayCloseCoroutine);
            }
            if (!stopPreLoad)
            {
                CloseLoading();
            }
            return;
        }

        LoadNextNpc(lnParam.npcList, lnParam.index);
    }

    #endregion

    #region 加载页面Npc形象

    Dictionary<string, List<int>> mapID2NpcAvatarList;

    /// <summary>
    /// 取得地图的Npc列表
    /// </summary>
    /// <param name="mapID"></param>
    /// <returns></returns>
    List<int> GetMapNpcAvatarList(string mapID)
    {
        // The table is built on the first call and reused after that; an unknown map id returns
        // null, so PreLoadOnLoading skips the preload.
        if (mapID2NpcAvatarList == null)
        {
            InitMapID2NpcAvatarList();
        }
        if (mapID2NpcAvatarList == null)
        {
            return null;
        }

        if (mapID2NpcAvatarList.ContainsKey(mapID))
        {
            return mapID2NpcAvatarList[mapID];
        }

        return null;
    }

    /// <summary>
    /// 初始化地图加载界面类
    /// </summary>
    void InitMapID2NpcAvatarList()
    {
        mapID2NpcAvatarList = new Dictionary<string, List<int>>();
        // Groups loading-table rows by map id and keeps duplicates. Rows ("1001", 5) and ("1001",
        // 7) give "1001" → [5, 7].
        foreach (client_map_loadDB mapLoadInfo in JsonDB.client_map_loadDBDict.Values)
        {
            string mapID = mapLoadInfo._map_id;
            int npcId = mapLoadInfo._npc_avatar;
            if (!mapID2NpcAvatarList.ContainsKey(mapID))
            {
                mapID2NpcAvatarList.Add(mapID, new List<int>());
            }

            mapID2NpcAvatarList[mapID].Add(npcId);
        }
    }

    #endregion

    #region Loadingg界面设定

    void OpenMapLoading(object param)
    {
        int mMaptype = (int)param;

        // showLoading stops a second open while one is showing; only Over sets it false again.
        if (!showLoading)
        {
            showLoading = true;

            if (mMaptype == 1)
            {
                StartCoroutine(StroyMapLoading());
            }
        }
    }

    /// <summary>
    /// 打开剧情地图界面
    /// </summary>
    /// <returns></returns>
    IEnumerator StroyMapLoading()
    {
        // Waits one frame, then moves the story screen to z = 60 before showing it.
        yield return null;
        storyLoading.localPosition = new Vector3(0, 0, 60);

        GameObjectExpand.AFShow(storyLoading.gameObject);
    }

    void CloseLoading()
    {
        StartCoroutine(DelayToDisplayGroundCloseLoading());
    }

    /// <summary>
    /// 延迟关闭剧情地图界面
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayToDisplayGroundCloseLoading()
    {
        // Waits half a second of real time, then asks the display ground to close its loading
        // screen.
        yield return new WaitForSecondsRealtime(0.5f);
        Global.uiMsgReceive._DisplayGround.CloseLoading(false);

    }

    void QuitMapLoading(object param)
    {
        // Cancels an earlier pending wait, so only the latest quit request runs Over.
        if (OverCoroutine != null)
        {
            StopCoroutine(OverCoroutine);
        }
        OverCoroutine = StartCoroutine(MoveIn());
    }

    void StopShake()
    {
        gameObject.transform.eulerAngles = new Vector3(30, 0);
    }

    IEnumerator MoveIn()
    {
        yield return WaitForSecondsCache.WaitForSeconds_1;
        Over();

    }

    /// <summary>
    /// 退出地图加载UI界面
    /// </summary>
    public void DestroyMapLoading()
    {
        // Restores the camera size and runs Over at once, without the MoveIn wait.
        CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
        Over();
    }

    void Over()
    {
        // A pending fly-to is consumed here, and UI_CROSS_MAP is sent only after loading ends.
        if (DisplayMap.mIsFlyTo)
        {
            DisplayMap.mIsFlyTo = false;
            MsgDispatch.SendMsg((int)MSGDEFINE.UI_CROSS_MAP);
        }
        GameObjectExpand.AFHide(storyLoading.gameObject);
        MsgDispatch.SendMsg((int)MSGDEFINE.UI_CLOSE_ALL_LOADING);

        MsgDispatch.SendMsg((int)MSGDEFINE.SHOWTASKHEAD, true);
        showLoading = false;
        DisplayMap.mIsStopDoingSth = false;
        if (DisplayMap.mFlyToFight)//小飞鞋到战斗地图,显示立即挑战界面,之后挑战,在此处触发
        {
            DisplayMap.mFlyToFight = false;
            DisplayMap.mAutoFightState = 2;
            DisplayMap.mStartFindTarget = true;
        }
        // A voice line held back during loading plays now at its saved position, and then the
        // stored name and position are cleared.
        if (DelyPlayNpcSound)//隐藏Loaing过程中的NPC对白不播放,直至切地图成功后播放
        {
            XmlDataParse.mInstance.PlayNpcSound(NpcName, NpcPos);
            DelyPlayNpcSound = false;
            NpcName = "";
            NpcPos = Vector3.zero;
        }

        OverCoroutine = null;
        LoggerHelper.Debug("-------------------------------CloseAllLoadingMapUI Over");
    }

    #endregion

}
