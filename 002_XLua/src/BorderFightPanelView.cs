/*
 * Runs a panel of three task slots that it fills from server replies on the "npcbjzg" channel.
 * Start hides the content and starts a coroutine that creates the three item views, caches config
 * row 1 and sends request 100. CommonLuaMsg handles only window 100 replies: talkid 1 fills the
 * slots, the free-refresh count and the button state, and talkid 2 plays refresh effects. Refresh,
 * delete and quick-finish actions first show a confirmation tip, unless PlayerPrefs holds today's
 * day of year for that action. Each action's Ok method then sends its request code (102 to 105).
 */
using UnityEngine;
using AllaNor;
using NpcContentSpace;
using System.Collections;
using System;
using System.Collections.Generic;

public class BorderFightPanelView : AFBaseData
{
    public UISprite sprite_goA_spr;
    public UISprite buttonAyuanbao_spr;
    public UISprite buttonByuanbao_spr;
    public GameObject content_go;
    public UILabel tip_lbl;
    public UIGrid item_grid;
    public GameObject help_go;
    public GameObject buttonA_go;
    public UILabel needDiamondA_lbl;
    public GameObject buttonB_go;
    public UISprite sprite_goB_spr;
    public UILabel needDiamondB_lbl;
    public UILabel freeTimes_lbl;
    public UISprite sprite_btnA_spr;
    public UISprite sprite_btnB_spr;
    public GameObject BorderFightItem_pref;

    /// <summary>
    /// Static, so it reflects only the last instance: Start sets it to true and OnDestroy sets it
    /// to false.
    /// </summary>
    public static bool isOpen;

    /// <summary>
    /// Items are parented to and laid out by this grid, not by item_grid.
    /// </summary>
    public UIGrid itemGrid;
    /// <summary>
    /// Free refreshes left, as given by the last talkid 1 reply; while it is above zero, OnA spends
    /// one without any confirmation.
    /// </summary>
    private int refreshFreeTimes;

    /// <summary>
    /// Holds the three views from Create3Item, in the same order as the tasks in a talkid 1 reply.
    /// </summary>
    private List<BorderFightItemView> itemDataList = new List<BorderFightItemView>();
    public npc_bjzg_funcDB npcBjzgFuncDef;
    /// <summary>
    /// Set to true once the done count reaches the config total; while true, OnA and OnB do nothing
    /// and the buttons stay grey.
    /// </summary>
    private bool isFinishNum;
    /// <summary>
    /// Task ids wait here between the action call and the confirmation; 0 means nothing is pending,
    /// and each Ok method resets its id after sending.
    /// </summary>
    private int deleteTaskId;
    private int quickFinishTaskId;

    /// <summary>
    /// Each flag holds the tip's checkbox state, set through GCallBack, and the matching Ok method
    /// reads it to decide whether to store today as the skip day.
    /// </summary>
    private bool isQuickRefreshCheckSelect;
    private bool isRefreshStarCheckSelect;
    private bool isContinueRefreshStarCheckSelect;
    private bool isOnekeyRefreshFiveStarCheckSelect;
    private bool isDeleteCheckSelect;


    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;

