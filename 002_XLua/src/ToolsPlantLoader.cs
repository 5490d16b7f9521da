/*
 * Drives the plant-collection progress bar and the repeated collect attempts. While the object is
 * enabled it listens for HP-change and nearby-plant messages, and the nearby message shows or
 * hides the bar. When collecting is on and the hero has no target, Update calls
 * StartToCollectPlant once per second. That method finds the nearest living ghost with the last
 * target's unique id, then either walks to it or sends the collect request. ShowLoadingProcess
 * starts the bar using the target's max HP as a duration in seconds; Update fills the bar and
 * clears the target data when time runs out.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using AllaNor;
using XLua;
using GamePCSDK;

public class ToolsPlantLoader : MonoBehaviour
{
    /// <summary>
    /// Listeners are added here and removed in OnDisable, so messages arrive only while the object
    /// is active.
    /// </summary>
    void OnEnable()
    {
        MsgDispatch.AddListener(LocalMsgType.MAIN_CHARACTER_HP_CHANGE, OnMainCharacterHpChange);
        MsgDispatch.AddListener(LocalMsgType.NOTIFY_NEARBY_PLANT_STATUS, OnNotifyNearbyPlantStatus);
    }



    void Start()
    {
        if (InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None)
        {
            objContent.transform.AFSetXY(-118, 38);
        }
    }

    void OnDisable()
    {
        MsgDispatch.RemoveListener(LocalMsgType.MAIN_CHARACTER_HP_CHANGE, OnMainCharacterHpChange);
        MsgDispatch.RemoveListener(LocalMsgType.NOTIFY_NEARBY_PLANT_STATUS, OnNotifyNearbyPlantStatus);
    }

    
    void OnMainCharacterHpChange(object param)
    {
        // param is cast straight to bool. A true value stops a running special collect; on maps
        // whose id contains dqz a tip is shown first.
        if ((bool)param == true && mShowLoading && isSpecialCollect)
        {
            if (Global.mInterClient.mMap.mMap_ID.Contains("dqz"))
            {
                Global.Alert(Global.GetTip("CollectFlagTips"), false);
            }
         
            StopLoading();
        }
    }

    void OnNotifyNearbyPlantStatus(object param)
    {
        // Any positive value means a plant is near. While collecting, the bar is neither reset nor
        // hidden.
        uint landYesorno = (uint)param;
        if (landYesorno > 0)
        {
            isNear = true;
            objContent.AFShow();
            if (!DisplayMap.mIsCollecting)
            {
                spriteFg.fillAmount = 0;
            }
            return;
        }
        else
        {
            isNear = false;
            if (!DisplayMap.mIsCollecting)
            {
                objContent.AFHide();
            }
            return;
        }
    }

    public GameObject objContent;
    public UISprite spriteFg;
    public UILabel labelPercent;
    public Transform effectParent;
    [HideInInspector]
    public bool mShowLoading = false;

    private float mCollectTime = 0;
    private float mPlantTime = 0f;
    private float mUpdateTime = 0;
    
    private bool isSpecialCollect = false;
    
    private bool isNear = false;
    public void Update()
    {
        // Collecting is switched off when no task is running and DisplayMap.DigDic is null.
        if (!DisplayMap.mIsDoingTask && DisplayMap.DigDic == null)
        {
            DisplayMap.mIsCollecting = false;
        }
        if (DisplayMap.mIsCollecting && DisplayMap.mTarget.AttackTarget == null)
        {
            // mCollectTime paces the retries. At 60 fps it reaches one second after about 60
            // frames, then resets to zero and starts another attempt.
            if (mCollectTime < 1f)
            {
                mCollectTime += Time.deltaTime;
            }
            else
            {
                mCollectTime = 0;
                StartToCollectPlant();
            }
        }

        if (mShowLoading && DisplayMap.mTarget.AttackTarget != null 
        && mPlantTime > 0f)
        {
            // With mPlantTime 5 and mUpdateTime 2.5, the bar shows 250 / 5 = 50, as "50 %", with
            // fillAmount 0.5. The last frame can push mUpdateTime past mPlantTime, so the clamp
            // caps the label at 100.
            if (mUpdateTime < mPlantTime)
            {
                if (IsPlantDead())
                {
                    StopLoading();
                    return;
                }
                mUpdateTime += Time.deltaTime;
                int processNum = (int)((mUpdateTime * 100) / mPlantTime);
                if (processNum > 100)
                {
                    processNum = 100;
                }
                labelPercent.fontSize = 20;
                labelPercent.text = processNum.ToString() + " %";
                spriteFg.fillAmount = mUpdateTime/mPlantTime;
                return;
            }
            else
            {
                // Once time is reached, the bar hides, the last-target name and id and the hero's
                // target are cleared, and EndCollect runs.
                mShowLoading = false;
                mPlantTime = 0;
                mUpdateTime = 0;
                objContent.AFHide();
                DisplayMap.mLastFindTargetName = "";
                DisplayMap.mLastFindTargetID = 0;
                DisplayMap.mTarget.AttackTarget = null; 
                DisplayMap.ResetLastFindData();
                DisplayMap.mTarget.EndCollect();
            }
        }
        //采集完毕后（人可能已经走了）
        if (mShowLoading && DisplayMap.mTarget.AttackTarget == null && mPlantTime > 0f && !isNear)
        {
                objContent.AFHide();
        }

    }



    public void StopLoading()
    {
        Global.mInterClient.CancelCollectPlant();
        mShowLoading = false;
        mPlantTime = 0;
        mUpdateTime = 0;
        // The bar stays visible while a plant is near, so collecting can start again.
        if (!isNear)
        {
            objContent.AFHide();
        }
        
    }


	public bool IsPlantDead()
    {
        // Returns true only when the ghost matching the last target id is marked dead.
        foreach (var kvp in Global.mInterClient.mMap.mGhosts)
        {
            InterGhost ghost = kvp.Value;
            if (ghost.mID == DisplayMap.mLastFindTargetID)
            {
                if (ghost.mDead == 1)
                {
                    return true;
                }
                break;
            }
        }
        return false;
    }

	public void SendCollectMsgToServer()
    {
        if (DisplayMap.mTarget.AttackTarget == null)
        {
            return;
        }

        // The hero turns, and the server is told, only when the direction to the target has
        // changed, before the collect request goes out.
        int direc = Player3DMoveUtil.GetDirection(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ(), DisplayMap.mTarget.AttackTarget.GetTransformX(), DisplayMap.mTarget.AttackTarget.GetTransformZ());

        if (DisplayMap.mTarget.Direction != direc)
        {
            DisplayMap.mTarget.Turn8(direc);
            DisplayMap.mTarget.Direction = direc;
            Global.mInterClient.Turn(direc);
        }
        Global.mInterClient.CollectPlant(DisplayMap.mLastFindTargetID);
    }

	public void ClickCollectPlant()
    {
        // A NearPlantScrid of zero means no plant is near. Clicking stops auto-fight, sets the
        // plant as the target and walks toward it; it does not send a collect request itself.
        if(Global.mGameMsgReceive.NearPlantScrid>0u)
        {
            InterMsg.InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(Global.mGameMsgReceive.NearPlantScrid.ToString(), out ghost))
            {
                DisplayPixesObject plant = DisplayMap.mLayerMid.find_object(ghost.mID);
                if(plant !=null)
                {
                    DisplayMap.SetmAutoFightState((int)HeroAutoFightState.HeroAutoFightState_None);
                    DisplayMap.mStartAutoFight = false;
                    DisplayMap.mLastFindTargetName = ghost.mUniqueID;
                    DisplayMap.mLastFindTargetID = ghost.mID;
                    DisplayMap.mTarget.AttackTarget = plant;
                    DisplayMap.mIsDoTask = false;
                    DisplayMap.mTarget.AutoGotoNavPosHasDis(plant.GetTransformX(), plant.GetTransformZ(), 0.02f);
                }
            }
        }
    }

   public void ShowLoadingProcess()
    {
        if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget == null)
        {
            return;
        }
        objContent.AFShow();
        LoadEffect();
        mShowLoading = true;
        // The target is cast to Player3D. A max HP of 1 marks an ordinary collect; any other value
        // marks a special one that a true HP-change message can cut short.
        mPlantTime = ((Player3D)DisplayMap.mTarget.AttackTarget).mMaxHp ;
        if (mPlantTime == 1)
        {
            isSpecialCollect = false;
        }
        else
        {
            isSpecialCollect = true;
        }
    }

	public void StartToCollectPlant()
    {
        if (DisplayMap.mTarget == null)
        {
            return;
        }
        InterGhost ghost; 
        ghost = FindNearestTarget(DisplayMap.mLastFindTargetName);
        if (ghost != null && ghost.mType == InterGhost.GHOST_TYPE_PLANT)
        {
            CollectPlant(ghost);
        }
    }

public void CollectPlant(InterGhost ghost)
    {
        DisplayMap.mTarget.AttackTarget = DisplayMap.mLayerMid.find_object(ghost.mID);
        DisplayMap.mLastFindTargetID = ghost.mID;
        LoggerHelper.Debug("修改地图时修改(点击采集物品,先寻路)");
          // Despite the name, this is the distance from the hero to the node. Beyond 0.5 the
          // hero is walked onto the node; at 0.5 or less, the collect request is sent straight away.
          float maxdividtime=DisplayMap.CalPointDistance(DisplayMap.mTarget.GetTransformX(),DisplayMap.mTarget.GetTransformZ(),ghost.mX,ghost.mY);
        float mindividtime=0.5f;
        if (maxdividtime > mindividtime)
            DisplayMap.mTarget.AutoGotoNavPosHasDis(ghost.mX, ghost.mY, 0.02f);
        else
            SendCollectMsgToServer();

    }

   /// <summary>
   /// Keeps the living ghosts with the given unique id and returns the one nearest the hero on the
   /// X/Z plane, with ties kept by the earlier entry. For candidates at distances 3, 1 and 2, the
   /// one at 1 is returned. An exception returns null.
   /// </summary>
   public InterGhost FindNearestTarget(string id)
    {
        try
        {
        LoggerHelper.Debug("测试idFindNearestTarget------------------->>> id:" + id);
        List<InterGhost> ghostList = new List<InterGhost>();
        foreach (var kvp in Global.mInterClient.mMap.mGhosts)
        {
            if (kvp.Value.mUniqueID == id && kvp.Value.mDead != 1)
            {
                ghostList.Add(kvp.Value);
            }
        }

        if (ghostList.Count <= 0)
            return null;

        InterGhost ghost = ghostList[0];
        Vector2 v = new Vector2(0.0f, 0.0f);
        Vector2 v2 = new Vector2(0.0f, 0.0f);
        Vector2 v3 = new Vector2(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
        for (int i = 1; i < ghostList.Count; i++)
        {
            InterGhost ghostTmp = ghostList[i];
            v.x = ghost.mX;
            v.y = ghost.mY;

            v2.x = ghostTmp.mX;
            v2.y = ghostTmp.mY;
            if (Vector2.Distance(v3, v2) < Vector2.Distance(v3, v))
            {
                ghost = ghostTmp;
            }
        }
        ghostList.Clear();
        return ghost;
    
        }catch
        {
            return null;
        }
    }
    private void LoadEffect()
    {

        return;
    }
}
