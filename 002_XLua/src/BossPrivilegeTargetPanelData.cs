/*
 * Hosts one of three child panels, privilege, target or treasure, inside panels_tf, and keeps the
 * tab buttons and the shared top experience bar in step with whichever child is open. Each tab
 * method closes the child named in lastOpenPanel, opens its own child, and then restyles the tabs
 * and the bar layout. Init chooses the first tab from an integer parameter. Server replies on
 * window 1009 carry a privilege id, level and experience, which InitTopData turns into the bar
 * text and fill. Red-point bits cached on the client drive the tab badges and grey out the one-key
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using AllaNor;


public class BossPrivilegeTargetPanelData : CustomBehavior
{
    public GameObject topPanel_go;
    public UISprite expBg_spr;
    public UIGrid btn_grid;

    public GameObject priviBtnRP_go;
    public GameObject targetBtnRP_go;
    public GameObject treasureBtnRP_go;
    public GameObject oneKeyRP_go;

    public UIButton treasure_btn;
    public UILabel treasureBtn_lbl;
    public UISprite treasureBtn_spr;
    public UIButton oneKeyGet_btn;

    public UILabel exp_lbl;
    public UISprite exp_spr;
    public UIButton getExp_btn;
    public UILabel priviLevel_lbl;

    public Transform panels_tf;
    public UIButton close_btn;

    public UIButton privilege_btn;
    public UILabel priviBtn_lbl;
    public UISprite priviBtn_spr;

    public UIButton target_btn;
    public UILabel targetBtn_lbl;
    public UISprite targetBtn_spr;

    public string selectTagSpriteName;
    public string unSelectTagSpriteName;
    public Color selectTagLabColor;
    public Color unSelectTagLabColor;

    /// <summary>
    /// Tab to open first: 1 is privilege, 2 is target, 3 is treasure, and any other value falls
    /// back to privilege.
    /// </summary>
    int initTypeUIID = 0;
    /// <summary>
    /// Set by InitTopData when the level has no further experience entry, and read by
    /// PrivilegeClick to decide whether the get-exp button is shown.
    /// </summary>
    bool isMaxExpLv = false;
    /// <summary>
    /// Name of the child panel currently open, or empty when none is. Tab clicks use it to close
    /// the previous child and to ignore a click on the tab that is already open.
    /// </summary>
    string lastOpenPanel = "";


    public override void Init(object param)
    {
        if (param != null)
        {
            // Unboxing cast, so param must be a boxed int or this throws InvalidCastException.
            initTypeUIID = (int)param;
        }

        switch (initTypeUIID)
        {
            case 1:
                PrivilegeClick();
                break;
            case 2:
                TargetClick();
                break;
            case 3:
                TreasureClick();
                break;
            default:
                PrivilegeClick();
                break;
        }
    }

    void Awake()
    {
        MsgDispatch.AddListener(MsgID.CommonLuaMsg, CommonLuaMsg);
        MsgDispatch.AddListener(MsgID.MSG_REQUEST_RED_POINT_RESULT, CheckOneKeyRedPoint);
    }
  
	void Start ()
    {
        // Paints the badges from red-point data already in the dictionary, without waiting for the
        // next result message.
        CheckOneKeyRedPoint(null);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(MsgID.CommonLuaMsg, CommonLuaMsg);
        MsgDispatch.RemoveListener(MsgID.MSG_REQUEST_RED_POINT_RESULT, CheckOneKeyRedPoint);
    }

    void CheckOneKeyRedPoint(object param)
    {
        // When the key is absent, every badge keeps its current active state.
        if (Global.mInterClient.mRedPointDic.ContainsKey((int)RedPointType.BOSS_TARGET_RP))
        {
            // All three states are single bits of the same mask, and a tab's badge shows only when
            // its bit equals 1.
            int target_state = Global.GetBit(Global.mInterClient.mRedPointDic[(int)RedPointType.BOSS_TARGET_RP], (int)BossTargetRP.RP_Bit_Exist_Target_Task);
            targetBtnRP_go.SetActive(target_state == 1);

            int privi_state = Global.GetBit(Global.mInterClient.mRedPointDic[(int)RedPointType.BOSS_TARGET_RP], (int)BossTargetRP.RP_Bit_Exist_Privilige_Task);
            priviBtnRP_go.SetActive(privi_state == 1);
            // The privilege bit also drives the one-key badge, and it greys the one-key button
            // whenever no privilege task is pending.
            oneKeyRP_go.SetActive(privi_state == 1);
            Global.SetGreyRecursively(oneKeyGet_btn.gameObject, privi_state != 1);
            

            int treasure_state = Global.GetBit(Global.mInterClient.mRedPointDic[(int)RedPointType.BOSS_TARGET_RP], (int)BossTargetRP.RP_Bit_Exist_Can_Get_Treasure);
            treasureBtnRP_go.SetActive(treasure_state == 1);
        }
    }

    public void TreasureClick()
    {
        // Returning here keeps a repeated click from closing and reopening the same child.
        if (lastOpenPanel == "bosstargettreasurepanel")
        {
            return;
        }

        if (!string.IsNullOrEmpty(lastOpenPanel))
        {
            UIManager.GetInstance().Close(lastOpenPanel);
        }
        lastOpenPanel = "bosstargettreasurepanel";
        UIManager.GetInstance().Open(lastOpenPanel, null, 0, panels_tf, null, false, UIManager.UILayerType.Default);

        // The treasure tab hides the whole top bar, whereas the other two tabs show it.
        topPanel_go.AFHide();

        treasureBtn_spr.spriteName = selectTagSpriteName;
        treasureBtn_lbl.effectColor = selectTagLabColor;

        targetBtn_spr.spriteName = unSelectTagSpriteName;
        targetBtn_lbl.effectColor = unSelectTagLabColor;

        priviBtn_spr.spriteName = unSelectTagSpriteName;
        priviBtn_lbl.effectColor = unSelectTagLabColor;
    }

    public void OneKeyGetClick()
    {
        Global.mInterClient.LuaMsg("BossTarget", (int)BossTarget.BossTargetTalkID.ONE_KEY_GET_PRIVILEGE_TASK_AWARDS, "");
    }

    /// <summary>
    /// Getting experience just switches to the target tab.
    /// </summary>
    public void GetExpClick()
    {
        TargetClick();
    }

    /// <summary>
    /// Closes all three children and then this window by name, whichever child is open, so none is
    /// left behind.
    /// </summary>
    public void CloseClick()    
    {
        UIManager.GetInstance().Close("bosstargetpanel");
        UIManager.GetInstance().Close("bossprivilegepanel");
        UIManager.GetInstance().Close("bosstargettreasurepanel");
        UIManager.GetInstance().Close("bossprivilegetargetpanel");
    }


    public void OnClickOpenAchievement()
    {
        CloseClick();
        SystemOpenUtil.OpenPanel((int)SystemOpenType.AchievementSys, null);
    }

    public void PrivilegeClick()
    {
        if (lastOpenPanel == "bossprivilegepanel")
        {
            return;
        }

        if (!string.IsNullOrEmpty(lastOpenPanel))
        {
            UIManager.GetInstance().Close(lastOpenPanel);
        }
        lastOpenPanel = "bossprivilegepanel";
        UIManager.GetInstance().Open(lastOpenPanel, null, 0, panels_tf, null, false, UIManager.UILayerType.Default);

        topPanel_go.AFShow();
        // Uses the value left by the last InitTopData. Before any reply arrives, isMaxExpLv is
        // false and the button shows.
        getExp_btn.gameObject.SetActive(!isMaxExpLv);
        oneKeyGet_btn.gameObject.AFShow();
        // The grid is repositioned after its buttons are shown or hidden, so the visible buttons
        // close the gaps.
        btn_grid.Reposition();
        // This tab shows two buttons beside the bar, so the bar is narrow (284 wide, background
        // 288). The target tab widens it to 554/558, and the label's x moves with the width.
        exp_spr.width = 284;
        expBg_spr.width = 288;

        exp_lbl.transform.AFSetX(152);

        priviBtn_spr.spriteName = selectTagSpriteName;
        priviBtn_lbl.effectColor = selectTagLabColor;
                                                        
        targetBtn_spr.spriteName = unSelectTagSpriteName;
        targetBtn_lbl.effectColor = unSelectTagLabColor;

        treasureBtn_spr.spriteName = unSelectTagSpriteName;
        treasureBtn_lbl.effectColor = unSelectTagLabColor;
    }

    public void TargetClick()
    {
        if (lastOpenPanel == "bosstargetpanel")
        {
            return;
        }

        if (!string.IsNullOrEmpty(lastOpenPanel))
        {
            UIManager.GetInstance().Close(lastOpenPanel);
        }
        lastOpenPanel = "bosstargetpanel";
        UIManager.GetInstance().Open(lastOpenPanel, null, 0, panels_tf, null, false, UIManager.UILayerType.Default);

        topPanel_go.AFShow();
        // With both buttons hidden, the bar takes the freed width.
        getExp_btn.gameObject.AFHide();
        oneKeyGet_btn.gameObject.AFHide();
        exp_spr.width = 554;
        expBg_spr.width = 558;

        exp_lbl.transform.AFSetX(282);

        targetBtn_spr.spriteName = selectTagSpriteName;
        targetBtn_lbl.effectColor = selectTagLabColor;

        priviBtn_spr.spriteName = unSelectTagSpriteName;
        priviBtn_lbl.effectColor = unSelectTagLabColor;

        treasureBtn_spr.spriteName = unSelectTagSpriteName;
        treasureBtn_lbl.effectColor = unSelectTagLabColor;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void CommonLuaMsg(object param)
    {
        // The payload must be a dictionary with windowid, talkid and msg keys. A missing key
        // throws KeyNotFoundException.
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int windowId = (int)dic["windowid"];
        int talkId = (int)dic["talkid"];
        Stream msg = (Stream)dic["msg"];
        
        // Only window 1009 is handled. Each of the three reply types carries privilege id, level
        // and experience for the top bar.
        if (windowId == 1009)
        {
            switch (talkId)
            {
                case (int)BossTarget.BossTargetTalkID.S_C_OPEN_PRIVILEGE_TASK_PANEL:
                    BossTarget.S_C_PrivilegeAwardsPanel privi_data = Global.ProtoDeserialize<BossTarget.S_C_PrivilegeAwardsPanel>(msg);
                    InitTopData(privi_data.nPrivilegeId, privi_data.nLevel, privi_data.nExp);
                    break;
                case (int)BossTarget.BossTargetTalkID.S_C_OPEN_BOSS_TARGET_PANEL:
                    BossTarget.S_C_BossTargetPanel priviTarget_data = Global.ProtoDeserialize<BossTarget.S_C_BossTargetPanel>(msg);
                    InitTopData(priviTarget_data.nPrivilegeId, priviTarget_data.nLevel, priviTarget_data.nExp);
                    break;
                case (int)BossTarget.BossTargetTalkID.S_C_GET_BOSS_TARGET_AWARD_RESULT:
                    BossTarget.S_C_GetBossTargetAwardResult cur_privi = Global.ProtoDeserialize<BossTarget.S_C_GetBossTargetAwardResult>(msg);
                    InitTopData(cur_privi.nPrivilegeId, cur_privi.nLevel, cur_privi.nExp);
                    break;
            }
        }
    }

    void InitTopData(int privi_db_id, int level, int exp)
    {
        priviLevel_lbl.text = level.ToString();
        BossTargetPrivilegeDB privilegeDb = JsonDB.Get_BossTargetPrivilegeDB(privi_db_id);
        if (privilegeDb != null)
        {
            // _exp is a semicolon-separated list of required experience, indexed by level. For
            // "100;200;300" at level 1 with exp 50, the label reads "50/200" and the fill is 0.25.
            // At level 3 the index is past the end, so the max-level branch runs.
            string[] exp_array = privilegeDb._exp.Split(';');
            if (exp_array.Length > level)
            {
                exp_lbl.text = exp.ToString() + "/" + exp_array[level];
                // The privilege tab's sprite name is the test for which tab is active, so the
                // button returns only on that tab.
                if (priviBtn_spr.spriteName == selectTagSpriteName)
                {
                    getExp_btn.gameObject.AFShow();
                }

                isMaxExpLv = false;
                // float.Parse throws FormatException if the entry is not numeric.
                exp_spr.fillAmount = exp / float.Parse(exp_array[level]);
            }
            else
            {
                // With no next threshold, the label shows a tip text, the bar is full and the
                // get-exp button is hidden.
                exp_lbl.text = Global.GetTip("P&B_P_T_P&6");
                getExp_btn.gameObject.AFHide();

                isMaxExpLv = true;
                exp_spr.fillAmount = 1; 
            }
        }
        // Runs even when no privilege row is found, so button visibility changes still lay out.
        btn_grid.Reposition();
    }
}
