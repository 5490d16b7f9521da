/*
 * Renders one row of the daily task list, with a name label, a state label and a red-point marker
 * for one task type. InitData must run first because it stores the name, level check, default id
 * and bound task that SetTaskProgress and RefreshData read later. SetTaskProgress then adds the
 * finished/max counts, and RefreshData rebinds the row when its task changes. Each of these paths
 * rewrites the GameObject's name to a numeric string that acts as the row's ordering key. A click
 * is sent as a message whose payload is this row.
 */
using System;
using UnityEngine;
public class DailyTaskItemView : MonoBehaviour
{
    public UILabel countTime_lbl;
    public UILabel taskName_lbl;
    public UILabel taskState_lbl;
    public GameObject itemClick_go;
    public GameObject redPoint_go;
    public Color selectColor;
    public Color unSelectColor;
    private DailyTaskType taskType;
    /// <summary>
    /// Treated as a combined id: integer division by 100 gives the task id that the open-time
    /// branches check. For example, 12301 / 100 = 123.
    /// </summary>
    private int defaultTaskId = 0;
    /// <summary>
    /// Null when no matching task was found. A task with mState 0 is handled the same as null, so
    /// the row shows open-time or idle text instead of a state text.
    /// </summary>
    private InterMsg.InterTask interTask = null;
    private string taskName;
    /// <summary>
    /// Only InitData sets this, from the character's level at that moment. A later level-up does
    /// not change the row until InitData runs again.
    /// </summary>
    private bool enoughLevel;
    /// <summary>
    /// Both stay 0 until SetTaskProgress runs. RefreshData compares them, and with both at 0 the
    /// check finishNum &gt;= maxNum passes, so the row shows as finished.
    /// </summary>
    private int finishNum;
    private int maxNum;

    public bool EnoughLevel
    {
        get { return this.enoughLevel; }
    }

    public DailyTaskType TaskType
    {
        get { return this.taskType; }
    }

    public int DefaultTaskId
    {
        get { return this.defaultTaskId; }
    }

    public InterMsg.InterTask InterTaskData
    {
        get { return this.interTask; }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(itemClick_go).onClick = this.ItemClick;
    }


    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    public void InitData(string task_name, int need_lv, DailyTaskType task_type, int default_id , InterMsg.InterTask inter_task = null)
    {
        // Hidden first. Only the three handled task states below show it again, so low-level and
        // idle rows never have a red point.
        GameObjectExpand.AFHide(this.redPoint_go);

        this.taskName = task_name;
        this.defaultTaskId = default_id;
        this.interTask = inter_task;
        this.taskType = task_type;
        this.taskName_lbl.text = task_name;
        // Uses >=, so a character exactly at need_lv counts as having enough level.
        this.enoughLevel = Global.mInterClient.mMainCharacter.mLevel >= need_lv;
        if (!this.enoughLevel)
        {
            // The label becomes a color prefix plus "Lv." and the level, such as "Lv.30". The name
            // "99" orders the row after active rows (1 to 3) and before 997 to 999. Numeric and
            // string comparison give the same order here.
            this.taskState_lbl.text = StringHelper.BuildString( new object[]{ColorFormatHelper.GetEnoughColorHex(false,false),"Lv." , need_lv});
            this.gameObject.name = "99";
        }
        else
        {
            if (inter_task != null && inter_task.mState != 0)
            {
                switch (inter_task.mState)
                {
                    case 1:
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&4");
                        GameObjectExpand.AFShow(this.redPoint_go);
                        break;
                    case 2:
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&3");
                        GameObjectExpand.AFShow(this.redPoint_go);
                        break;
                    case 3:
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&2");
                        GameObjectExpand.AFShow(this.redPoint_go);
                        break;
                }
                // A nonzero state other than 1 to 3 leaves the label untouched but still gets key
                // 3.
                int tmpSortNum = GetSortIndexByState(inter_task.mState);
                this.gameObject.name = tmpSortNum.ToString();
            }
            else
            {
                this.taskState_lbl.text = Global.GetTip("P&D_T_I&7");
                this.gameObject.name = "998";
            }
        }
    }

    /// <summary>
    /// 3 gives 1, 2 gives 2, and any other state, including 1, gives 3. This puts state 3 rows
    /// first.
    /// </summary>
    private int GetSortIndexByState(int state)
    {
        if(state == 3)
        {
            return 1;
        }
        if (state == 2)
        {
            return 2;
        }
        return 3;
    }

