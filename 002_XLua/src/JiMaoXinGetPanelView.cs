/*
 * Shows a panel that finds one task button among those passed to Init and fills three labels with
 * the submit count, completed count and bonus percentage. Awake registers the shared background
 * with Close as its close callback and wires the buttons. Cancel and the background both close the
 * panel through UIManager by its name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Npc;
using AllaNor;
public class JiMaoXinGetPanelView : CustomBehavior
{
    public UILabel canGetNum_lbl;
    public UILabel awardNum_lbl;
    public UILabel todayNum_lbl;
    public GameObject getTask_go;
    public GameObject cancel_go;
    public int taskCount;//可提交的数量
    public int completeCount;//已完成的次数
    public float AddAward;//增加的奖励比例
    private Buttons task;
    private Button taskInfo;
    void Awake()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("J_M_X"), this.transform, Close, PubBgPrefabType.BgType1, 668, 354);
        param.ShowBgShield = true;
        MsgDispatch.SendMsg(ProtocolId.PubBgPrefabView, param);
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    //初始化
    public override void Init(object param)
    {
        // Stores the button set first, because TaskInfo reads task.msgBtns from it.
        task = param as Buttons;
        TaskInfo();
    }
    void AddUIListeners()
    {
        UIEventListener.Get(getTask_go).onClick = GetTaskClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
    }
    void AddListeners()
    {

    }
    void RemoveListeners()
    {

    }

    public void Init1()
    {
        // Reads the three public fields, so they must be set before this call; for example,
        // AddAward 15 shows as 15%.
        canGetNum_lbl.text = taskCount.ToString();
        todayNum_lbl.text = completeCount.ToString();
        awardNum_lbl.text = AddAward.ToString()+"%";
    }
    /// <summary>
    /// 获取任务信息
    /// </summary>
    public void TaskInfo()
    {
        // Builds a new list, so sorting it leaves the order of task.msgBtns unchanged.
        List<Npc.Button> tplusItems = new List<Button>((IEnumerable<Button>)task.msgBtns);
        //排序
        tplusItems.Sort((Npc.Button lhs, Npc.Button rhs) =>
        {
            return lhs.iFunTaskId.CompareTo(rhs.iFunTaskId);
        });
        foreach(var v in tplusItems)
        {
            //8501,8502,8503,8504
            if (v.iFunTaskId == 8501 || v.iFunTaskId == 8502 || 
                        v.iFunTaskId == 8503 || v.iFunTaskId == 8504)
            {
                // Later matches overwrite earlier ones, so after the ascending sort the highest
                // matching id wins: with 8503 and 8501 present, the 8503 button is kept.
                taskInfo = v;
            }
        }
    }
    public void GetTaskClick(GameObject go)
    {
    }

    public void CancelClick(GameObject go)
    {
        Close();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void Close()
    {
        UIManager.GetInstance().Close("jimaoxingetpanel");
    }
}
