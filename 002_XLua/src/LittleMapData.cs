/*
 * Holds references to the little-map UI widgets and passes most lifecycle and click events on as
 * named messages through MsgDispatch, while doing some visibility logic itself. Awake creates a
 * logic object by type name through HotInterface and sends "littleMap_Awake" with this instance,
 * so its handlers can reach the public fields. Update then calls that object's Update every frame.
 * Three leave-style buttons are switched by the Set*State methods, and turning one on with true
 * hides the other two. The help button shows when the current map is listed in config, and a
 * 15-second countdown blocks repeated clicks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using InterMsg;
using AllaNor;
using LogicLibrary;

public class LittleMapData : AFBaseData
{ 
    public UISprite sevenDayFunModel_spr; //广告模专用的七日红点
    /// <summary>
    /// 游戏开始时候，图标管理器会被设置为默认值
    /// 特殊的场景，动态的根据场景，目标，设置当前图标管理器挂载的父节点
    /// 用于实现某个场景的需求，仅个别场景使用
    /// </summary>
    public UnityEngine.Transform iconsManagerDynamicParent_tf;  //小地图上，动态图标，动态的父节点
    public GameObject suo_go;//未开启界面锁
    public UnityEngine.Transform mObjParent_tf;//忽略
    public UnityEngine.GameObject sevenDayFun_go;// 七天红点
    public UIGrid sevenDayFun_grid;//左侧7日节点 ui实列
    public Transform systemOpen_tf;//满足两种情况
    public GameObject fuBenTimeBg_go; //地图时间倒计时试图节点
    public Transform pickBtnParent_tf; //顶部按钮

    public UnityEngine.Transform IconsManagerDynamicParent_tf; //忽略
    public UnityEngine.Transform bigEvents_tf;//忽略
    //新打开楼功能按钮   
    [Tooltip("第一个是有功能开启按钮时的位置，第二个是没有功能开启按钮时的位置；")]
    public Vector3[] showBigNewBtnPos;
    public UnityEngine.GameObject newFunctionPreviewPrefab; //新功能预览预制体引用(功能预览消息:FUNCTION_PREVIEW)   
    public UnityEngine.Transform leaveBtn_tf; //离开按钮tf  
    public UnityEngine.GameObject pickUp_go; //顶部按钮   
    public UISprite zhuFuFingerEff_spr;//助攻手指
    public UnityEngine.GameObject SevenDaySampleItem_pref;// 侧滑按钮
    //小地图求助btn
    public UnityEngine.GameObject mNeedHelp;//求助按钮
    public UILabel labelNeedHelpTime;//求助按钮
    //小地图线路
    public UnityEngine.GameObject mLinePanel;//线路
    public UnityEngine.Transform mLineParent;//线路
    public UnityEngine.GameObject CloseBj;//关闭线路背景图 
    public LineItemData mLineItem;//线路
    public UISprite mLineBg;//线路背景
    public LineItemData mCurLineData;//当前线路
    public UnityEngine.GameObject ZuDuiYaoQing;//组队邀请

    public IconsManagerData iconsManagerData; //小地图 图标
    public UnityEngine.Transform pickArrow;//安全区
    public UILabel Label_Coordinate;//
    public UILabel Label_MapName;//地图名称
    public UISprite mapCountryIcon;//国家图标

    //离开按钮 type=1
    public UnityEngine.GameObject mLeaveButton;
    //副本倒计时剩余时间
    public UILabel fubenTime;
    //助攻按钮
    public UnityEngine.GameObject mZhuFuButton;
    //跨服
    public UnityEngine.GameObject InServer;
    //离开按钮 type=3
    public UnityEngine.GameObject mLeaveGoMainCityBtn;
    // 组队按钮
    public UnityEngine.GameObject mMapTeamBtn;

    #region property
    /// <summary>
    /// Set in Awake. Update forwards to the logic object only while this is non-null, so a null
    /// result from InitObject turns the per-frame call off.
    /// </summary>
    public System.Object typeObj;
    #endregion
    /// <summary>
    /// Seconds left in the help cooldown. Any value above zero makes OnNeedHelpClick return early,
    /// and the NeedHelpCutTime coroutine lowers it by one each real second.
    /// </summary>
    private int needHelpTime;

    [HideInInspector]
    public NewFunctionPreviewData newFunctionPreviewData=null;
    public void PlaySound()
    {
        #region protected
        Global.OpenCloseSound();
        #endregion
    }

    void Awake()
    {
        #region protected
        // The logic object is created before the Awake message is sent, so a handler that reads
        // typeObj from the passed instance already sees it set.
        typeObj = HotInterface.InitObject("LogicLibrary.LittleMapLogic");
        MsgDispatch.SendMsg("littleMap_Awake", this);
        #endregion

    }
    void OnEnable()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_OnEnable");
        #endregion

    }
    void OnDestroy()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_OnDestroy");
        #endregion

    }

    void Update()
    {
        #region protected
        if (typeObj != null)
        {
            // This runs every frame with no arguments, so whatever the logic object's Update does
            // costs that much per frame.
            HotInterface.CallMethod(typeObj,"LogicLibrary.LittleMapLogic", "Update", null);
        }
        #endregion

    }

    public void Init()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_Init");
        #endregion
    }

    public void OnClickOpenMap()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_OnClickOpenMap");
        #endregion
    }

    public void ShowLines()
    {
        #region protected
        // Unlike the other forwarders, this one passes an explicit null payload and false as extra
        // arguments.
        MsgDispatch.SendMsg("littleMap_ShowLines", null, false);
        #endregion
    }


    /// <summary>
    /// 按钮点击开始
    /// </summary>
    public void ClickLeaveButton()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_ClickLeaveButton");
        #endregion
    }

    public void PickUpMapPanel()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_PickUpMapPanel");
        #endregion
    }

    public void ZhuFuButton()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_ZhuFuButton");
        #endregion
    }

    /// <summary>
    /// 点击离开前往到主城按钮
    /// </summary>
    public void ClickLeaveGoToMainCityBtn()
    {
        #region protected
        MsgDispatch.SendMsg("littleMap_ClickLeaveGoToMainCityBtn");
        #endregion 
    }

    public void SetLeaveBtnState(bool state)
    {
        #region protected
        // Showing the plain leave button hides the cross-server and main-city buttons and shows
        // the countdown background. The background is hidden again only when the current map ID is
        // in the StorylineManager's section map list.
        if (state)
        {
            GameObjectExpand.AFShow(mLeaveButton);
            GameObjectExpand.AFHide(InServer);
            GameObjectExpand.AFHide(mLeaveGoMainCityBtn);
            GameObjectExpand.AFShow(fuBenTimeBg_go);
           if (Global.mInterClient != null && Global.mInterClient.mMap != null && string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID) == false)
            {
                string map_ID = Global.mInterClient.mMap.mMap_ID;
                BaseManager manager = null;
                // If no manager is registered under "StorylineManager", the countdown background
                // stays visible.
                if (UIMsgReceive.instance.allManagers.TryGetValue("StorylineManager", out manager))
                {
                    if ((manager as StorylineManager).GetSectionMapID().Contains(map_ID))
                    {
                        GameObjectExpand.AFHide(fuBenTimeBg_go);
                    }
                }
            }
        }
        else
        {
            GameObjectExpand.AFHide(mLeaveButton);
            // Hiding the plain leave button can swap in another button. A config row with
            // _show_leave > 0 and _leavebtn_type 3 shows the main-city button, which also hides
            // InServer and mLeaveButton.
            if (Global.mInterClient != null && Global.mInterClient.mMap != null && string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID) == false)
            {
                mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                if (mapinfo != null && mapinfo._show_leave > 0 && mapinfo._leavebtn_type == 3)
                {
                    SetLeaveGotoMainCityBtnState(true);
                }
                // This check comes after the type-3 step on purpose. On map "ghcj" with
                // _show_leave > 0, mLeaveButton is shown again, and if the type-3 call ran later
                // it would hide the button once more.
                if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
                {
                    mapinfoDB mapinfo2 = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
                    if (mapinfo2 != null && mapinfo2._show_leave > 0)
                    {
                        GameObjectExpand.AFShow(mLeaveButton);
                    }
                }
            }
        }
        #endregion
    }

    public void SetLeaveServerBtnState(bool state)
    {
        #region protected
        if (state)
        {
            // Showing the cross-server button hides both leave buttons. Passing false hides only
            // InServer and leaves the others as they are.
            GameObjectExpand.AFShow(InServer);
            GameObjectExpand.AFHide(mLeaveButton);
            GameObjectExpand.AFHide(mLeaveGoMainCityBtn);
        }
        else
        {
            GameObjectExpand.AFHide(InServer);
        }
        #endregion
    }

    public void SetLeaveGotoMainCityBtnState(bool state)
    {
        #region protected
        if (state)
        {
            // Showing the main-city button hides InServer and mLeaveButton. Passing false hides
            // only this button.
            GameObjectExpand.AFShow(mLeaveGoMainCityBtn);
            GameObjectExpand.AFHide(InServer);
            GameObjectExpand.AFHide(mLeaveButton);
        }
        else
        {
            GameObjectExpand.AFHide(mLeaveGoMainCityBtn);
        }
        #endregion
    }

    /// <summary>
    /// 点击小队按钮
    /// </summary>
    public void ClickMapTeamBtn()
    {
        #region protected
        // A map with no config row does nothing on click. A row with _show_teamBtn 2 opens the
        // system panel instead of the team view. Any other row opens the team view unless _special
        // contains "cannotgroup".
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapinfo != null)
            {
                if (mapinfo._show_teamBtn == 2)
                {
                    SystemOpenUtil.OpenPanel(997, null, false,null, 0);
                }
                else if (!mapinfo._special.Contains("cannotgroup"))
                {
                    InterGroupMember.OpenTeam(null);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// 检查七日功能红点
    /// </summary>
    public void CheckShowSevenDayUI(bool show)
    {
        #region protected
        // Both the numeric and the string open checks must pass. If either fails, the icon is
        // hidden whatever show says.
        if (!SystemOpenUtil.CheckSystemOpen(133102) || !SystemOpenUtil.CheckUIDOpen("133102"))
        {
            if (sevenDayFun_go != null)
            {
                GameObjectExpand.AFHide(sevenDayFun_go);
            }
            return;
        }
        if (show && Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            // A map with no config row keeps the value passed in; a value of 0 hides the icon
            // even when show is true.
            mapinfoDB mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapinfo != null && mapinfo._needShowSevenFun == 0)
            {
                if (sevenDayFun_go != null)
                {
                    GameObjectExpand.AFHide(sevenDayFun_go);
                }
                return;
            }
        }
        // Reached when show is false, when there is no client or map, or when the map's config
        // does not disable the icon. The icon's active state then simply follows show.
        if (sevenDayFun_go != null)
        {
            sevenDayFun_go.SetActive(show);
        }
        #endregion
    }

    /// <summary>
    /// 刷新求助按钮
    /// </summary>
    public void RefreshNeedHelpButton()
    {
        #region protected
        // Decides visibility from config every time it is called, so calling it again after a map
        // change updates the button.
        ShowNeedHelpIcon(CanShowHelpButton());
        #endregion
    }
    /// <summary>
    /// Holds the running countdown so a restart can stop it. It is started on Global.uiMsgReceive,
    /// not on this component.
    /// </summary>
    Coroutine corNeedHelpCutTime = null;
    /// <summary>
    /// 需求倒计时
    /// </summary>
    public void NeedHelpButtonCountDown()
    {
        #region protected
        // Stopping the old coroutine first matters. Without it, two coroutines would both
        // decrement needHelpTime and the label would count down about twice as fast.
        needHelpTime = 15;
        if (corNeedHelpCutTime != null)
        {
            Global.uiMsgReceive.StopCoroutine(corNeedHelpCutTime);
        }
        corNeedHelpCutTime=Global.uiMsgReceive.StartCoroutine(NeedHelpCutTime());
        #endregion
    }

    IEnumerator NeedHelpCutTime()
    {
        #region protected
        // With needHelpTime at 15, the label shows 15, 14, … 1, one real second each.
        // WaitForSecondsRealtime ignores timeScale. The label is then cleared and clicks are
        // accepted again.
        while (needHelpTime > 0)
        {
            labelNeedHelpTime.text = needHelpTime.ToString();
            yield return new WaitForSecondsRealtime(1f);
            needHelpTime--;
        }
        labelNeedHelpTime.text = string.Empty;
        #endregion
    }

    /// <summary>
    /// 能否显示求助按钮 配置了才能显示
    /// </summary>
    /// <returns></returns>
    private bool CanShowHelpButton()
    {
        #region protected
        // Uses config row 1 only. The map ID must equal one '|'-separated entry exactly and
        // case-sensitively, so "fb1|fb2" matches "fb2" but not "fb".
        string[] strs = StringHelper.SplitString(JsonDB.Get_DeadHelpSysDB(1)._can_help_map, '|');
        for (int i = 0; i < strs.Length; i++)
        {
            if(strs[i].Equals(Global.mInterClient.mMap.mMap_ID))
            {
                return true;
            }
        }
        return false;
        #endregion
    }
    /// <summary>
    /// 求助按钮点击
    /// </summary>
    public void OnNeedHelpClick()
    {
        #region protected
        // Clicks during the cooldown are dropped. This method does not start the countdown itself;
        // NeedHelpButtonCountDown must be called separately.
        if (needHelpTime > 0)
        {
            return;
        }
        Global.mInterClient.LuaMsg("DeadHelpSys", 100, "");
        #endregion
    }

    /// <summary>
    /// 求助图标显示控制
    /// </summary>
    /// <param name="show"></param>
    public void ShowNeedHelpIcon(bool show)
    {
        #region protected
        // SetActive is called only when the state actually changes, so repeated refreshes with the
        // same value leave the object untouched.
        if (mNeedHelp.activeSelf != show)
        {
            mNeedHelp.SetActive(show);
        }
        #endregion
    }
}
