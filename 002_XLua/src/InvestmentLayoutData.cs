/*
 * Runs a three-tab reward panel. LuaAwake wires the tab clicks, plays a spine animation, and
 * listens for reward state, grade change and activity messages. LuaOnDestroy removes the listeners
 * and restores the camera and UIMask layers. Showing a tab hides the other two, moves the tab
 * buttons, destroys that tab's old rows and sends a local request for its list. Each state message
 * updates the rows of one list, and every handler that finishes recomputes the three tab red dots
 * from the client's three reward lists.
 */
using GameActivity;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public partial class InvestmentLayoutData : MonoBehaviour
{
    // The three tabs (upgrade, promote, equip): the tab buttons and the pages they show.
    public GameObject upgrade_tog_obj;
    public GameObject promote_tog_obj;
    public GameObject equip_tog_obj;
    public GameObject upgrade_go;
    public GameObject promote_go;
    public GameObject equip_go;
    // Red dots of the three tabs.
    public UISprite redpoint_1_spr;
    public UISprite redpoint_2_spr;
    public UISprite redpoint_3_spr;
    // Rows of the promote (levelNodeData_list), upgrade (levelNodeData_list2) and equip lists.
    public List<NodeData> levelNodeData_list = new List<NodeData>();
    public List<NodeData> levelNodeData_list2 = new List<NodeData>();
    public List<NodeData> equipNodeData_list = new List<NodeData>();
    // Spine preview shown while the panel is open.
    public SkeletonAnimation modelPreviewTexture;

    // One list row: its object and the row script of its list (level rows or task rows).
    public class NodeData
    {
        public GameObject gameObject;
        public LevelWidget level_widget;
        public InvestmentAwardItemData task_widget;
    }

    // Row script of the level lists: an award row that also takes the grade change of its row.
    public class LevelWidget : InvestmentAwardItemData
    {
        /// <summary>
        /// Holds only the last info given; InitData does not redraw the row.
        /// </summary>
        public NotifyLevelGradeInfo mGradeInfo;

        public void InitData(NotifyLevelGradeInfo info)
        {
            mGradeInfo = info;
        }
    }

    #region HotFix For Data
    /// <summary>
    /// Each delegate replaces its same-named method's body, but only while XLuaConfig.hotfix is
    /// also true.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LuaAwake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LuaOnDestroy;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowUpgrade;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowPromote;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowEquip;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_LvRefreshBtn;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_EtyRefreshBtn;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RefreshBtn;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Change;
    private static XLua.__XLua_Gen_Delegate643 __Hotfix0_CheckBetweenLevel;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GetRedPointInfoCB;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_CheckRedPoint;
    #endregion

    private void LuaAwake()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_LuaAwake)
            {
                __Hotfix0_LuaAwake( this);
                return ;
            }

        // Clicks are wired only when upgrade_tog_obj exists. The other two tab objects are then
        // used without checks of their own.
        if (upgrade_tog_obj != null)
        {
            UIEventListener.Get(upgrade_tog_obj).onClick = delegate (GameObject sender)
            {
                ShowUpgrade();
            };
            UIEventListener.Get(promote_tog_obj).onClick = delegate (GameObject sender)
            {
                ShowPromote();
            };
            UIEventListener.Get(equip_tog_obj).onClick = delegate (GameObject sender)
            {
                ShowEquip();
            };
        }
        if (modelPreviewTexture != null)
        {
            // Clears the scene container layer's bit from the main camera's mask, so layer 8
            // clears bit 256, and moves UIMask into that layer. LuaOnDestroy reverses both.
            CameraManager.MainCamera.cullingMask &= ~(1 << LayerMask.NameToLayer(Global.LAYER_SCENE_CONTAINER));
            GameObject.Find("UIMask").layer = LayerMask.NameToLayer(Global.LAYER_SCENE_CONTAINER);
            modelPreviewTexture.SkeletonDataAsset = Global.LoadAsset<SkeletonDataAsset>(StringHelper.BuildString(Global.ResSpine, "Panel/SpineJinHuaTaiYang/UI_SpineJinHuaTaiYang_SkeletonData"));
            // After the skeleton data is loaded, the skeleton is reset to its setup pose and
            // "animation" plays once on track 0 without looping.
            modelPreviewTexture.Initialize(false);
            modelPreviewTexture.AnimationName = "animation";
            modelPreviewTexture.Skeleton.SetSlotsToSetupPose();
            modelPreviewTexture.AnimationState.SetAnimation(0, "animation", false);
        }
        // Three reward state messages map to the three row lists: LVL to levelNodeData_list2, ETY
        // to levelNodeData_list and RUN to equipNodeData_list.
        AllaNor.MsgDispatch.AddListener(ActivityMessageDefine.SERVER_REWARD_LVL_STATE, LvRefreshBtn);
        AllaNor.MsgDispatch.AddListener(ActivityMessageDefine.SERVER_REWARD_ETY_STATE, EtyRefreshBtn);
        AllaNor.MsgDispatch.AddListener(ActivityMessageDefine.SERVER_REWARD_RUN_STATE, RefreshBtn);
        AllaNor.MsgDispatch.AddListener(ActivityMessageDefine.SERVER_REWARD_CHANGE, Change);
        AllaNor.MsgDispatch.AddListener(ActivityMessageDefine.GameActivity, GetRedPointInfoCB);
    }

    private void LuaOnDestroy()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_LuaOnDestroy)
            {
                __Hotfix0_LuaOnDestroy( this);
                return ;
            }

        AllaNor.MsgDispatch.RemoveListener(ActivityMessageDefine.SERVER_REWARD_LVL_STATE, LvRefreshBtn);
        AllaNor.MsgDispatch.RemoveListener(ActivityMessageDefine.SERVER_REWARD_ETY_STATE, EtyRefreshBtn);
        AllaNor.MsgDispatch.RemoveListener(ActivityMessageDefine.SERVER_REWARD_RUN_STATE, RefreshBtn);
        AllaNor.MsgDispatch.RemoveListener(ActivityMessageDefine.SERVER_REWARD_CHANGE, Change);
        AllaNor.MsgDispatch.RemoveListener(ActivityMessageDefine.GameActivity, GetRedPointInfoCB);
        // UIMask goes back to the UI layer and the scene container bit is set again, undoing
        // LuaAwake's changes.
        GameObject.Find("UIMask").layer = LayerMask.NameToLayer("UI");
        CameraManager.MainCamera.cullingMask |= 1 << LayerMask.NameToLayer(Global.LAYER_SCENE_CONTAINER);
    }

    private void ShowUpgrade()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_ShowUpgrade)
            {
                __Hotfix0_ShowUpgrade( this);
                return ;
            }

        // Clicking the tab already shown does nothing, so its list is not requested again. The
        // chosen tab button moves to y -9.9 and the other two to 9.9.
        if (upgrade_go.activeSelf == false)
        {
            upgrade_go.AFShow();
            promote_go.AFHide();
            equip_go.AFHide();
            upgrade_tog_obj.transform.localPosition = new Vector3(upgrade_tog_obj.transform.localPosition.x, -9.9f, 0.0f);
            promote_tog_obj.transform.localPosition = new Vector3(promote_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            equip_tog_obj.transform.localPosition = new Vector3(equip_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            // Old rows are destroyed and the list is cleared before the new list is requested.
            if (levelNodeData_list2.Count > 0)
            {
                for (int i = 0; i < levelNodeData_list2.Count; ++i)
                {
                    GameObject.Destroy(levelNodeData_list2[i].gameObject);
                }
                levelNodeData_list2.Clear();
            }
            AllaNor.MsgDispatch.SendMsg(ActivityMessageDefine.C2S_RequestLevelRewardList);
        }
    }

    private void ShowPromote()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_ShowPromote)
            {
                __Hotfix0_ShowPromote( this);
                return ;
            }

        // Same pattern as ShowUpgrade, for the promote page, levelNodeData_list and the equip
        // train request.
        if (promote_go.activeSelf == false)
        {
            upgrade_go.AFHide();
            promote_go.AFShow();
            equip_go.AFHide();
            upgrade_tog_obj.transform.localPosition = new Vector3(upgrade_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            promote_tog_obj.transform.localPosition = new Vector3(promote_tog_obj.transform.localPosition.x, -9.9f, 0.0f);
            equip_tog_obj.transform.localPosition = new Vector3(equip_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            if (levelNodeData_list.Count > 0)
            {
                for (int i = 0; i < levelNodeData_list.Count; ++i)
                {
                    GameObject.Destroy(levelNodeData_list[i].gameObject);
                }
                levelNodeData_list.Clear();
            }
            AllaNor.MsgDispatch.SendMsg(ActivityMessageDefine.C2S_RequestEquipTrainRewardList);
        }
    }

    private void ShowEquip()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_ShowEquip)
            {
                __Hotfix0_ShowEquip( this);
                return ;
            }

        // Same pattern, for the equip page, equipNodeData_list and the equip capacity request.
        if (equip_go.activeSelf == false)
        {
            upgrade_go.AFHide();
            promote_go.AFHide();
            equip_go.AFShow();
            upgrade_tog_obj.transform.localPosition = new Vector3(upgrade_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            promote_tog_obj.transform.localPosition = new Vector3(promote_tog_obj.transform.localPosition.x, 9.9f, 0.0f);
            equip_tog_obj.transform.localPosition = new Vector3(equip_tog_obj.transform.localPosition.x, -9.9f, 0.0f);
            if (equipNodeData_list.Count > 0)
            {
                for (int i = 0; i < equipNodeData_list.Count; ++i)
                {
                    GameObject.Destroy(equipNodeData_list[i].gameObject);
                }
                equipNodeData_list.Clear();
            }
            AllaNor.MsgDispatch.SendMsg(ActivityMessageDefine.C2S_RequestEquipCapcityRewardList);
        }
    }

    public void LvRefreshBtn(object param)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_LvRefreshBtn)
            {
                __Hotfix0_LvRefreshBtn( this,  param);
                return ;
            }

        // Hard cast. Each row applies the change only if its sub id matches, and then the tab red
        // dots are recomputed.
        NotifyActivityChange info = (NotifyActivityChange)param;
        for (int i = 0; i < levelNodeData_list2.Count; ++i)
        {
            levelNodeData_list2[i].level_widget.RefreshBtn(info);
        }
        CheckRedPoint();
    }

    public void EtyRefreshBtn(object param)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_EtyRefreshBtn)
            {
                __Hotfix0_EtyRefreshBtn( this,  param);
                return ;
            }

        // Same as LvRefreshBtn, for the promote rows in levelNodeData_list.
        NotifyActivityChange info = (NotifyActivityChange)param;
        for (int i = 0; i < levelNodeData_list.Count; ++i)
        {
            levelNodeData_list[i].level_widget.RefreshBtn(info);
        }
        CheckRedPoint();
    }

    public void RefreshBtn(object param)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_RefreshBtn)
            {
                __Hotfix0_RefreshBtn( this,  param);
                return ;
            }

        // Equip rows hold their script in task_widget, not level_widget.
        NotifyActivityChange info = (NotifyActivityChange)param;
        for (int i = 0; i < equipNodeData_list.Count; ++i)
        {
            equipNodeData_list[i].task_widget.RefreshBtn(info);
        }
        CheckRedPoint();
    }

    public void Change(object param)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_Change)
            {
                __Hotfix0_Change( this,  param);
                return ;
            }

        // Looks for entries in mapLevelEquip whose mID is one below info.nID, so nID 4 matches mID
        // 3. A player level below info.conditionLevel returns before anything changes.
        NotifyLevelGradeInfo info = (NotifyLevelGradeInfo)param;
        InterMsg.LevelEquipItem e = new InterMsg.LevelEquipItem();
        information mainInfo = Global.mInterClient.GetMainCharacterInfo();
        int conut = mainInfo.mapLevelEquip.Count;
        int levelRaw = 0;
        int temRaw = 1;
        for (int i = 0; i < conut; i++)
        {
            if (info.nID == mainInfo.mapLevelEquip[i].mID + 1)
            {
                levelRaw = mainInfo.mapLevelEquip[i].mID + 1;
                if (Global.mInterClient.mMainCharacter.mLevel < info.conditionLevel)
                {
                    return;
                }
                temRaw = info.nID - 1;

                e = mainInfo.mapLevelEquip[i];
                CheckBetweenLevel(e.mID, mainInfo.mapLevelEquip[i].level, temRaw);

                // The matched entry's level becomes info.nID, after CheckBetweenLevel has used its
                // old level as endLevel.
                mainInfo.mapLevelEquip[i].level = info.nID;
            }
        }
        // With no matching entry nothing more happens, not even a red dot update.
        if (levelRaw == 0)
        {
            return;
        }

        int temRaw2 = info.nID - 1;
        if (temRaw2 > temRaw)
        {
            for (int c = 0; c < temRaw2 - temRaw; c++)
            {
                e = mainInfo.mapLevelEquip[temRaw + c];
                e.mID += 1;
                mainInfo.mapLevelEquip[temRaw + 1 + c] = e;
            }
        }

        // The row index is levelRaw - 1, the matched mID. With nID 4 that is row 3 of
        // levelNodeData_list2, so the list needs at least nID rows.
        CheckBetweenLevel(levelRaw - 1, info.nID, mainInfo.mapLevelEquip.Count, true);
        levelNodeData_list2[levelRaw - 1].level_widget.InitData(info);
        CheckRedPoint();
    }

    public void CheckBetweenLevel(int beginLevel, int endLevel, int rowCount, bool isEnd = false)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_CheckBetweenLevel)
            {
                __Hotfix0_CheckBetweenLevel( this,  beginLevel,  endLevel,  rowCount,  isEnd);
                return ;
            }

        // Acts only if some entry's mID equals beginLevel, and at most once because of the break.
        // It then moves temRaw - rowCount entries down one slot, starting at index rowCount,
        // lowering each mID by one.
        information mainInfo = Global.mInterClient.GetMainCharacterInfo();
        int conut = mainInfo.mapLevelEquip.Count;
        InterMsg.LevelEquipItem e = new InterMsg.LevelEquipItem();
        for (int i = 0; i < conut; i++)
        {
            if (beginLevel == mainInfo.mapLevelEquip[i].mID)
            {
                int temRaw = 0;
                if (isEnd)
                {
                    temRaw = rowCount;
                }
                else
                {
                    // Example without isEnd: rowCount 3 and endLevel 6 give temRaw 5. Entry 3
                    // moves to slot 2 and entry 4 to slot 3, each with an mID one lower. A temRaw
                    // at or below rowCount moves nothing.
                    temRaw = endLevel - 1;
                }
                for (int c = 0; c < temRaw - rowCount; c++)
                {
                    e = mainInfo.mapLevelEquip[rowCount + c];
                    e.mID = e.mID - 1;
                    mainInfo.mapLevelEquip[rowCount + c - 1] = e;
                }
                break;
            }
        }
    }

    public void GetRedPointInfoCB(object param)
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_GetRedPointInfoCB)
            {
                __Hotfix0_GetRedPointInfoCB( this,  param);
                return ;
            }

        // The activity payload is ignored; any such message just recomputes the red dots.
        CheckRedPoint();
    }

    public void CheckRedPoint()
    {
            if (XLuaConfig.hotfix && null != __Hotfix0_CheckRedPoint)
            {
                __Hotfix0_CheckRedPoint( this);
                return ;
            }

        // Each dot shows when any entry of its list has state 1: redpoint_1_spr from
        // mActivityRewardList, redpoint_2_spr from mLvTrainRewardList and redpoint_3_spr from
        // mEquipCapacityRewardList. An empty list hides the dot, and a missing sprite is skipped.
        bool isShow = false;
        List<GameActivity.NotifyRewardInfo> list = Global.mInterClient.mActivityRewardList;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].changeInfo.nState == 1)
            {
                isShow = true;
                break;
            }
        }
        if (redpoint_1_spr != null)
        {
            if (isShow)
            {
                redpoint_1_spr.gameObject.AFShow();
            }
            else
            {
                redpoint_1_spr.gameObject.AFHide();
            }
        }
        // isShow is reset before each list, so one list's state cannot light another tab's dot.
        isShow = false;
        list = Global.mInterClient.mLvTrainRewardList;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].changeInfo.nState == 1)
            {
                isShow = true;
                break;
            }
        }
        if (redpoint_2_spr != null)
        {
            if (isShow)
            {
                redpoint_2_spr.gameObject.AFShow();
            }
            else
            {
                redpoint_2_spr.gameObject.AFHide();
            }
        }
        isShow = false;
        list = Global.mInterClient.mEquipCapacityRewardList;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].changeInfo.nState == 1)
            {
                isShow = true;
                break;
            }
        }
        if (redpoint_3_spr != null)
        {
            if (isShow)
            {
                redpoint_3_spr.gameObject.AFShow();
            }
            else
            {
                redpoint_3_spr.gameObject.AFHide();
            }
        }
    }
}
