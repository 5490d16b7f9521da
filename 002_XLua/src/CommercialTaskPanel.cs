/*
 * Shows the run-business task panel: a row of ring-milestone rewards and a scrollable list of
 * current tasks, both built from dispatcher messages and from the main character's task table.
 * Awake wires up the child widgets and then calls Init, which reads totals from config row 1,
 * subscribes to two dispatcher events, builds the task list once from local data and asks the Lua
 * side for panel data. FreshPanel stores the open-panel message. FreshItems hands that stored
 * message to the task items, and GetNoticeFreshPanel reuses its reward list, so it must arrive
 * before a whole-panel refresh with flag 2. Task and reward items are cached and reused across
 * refreshes instead of being recreated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;
using InterMsg;

public class CommercialTaskPanel : CustomBehavior
{
    [Tooltip("环数奖励预制")]
    public GameObject commercialTaskTotalItem;
    [Tooltip("任务预制")]
    public GameObject commercialTaskItem;

    //文本
    private UILabel taskProgress_label;
    //总环数奖励
    private UIScrollView totalReward_scrollView;
    private UIGrid totalReward_grid;
    //任务显示
    private UIScrollView commercialTask_scrollView;
    private UIGrid commercialTask_grid;
    //总刷新信息
    private TaskRunBusiness.S_C_OpenPanel S_C_OpenPanel;
    //商会任务总数
    private int totalCount;
    //所有任务都完成时的提示
    private GameObject finishTaskTip_go;
    //每天求助的上限
    private int seekHelpMaxNum;
    //现有任务列表
    private List<InterMsg.InterTask> tasksTb = null;
    /// <summary>
    /// Task items keyed by task id. Entries are reused and switched active or inactive, never
    /// removed, so the map only grows while the panel lives.
    /// </summary>
    private Dictionary<int, CommercialTaskItem> mItems = new Dictionary<int, CommercialTaskItem>();
    /// <summary>
    /// Task id passed in through Init(object). It stays 0 when no parameter was given.
    /// </summary>
    private int locateTaskID;
    //缓存任务奖励个体列表
    private List<CommercialTaskTotalItem> _cacheItemsTb = new List<CommercialTaskTotalItem>();
    //判定是否锁住面板
    private bool serverLockPanel = false;
    //遮罩
    private UIPanel panelMask;
    //无待完成任务时的提示
    private GameObject noTipsGo;

    #region Mono
    private void Awake()
    {
        // Every lookup below starts from the Content child. A renamed child makes Find return
        // null, and the next chained call then throws.
        Transform td = transform.Find("Content");
        taskProgress_label = td.Find("panelMask").Find("taskProgress_label").GetComponent<UILabel>();
        totalReward_scrollView = td.Find("totalReward_scrollView").GetComponent<UIScrollView>();
        totalReward_grid = totalReward_scrollView.transform.GetComponentInChildren<UIGrid>();
        commercialTask_scrollView = td.Find("commercialTask_scrollView").GetComponent<UIScrollView>();
        commercialTask_grid = commercialTask_scrollView.transform.GetComponentInChildren<UIGrid>();
        finishTaskTip_go = td.Find("finishTaskTip_go").gameObject;
        panelMask = td.Find("panelMask").GetComponent<UIPanel>();

        //R2.0刷新方式显示不同提示
        UILabel tips_label = td.Find("tips_label").GetComponent<UILabel>();
        if (tips_label != null)
        {
            // Refresh type "1" selects the alternate footer tip and any other non-empty value
            // selects the default one. An empty or missing setting leaves the prefab's own text.
            string refreshType = Global.GetGlobalConfig("TASK_RUNBUSINESS_REFRESH_TYPE");
            if (!string.IsNullOrEmpty(refreshType))
            {
                if (refreshType == "1")
                {
                    tips_label.text = Global.GetTip("TIP_TASKRUNBUSINESS_PANELDOWN1");
                }
                else
                {
                    tips_label.text = Global.GetTip("TIP_TASKRUNBUSINESS_PANELDOWN");
                }
            }
        }

        Init();
    }

    private void Init()
    {
        totalReward_scrollView.gameObject.SetActive(true);
        commercialTask_scrollView.gameObject.SetActive(true);

        // Resetting each scroll view after its grid relays out snaps the list back to its start
        // whenever items are added, hidden or reordered.
        totalReward_grid.onReposition = () => { totalReward_scrollView.ResetPosition(); };
        commercialTask_grid.onReposition = () => { commercialTask_scrollView.ResetPosition(); };

        finishTaskTip_go.SetActive(false);

        // Both limits come from row 1 of the public task config. totalCount is the denominator
        // shown in the progress label.
        totalCount = JsonDB.Get_taskpublicdefDB(1)._runBusinessCnt;
        seekHelpMaxNum = JsonDB.Get_taskpublicdefDB(1)._runBusinessAidCnt;

        // Dispose removes these same two handlers, so the event names and delegates here and there
        // must stay paired.
        MsgDispatch.AddListener("RunBusinessTaskPanelLogic_UPDATE_RUNBUSINESS_DATA", FreshPanel);
        MsgDispatch.AddListener("RunBusinessTaskPanelLogic_UPDATE_WHOLE_DATA", GetNoticeFreshPanel);

        // Builds the task list from local task data before the server reply arrives. Until
        // FreshPanel has run, S_C_OpenPanel is still null and is passed to the items as null.
        FreshItems();
        // Sends command 100 with an empty payload to the TaskRunBusiness Lua module. FreshPanel
        // handles S_C_OpenPanel messages received through the first event above.
        Global.SendLuaMsg("TaskRunBusiness", 100, "");
    }

    /// <summary>
    /// 销毁时
    /// </summary>
    private void OnDestroy()
    {
        Dispose();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    private void Dispose()
    {
        MsgDispatch.RemoveListener("RunBusinessTaskPanelLogic_UPDATE_RUNBUSINESS_DATA", FreshPanel);
        MsgDispatch.RemoveListener("RunBusinessTaskPanelLogic_UPDATE_WHOLE_DATA", GetNoticeFreshPanel);
    }

    public override void Init(System.Object param)
    {
        // A non-null param must be a boxed int, because the unboxing cast throws for any other
        // type.
        if (param == null)
            return;
        locateTaskID = (int)param;
    }

    private void Start()
    {
    }
    #endregion

    //刷新面板
    private void FreshPanel(object cmd)
    {
        TaskRunBusiness.S_C_OpenPanel msg = cmd as TaskRunBusiness.S_C_OpenPanel;
        // Any message that is not an S_C_OpenPanel is ignored.
        if (msg != null)
        {
            // Layers the child panels over this one. Both scroll views go to depth+1 and the mask
            // holding the progress label to depth+3, so with a base depth of 10 the lists draw at
            // 11 and the label at 13.
            int panelDepth = GetComponent<UIPanel>().depth;
            totalReward_scrollView.transform.GetComponent<UIPanel>().depth = panelDepth + 1;
            commercialTask_scrollView.transform.GetComponent<UIPanel>().depth = panelDepth + 1;
            panelMask.depth = panelDepth + 3;
            // Kept for the FreshItems call below and for GetNoticeFreshPanel's later reward
            // rebuild.
            S_C_OpenPanel = msg;
            string taskProgress = Global.GetTip("CommercialTaskPanel_tips");
            // NGUI colour tags wrap the tip and the count. With 3 of 20 rings finished, the label
            // shows the tip followed by 3/20 in light green.
            taskProgress_label.text = StringHelper.BuildString("[381414FF]", taskProgress, "[-]", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), msg.nFinishCnt, "/", totalCount, "[-]");
            FreshItems();
            MakeTotalRewardItem(msg.ExtraAward);
            if (mItems.Count > 0)
            {
                // Depth is pushed again to every cached task item, hidden ones included, after the
                // scroll view depths were reset above.
                foreach (var item in mItems)
                {
                    item.Value.UpdateDepth();
                }
            }
        }
    }

    private void GetNoticeFreshPanel(object cmd)
    {
        TaskRunBusiness.S_C_RefreshWholePanel msg = cmd as TaskRunBusiness.S_C_RefreshWholePanel;
        //刷新完成，拿成功通知，解面板不让点击
        if (msg != null)
        {
            //这时候拿到全刷的消息是完成信号
            if (msg.nFlag == 1)
            {
                serverLockPanel = false;
            }
            //这时候拿到全刷的时候是刷新完成信号
            else if (msg.nFlag == 2)
            {
                serverLockPanel = true;
                FreshItems();
                MakeTotalRewardItem(S_C_OpenPanel.ExtraAward);
            }
        }
    }

    //按状态分开排列
    private List<TaskRunBusiness.ExtraAwardInfo> SortTotalReward(List<TaskRunBusiness.ExtraAwardInfo> extraAwards)
    {
        // Splits rewards into buckets by nState: state 1 goes first, then state 0, then state 2,
        // and any other state is dropped. Each bucket is sorted by ascending nRing. For example,
        // [state 0 ring 5, state 1 ring 10, state 1 ring 2, state 2 ring 1] comes out as ring 2,
        // 10, 5, 1.
        List<TaskRunBusiness.ExtraAwardInfo> yetGet = new List<TaskRunBusiness.ExtraAwardInfo>();
        List<TaskRunBusiness.ExtraAwardInfo> canGet = new List<TaskRunBusiness.ExtraAwardInfo>();
        List<TaskRunBusiness.ExtraAwardInfo> comming = new List<TaskRunBusiness.ExtraAwardInfo>();
        for (int i = 0; i < extraAwards.Count; i++)
        {
            switch (extraAwards[i].nState)
            {
                case 0:
                    canGet.Add(extraAwards[i]);
                    break;
                case 1:
                    yetGet.Add(extraAwards[i]);
                    break;
                case 2:
                    comming.Add(extraAwards[i]);
                    break;
                default:
                    break;
            }
        }

        var canAmount = yetGet.Count;
        var yetAmount = canGet.Count;
        var commingAmount = comming.Count;

        if (canAmount > 0)
        {
            yetGet.Sort(SortAwardListTb);
        }
        if (yetAmount > 0)
        {
            canGet.Sort(SortAwardListTb);
        }
        if (commingAmount > 0)
        {
            comming.Sort(SortAwardListTb);
        }

        List<TaskRunBusiness.ExtraAwardInfo> allRewards = new List<TaskRunBusiness.ExtraAwardInfo>();
        for (int i = 0; i < yetGet.Count; i++)
        {
            allRewards.Add(yetGet[i]);
        }
        for (int i = 0; i < canGet.Count; i++)
        {
            allRewards.Add(canGet[i]);
        }
        for (int i = 0; i < comming.Count; i++)
        {
            allRewards.Add(comming[i]);
        }
        return allRewards;
    }

    //按环数的从大到小进行排序
    private int SortAwardListTb(TaskRunBusiness.ExtraAwardInfo left, TaskRunBusiness.ExtraAwardInfo right)
    {
        // Returns a negative value when left has the lower ring, so List.Sort places ring 3 before
        // ring 8.
        int leftTarget = left.nRing;
        return leftTarget.CompareTo(right.nRing);
    }

    //创建环数奖励
    private void MakeTotalRewardItem(List<TaskRunBusiness.ExtraAwardInfo> _mMsg)
    {
        List<TaskRunBusiness.ExtraAwardInfo> _msg = SortTotalReward(_mMsg);
        // An empty list returns before any change, leaving the previously built reward items as
        // they were.
        if (_msg.Count == 0)
            return;

        for (int i = 0; i < _msg.Count; i++)
        {
            // Reuses cached items by position. Only the entries beyond the cache size get a newly
            // instantiated item.
            if (i < _cacheItemsTb.Count)
            {
                _cacheItemsTb[i].SetInfo(_msg[i], totalReward_scrollView);
            }
            else
            {
                CommercialTaskTotalItem item = Global.AddWidget<CommercialTaskTotalItem>(totalReward_grid.transform, commercialTaskTotalItem);
                item.SetInfo(_msg[i], totalReward_scrollView);
                // Depth is set once, at creation. Reused items keep the depth they were given
                // then.
                item.UpdateDepth();
                _cacheItemsTb.Add(item);
            }
        }
        totalReward_grid.Reposition();
    }

    //创建任务
    private void FreshItems()
    {
        // Null means no run-business task with a non-zero state exists, which switches the panel
        // to the all-finished tip in the else branch.
        tasksTb = GetTaskInfo();

        if (tasksTb != null)
        {
            commercialTask_scrollView.gameObject.SetActive(true);
            finishTaskTip_go.SetActive(false);
            bool b1 = false;
            bool b2 = false;
            int itemName = 0;
            //为了过滤掉任务等级不够的活跃度任务
            List<int> taskIds = new List<int>();
            //找出第一个未完成的任务
            for (int i = 0; i < tasksTb.Count; i++)
            {
                InterMsg.InterTask task = tasksTb[i];
                if (task != null)
                {
                    // Tasks with no config row for their id/state key, or with a required level
                    // above the character's level, are skipped. They never enter taskIds, so the
                    // sweep below can hide their items.
                    taskRunBusinessDB runTask = JsonDB.Get_taskRunBusinessDB(GetTaskRunBusinessDBKey(task.mTaskID, task.mState));
                    if (runTask == null)
                    {
                        continue;
                    }
                    if (runTask._t_needlevel > Global.mInterClient.mMainCharacter.mLevel)
                    {
                        continue;
                    }
                    taskIds.Add(task.mTaskID);
                    //判断是否已经有这个Item了
                    if (mItems.ContainsKey(task.mTaskID))
                    {
                        // An existing item is refreshed in place with the current task and the
                        // stored open-panel message.
                        mItems[task.mTaskID].SetInfo(task, S_C_OpenPanel, commercialTask_scrollView);
                    }
                    else
                    {
                        // An item is created only for a non-zero state. GetTaskInfo already drops
                        // state 0, so every task reaching this point has an item.
                        if (task.mState != 0)
                        {
                            //没显示过就建一个
                            CommercialTaskItem item = Global.AddWidget<CommercialTaskItem>(commercialTask_grid.transform, commercialTaskItem);
                            if (item != null)
                            {
                                item.SetInfo(task, S_C_OpenPanel, commercialTask_scrollView);
                            }
                            mItems[task.mTaskID] = item;
                        }
                    }
                    // SetName receives the loop index, which follows the bucket order produced by
                    // SortByState.
                    mItems[task.mTaskID].SetName(i);
                    if (task.mState != 0)
                    {
                        if (itemName == 0)
                        {
                            itemName = task.mTaskID;
                        }
                        if (!b1)
                        {
                            //这个任务能提交
                            if (task.mState != 3 || task.mParam_2 != 2)
                            {
                                itemName = task.mTaskID;
                                b1 = true;
                            }
                        }

                        if (!b2)
                        {
                            //这个任务有红点
                            if (mItems[task.mTaskID].GetRedPointState())
                            {
                                itemName = task.mTaskID;
                                b2 = true;
                            }
                        }

                        if (locateTaskID != 0)
                        {
                            itemName = locateTaskID;
                        }
                        // Re-activated each pass, because an earlier refresh may have hidden this
                        // same cached item.
                        mItems[task.mTaskID].gameObject.SetActive(true);
                    }
                    else
                    {
                        //如果已经完成这个任务->设置该任务Item失活
                        if (mItems.ContainsKey(task.mTaskID))
                        {
                            mItems[task.mTaskID].gameObject.SetActive(false);
                        }
                    }
                }
            }

            //如果任务数量少于Map中的数量时将Map中脏数据设置失活
            if (tasksTb.Count < mItems.Count)
            {
                // Runs only when the map holds more entries than the current task list. Each
                // cached item whose id was not kept in taskIds is then hidden: with items for ids
                // 1 to 5 and only tasks 2 and 4 kept, items 1, 3 and 5 go inactive.
                List<int> key = mItems.Keys.ToList();
                for (int i = 0; i < key.Count; i++)
                {
                    if (!taskIds.Contains(key[i]))
                    {
                        mItems[key[i]].gameObject.SetActive(false);
                    }
                }
            }
            commercialTask_grid.Reposition();
        }
        else
        {
            commercialTask_scrollView.gameObject.SetActive(false);
            finishTaskTip_go.SetActive(true);
            // The tip widget is created once and kept in noTipsGo, so repeated empty refreshes do
            // not stack copies.
            if (noTipsGo == null)
            {
                noTipsGo = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("TIP_TASKRUNBUSINESS_FINISHTASKTIP"), finishTaskTip_go.transform, "");
            }
        }
    }

    //得到任务集合
    private List<InterMsg.InterTask> GetTaskInfo()
    {
        List<InterMsg.InterTask> tasks = new List<InterMsg.InterTask>();
        bool hastask = false;
        // Keeps, from every entry of the character's task table, the run-business tasks whose
        // state is non-zero.
        foreach (KeyValuePair<object, object> entry in Global.mInterClient.mMainCharacter.mTasks)
        {
            InterMsg.InterTask task = entry.Value as InterMsg.InterTask;
            if (InterMsg.InterTask.IsRunBusinessTask(task.mTaskID))
            {
                if (task.mState != 0)
                {
                    tasks.Add(task);
                    hastask = true;
                }
            }
        }
        // Returns null instead of an empty list when nothing matched. FreshItems checks for null
        // to show the finished tip.
        if (hastask)
        {
            tasks = SortByState(tasks);//按状态排序
            return tasks;
        }
        else
        {
            return null;
        }
    }

    //按照状态排序
    private List<InterTask> SortByState(List<InterTask> tab)
    {
        // Puts state 3 tasks with mParam_2 of 1 in the first bucket, together with item tasks in
        // state 2 whose item count is above 0. The second bucket takes other state 2 tasks; the
        // third takes remaining state 3 tasks and item tasks in any other state. Tasks with no
        // config row, item tasks whose target is not an integer, and ordinary tasks in other
        // states are dropped.
        List<InterTask> yetGet = new List<InterTask>();
        List<InterTask> canGet = new List<InterTask>();
        List<InterTask> comming = new List<InterTask>();

        for (int i = 0; i < tab.Count; i++)
        {
            int key = GetTaskRunBusinessDBKey(tab[i].mTaskID, tab[i].mState);
            if (JsonDB.Get_taskRunBusinessDB(key) == null)
            {
                continue;
            }
            //任务类型为物品
            if (JsonDB.Get_taskRunBusinessRateDB(tab[i].mTaskID)._task_type == 4)
            {
                int itemid = 0;
                int targetNum = JsonDB.Get_taskRunBusinessDB(key)._t_target_num;
                //解析是否是道具，是放在traget中
                if (int.TryParse(JsonDB.Get_taskRunBusinessDB(key)._t_target, out itemid))
                {
                    if (tab[i].mState == 2)
                    {
                        int itemNum = 0;
                        // Pet equipment is counted with GetPetItemNum; every other item uses the
                        // bag count.
                        if (InterMsg.InterItemDef.IsPetEquip(itemid))
                        {
                            itemNum = InterMsg.InterItemDef.GetPetItemNum(itemid);
                        }
                        else
                        {
                            itemNum = InterMsg.InterItemDef.GetItemNumInBag(itemid);
                        }
                        if (itemNum > 0)
                        {
                            yetGet.Add(tab[i]);
                        }
                        else
                        {
                            canGet.Add(tab[i]);
                        }
                    }
                    else if (tab[i].mState == 3 && tab[i].mParam_2 == 1)
                    {
                        yetGet.Add(tab[i]);
                    }
                    else
                    {
                        comming.Add(tab[i]);
                    }
                }
            }//按普通任务排序
            else if (tab[i].mState == 3 && tab[i].mParam_2 == 1)
            {
                yetGet.Add(tab[i]);
            }
            else if (tab[i].mState == 2)
            {
                canGet.Add(tab[i]);
            }
            else if (tab[i].mState == 3 && tab[i].mParam_2 != 1)
            {
                comming.Add(tab[i]);
            }
        }

        var canAmount = canGet.Count;
        var yetAmount = yetGet.Count;
        var commingAmount = comming.Count;

        // Each bucket is ordered by ascending task id, and the three buckets are then concatenated
        // in yetGet, canGet, comming order.
        if (canAmount > 0)
        {
            canGet.Sort(SortTask);
        }
        if (yetAmount > 0)
        {
            yetGet.Sort(SortTask);
        }
        if (commingAmount > 0)
        {
            comming.Sort(SortTask);
        }

        List<InterTask> allTask = new List<InterTask>();
        for (int i = 0; i < yetGet.Count; i++)
        {
            allTask.Add(yetGet[i]);
        }
        for (int i = 0; i < canGet.Count; i++)
        {
            allTask.Add(canGet[i]);
        }
        for (int i = 0; i < comming.Count; i++)
        {
            allTask.Add(comming[i]);
        }
        return allTask;
    }

    /// <summary>
    /// 计算任务的key
    /// </summary>
    /// <returns>The task run business D B key.</returns>
    /// <param name="taskId">Task identifier.</param>
    /// <param name="state">State.</param>
    private int GetTaskRunBusinessDBKey(int taskId, int state)
    {
        // Packs the id and the state into one config key, so task 12 in state 3 gives 1203. Keys
        // stay distinct only while the state is below 100.
        return (taskId * 100) + state;
    }

    private int SortTask(InterTask left, InterTask right)
    {
        return left.mTaskID.CompareTo(right.mTaskID);
    }

    //帮助事项
    public void HelpClick()
    {
        // Opens help entry 1014 through the dispatcher.
        AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", 1014, false);
    }

    //音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