    /// <summary>
    /// Appends the counts to the name stored by InitData, for example "name(2/5)". Rows below the
    /// level requirement keep their level text. When the count is reached, the finished text and
    /// key 999 override any bound task state. Otherwise the state text changes only when no active
    /// task is bound.
    /// </summary>
    public void SetTaskProgress(TaskInfo.TaskInfo info)
    {
        this.finishNum = info.iTaskFinNum;
        this.maxNum = info.iTaskMaxNum;

        this.taskName_lbl.text = StringHelper.BuildString( new object[]{this.taskName , "(" , this.finishNum , "/" ,this.maxNum ,")"});

        if(!this.enoughLevel)
        {
            return;
        }

        if (this.finishNum >= this.maxNum)
        {
            this.taskState_lbl.text = Global.GetTip("P&D_T_I&1");
            this.gameObject.name = "999";
        }
        else
        {
            if (this.interTask == null || this.interTask.mState == 0)
            {
                int task_id = this.defaultTaskId / 100;

                if (InterMsg.InterTask.GongChengLueDi(task_id))
                {
                    this.gameObject.name = "997";
                    // Reads activity config row 7 for the open and close times. If that row is
                    // missing, the label keeps its earlier text, but the key still becomes 997.
                    GuildActCfgDB act_cfg = JsonDB.Get_GuildActCfgDB(7);
                    if(act_cfg != null)
                    {
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&6" , act_cfg._openTime + "-" + act_cfg._closeTime);
                    }
                }
                else if(InterMsg.InterTask.IsQYZZ(task_id))
                {
                    this.gameObject.name = "997";
                    taskpublicdefDB task_pub_db = JsonDB.Get_taskpublicdefDB(1);

                    if (task_pub_db != null)
                    {
                        string open_time = "";
                        // Only the first two '|' parts are used. "a|b|c" gives "a-b", "a" gives
                        // "a", and an empty string gives an empty time.
                        string[] qyzz_openTimes = task_pub_db._taskQyzzOpenTime.Split('|');
                        if (qyzz_openTimes.Length > 0)
                        {
                            open_time = qyzz_openTimes[0];
                        }
                        if (qyzz_openTimes.Length > 1)
                        {
                            open_time += "-" + qyzz_openTimes[1];
                        }
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&6", open_time);
                    }
                }
                else
                {
                    this.gameObject.name = "998";
                    this.taskState_lbl.text = Global.GetTip("P&D_T_I&7");
                }
            }
        }
    }
    /// <summary>
    /// Unlike InitData, an active task's state is shown before any level check. Only a null task or
    /// a task in state 0 falls back to the level, progress and open-time rules, using the counts
    /// last stored by SetTaskProgress.
    /// </summary>
    public void RefreshData(InterMsg.InterTask inter_task)
    {
        GameObjectExpand.AFHide(this.redPoint_go);
        this.interTask = inter_task;

        if (inter_task != null && inter_task.mState != 0)
        {
            switch (inter_task.mState)
            {
                case 1:
                    this.taskState_lbl.text = Global.GetTip("P&D_T_I&4");
                    GameObjectExpand.AFShow(this.redPoint_go);
                    break;
                case 2:
                    this.taskState_lbl.text = Global.GetTip("P&D_T_I&3");
                    GameObjectExpand.AFShow(this.redPoint_go);
                    break;
                case 3:
                    this.taskState_lbl.text = Global.GetTip("P&D_T_I&2");
                    GameObjectExpand.AFShow(this.redPoint_go);
                    break;
            }
            int tmpSortNum = GetSortIndexByState(inter_task.mState);
            this.gameObject.name = tmpSortNum.ToString();
        }
        else
        {
            if (!this.enoughLevel)
            {
                return;
            }
            if (this.finishNum >= this.maxNum)
            {
                this.taskState_lbl.text = Global.GetTip("P&D_T_I&1");
                this.gameObject.name = "999";
            }
            else
            {
                int task_id = this.defaultTaskId / 100;

                if (InterMsg.InterTask.GongChengLueDi(task_id))
                {
                    this.gameObject.name = "997";
                    GuildActCfgDB act_cfg = JsonDB.Get_GuildActCfgDB(7);
                    if (act_cfg != null)
                    {
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&6", act_cfg._openTime + "-" + act_cfg._closeTime);
                    }
                }
                else if (InterMsg.InterTask.IsQYZZ(task_id))
                {
                    this.gameObject.name = "997";
                    taskpublicdefDB task_pub_db = JsonDB.Get_taskpublicdefDB(1);

                    if (task_pub_db != null)
                    {
                        string open_time = "";
                        string[] qyzz_openTimes = task_pub_db._taskQyzzOpenTime.Split('|');
                        if (qyzz_openTimes.Length > 0)
                        {
                            open_time = qyzz_openTimes[0];
                        }
                        if (qyzz_openTimes.Length > 1)
                        {
                            open_time += "-" + qyzz_openTimes[1];
                        }
                        this.taskState_lbl.text = Global.GetTip("P&D_T_I&6", open_time);
                    }
                }
                else
                {
                    this.gameObject.name = "998";
                    this.taskState_lbl.text = Global.GetTip("P&D_T_I&7");
                }
            }
        }
    }


    void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }
    void OnDestroy()
    {
        this.RemoveListeners();
    }
    public void SettingSelectLabColor(bool select = false)
    {
        if (!select)
        {
            this.taskName_lbl.color = unSelectColor;
        }
        else
        {
            this.taskName_lbl.color = selectColor;
        }
    }
    public void ItemClick(GameObject go)
    {
        // The payload must be this view, because the panel's ClickTaskTypeItem casts it back to
        // DailyTaskItemView.
        AllaNor.MsgDispatch.SendMsg("DailyTaskPanelViewData_ClickTaskTypeItem", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
