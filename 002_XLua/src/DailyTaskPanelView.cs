/*
 * Builds and drives the daily task panel, which has a list of DailyTaskItemView rows, a detail
 * area for the selected row and a button that acts on that row's task. Awake registers the message
 * handlers before building rows from config, so the automatic selection of the first row reaches
 * ClickTaskTypeItem. Progress arrives through the update-panel message and is applied to rows by
 * task type. Task changes arrive under message id 177 and refresh the row already bound to that
 * task id. Selecting a row moves the highlight under it, sets the button's visibility and fills
 * the detail area through ShowTaskData, which reuses a pool of reward item views.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class DailyTaskPanelView : CustomBehavior
{
    public Transform taskItemSelect_tf;
    public UIScrollView taskItem_sv;
    public UIGrid taskItem_grid;
    public GameObject hasFinishFlag_go;
    public UILabel taskTargetDesc_lbl;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public UILabel taskDesc_lbl;
    public GameObject doTask_go;

    public UILabel taskName_lbl;

    public GameObject DailyTaskItem_pref;
    /// <summary>
    /// Rows in config order. Selection, progress and task-change updates all walk this list rather
    /// than the grid's children.
    /// </summary>
    private List<DailyTaskItemView> itemViewList = new List<DailyTaskItemView>();
    /// <summary>
    /// A pool of reward views reused across selections. It only grows; surplus entries are hidden,
    /// not destroyed.
    /// </summary>
    private List<PubItemView> rewardItemList = new List<PubItemView>();
    private DailyTaskItemView curSelectView;
    /// <summary>
    /// Keyed by task type and holding the first info seen for each type. Later updates with the
    /// same type do not replace it, so rows keep their first progress values.
    /// </summary>
    private Dictionary<int, TaskInfo.TaskInfo> taskInfoDic = new Dictionary<int, TaskInfo.TaskInfo>();

    private TaskInfo.S_C_OpenDailyPanel panelData;
    private void UpdateDailyTaskPanelData(object param)
    {
        // The payload must be an S_C_OpenDailyPanel; any other type throws on this cast.
        this.panelData = (TaskInfo.S_C_OpenDailyPanel)param;
        for (int i = 0; i < this.panelData.taskList.Count; i++)
        {
            TaskInfo.TaskInfo taskInfo = this.panelData.taskList[i];
            if (!this.taskInfoDic.ContainsKey(taskInfo.iTaskType))
            {
                this.taskInfoDic.Add(taskInfo.iTaskType, taskInfo);
            }
        }

        for(int i = 0; i < this.itemViewList.Count; i++)
        {
            DailyTaskItemView view = this.itemViewList[i];
            TaskInfo.TaskInfo taskInfoTemp = null;
            // Rows whose type has no info keep the text InitData gave them.
            if (this.taskInfoDic.TryGetValue((int)view.TaskType , out taskInfoTemp))
            {
                view.SetTaskProgress(taskInfoTemp);
                // Repositioned after each update because SetTaskProgress may rename the row, and
                // the name is its ordering key.
                this.taskItem_grid.Reposition();
            }
        }
    }
    private void AddUIListeners()
    {
        UIEventListener.Get(this.doTask_go).onClick = this.DoTaskClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("DailyTaskPanelViewData_ClickTaskTypeItem", new Action<object>(this.ClickTaskTypeItem));
        AllaNor.MsgDispatch.AddListener("DailyTaskPanelViewData_UpdateTaskPanel", new Action<object>(this.UpdateDailyTaskPanelData));
        AllaNor.MsgDispatch.AddListener(177, new Action<object>(OnTaskChange));
    }

    private void RemoveListeners()
    {
        // New delegates over the same methods and target compare equal to the ones added, so these
        // removals match the registrations.
        AllaNor.MsgDispatch.RemoveListener("DailyTaskPanelViewData_ClickTaskTypeItem", new Action<object>(this.ClickTaskTypeItem));
        AllaNor.MsgDispatch.RemoveListener("DailyTaskPanelViewData_UpdateTaskPanel", new Action<object>(this.UpdateDailyTaskPanelData));
        AllaNor.MsgDispatch.RemoveListener(177, new Action<object>(OnTaskChange));
    }


    void Awake()
    {
        this.AddUIListeners();
        // Listeners must be registered before InitDBData, because InitDBData selects the first row
        // by sending the click message.
        this.AddListeners();
        this.InitDBData();

        // Sent once the rows exist. UpdateDailyTaskPanelData only updates rows already in
        // itemViewList.
        Global.mInterClient.LuaMsg("task", 201, "");
    }
    void OnDestroy()
    {
        this.RemoveListeners();
    }
    /// <summary>
    /// The config string holds '|'-separated entries of the form "type;level;name;defaultId". For
    /// example, "3;20;Name;12301" gives type 3, level 20, name "Name" and default id 12301.
    /// </summary>
    private void InitDBData()
    {
        DailyTaskItemView dailyItemView = null;
        taskpublicdefDB dailyDBData = JsonDB.Get_taskpublicdefDB(1);
        if(dailyDBData != null && !string.IsNullOrEmpty(dailyDBData._taskDailyTypeId))
        {
            string[] dailyDBArr = dailyDBData._taskDailyTypeId.Split('|');
            for(int i = 0;i<dailyDBArr.Length;i++)
            {
                string[] args = dailyDBArr[i].Split(';');
                // Entries with fewer than four fields are skipped silently. Extra fields beyond
                // four are ignored.
                if(args.Length > 3)
                {
                    DailyTaskItemView tmpTaskItem = Global.AddWidget<DailyTaskItemView>(this.taskItem_grid.transform, this.DailyTaskItem_pref);
                    this.itemViewList.Add(tmpTaskItem);
                    int taskTypeInt = StringExpand.AFToInt(args[0], 0);
                    int needLevel = StringExpand.AFToInt(args[1], 0);
                    string taskName = args[2];
                    tmpTaskItem.InitData(taskName, needLevel, (DailyTaskType)taskTypeInt, StringExpand.AFToInt(args[3], 0), this.GetInterTaskByType((DailyTaskType)taskTypeInt));
                    this.taskItem_grid.Reposition();
                }
            }
            this.taskItem_sv.ResetPosition();
        }
        if (this.taskItem_grid.transform.childCount > 0)
        {
            // The grid's first child is selected through ItemClick(null), which goes through the
            // message handler. With no rows, nothing is selected, curSelectView stays null and the
            // button does nothing.
            dailyItemView = this.taskItem_grid.GetChild(0).GetComponent<DailyTaskItemView>();
        }
        if (dailyItemView != null)
        {
            dailyItemView.ItemClick(null);
        }
    }

    /// <summary>
    /// Returns the first task, in the order the character's task dictionary enumerates them, that
    /// fits the type. Main and RaisePig accept a task in any state. RaisePig matches either the
    /// daily or the raise-pig check. Every other listed type needs mState != 0, and any unlisted
    /// type returns null.
    /// </summary>
    private InterMsg.InterTask GetInterTaskByType( DailyTaskType taskType)
    {
        foreach (InterMsg.InterTask taskTemp in Global.mInterClient.mMainCharacter.mTasks.Values)
        {
            if ((taskType == DailyTaskType.Main && InterMsg.InterTask.IsMainTask(taskTemp.mTaskID)) ||
                (taskType == DailyTaskType.Branch && InterMsg.InterTask.IsBranchTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.RaisePig && InterMsg.InterTask.IsDailyTask(taskTemp.mTaskID)) ||
                (taskType == DailyTaskType.Reward && InterMsg.InterTask.IsRewardTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Guild && InterMsg.InterTask.IsGuildTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Border && InterMsg.InterTask.IsBorderTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Business && InterMsg.InterTask.IsRunBusinessTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Guard && InterMsg.InterTask.IsShouHuBianJinTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.NormalCy && InterMsg.InterTask.IsWoXinChangDanTask(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.EnemyCy && InterMsg.InterTask.IsDGSL(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Fhly && InterMsg.InterTask.IsFHLYL(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Qdtf && InterMsg.InterTask.IsQDTF(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Ctjq && InterMsg.InterTask.IsCTJQ(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Qyzz && InterMsg.InterTask.IsQYZZ(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Gcld && InterMsg.InterTask.GongChengLueDi(taskTemp.mTaskID) && taskTemp.mState != 0) ||
                (taskType == DailyTaskType.Yabiao && InterMsg.InterTask.IsYabiaoTask(taskTemp.mTaskID) && taskTemp.mState != 0)||
                (taskType == DailyTaskType.RaisePig && InterMsg.InterTask.IsRaisePigTask(taskTemp.mTaskID))
                )
            {
                return taskTemp;
            }
        }
        return null;
    }

    private void ClickTaskTypeItem(object param)
    {
        // Every row first goes back to the unselected color, and then only this row gets the
        // selected color.
        if (param == null)
        {
            return;
        }
        SettingItemSelectLabColor();
        this.curSelectView = (DailyTaskItemView)param;
        this.curSelectView.SettingSelectLabColor(true);
        // The shared highlight transform is moved under the chosen row and reset so it sits on
        // that row.
        this.taskItemSelect_tf.parent = this.curSelectView.transform;
        TransformExpand.AFReset(this.taskItemSelect_tf);
        GameObjectExpand.AFHideShow(this.taskItemSelect_tf.gameObject);

        // The button shows for rows below the level requirement, where clicking gives the level
        // alert. It also shows for rows with an active task, and is hidden when the level is met
        // but no task is active.
        if(this.curSelectView.EnoughLevel)
        {
            if (this.curSelectView.InterTaskData == null || this.curSelectView.InterTaskData.mState == 0)
            {
                GameObjectExpand.AFHide(this.doTask_go);
            }
            else
            {
                GameObjectExpand.AFShow(this.doTask_go);
            }
        }
        else
        {
            GameObjectExpand.AFShow(this.doTask_go);
        }
        this.ShowTaskData(this.curSelectView);
    }

    public void SettingItemSelectLabColor()
    {
        for (int i = 0; i < this.itemViewList.Count; i++)
        {
            this.itemViewList[i].SettingSelectLabColor();
        }
    }
    public void OnTaskChange(object param)
    {
        if (param == null)
        {
            return;
        }
        // Rows match by mTaskID only. A row with no bound task never picks up a new task here, and
        // only the first matching row is refreshed.
        InterMsg.InterTask taskData = (InterMsg.InterTask)param;
        for(int i = 0; i < this.itemViewList.Count; i++)
        {
            DailyTaskItemView itemView = this.itemViewList[i];
            if (itemView.InterTaskData != null && itemView.InterTaskData.mTaskID == taskData.mTaskID)
            {
                itemView.RefreshData(taskData);
                if (this.curSelectView == itemView)
                {
                    // Re-sent for the selected row so the button and detail area reflect the new
                    // state.
                    itemView.ItemClick(null);
                }
                break;
            }
        }
    }

    private void ShowTaskData(DailyTaskItemView view)
    {
        int showTaskId = 0;
        if (view.InterTaskData != null && view.InterTaskData.mState != 0)
        {
            // An active task's id and state are combined: task 123 in state 2 gives 12302.
            // Otherwise the row's configured default id is used.
            showTaskId = view.InterTaskData.mTaskID * 100 + view.InterTaskData.mState;
        }
        else
        {
            showTaskId = view.DefaultTaskId;
        }

        string defaultdesp = "";
        string desc = "";
        int awardID = 0;
        DailyTaskType curTaskType = view.TaskType;
        // Types without a case here, such as Main or RaisePig, leave the descriptions empty and
        // the award id at 0. taskName_lbl keeps the text of the last row shown.
        switch (curTaskType)
        {
            case DailyTaskType.Guard:
                taskGuarddefDB taskGuard = JsonDB.Get_taskGuarddefDB(showTaskId);
                if (taskGuard != null)
                {
                    defaultdesp = taskGuard._t_shortdesp;
                    desc = taskGuard._t_longdesp;
                    awardID = taskGuard._t_award;

                    this.taskName_lbl.text = taskGuard._t_name;
                }
                break;
            case DailyTaskType.NormalCy:
                tasknormalCydefDB taskNormalCy = JsonDB.Get_tasknormalCydefDB(showTaskId);
                if (taskNormalCy != null)
                {
                    defaultdesp = taskNormalCy._t_shortdesp;
                    desc = taskNormalCy._t_longdesp;
                    awardID = taskNormalCy._t_award;

                    this.taskName_lbl.text = taskNormalCy._t_name;
                }
                break;
            case DailyTaskType.EnemyCy:
                taskenemyCydefDB enemyCy = JsonDB.Get_taskenemyCydefDB(showTaskId);
                if (enemyCy != null)
                {
                    defaultdesp = enemyCy._t_shortdesp;
                    desc = enemyCy._t_longdesp;
                    awardID = enemyCy._t_award;

                    this.taskName_lbl.text = enemyCy._t_name;
                }
                break;
            case DailyTaskType.Fhly:
                taskfhlydefDB taskFHLY = JsonDB.Get_taskfhlydefDB(showTaskId);
                if (taskFHLY != null)
                {
                    defaultdesp = taskFHLY._t_shortdesp;
                    desc = taskFHLY._t_longdesp;
                    awardID = taskFHLY._t_award;

                    this.taskName_lbl.text = taskFHLY._t_name;
                }
                break;
            case DailyTaskType.Qdtf:
                taskqdtfdefDB taskQDTF = JsonDB.Get_taskqdtfdefDB(showTaskId);
                if (taskQDTF != null)
                {
                    defaultdesp = taskQDTF._t_shortdesp;
                    desc = taskQDTF._t_longdesp;
                    awardID = taskQDTF._t_award;

                    this.taskName_lbl.text = taskQDTF._t_name;
                }
                break;
            case DailyTaskType.Ctjq:
                taskctjqdefDB taskCTJQ = JsonDB.Get_taskctjqdefDB(showTaskId);
                if (taskCTJQ != null)
                {
                    defaultdesp = taskCTJQ._t_shortdesp;
                    desc = taskCTJQ._t_longdesp;
                    awardID = taskCTJQ._t_award;

                    this.taskName_lbl.text = taskCTJQ._t_name;
                }
                break;
            case DailyTaskType.Qyzz:
                taskqyzzdefDB taskQYZZ = JsonDB.Get_taskqyzzdefDB(showTaskId);
                if (taskQYZZ != null)
                {
                    defaultdesp = taskQYZZ._t_shortdesp;
                    desc = taskQYZZ._t_longdesp;
                    awardID = taskQYZZ._t_award;

                    this.taskName_lbl.text = taskQYZZ._t_name;
                }
                break;
            case DailyTaskType.Gcld:
                task_gcldDB taskGCLD = JsonDB.Get_task_gcldDB(showTaskId);
                if (taskGCLD != null)
                {
                    defaultdesp = taskGCLD._t_shortdesp;
                    desc = taskGCLD._t_longdesp;
                    awardID = taskGCLD._t_award;

                    this.taskName_lbl.text = taskGCLD._t_name;
                }
                break;
            case DailyTaskType.Yabiao:
                task_EscortCarDB taskYABIAO = JsonDB.Get_task_EscortCarDB(showTaskId);
                if (taskYABIAO != null)
                {
                    defaultdesp = taskYABIAO._t_shortdesp;
                    desc = taskYABIAO._t_longdesp;
                    awardID = taskYABIAO._t_award;

                    this.taskName_lbl.text = taskYABIAO._t_name;
                }
                break;
        }

        // Integer division recovers the task id: 12302 / 100 = 123. A missing entry passes null,
        // so all params read "0".
        int tmpTaskId = showTaskId / 100;
        TaskData taskState = null;
        if (XmlDataParse.mInstance.mTaskMap.ContainsKey(tmpTaskId))
        {
            taskState = XmlDataParse.mInstance.mTaskMap[tmpTaskId];
        }
        this.taskTargetDesc_lbl.text = this.TaskDespPaser(defaultdesp, tmpTaskId, taskState);

        this.taskDesc_lbl.text = desc;

        List<CommonAwardInfo> awardList = Global.ParseAwardMsg(awardID);
        for(int i = 0; i < awardList.Count; i++)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = this.reward_grid.transform;
            itemParam.mTypeID = awardList[i].typeId;
            itemParam.mZipNum = awardList[i].num;

            // Pooled views are reused and new ones are created only past the pool's size. With 3
            // awards and 5 pooled views, views 0 to 2 are refilled and 3 to 4 are hidden below.
            if (i >= this.rewardItemList.Count)
            {
                this.rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(itemParam));
            }
            else
            {
                GameObjectExpand.AFShow(this.rewardItemList[i].gameObject);
                this.rewardItemList[i].Create(itemParam);
            }
            this.reward_grid.Reposition();
        }
        this.reward_sv.ResetPosition();

        for (int i = awardList.Count; i < this.rewardItemList.Count; i++)
        {
            GameObjectExpand.AFHide(this.rewardItemList[i].gameObject);
        }

    }

    /// <summary>
    /// Fills the placeholders in a description. The task id, params 1 to 4 and the character's name
    /// are substituted, and each param defaults to "0" without task data. The last parameter is not
    /// read.
    /// </summary>
    public string TaskDespPaser(string desp, int task_id, TaskData task_data = null, string defaul_desp = "0")
    {
        string short_desp = desp;
        string param_1 = "0";
        string param_2 = "0";
        string param_3 = "0";
        string param_4 = "0";
        if (task_data != null)
        {
            param_1 = task_data.mParam_1.ToString();
            param_2 = task_data.mParam_2.ToString();
            param_3 = task_data.mParam_3.ToString();
            param_4 = task_data.mParam_4.ToString();
        }
        short_desp = short_desp.Replace("##task_id##", task_id.ToString());

        // A progress pair with a zero target is dropped as a whole, for example "Kill
        // (##task_param_1##/0)" becomes "Kill ". Otherwise "(##task_param_1##/5)" with param 2
        // becomes "(2/5)".
        if (short_desp.Contains("(##task_param_1##/0)"))
        {
            short_desp = short_desp.Replace("(##task_param_1##/0)", "");
        }
        else
        {
            short_desp = short_desp.Replace("##task_param_1##", param_1);
        }

        short_desp = short_desp.Replace("##task_param_2##", param_2);
        short_desp = short_desp.Replace("##task_param_3##", param_3);
        short_desp = short_desp.Replace("##task_param_4##", param_4);
        short_desp = short_desp.Replace("##user_name##", Global.mInterClient.mMainCharacter.mName);

        return short_desp;
    }

    public void DoTaskClick(GameObject go)
    {
        // Nothing happens without a selection or, for a row above the level requirement, without a
        // bound task.
        if(this.curSelectView != null)
        {
            if(!curSelectView.EnoughLevel)
            {
                Global.Alert(Global.GetTip("P&D_T_P&5"));
            }
            else
            {
                if(this.curSelectView.InterTaskData == null)
                {
                    return;
                }
                TaskData taskData = null;
                // The lookup key is the bound task's id, the same id ShowTaskData gets back by
                // dividing by 100.
                if (XmlDataParse.mInstance.mTaskMap.TryGetValue(this.curSelectView.InterTaskData.mTaskID, out taskData))
                {
                    // The open-UI path needs the TaskData state 1, exactly one '_' in mDesp and
                    // the word "openui". If these hold but the first arg is not "openui", nothing
                    // happens.
                    if (taskData.mState == 1 && taskData.mDesp.Split('_').Length == 2 && taskData.mDesp.Contains("openui"))
                    {
                        // The text after the first ':' is split on '_'. With no ':', IndexOf gives
                        // -1, so the whole string is used. For example, "x:openui_5" gives
                        // ["openui", "5"].
                        string[] args = taskData.mDesp.Substring(taskData.mDesp.IndexOf(":") + 1).Split('_');
                        if (args.Length >= 1)
                        {
                            if (args[0] == "openui")
                            {
                                XmlDataParse.mInstance.Link_OpenUIPanel(args);
                            }
                        }
                    }
                    else if (taskData.mState == 3 && taskData.mDesp.Contains("submitTask"))
                    {
                        // Needs at least two parts with "submitTask" first. Otherwise nothing
                        // happens and the fallback below is not reached.
                        string[] args = taskData.mDesp.Substring(taskData.mDesp.IndexOf(":") + 1).Split('_');
                        if (args.Length > 1)
                        {
                            if (args[0] == "submitTask")
                            {
                                XmlDataParse.mInstance.Link_SubmitTask(args);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The fallback for any other TaskData state closes the "afmenu" UI before
                        // handing the task id to the client's TaskClick.
                        UIManager.GetInstance().Close("afmenu");
                        Global.mInterClient.TaskClick(taskData.mTaskID, "");
                    }
                }
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
