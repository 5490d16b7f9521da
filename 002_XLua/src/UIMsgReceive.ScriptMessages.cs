/*
 * Turns script messages into UI and client-state changes. NpcTalkWindow dispatches a dictionary
 * payload by its "windowid" to open or close panels, forward data, or record a killer name.
 * cNotifyCharacterLoad clears cached client collections and asks again for friend, guild, group,
 * red point and plugin data after a character load. S_C_Monster_Dead_Effect_Ntfy parses a '#'- and
 * '|'-delimited effect list and either shows UI effect panels, kept in mMonsterDeadEffectDic by
 * effect id, or loads 3D effects that OnLoadMonsterDeadEffectDone attaches to a player model.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using LogicLibrary;
using DataLibrary;
using AllaNor;

public partial class UIMsgReceive : MonoBehaviour
{
    #region 注册脚本消息
    /// <summary>
    /// The payload must be a Dictionary&lt;object, object&gt; holding an int "windowid", or the
    /// casts throw; ids not listed fall through to default and do nothing.
    /// </summary>
    void NpcTalkWindow(object param)
    {
        Dictionary<object, object> _msg = (Dictionary<object, object>)param;
        int windowid = (int)_msg["windowid"];
        switch (windowid)
        {
            case 1:
                UIManager.GetInstance().Open("dungeonspanel", param);
                break;
            case 3:
                UIManager.GetInstance().Open("toastpanel", param);
                break;
            case 40:
                int talkid = (int)_msg["talkid"];
                break;
            case 61:
                // Talkid 0 ends the run: it closes the auto-fight menu, stops auto-move and clears
                // the task and auto-fight flags before opening the statistics panel with the "msg"
                // entry; talkid 10 only closes that panel.
                if ((int)_msg["talkid"] == 0)
                {
                    UIManager.GetInstance().Close("afmenu");
                    if (DisplayMap.mTarget != null)
                    {
                        DisplayMap.mTarget.StopAutoMove();
                    }

                    DisplayMap.mIsDoTask = false;
                    DisplayMap.mIsDoingTask = false;
                    DisplayMap.mIsCrossAuto = false;
                    DisplayMap.SetmAutoFightState((int)AutoFightType.AFT_NONE);
                    XmlDataParse.BeginPickUp = true;
                    UIManager.GetInstance().Open("fbstatistics", _msg["msg"]);
                }
                else if ((int)_msg["talkid"] == 10)
                {
                    UIManager.GetInstance().Close("fbstatistics");
                }
                break;
            case 63:
                {
                    AllaNor.MsgDispatch.SendMsg("RecommendFriendData", param, true);
                    break;
                }
            case 69:
                // The buy panel is created under Windows, and its local position and scale are
                // reset so it sits at the parent's origin at unit size before it receives the
                // "msg" string as its id.
                if ((int)_msg["talkid"] == 0)
                {
                    GameObject _o = GameObject.Instantiate(Resources.Load("GameController/Prefab/BuyVIPPanel/BuyPanel", typeof(GameObject))) as GameObject;
                    _o.transform.parent = Windows.transform;
                    _o.transform.localPosition = Vector3.zero;
                    _o.transform.localScale = Vector3.one;
                    _o.GetComponent<BuyPlugs>().SetID((string)_msg["msg"]);
                }
                break;
            case 2000:
                {
                    // Only the killer's name from "msg" is stored here; nothing is displayed.
                    WhoKillMe = (string)_msg["msg"];
                    break;
                }
            default:
                break;
        }
    }

    #region 行会
    void OnGuildStateChange(object param)
    {
        MsgDispatch.SendMsg("JoinGuildBtnChange", null, false);
    }
    #endregion

    /// <summary>
    /// Each cache is cleared before its refresh request is sent, so the replies fill empty
    /// collections instead of joining entries left from before the load.
    /// </summary>
    void cNotifyCharacterLoad(object param)
    {
        StorylineManager.OnGetMeal(null);

        Global.mInterClient.FriendFresh();
        #region 刷新行会信息
        Global.mInterClient.GetGuildInfo(Global.mInterClient.mMainCharacter.mGuildName, 0);
        #endregion

        #region 刷新小组队长信息
        Global.mInterClient.mGroupMemberList.Clear();
        Global.mInterClient.ReqGroupMemberList();
        #endregion

        #region 刷新红点信息
        Global.mInterClient.mRedPointDic.Clear();
        Global.mInterClient.LuaMsg("redpoint", 100, "");
        #endregion

        #region 刷新聊天显示信息
        Global.mInterClient.ChatShowDic.Clear();
        #endregion

        #region 刷新主界面图标信息
        Global.mInterClient.mSubIcons.Clear();
        Global.mInterClient.iconEnterIdDic.Clear();
        Global.mInterClient.mMainCharacter.mPlayerSystemDic.Clear();
        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.Clear();
        if (DownControllerView.Instance != null) { DownControllerView.Instance.ChangeBlockbusterBtnShow(null); }
        #endregion

        ZhuanPanDic.Clear();
        QuickSellLogic.Reset();
        ModelManager.Instance.Get<MountBasePanelViewData>().UpdateMountData();
        ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateAllHardenData(null);
        ModelManager.Instance.Get<EquipUpgradeViewData>().UpdateAllSignatureData(null);

        //刷新神秘商店后台数据
        Global.mInterClient.LuaMsg("plugin", 101, "");

        // Runs after all the resets and refresh requests above.
        InitManagersProxy(0);
    }

    void S_C_Monster_Dead_Effect_Ntfy(object param)
    {
        // For example, effectId "e1|100|200|5" yields effect e1 at x 100, y 200 with time 5, and
        // several such segments are joined by '#'.
        Dictionary<string, object> data = (Dictionary<string, object>)param;
        int srcId = (int)data["srcId"];
        int deadEffectType = (int)data["deadEffectType"];
        string[] strEffectInfoArray = data["effectId"].ToString().Split('#');
        for (int i = 0; i < strEffectInfoArray.Length; i++)
        {
            string[] info = strEffectInfoArray[i].Split('|');
            // Type 1 needs at least four '|' fields per segment; shorter segments are skipped.
            if (deadEffectType == 1 && info.Length > 3)
            {
                string strEffectId = info[0];
                int x = StringExpand.AFToInt(info[1], 0);
                int y = StringExpand.AFToInt(info[2], 0);
                int time = StringExpand.AFToInt(info[3], 0);
                if (mMonsterDeadEffectDic.ContainsKey(strEffectId))
                {

                    // An entry whose panel is now null is replaced by a new panel, and a live
                    // panel is reused through SetEffect, so each effect id keeps one panel.
                    if (mMonsterDeadEffectDic[strEffectId] == null)
                    {
                        mMonsterDeadEffectDic.Remove(strEffectId);
                        mMonsterDeadEffectDic.Add(strEffectId, Global.ShowUIEffectPanel(strEffectId, x, y, time, true));
                    }
                    else
                    {
                        mMonsterDeadEffectDic[strEffectId].SetEffect(strEffectId, x, y, time);
                    }
                }
                else
                {
                    mMonsterDeadEffectDic.Add(strEffectId, Global.ShowUIEffectPanel(strEffectId, x, y, time, true));
                }
            }
            else if (deadEffectType == 2)
            {
                // For type 2 the whole segment is the effect name, and srcId must belong to a
                // Player3D on the middle layer, or the cast throws.
                Player3D player3D = (Player3D)DisplayMap.mLayerMid.find_object((uint)srcId);
                if (player3D != null)
                {
                    SkillEffect3DLoader.Instance.LoadEffect(strEffectInfoArray[i], OnLoadMonsterDeadEffectDone, player3D.mPlayer3DRenderComponent.playerModelTransform);
                }
            }
        }
    }

    void OnLoadMonsterDeadEffectDone(object retValue, object param)
    {
        // param is the target Transform passed to LoadEffect; the loaded asset is cloned, not used
        // directly.
        if (retValue == null || param == null)
        {
            return;
        }

        Transform transDst = (Transform)param;
        GameObject obj = GameObject.Instantiate(retValue as GameObject);
        obj.transform.parent = transDst;
        // The clone is reset to the model's origin at unit scale so it follows the model's
        // transform.
        TransformExpand.AFSetXYZ(obj.transform, 0, 0, 0);
        TransformExpand.AFSetScaleAll(obj.transform, 1f);
    }

    #region 功能开启特效
    void AddServerOpenEffectDic(int iconid)
    {
        // Any exception from the open check or the lookups is swallowed, so a failed check leaves
        // serverOpenEffectDic as it was.
        try
        {
            if (SystemOpenUtil.CheckUIDOpen(iconid.ToString()))
            {
                Global.mInterClient.serverOpenEffectDic[iconid] = 1;
                // A newly opened icon in position 0 also flags the HDUID entry.
                if (Global.mInterClient.mSubIcons.ContainsKey(iconid) && Global.mInterClient.mSubIcons[iconid].nPos == 0)
                {
                    Global.mInterClient.serverOpenEffectDic[Global.mInterClient.HDUID] = 1;
                }
            }
        }
        catch
        {
            
        }
    }
    #endregion

    #region 获取首重时间

    string GetTodayString()
    {
        // Parts are not zero-padded, so month 3, day 7 adds "37" after the year.
        return DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();
    }
    #endregion

    void InJinKu(object param)
    {
        // Entering this view only sets CoinNum back to 0.
        CoinNum = 0;
    }
    #endregion

    IEnumerator StartBossTime(int time)
    {   
        int remainTime = time;
        // Counts down inclusively: time 3 sends 3, 2, 1 and 0, one per second, and a negative time
        // sends nothing.
        while (remainTime >= 0)
        {
            Global.mInterClient.FrontMsg((int)MessageDefineManager.FM_MODIFY_ENTER_BOSS_TIMER, remainTime, "");
            remainTime--;
            yield return new WaitForSeconds(1);
        }
    }
}
