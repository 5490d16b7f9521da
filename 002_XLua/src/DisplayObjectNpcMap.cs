/*
 * Forwards the map panel's Unity lifecycle and UI events as named MsgDispatch messages, so the map
 * behaviour lives in the handlers of those messages; on Awake and before flying to the world map
 * it passes itself, giving them its public fields. It keeps two pieces of state of its own. One is
 * a timer that limits player-point updates to one every mUpdateTimeInterval milliseconds. The
 * other is a "fly without confirmation" toggle kept in PlayerPrefs. A coroutine polls for
 * navigation positions before it asks for the path line to be drawn.
 */
using UnityEngine;
using System.Collections;
using AllaNor;
using XLua;
using System.Collections.Generic;
using DataLibrary;

public class DisplayObjectNpcMap : MonoBehaviour {
    public UITexture mNpcMap;
    public MiniMapNpcPointData mMapNpcPoint;
    public GameObject playerTranParent;
    public GameObject playerTrans;
    public GameObject mPlayerPoint;
    public Transform mGetClickLocPos;
    public GameObject mEndPoint;

    public Transform ItemMyTransform;
    public Transform LineTransform;

    public UILabel mNameLab;
    public Transform offsetTf;
    public GameObject makeSureFly_go;
    public GameObject makeSureFlyFlag_go;
    public UISprite xzCountryIcon_spr, beCountryIcon_spr;
    public UILabel xzCountry_lbl, beCountry_lbl;
	
    #region 更新用时间间隔
    //用来比较的基础时间
    private int mUpdateTime = 0;
    //更新时间间隔 单位毫秒
    public int mUpdateTimeInterval;
    #endregion

    private void Awake() {
        HotInterface.InitObject("DataLibrary.DisplayObjectNpcMapViewData");
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_Awake", this);

        UIEventListener.Get(makeSureFly_go).onClick = MakeSureFlyClick;
        string key = "NpcMapPanel_FlyWithoutMakeSure";
        if (PlayerPrefs.HasKey("NpcMapPanel_FlyWithoutMakeSure")) {
            makeSureFlyFlag_go.SetActive(PlayerPrefs.GetInt("NpcMapPanel_FlyWithoutMakeSure") == 1);
        } else {
            GameObjectExpand.AFHide(makeSureFlyFlag_go);
            PlayerPrefs.SetInt(key, 0);
        }
    }

    // Use this for initialization  
    void Start() {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_Start");
    }

    void OnDestroy() {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_OnDestroy");
    }

    void Update() {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_Update");

        // The timer adds up elapsed milliseconds. With an interval of 500 and 16 ms frames, the
        // update goes out on the 32nd frame (512 ≥ 500).
        mUpdateTime += (int)(Time.deltaTime * 1000);
        if (mUpdateTime < mUpdateTimeInterval)
            return;
        // Resetting to zero drops the last frame's overshoot instead of carrying it over.
        mUpdateTime = 0;
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_UpdataPlayerPoint");
    }

    public void MakeSureFlyClick(GameObject go) {
        makeSureFlyFlag_go.SetActive(!makeSureFlyFlag_go.activeSelf);
        // Stores 1 or 0, the value Awake reads back to restore the checkbox.
        PlayerPrefs.SetInt("NpcMapPanel_FlyWithoutMakeSure", makeSureFlyFlag_go.activeSelf ? 1 : 0);
    }

    public void ShowMap(object param) {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_ShowMap", param);
    }

    public void ClickNPCItem(object param) {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_ClickNPCItem", param);
    }

    public void ClickNpcMap() {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_ClickNpcMap");
    }

    public void DoubleClickNpcMap() {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_DoubleClickNpcMap");
    }

    public void ShowLine() {
        foreach (Transform child in LineTransform) {
            Destroy(child.gameObject);
        }
        // Cancels any earlier DelayShowLine still polling, and also any pending DelayFlyToWorldMap
        // on this component.
        StopAllCoroutines();
        StartCoroutine(DelayShowLine());
    }

    public void ShowNPCPointType(object param) {
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_ShowNPCPointType", param);
    }

    IEnumerator DelayShowLine() {
        // Polls at most 10 times, 0.2 s apart (about 2 s in all), and stops early once
        // mNavPosArray is non-empty.
        for (int i = 0; i < 10; i++) {
            yield return new WaitForSeconds(0.2f);
            //首次加载的时候DisplayMap.mTarget.mNavPosArray.Count 不是每次都有，固准备延时显示
            if (null == DisplayMap.mTarget || DisplayMap.mTarget.mNavPosArray == null || DisplayMap.mTarget.mNavPosArray.Count == 0)
                continue;
            else
                break;
        }
        //寻找线段的目标点
        if (null != DisplayMap.mTarget && DisplayMap.mTarget.mNavPosArray != null && DisplayMap.mTarget.mNavPosArray.Count > 0) {
            // Reached only if the positions arrived, since using up all ten tries also ends the
            // loop.
            MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_ShowLine");
        }
    }

    public IEnumerator DelayFlyToWorldMap() {
        yield return new WaitForSeconds(0.2f);
        MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_FlyToWorldMap", this);
    }

}
