/*
 * Holds the scene references for the egg-breaking panel and forwards its Unity lifecycle calls and
 * UI events to DataCallLogic delegates, each called with null except ClickEgg, which passes the
 * clicked object. Awake loads the logic named EggBreakPanelLogic and then dispatches an awake
 * message carrying this instance. The delegates are called without null checks, so they need to be
 * set before Start and before any UI event fires. Claiming the free award and opening the recharge
 * panel are done directly in C#.
 */
using System.Collections.Generic;

public class EggBreakPanelData : AFBaseData
{
    public UnityEngine.GameObject get_go;
    public UnityEngine.GameObject getRp_go;
    public UnityEngine.GameObject recharge_go;

    public UIScrollView item_sv;
    public UnityEngine.Transform item_tf;
    public UIButton recharge_btn;

    public UnityEngine.GameObject getPrefab_go;
    public UIGrid hasGet_grid;
    public UnityEngine.GameObject liewen_go;

    public UIScrollView reward_sv;

    public UILabel breakNum_lbl;
    public UILabel needGetDia_lbl;
    public UILabel hasGetDia_lbl;
    public UILabel countTime_lbl;
    public UIGrid reward_grid;

    public TweenAlpha hammer_ta;

    public UnityEngine.Animation hammerAnim;

    public List<UISprite> eggList;
    public List<UnityEngine.Transform> eggAwardParentList;

    /// <summary>
    /// Sent as nIconId in the free-award request that GetAward builds. A value set in the Unity
    /// inspector replaces this default.
    /// </summary>
    public int iconId = 10095;

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;

    public DataCallLogic LogicClickEgg;
    public DataCallLogic LogicClose;

    public DataCallLogic LogicShowHelp;
    public DataCallLogic LogicClickSureBtn;
    public DataCallLogic LogicHideHammer;
    public DataCallLogic LogicAnimEvent_1;
    public DataCallLogic LogicAnimEvent_2;
    private void Awake()
    {
        // The logic is loaded before the awake message is sent, so the logic exists when it
        // receives this instance.
        LoadLogic("EggBreakPanelLogic");
        AllaNor.MsgDispatch.SendMsg("EggBreakPanelLogic_Awake", this, true);
    }

    void Start()
    {
        LogicStart(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void ClickEgg(UnityEngine.GameObject spr)
    {
        LogicClickEgg(spr);
    }

    public void Close()
    {
        LogicClose(null);
    }

    public void ShowHelp()
    {
        LogicShowHelp(null);
    }

    public void ClickSureBtn()
    {
        LogicClickSureBtn(null);
    }

    public void HideHammer()
    {
        LogicHideHammer(null);
    }

    public void AnimEvent_1()
    {
        LogicAnimEvent_1(null);
    }

    public void AnimEvent_2()
    {
        LogicAnimEvent_2(null);
    }

    public void GetClick(UnityEngine.GameObject go)
    {
        // The claim request is only sent here and no reply is awaited. The sound plays straight
        // after the send.
        GetAward();
        PlaySound();
    }

    void GetAward()
    {
        var xNetReqst = new GameActivity2.C_S_GetActivityFreeAwards();
        xNetReqst.nIconId = iconId;
        Global.SendLuaMsg<GameActivity2.C_S_GetActivityFreeAwards>("GameActivity", 1040, xNetReqst);
    }

    public void RechargeClick()
    {
        UIManager.GetInstance().Close("eggbreakpanel");
        SystemOpenUtil.OpenPanel(1108, null, false, null, 0);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
