/*
 * Drives one popup that announces a boss refresh and, through the go button, sends the player
 * toward that boss. A refresh message from MsgDispatch reaches UpdateBossRefrshNotice, which calls
 * SetInfo. SetInfo clears the cached boss ids, stores the message in mInfo and sends a per-type
 * LuaMsg, then FreshUI fills the labels and slides the popup in. GotoClick picks a handler by
 * mInfo.nType. Both GotoClick and CloseClick end in HideObj, whose scale-down tween calls
 * ScaleDown and InitDefault to reset all state and hide the object. The cross-server handler
 * relies on ServerList, which keeps received data only while the popup is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DataLibrary;
using Random = System.Random;

public class BossAttertionNoticeTipData : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance. Awake assigns it, so the most recently woken component is the
    /// one returned.
    /// </summary>
    private static BossAttertionNoticeTipData bls = null;
    public GameObject mObj_go = null;
    public UILabel title_lbl = null;
    public UILabel bossInfo_lbl = null;
    public UISprite bossIcon_spr = null;
    public UIButton goto_btn = null;
    public UIButton close_btn = null;
    public UILabel bosslv_lbl = null;

    /// <summary>
    /// 缓存当前的秘境之王的Id，用于挂机时候判断
    /// </summary>
    public int cachedSecretBossId = 0;
    /// <summary>
    /// Reset to 0 by every SetInfo and set only when WorldBossGotoFunc finds a WorldBossDB row with
    /// a matching _boss_id.
    /// </summary>
    public int cachedWorldBossId = 0;
    /// <summary>
    /// Reset to 0 by every SetInfo and set by MountBossGotoFunc, which handles both FlyBoss and
    /// MountBoss notices.
    /// </summary>
    public int cachedMountBossId = 0;

    /// <summary>
    /// With no stored notice the switch is skipped and the popup only hides. FlyBoss and MountBoss
    /// share one handler, and any unlisted type goes to LuaGotoFunc.
    /// </summary>
    public void GotoClick()
    {
        if (null != mInfo)
        {
            switch (mInfo.nType)
            {
                case (int)eBossType.eBossType_World: WorldBossGotoFunc(); break;
                case (int)eBossType.eBossType_SecrectBoss: CrossServerBossGotoFunc(); break;
                case (int)eBossType.eBossType_SecretBoss: SecretBossGotoFunc(); break;
                case (int)eBossType.eBossType_FlyBoss: MountBossGotoFunc(); break;
                case (int)eBossType.eBossType_GodPowerBoss: GodPowerBossGotoFunc(); break;
                case (int)eBossType.eBossType_MountBoss: MountBossGotoFunc(); break;
                default : LuaGotoFunc();break;
            }
        }
        // Runs whether or not the handler passed its checks, so a failed level, VIP or server-list
        // check still closes the popup.
        HideObj();
    }

    public void CloseClick()
    {
        HideObj();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// The setter is private, so only Awake can replace the shared instance.
    /// </summary>
    public static BossAttertionNoticeTipData Instance { private set { bls = value; } get { return bls; } }

    /// <summary>
    /// Called for each new notice. A later notice replaces mInfo and the cached ids even while an
    /// earlier one is on screen, and FreshUI restarts the slide-in from its start position.
    /// </summary>
    public void SetInfo(BossAttention.Msg_S_C_Boss_Refresh_Notice info)
    {
        // Cleared before mInfo changes, so an id cached for an earlier boss is not kept for the
        // new notice.
        cachedSecretBossId = 0;
        cachedWorldBossId = 0;
        cachedMountBossId = 0;

        mInfo = info;

        // Only the World and SecrectBoss types send a LuaMsg here; every other type goes to
        // LuaCall.
        switch (mInfo.nType)
        {
            case (int)eBossType.eBossType_World:                   
                    Global.mInterClient.LuaMsg("bosswindow", 100, "1000");                   
                    break;
            case (int)eBossType.eBossType_SecrectBoss:
                    Global.mInterClient.LuaMsg("cross_play", 400, "");    
                    break;
            default:
                LuaCall();
                break;
               
        }
        FreshUI();   
    }


    /// <summary>
    /// Order matters: mLogic must exist before any notice reaches FreshUI, and InitDefault hides
    /// the popup before the listeners can deliver one.
    /// </summary>
    void Awake()
    {
        Instance = this;
        mLogic = ModelManager.Instance.Get<NewBossViewData>();
        InitDefault();
        AddListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(DataLibrary.NewBossViewData.Boss_Refresh_Notice, UpdateBossRefrshNotice);
        MsgDispatch.AddListener(DataLibrary.NewBossViewData.CrossServer_List_Data, UpdateCrossServerListData);
    }

    /// <summary>
    /// Removes exactly the two handlers AddListeners registered, so no callback reaches a destroyed
    /// component.
    /// </summary>
    void OnDestroy()
    {
        MsgDispatch.RemoveListener(DataLibrary.NewBossViewData.Boss_Refresh_Notice, UpdateBossRefrshNotice);
        MsgDispatch.RemoveListener(DataLibrary.NewBossViewData.CrossServer_List_Data, UpdateCrossServerListData);
    }

    /// <summary>
    /// int.MaxValue stands for no known value. UpdateWorldFatigueData stores the first number of a
    /// two-part string, so "3/10" gives 3.
    /// </summary>
    private int mWorldBossFatigue = int.MaxValue;
    //客户端锁住登录缓存的服务器列表 //客户端 所有服务器包含跨服玩家身上的列表 直接发送序号过去
    private List<ServerInfoProto.SC_ServerInfoNodeSimple> ServerList = new List<ServerInfoProto.SC_ServerInfoNodeSimple>();
    //当前ui显示的数据
    private BossAttention.Msg_S_C_Boss_Refresh_Notice mInfo = null;
    private NewBossViewData mLogic = null;

    /// <summary>
    /// Returns the popup to its idle state: no notice, unknown fatigue, empty server list, blank
    /// labels, the slide start position (110, 405), and hidden. Runs from Awake and again each time
    /// a scale-down finishes.
    /// </summary>
    private void InitDefault()
    {
        mInfo = null;
        mWorldBossFatigue = int.MaxValue;
        ServerList.Clear();
        title_lbl.text = "";
        bossInfo_lbl.text = "";
        bossIcon_spr.spriteName = "null";
        mObj_go.transform.localPosition = new Vector3(110, 405);
        GameObjectExpand.AFHide(mObj_go);
    }

    /// <summary>
    /// The title uses the type name from mLogic. Level, name and icon come from the monster table
    /// row for nBossID; when no row exists they are left as they were. Always ends by starting the
    /// slide-in.
    /// </summary>
    private void FreshUI()
    {  
        title_lbl.text = Global.GetTip("TIP_BOSSFRESH_NOTICE_TITLE", mLogic.GetBossTypeName(mInfo.nType));
        mondefDB mondefdb = JsonDB.Get_mondefDB(mInfo.nBossID);
        if (null != mondefdb)
        {
            bosslv_lbl.text = Global.GetTotalLevelString(mondefdb._lvl, true, false, false);
            bossInfo_lbl.text = mondefdb._name;
            DynamicIconAtlasManager._instance.SetSprite(mLogic.GetBossHeadIconSpriteName(mondefdb._head_icon),bossIcon_spr);
        }
        PlayTweenScale(true);
    }

    /// <summary>
    /// With up true, it removes any leftover TweenScale, restores scale and position, slides to
    /// (-279, 405) in 0.2 s, and then calls ScaleUp. With up false, it scales toward end in 0.1 s
    /// and then calls ScaleDown. Both callbacks are bound by method name through EventDelegate, so
    /// renaming ScaleUp or ScaleDown silently breaks them.
    /// </summary>
    void PlayTweenScale(bool up = true)
    {
        Vector3 end = Vector3.zero;
        string target = "ScaleDown";
        // Shown first in both branches so the tween runs on an active object.
        GameObjectExpand.AFShow(mObj_go);
        if (up)
        {
            DestroyTweenScale();
            end = new Vector3(-279, 405);
            target = "ScaleUp";

            // Scale must be restored because a previous hide left the object scaled to end
            // (Vector3.zero), and the component that did it was just destroyed.
            mObj_go.transform.localScale = Vector3.one; 
            mObj_go.transform.localPosition = new Vector3(110, 405);

            TweenPosition tp = TweenPosition.Begin(mObj_go, 0.2f, end);
            tp.style = UITweener.Style.Once;
            EventDelegate del = new EventDelegate(this, target);
            EventDelegate.Add(tp.onFinished, del);
        }
        else
        {
            target = "ScaleDown";
            TweenScale ts = TweenScale.Begin(mObj_go, 0.1f, end);
            ts.style = UITweener.Style.Once;
            EventDelegate del = new EventDelegate(this, target);
            EventDelegate.Add(ts.onFinished, del);
        }
    }

    void ScaleUp()
    {
        DestroyTweenScale();
        return;
    }

    /// <summary>
    /// Ends the hide. InitDefault clears mInfo, so a GotoClick after this point skips every handler
    /// and only hides again.
    /// </summary>
    void ScaleDown()
    {
        DestroyTweenScale();
        InitDefault();
    }

    /// <summary>
    /// 为了动画而销毁动画组： 如果每个动画组没有销毁的 每个动画都会执行动画直接的回调
    /// </summary>
    void DestroyTweenScale()
    {
        TweenScale tws = mObj_go.GetComponent<TweenScale>();
        if (tws != null)
            Destroy(tws);
    }

    private void HideObj()
    {
        PlayTweenScale(false);
    }

    /// <summary>
    /// Refused with an alert while in a cross server. Otherwise it takes the first WorldBossDB row
    /// with a matching _boss_id and caches its id. It sends the enter request only if the player
    /// level reaches the map's _need_level; for example, with need 60 and level 59 the alert shows
    /// 60. A missing boss or map row does nothing.
    /// </summary>
    private void WorldBossGotoFunc()
    {
        if (Global.IsInCrossServer())
        {
            Global.Alert(Global.GetTip("TIP_WORLDBOSS_CANNOTCRUSADE"));
            return;
        }

        WorldBossDB wdbase = null;
        foreach (var wdb in JsonDB.WorldBossDBDict.Values)
        {
            if (wdb._boss_id == mInfo.nBossID)
            {
                wdbase = wdb;
                break;
            }
        }

        if (null != wdbase)
        {
            cachedWorldBossId = wdbase._boss_id;
           mapinfoDB mapdb =  JsonDB.Get_mapinfoDB(wdbase._mapid);
           if (null != mapdb)
           {
               if (Global.mInterClient.mMainCharacter.mLevel >= mapdb._need_level)
               {
                   ModelManager.Instance.Get<BossSystemViewData>().Send_EnterWorldBoss(mInfo.nBossID);               
               }
               else
               {
                   Global.Alert(Global.GetTip("W_B_P_D_11597", mapdb._need_level));              
               }
           }
        }
    }

    /// <summary>
    /// Finds the bosswindowDB row by _mondefId. With at least one server listed, it sends the row's
    /// _pos to Lua and, unless the current map id contains the given substring, requests cross play
    /// with the first entry's master and server ids. An empty list only shows an alert.
    /// </summary>
    private void CrossServerBossGotoFunc()
    {
        bosswindowDB logic_db = null;
        foreach (var db in JsonDB.bosswindowDBDict.Values)
        {
            if (db._mondefId == mInfo.nBossID)
            {
                logic_db = db;
                break;
            }
        }
        if (null != logic_db)
        {
            //切换到宿主服务器，听过服务器索引之后的操作不走程序逻辑
            if (ServerList.Count > 0)
            {
                 Global.mInterClient.LuaMsg("ClientOperThroughServer", 2000, logic_db._pos);

                //位置在跨服内 不切服
                if (!Global.mInterClient.mMap.mMap_ID.Contains("kfzc"))
                {
                    Global.mInterClient.ReqCrossPlay(ServerList[0].iMasterServerID, ServerList[0].iServerID);   
                }
            }
            else
                {
                    Global.Alert(Global.GetTip("TIP_BOSSWINDOW_SERVERTIP"));
                }
        }
    }


    /// <summary>
    /// Last checkbox state reported by the enter tip's GCallBack and read when its confirm button
    /// fires. Nothing resets it between tips, so it carries over to the next one.
    /// </summary>
    private bool secretBoss_IsSelectGou = false;
    /// <summary>
    /// Matches SecretBossDB rows by _bossname. Each threshold is a "vip;vipLevel" pair:
    /// _low_vip_level gates entry and _vip_level decides whether the cost prompt is skipped. "0;0"
    /// always passes. Any other two-part pair passes when both player values reach the parsed ones;
    /// for example, "2;3" passes for vip 2 at level 4. A string that does not split into exactly
    /// two parts fails.
    /// </summary>
    private void SecretBossGotoFunc()
    {
        SecretBossDB secretBossDB = null;
        foreach (var db in JsonDB.SecretBossDBDict.Values)
        {
            if (db._bossname == mInfo.nBossID)
            {
                secretBossDB = db;
                break;
            }
        }
        if (null != secretBossDB)
        {
            cachedSecretBossId = secretBossDB._bossname;

            Int32 playerTotalMonthVip = Global.mInterClient.mMainCharacter.mVip;
            Int32 playerTotalMonthVipLevel = Global.mInterClient.mMainCharacter.mVipLevel;
            bool bCanEnter = false;
            bool bUseHighItems = false;

            Int32 lowVip = 0;
            Int32 lowVipLevel = 0;
            Int32 highVip = 0;
            Int32 highVipLevel = 0;

            string[] lowVipLevelArr = secretBossDB._low_vip_level.Split(';');

            if (2 == lowVipLevelArr.Length)
            {
                if (lowVipLevelArr[0] == "0" && lowVipLevelArr[1] == "0")
                {
                    bCanEnter = true;
                }
                else
                {
                    lowVip = StringExpand.AFToInt(lowVipLevelArr[0], 0);
                    lowVipLevel = StringExpand.AFToInt(lowVipLevelArr[1], 0);

                    if (playerTotalMonthVip >= lowVip && playerTotalMonthVipLevel >= lowVipLevel)
                    {
                        bCanEnter = true;
                    }
                    else
                        bCanEnter = false;
                }

            }
            else
                bCanEnter = false;

            string[] highVipLevelArr = secretBossDB._vip_level.Split(';');

            if (2 == highVipLevelArr.Length)
            {
                if (highVipLevelArr[0] == "0" && highVipLevelArr[1] == "0")
                {
                    bUseHighItems = true;
                }
                else
                {
                    highVip = StringExpand.AFToInt(highVipLevelArr[0], 0);
                    highVipLevel = StringExpand.AFToInt(highVipLevelArr[1], 0);

                    if (playerTotalMonthVip >= highVip && playerTotalMonthVipLevel >= highVipLevel)
                    {
                        bUseHighItems = true;
                    }
                    else
                        bUseHighItems = false;
                }

            }
            else
                bUseHighItems = false;


            // Entry is denied, so it opens a tip whose right button opens the recharge panel. The
            // text depends on which low thresholds are above zero.
            if (!bCanEnter)
            {

                var vipTip = new TipParam();

                if (lowVip > 0)
                {
                    vipTip.Text = lowVipLevel > 0 ? Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP1", Global.GetVipName(lowVip), lowVipLevel) : Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP2", Global.GetVipName(lowVip));
                }
                else
                if(lowVipLevel > 0)
                {
                    vipTip.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSLOWTIP3", lowVipLevel);                  
                }

                vipTip.RButtonFont = Global.GetTip("s_3");
                vipTip.RCallBack = () =>
                {
                    SystemOpenUtil.OpenPanel((int)eSysOpenID.RechargePanel);
                };

                MsgDispatch.SendMsg((int)CommTipData.CommTipEvent.OPEN_PANEL, vipTip, true);

            }
            else
                if(bCanEnter && !bUseHighItems)
                 {
                     // The key holds the day of year on which the player chose to skip the prompt,
                     // so a match with today's DayOfYear enters directly. The default -1 never
                     // matches, because DayOfYear runs from 1 to 366.
                     int showvalue = UnityEngine.PlayerPrefs.GetInt("SecretBossEnterTip", -1);
                     if (showvalue == DateTime.Now.DayOfYear)
                     {
                         mLogic.Send_SecretBoss_Notify_EnterScene(secretBossDB._id);
                     }
                     else
                     {
                         var buy = new TipParam();
                         buy.Text = Global.GetTip("TIP_BOSSWINDOW_SECRETBOSSENTERTIPTEXT", secretBossDB._items);
                         buy.LButtonFont = Global.GetTip("C_cancel2");
                         buy.RButtonFont = Global.GetTip("Sure_tip2");
                         // On confirm, saves today's skip or deletes the key according to the
                         // checkbox, then enters either way.
                         buy.RCallBack = () =>
                         {
                             if (secretBoss_IsSelectGou)
                             {
                                 PlayerPrefs.SetInt("SecretBossEnterTip", DateTime.Now.DayOfYear);
                             }
                             else
                             {
                                 if (PlayerPrefs.HasKey("SecretBossEnterTip"))
                                     PlayerPrefs.DeleteKey("SecretBossEnterTip");
                             }

                             mLogic.Send_SecretBoss_Notify_EnterScene(secretBossDB._id);
                         };
                         buy.GCallBack = (isShow) =>
                         {
                             secretBoss_IsSelectGou = isShow;
                         };
                         MsgDispatch.SendMsg((int)CommTipData.CommTipEvent.OPEN_PANEL, buy, true);
                     }
                 }
                 else
                     mLogic.Send_SecretBoss_Notify_EnterScene(secretBossDB._id);         
        }
    }  

    /// <summary>
    /// Caches the id and requests entry only when a SelfCommonBossCfgDB row has a matching _bossId.
    /// </summary>
    private void MountBossGotoFunc()
    {
        SelfCommonBossCfgDB db = null;
        foreach (var item in JsonDB.SelfCommonBossCfgDBDict.Values)
        {
            if (item._bossId == mInfo.nBossID)
            {
                db = item;
                break;
            }

        }
        if (null != db)
        {
            cachedMountBossId = db._bossId;
            mLogic.Send_SelfCommonBoss_EnterScene(db._bossId);
        }
    }

    /// <summary>
    /// Records the chosen boss on GodPowerEquipPanelLogic. When the current map equals the row's
    /// _mapId, it pathfinds locally to the table position; otherwise it hands the search to the
    /// server request.
    /// </summary>
    private void GodPowerBossGotoFunc()
    {
        GodPowerBossDB db = null;
        foreach (var item in JsonDB.GodPowerBossDBDict.Values)
        {
            if (item._bossId == mInfo.nBossID)
            {
                db = item;
                break;
            }

        }
        if (null != db)
        {
            GodPowerEquipPanelLogic godPowerLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
            godPowerLogic.lastSelectTargetBossId = db._bossId;
            if (Global.mInterClient.mMap.mMap_ID.Equals(db._mapId))
            {
                DisplayMap.CrossAutoFindRoad(db._mapId, db._pos._key, db._pos._value, db._bossId.ToString(), 1,
                    global::FindCountryType.None, false, false);
            }
            else
            {
                godPowerLogic.GoToKillGodPowerBoss_Req(db._bossId); //显示中不能跨区域查找 靠服务器查找
            }
        }

    }

    #region Lua 调用

    private void LuaGotoFunc()
    {

    }

    private void LuaCall()
    {

    }
    #endregion
    #region Msg

    /// <summary>
    /// Ignores parameters that are not a refresh notice. Any valid one goes straight to SetInfo,
    /// even while another notice is on screen.
    /// </summary>
    private void UpdateBossRefrshNotice(object param)
    {
        BossAttention.Msg_S_C_Boss_Refresh_Notice info = param as BossAttention.Msg_S_C_Boss_Refresh_Notice;

        if (info != null)
        {
            SetInfo(info);
        }
    }

    private void UpdateWorldData(object param)
    {
    }

    /// <summary>
    /// Updates only while the popup is visible and resets to int.MaxValue when it is hidden. A
    /// string without exactly one slash leaves the previous value.
    /// </summary>
    private void UpdateWorldFatigueData(object param)
    {
        Bosswindow.Msg_S2C_WorldBoss_PanelListInfo info = param as Bosswindow.Msg_S2C_WorldBoss_PanelListInfo;
        if (info != null)
        {
            if (mObj_go.activeSelf)
            {
                string[] weary = info.nWearyValue.Split('/');
                if (weary.Length == 2)
                {
                    mWorldBossFatigue = StringExpand.AFToInt(weary[0], 0);
                }
            }
            else
            {
                mWorldBossFatigue = Int32.MaxValue;
            }
        }
    }

    /// <summary>
    /// Keeps the server list only while the popup is visible and empties it when one arrives while
    /// hidden. CrossServerBossGotoFunc then shows its alert until a list arrives during display.
    /// </summary>
    private void UpdateCrossServerListData(object param)
    {
        ServerInfoProto.SC_ServerInfos info = param as ServerInfoProto.SC_ServerInfos;
        if (info != null)
        {
            if (mObj_go.activeSelf)
            {
            ServerList = info.SimpleNodes;
            }
            else
            {
                ServerList.Clear();
            }
        }
    }
    #endregion
}
