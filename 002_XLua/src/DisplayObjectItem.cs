/*
 * Shows a dropped item in the scene. Display_ObjectItem takes the ghost's id, its end position
 * and, when it has one, its source ghost's position. It looks up the item definition by mCloth,
 * loads a model chosen by drop icon or quality, then calls EndStage. EndStage places the item,
 * schedules the quality effect half a second later, and starts a check that asks the client to
 * pick the item up on maps flagged autopickup. OnDestroy cancels the pending invoke, the tweens
 * and the coroutine, and posts a message to destroy head info for this instance id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using InterMsg;
using UnityEngine;
using AllaNor;
using XLua;

public class DisplayObjectItem : DisplayPixesObject 
{

    void Awake()
    {
        mNeedUpdate = true;
        mNeedPostRender = true;
    }
    void OnDestroy()
    {
        
        // Stopping the pending ShowEffect and the DOTween tweens keeps either from running against
        // a destroyed object.
        CancelInvoke("ShowEffect");
        transform.DOKill();


        if (mCheckAutoPickUpCor != null)
            StopCoroutine(mCheckAutoPickUpCor);
        MsgDispatch.SendMsg(LocalMsgType.DESTROY_SCENE_PLAYER_HEAD_INFO, gameObject.GetInstanceID(), false);
    }
    
    
    public void Display_ObjectItem(InterGhost interGhost)
    {
        sceneTempID = interGhost.mID;
        // A zero mFromSrcid means there is no source. fromX and fromY keep their previous values
        // then, and also when the source id is missing from the map's ghost table, which is keyed
        // by the id's string form.
        if (interGhost.mFromSrcid != 0)
        {
            InterGhost fromGhost;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(interGhost.mFromSrcid.ToString(), out fromGhost))
            {
                fromX = fromGhost.mX;
                fromY = fromGhost.mY;
            }
        }
        endX = interGhost.mX;
        endY = interGhost.mY;
        int itemID = interGhost.mCloth;
        // An unknown item id returns before any model loads or EndStage runs, so the item is never
        // positioned and no pickup check starts.
        if (InterClient.mItemDesp2.TryGetValue(itemID, out itemDef) == false)
        {
            LoggerHelper.Debug("DisplayObjectItem.Display_ObjectItem，物品表配置找不到，itemID:" + itemID);
            return;
        }
        LoadItemModel(itemDef._DB);
        EndStage();
    }

    public GameObject objEffect5;
    public GameObject objEffect4;
    public GameObject objEffect3;
    
    private uint sceneTempID;
    private InterItemDef itemDef;

    private GameObject objEff5;
    private GameObject objEff4;
    private GameObject objEff3;
    Coroutine mCheckAutoPickUpCor;
    /// <summary>
    /// 根据掉落类型加载模型
    /// </summary>
    /// <param name="itemDB"></param>
    private void LoadItemModel(itemdefDB itemDB)
    {
        // Drop icons 1 to 6 each pick a fixed asset id. Any other icon falls back to quality: 3 or
        // 4 gives the _2 variant, 5 or 6 the _3 variant, and anything else the _1 variant. For
        // example, drop icon 0 with quality 6 loads 70105_3.
        string idStr = "";
        switch (itemDB._drop_icon)
        {
            case 1:
                idStr = "70103";
                break;
            case 2:
                idStr = "70104";
                break;
            case 3:
                idStr = "70106";
                break;
            case 4:
                idStr = "70101";
                break;
            case 5:
                idStr = "70102";
                break;
            case 6:
                idStr = "70107";
                break;
            default:
                switch (itemDB._quality)
                {
                    case 3:
                    case 4:
                        idStr = "70105_2";
                        break;
                    case 5:
                    case 6:
                        idStr = "70105_3";
                        break;
                    default:
                        idStr = "70105_1";
                        break;
                }
                break;
        }
        if (!string.IsNullOrEmpty(idStr))
        {
            LoadModel(idStr, 1f);
        }
    }

    private void LoadModel(string idStr, float mSacle = 1.0f)
    {
        // The scale travels as the callback parameter, so OnLoadModelDone gets it back as param
        // and applies it to the new instance.
        Global.netload.LoadGameAsset(
            idStr
            ,OnLoadModelDone,mSacle,"model3dpre",false,true
            ,GarteRel.StaticData.SourceLoderType.AFASSET
        );
    }

    private void OnLoadModelDone(object retVal, object param)
    {
        if (retVal == null)
        {
            return;
        }
        GameObject model = UnityEngine.Object.Instantiate(retVal as GameObject, transform);
        if (param != null)
        {
            model.transform.AFSetScaleAll((float)param);
        }
    }

    private void EndStage()
    {
        SetPositionLogic(endX, endY);
        // Cancelling first keeps at most one ShowEffect pending if EndStage runs again. An earlier
        // pickup coroutine is stopped for the same reason.
        CancelInvoke("ShowEffect");
        Invoke("ShowEffect", 0.5f);
        if (mCheckAutoPickUpCor != null)
        {
            StopCoroutine(mCheckAutoPickUpCor);
            mCheckAutoPickUpCor = null;
        }

        mCheckAutoPickUpCor = StartCoroutine(CheckIfAutoPickUp(sceneTempID, endX, endY));
    }

    /// <summary>
    /// The id and position are passed in when the coroutine starts. The one-second wait uses
    /// unscaled time, so a changed timescale does not stretch it. Each failed null check ends the
    /// coroutine without picking up.
    /// </summary>
    IEnumerator CheckIfAutoPickUp(uint sceneTempID, float x, float y)
    {
        yield return new WaitForSecondsRealtime(1f);
        if (Global.mInterClient != null)
        {
            if (Global.mInterClient.mMap != null)
            {
                mapinfoDB infoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (infoDB != null)
                {
                    if (string.IsNullOrEmpty(infoDB._special)== false)
                    {
                        if (infoDB._special.Contains("autopickup"))
                        {
                            Global.mInterClient.PickUp((uint) sceneTempID, x,y);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only qualities 3, 4 and 5 have an effect holder. Other qualities, or an item with no
    /// definition, show nothing.
    /// </summary>
    private void ShowEffect()
    {
        if (itemDef == null)
        {
            return;
        }
        switch (itemDef._DB._quality)
        {
            case 5:
                objEffect5.AFShow();
                break;
            case 4:
                objEffect4.AFShow();
                break;
            case 3:
                objEffect3.AFShow();
                break;
        }
    }

    public float endX;
    public float endY;
    public float fromX;
    public float fromY;

    /// <summary>
    /// Expects param to be a boxed int quality. The this == null test uses Unity's equality to
    /// catch a destroyed component. For qualities outside 3 to 5 nothing is instantiated, but the
    /// drop sound still plays.
    /// </summary>
    private void OnLoadCollectItemEffectDone(object retValue, object param)
    {
        if (retValue == null || this == null || param == null)
        {
            return;
        }

        int quality = (int)param;
        switch (quality)
        {
            case 5:
                this.objEff5 = UnityEngine.Object.Instantiate(retValue as GameObject, this.objEffect5.transform);
                break;
            case 4:
                this.objEff4 = UnityEngine.Object.Instantiate(retValue as GameObject, this.objEffect4.transform);
                break;
            case 3:
                this.objEff3 = UnityEngine.Object.Instantiate(retValue as GameObject, this.objEffect3.transform);
                break;
        }
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND,"dropitem", true);
    }
}