    /// <summary>
    /// Awake runs before Start, so the reply handler is registered before the coroutine sends its
    /// first request.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(buttonA_go).onClick = AClick;
        UIEventListener.Get(buttonB_go).onClick = BClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener((int)EGameMsg.MSG_CS, CommonLuaMsg);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)EGameMsg.MSG_CS, CommonLuaMsg);
    }




    public void HelpClick(GameObject go)
    {
        OnHelp();
    }

    public void AClick(GameObject go)
    {
        OnA();
    }

    public void BClick(GameObject go)
    {
        OnB();
    }



    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }


    /// <summary>
    /// The server request goes out only after all three views exist and a frame has passed, so a
    /// talkid 1 reply always finds its slots.
    /// </summary>
    IEnumerator Create3Item()
    {

        for (int i = 0; i < 3; i++)
        {
            BorderFightItemView view = CreateItem();
            itemDataList.Add(view);
        }

        itemGrid.Reposition();

        yield return null;

        LoadNpcBjzgFuncDef();

    }

    void Start()
    {
        isOpen = true;
        // Stays hidden until the first valid talkid 1 reply shows it.
        this.content_go.AFHide();

        StartCoroutine(Create3Item());
        // Money sprites come from config row 1; without that row, both fall back to the yuanbao
        // type number used as the sprite name.
        npc_bjzg_funcDB def = JsonDB.Get_npc_bjzg_funcDB(1);
        if (def != null)
        {
            buttonAyuanbao_spr.spriteName = Global.GetMoneyTypeSpriteName(def._button1_id);
            buttonByuanbao_spr.spriteName = Global.GetMoneyTypeSpriteName(def._button2_id);
        }
        else
        {
            buttonAyuanbao_spr.spriteName = ((int)MoneyType.MT_YUANBAO).ToString();
            buttonByuanbao_spr.spriteName = ((int)MoneyType.MT_YUANBAO).ToString();
        }
    }

    void OnDestroy()
    {
        isOpen = false;
        // Unregisters so the dispatcher no longer calls the handler of a destroyed panel.
        RemoveListeners();
    }


    public void LoadNpcBjzgFuncDef()
    {
        // CommonLuaMsg and the refresh tips read this cached row, so it has to be loaded before
        // the first reply.
        npcBjzgFuncDef = JsonDB.Get_npc_bjzg_funcDB(1);
        LoadTaskRateDef();
    }

    void LoadTaskRateDef()
    {
        // Request code 100 with an empty payload; unlike the action requests, it shows no
        // confirmation.
        Global.mInterClient.LuaMsg("npcbjzg", 100, "");
    }

    void CommonLuaMsg(object param)
    {
        // The payload is a dictionary with "windowid", "talkid" and "msg" keys; other windows and
        // a null stream are ignored.
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int winId = (int)dic["windowid"];
        int talkId = (int)dic["talkid"];
        System.IO.Stream stream = (System.IO.Stream)dic["msg"];

        if (winId != 100 || stream == null)
            return;


        switch (talkId)
        {
            case 1:
                NpcContentSpace.NpcContent npc = Global.ProtoDeserialize<NpcContentSpace.NpcContent>(stream);
                // The reply must carry exactly three tasks to match the three slots; otherwise an
                // alert shows the count and nothing is updated.
                if (npc.iTasks.Count != 3)
                {
                    Global.Alert(Global.GetTip("B_F_P_L_11035") + npc.iTasks.Count);
                    return;
                }
                refreshFreeTimes = npc.iFreeNum;

                // With free refreshes left, the diamond cost is hidden and the count is shown; at
                // zero, the cost comes back and the count text is cleared.
                if (npc.iFreeNum > 0)
                {
                    needDiamondA_lbl.gameObject.AFHide();
                    freeTimes_lbl.text = Global.GetTip("P&B_F_P&1", npc.iFreeNum);
                }
                else
                {
                    needDiamondA_lbl.gameObject.AFShow();
                    freeTimes_lbl.text = "";
                }

                for (int i = 0; i < npc.iTasks.Count; i++)
                {
                    // The index guard skips any task that has no slot.
                    if (i < itemDataList.Count)
                    {
                        itemDataList[i].Refresh(npc.iTasks[i], this);
                    }
                }

                // Example: if _t_TotalNum is 10 and iDone is 10, the board counts as finished, the
                // buttons turn grey and OnA and OnB are ignored.
                if (npc.iDone >= npcBjzgFuncDef._t_TotalNum)
                {
                    isFinishNum = true;
                    SetBtnsGrey(isFinishNum);
                }
                else
                {
                    isFinishNum = false;
                    SetBtnsGrey(isFinishNum);
                }
                content_go.AFShow();

                // Every "%s" in the config text becomes the done count; for example "done %s" with
                // iDone 4 becomes "done 4".
                this.tip_lbl.text = this.npcBjzgFuncDef._t_text.Replace("%s", npc.iDone.ToString());
                needDiamondA_lbl.text = this.npcBjzgFuncDef._button1.ToString();
                needDiamondB_lbl.text = this.npcBjzgFuncDef._button2.ToString();
                break;
            case 2:
                // talkid 2 lists the refreshed task ids, and every slot whose task id matches an
                // entry plays its effect.
                BjzgTaskShuaEff shua = Global.ProtoDeserialize<BjzgTaskShuaEff>(stream);
                for (int i = 0; i < shua.vecShuaTask.Count; i++)
                {
                    int id = shua.vecShuaTask[i];

                    foreach (BorderFightItemView data in itemDataList)
                    {
                        if (data.GetTaskID() == id)
                        {
                            data.PlayRefreshEffect();
                        }

                    }
                }
                break;
        }

    }

    BorderFightItemView CreateItem()
    {
        BorderFightItemView view = Global.AddWidget<BorderFightItemView>(itemGrid.transform, BorderFightItem_pref);
        // Puts the new item on internal layer 10 of the UI manager.
        UIManager.GetInstance().ChangeInternalLayer(view.gameObject, 10);
        return view;
    }

    /// <summary>
    /// True if any slot holds a five-star task; an empty list gives false.
    /// </summary>
    bool Has5StarTask()
    {
        foreach (BorderFightItemView data in itemDataList)
        {
            if (data.GetStar() == 5)
            {
                return true;
            }
        }
        return false;
    }

    public void OnHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 1005, true);
    }

    /// <summary>
    /// Order of choice: a free refresh first, then ContinueRefresh if a five-star task exists, else
    /// Refresh. All three paths end in request 104 and differ only in the tip text and the skip
    /// key.
    /// </summary>
    public void OnA()
    {
        if (!isFinishNum)
        {
            if (refreshFreeTimes > 0)
            {//消耗一次免费并刷新
                OkContinueRefresh();
            }
            else if (Has5StarTask())
            {//刷新剩余五星任务
                ContinueRefresh();
            }
            else
            {//刷新三个任务
                Refresh();
            }
        }

    }
    public void OnB()
    {
        // Refresh5 leads to request 105, which uses the _button2 cost.
        if (!isFinishNum)
        {//刷新所有任务,直至五星
            Refresh5();
        }

    }




    /// <summary>
    /// Confirm callback for the delete tip, and also called directly when today is already marked
    /// as skipped.
    /// </summary>
    public void OkDelete()
    {
        if (isDeleteCheckSelect)
        {
            //BorderFight_DeleteCheck
            PlayerPrefs.SetInt("BorderFight_DeleteCheck", DateTime.Now.DayOfYear);
        }
        //deleteTaskId
        if (deleteTaskId != 0)
        {
            // Request 103 carries the task id as a decimal string.
            Global.mInterClient.LuaMsg("npcbjzg", 103, deleteTaskId.ToString());
            deleteTaskId = 0;
        }
    }
    public void OkQuickFinish()
    {
        if (isQuickRefreshCheckSelect)
        {
            //BorderFight_QuickFinishCheck
            PlayerPrefs.SetInt("BorderFight_QuickFinishCheck", DateTime.Now.DayOfYear);
        }

        //quickFinishTaskId
        if (quickFinishTaskId != 0)
        {
            // Request 102 carries the task id as a decimal string.
            Global.mInterClient.LuaMsg("npcbjzg", 102, quickFinishTaskId.ToString());
            quickFinishTaskId = 0;
        }
    }

    public void OkRefresh()
    {
        if (isRefreshStarCheckSelect)
        {
            //BorderFight_RefreshCheck
            PlayerPrefs.SetInt("BorderFight_RefreshCheck", DateTime.Now.DayOfYear);
        }

        // Same request code as OkContinueRefresh; only the PlayerPrefs key differs.
        Global.mInterClient.LuaMsg("npcbjzg", 104, "");
    }
    public void OkContinueRefresh()
    {
        if (isContinueRefreshStarCheckSelect)
        {
            //BorderFight_ContinueRefreshCheck
            PlayerPrefs.SetInt("BorderFight_ContinueRefreshCheck", DateTime.Now.DayOfYear);
        }

        Global.mInterClient.LuaMsg("npcbjzg", 104, "");
    }
    public void OkRefresh5()
    {
        if (isOnekeyRefreshFiveStarCheckSelect)
        {
            //BorderFight_RefreshCheck5
            PlayerPrefs.SetInt("BorderFight_RefreshCheck5", DateTime.Now.DayOfYear);
        }

        // Request 105 with an empty payload.
        Global.mInterClient.LuaMsg("npcbjzg", 105, "");
    }
    //------------------
    public void Delete(int deleteTaskId)
    {
        // TIP_CORSS_SERVER_TASK_DELETE_TIP
        this.deleteTaskId = deleteTaskId;

        // The -1 default never equals a DayOfYear, which runs from 1 to 366, so the first use
        // always shows the tip.
        int checkDay = PlayerPrefs.GetInt("BorderFight_DeleteCheck", -1);
        if (checkDay == DateTime.Now.DayOfYear)
        {
            OkDelete();
            return;
        }

        // GCallBack receives the checkbox state and RCallBack runs on confirm; this same pattern
        // repeats in each action below.
        TipParam param = new TipParam();
        param.Title = Global.GetTip("A_U_G_P_L_10119");
        param.Text = Global.GetTip("TIP_CORSS_SERVER_TASK_DELETE_TIP");
        param.GCallBack = SetDeleteSelectCheck;
        param.RCallBack = OkDelete;
        MsgDispatch.SendMsg((int)EGameMsg.MSG_ShowNoticeTip, param, true);

    }


    void SetDeleteSelectCheck(bool sel)
    {
        isDeleteCheckSelect = sel;
    }

    public void QuickFinish(int quickFinishTaskId)
    {
        this.quickFinishTaskId = quickFinishTaskId;
        int checkDay = PlayerPrefs.GetInt("BorderFight_QuickFinishCheck", -1);
        if (checkDay == DateTime.Now.DayOfYear)
        {
            OkQuickFinish();
            return;
        }

        // With no taskdef row, no tip is shown and the id stays pending until the next QuickFinish
        // call replaces it.
        taskdefDB def = JsonDB.Get_taskdefDB(quickFinishTaskId);
        if (def != null)
        {
            TipParam param = new TipParam();
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            // The tip shows the task's fast-finish cost.
            param.Text = Global.GetTip("TIP_CORSS_SERVER_TASK_QUICK_FINISH_TIP", def._t_fast_diamon);
            param.GCallBack = SetQuickFinishSelectCheck;
            param.RCallBack = OkQuickFinish;
            MsgDispatch.SendMsg((int)EGameMsg.MSG_ShowNoticeTip, param, true);
        }

    }

    void SetQuickFinishSelectCheck(bool sel)
    {
        isQuickRefreshCheckSelect = sel;
    }

    public void Refresh()
    {
        int checkDay = PlayerPrefs.GetInt("BorderFight_RefreshCheck", -1);
        if (checkDay == DateTime.Now.DayOfYear)
        {
            OkRefresh();
            return;
        }

        TipParam param = new TipParam();
        param.Title = Global.GetTip("A_U_G_P_L_10119");
        // The tip shows the _button1 cost from the cached config row.
        param.Text = Global.GetTip("TIP_CORSS_SERVER_TASK_REFRESH_TIP", npcBjzgFuncDef._button1);
        param.GCallBack = SetRefreshStarSelectCheck;
        param.RCallBack = OkRefresh;
        MsgDispatch.SendMsg((int)EGameMsg.MSG_ShowNoticeTip, param, true);

    }

    void SetRefreshStarSelectCheck(bool sel)
    {
        isRefreshStarCheckSelect = sel;
    }

    public void ContinueRefresh()
    {
        int checkDay = PlayerPrefs.GetInt("BorderFight_ContinueRefreshCheck", -1);
        if (checkDay == DateTime.Now.DayOfYear)
        {
            OkContinueRefresh();
            return;
        }

        TipParam param = new TipParam();
        param.Title = Global.GetTip("A_U_G_P_L_10119"); ;
        // Same _button1 cost as Refresh, shown with the continue text.
        param.Text = Global.GetTip("TIP_CORSS_SERVER_TASK_CONTINUE_TIP", npcBjzgFuncDef._button1);
        param.GCallBack = SetContinueRefreshStarSelectCheck;
        param.RCallBack = OkContinueRefresh;
        MsgDispatch.SendMsg((int)EGameMsg.MSG_ShowNoticeTip, param, true);
    }

    void SetContinueRefreshStarSelectCheck(bool sel)
    {
        isContinueRefreshStarCheckSelect = sel;
    }

    public void Refresh5()
    {
        int checkDay = PlayerPrefs.GetInt("BorderFight_RefreshCheck5", -1);
        if (checkDay == DateTime.Now.DayOfYear)
        {
            OkRefresh5();
            return;
        }

        TipParam param = new TipParam();
        param.Title = Global.GetTip("A_U_G_P_L_10119");
        // The tip shows the _button2 cost.
        param.Text = Global.GetTip("TIP_CORSS_SERVER_TASK_REFRESH5_TIP", npcBjzgFuncDef._button2);
        param.GCallBack = SetOnekeyRefreshFiveStarSelectCheck;
        param.RCallBack = OkRefresh5;
        MsgDispatch.SendMsg((int)EGameMsg.MSG_ShowNoticeTip, param, true);
    }

    void SetOnekeyRefreshFiveStarSelectCheck(bool sel)
    {
        isOnekeyRefreshFiveStarCheckSelect = sel;
    }

    /// <summary>
    /// Greys or restores both buttons together with their cost labels and money sprites.
    /// </summary>
    void SetBtnsGrey(bool isGrey)
    {
        Global.SetGrey(sprite_btnA_spr, needDiamondA_lbl, isGrey);
        Global.SetGrey(buttonAyuanbao_spr, isGrey);
        Global.SetGrey(buttonByuanbao_spr, needDiamondB_lbl, isGrey);
        Global.SetGrey(sprite_btnB_spr, isGrey);

    }
}
