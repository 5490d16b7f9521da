/*
 * Runs the client panel for bounty-style reward tasks: it listens on the message dispatcher for
 * task-data updates, task changes and currency changes, and redraws itself from them.
 * OnUpdateRewardTaskData stores the finished and maximum round counts, then shows the current task
 * through RefreshPanel and ShowTaskDetail, or shows the all-finished view. ShowTaskDetail takes
 * the first active reward task from the main character's task table, sets the buttons by task
 * state, and starts a coroutine that fills two pooled reward grids over two frames. Click handlers
 * send requests to the server through Global's Lua messaging, some behind a confirmation dialog.
 * Listeners are registered in Awake and removed only in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using DataLibrary;

/// <summary>
/// Client的悬赏任务面板
/// </summary>
public class RewardTaskPanelView : CustomBehavior
{
    public UILabel      taskProgress1_lbl;              // 任务进度1
    public UILabel      taskProgress2_lbl;              // 任务进度2
    public Transform    effect_tf;
    public GameObject   finishAllPanel_go;              // 全部完成面板
    public GameObject   doingBtn_go;                    // 前往按钮
    public GameObject   gotoNow_go;                    // 前往按钮
    public UILabel      onekeyNeedMoneyAll_lbl;         // 全部完成价格
    public UISprite     onekeyNeedMoneyAll_spr;         // 全部完成货币Icon
    public GameObject   onekeyFinishAll_go;             // 一键全部完成按钮
    public UILabel      onekeyFinishAll_lbl;            // 一键全部完成按钮文本
    public UILabel      onekeyHelp_lbl;                 // 一键全部完成提示信息
    public GameObject   getTaskBtn_go;                  // 领取任务按钮
    public GameObject   finishTaskBtn_go;               // 立即完成按钮
    public GameObject   finishTask_go;                  // 立即完成
    public UILabel      doubleFinishMoney_lbl;          // 双倍完成价格
    public UISprite     doubleFinishMoney_spr;          // 双倍完成货币icon
    public GameObject   doubleFinishTask_go;            // 双倍完成
    public GameObject   getTask_go;                     // 领取任务
    public GameObject   noTaskTips_go;                  // 没有任务提示
    public GameObject   taskDataPanel_go;               // 任务记录面板
    public UILabel      taskTitle_lbl;                  // 任务标题
    public UIScrollView reward_sv;                      // 奖励（上部分）scrollview
    public UIGrid       reward_grid;                    // 奖励gird（上部分）
    public UILabel      taskDesp_lbl;                   // 任务描述
    public UIGrid       star_grid;                      // 星星grid
    public UILabel      taskTarget_lbl;                 // 任务目标
    public GameObject   refreshTask_go;                 // 刷新任务
    public UILabel      refreshMoney_lbl;               // 刷新任务价格
    public UISprite     refreshNeedMoney_spr;           // 刷新任务货币icon
    public GameObject   leftTaskData_go;                // 任务记录
    public UILabel      onekeyNeedMoney_lbl;            // 一键完成价格
    public UISprite     onekeyNeedMoney_spr;            // 一键完成货币icon
    public GameObject   onekeyFinish_go;                // 一键完成
    public UILabel      taskProgress_lbl;               // 任务进度
    public UISprite     taskProgress_spr;               // 任务进度
    public UIScrollView exReward_sv;                    // 额外奖励（下部分）scrolleview
    public UIGrid       exReward_grid;                  // 额外奖励（下部分）

    /// <summary>
    /// Task shown by the last ShowTaskDetail call; it stays null until then, and every click
    /// handler returns early while it is null.
    /// </summary>
    private InterTask nowTask;
    private bool isFinish;
    /// <summary>
    /// Round counters copied from the server message (finished is clamped at 0); the remaining
    /// count, max minus finished, drives the progress bar, the help text and the one-key prices.
    /// </summary>
    private int mTaskFinNum;
    private int mTaskMaxNum;

    /// <summary>
    /// Item views are pooled across refreshes: a list only grows, and entries past the current
    /// reward count are hidden rather than destroyed.
    /// </summary>
    private List<PubItemView> rewardItemList = new List<PubItemView>(); // 一般奖励的资源数量
    private List<PubItemView> exRewardItemList = new List<PubItemView>(); //额外奖励资源列表
    private List<UISprite> starList = new List<UISprite>(); // 星星的资源数量

    /// <summary>
    /// Effect instances keyed by effect name, filled asynchronously by LoadEffect's load callback
    /// and hidden together by HideAllEffect.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>(); // 特效列表
    public const string effectName1 = "renwu_xuanshang_effect";
    public const string starName1 = "img_xingyinying"; //满星的名字
    public const string starName2 = "img_xing1"; //空星的名字

    /// <summary>
    /// Handle to the running ShowReward coroutine; it runs on UIMsgReceive.instance rather than on
    /// this component, so it must be stopped through that same instance.
    /// </summary>
    Coroutine corShowReward;

    private void OnUpdateRewardTaskData(object param)
    {
        TaskInfo.TaskInfo task = param as TaskInfo.TaskInfo;
        if (task != null)
        {
            // A negative finished count is treated as 0 so prices and progress never count more
            // rounds than the maximum.
            mTaskFinNum = task.iTaskFinNum < 0 ? 0 : task.iTaskFinNum;
            mTaskMaxNum = task.iTaskMaxNum;
            // The panels are shown first, and RefreshPanel may hide them again if no active reward
            // task is found in the character's task table.
            if (task.iTaskState == 0) // 有任务
            {
                taskDataPanel_go.AFShow();
                noTaskTips_go.AFHide();
                finishAllPanel_go.AFShow();

                CheckMoney();
                RefreshPanel();
            }
            else // 无任务
            {
                // Any other state shows the all-finished view using the item list carried in the
                // message.
                ShowAllFinish(task.iItems);
            }
        }
    }

    private void OnTaskChange(object param)
    {
        InterTask task = (InterTask)param;
        if (task == null) return;
        // Only reward tasks matter here; a finished or empty state re-requests the whole reward
        // page from the server, the same request Requestor sends, while other states redraw from
        // local data.
        if (InterTask.IsRewardTask((int)task.mTaskID))
        {
            if (task.mState == (int)Global.ETASKSTATE.ETASKSTATUS_FINISH || task.mState == (int)Global.ETASKSTATE.ETASKSTATUS_NONE)
            {
                Global.mInterClient.LuaMsg("task", (int)Global.TASKPAGEOFFSET.TPO_REWARD_COLLECET, "");
            }
            else // 更新面板
            {
                RefreshPanel();
            }
        }
    }
    private void NotifyGameMoneyChange(object param)
    {
        CheckMoney();
    }

    /// <summary>
    /// 检测金额
    /// </summary>
    void CheckMoney()
    {
        // Each price label is coloured by whether the bag holds enough of its currency; this
        // reruns on every currency-change message.
        onekeyNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyOnekeyFinishOne());
        onekeyNeedMoneyAll_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyOnekeyFinishAll());
        refreshMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyRefreshTask());
        doubleFinishMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyDoubleFinish());
    }

    //是否可一键完成
    bool IsEnoughMoneyOnekeyFinishOne()
    {
        int price = DisplayGround.taskPublicDef._rewardprice;
        return InterItemDef.GetItemNumInBag(DisplayGround.taskPublicDef._rewardFinishMonyId) >= price;
    }
    //是否可一键全部完成
    bool IsEnoughMoneyOnekeyFinishAll()
    {
        int price = DisplayGround.taskPublicDef._rewardprice;
        // Example: max 20 rounds, 5 finished, price 10 gives 15 × 10 = 150, compared with the bag
        // count of the finish currency.
        int allPrice = (mTaskMaxNum - mTaskFinNum) * price;
        return InterItemDef.GetItemNumInBag(DisplayGround.taskPublicDef._rewardFinishMonyId) >= allPrice;
    }
    //是否可刷新任务
    bool IsEnoughMoneyRefreshTask()
    {
        int _money_id = 0;
        int price = 0;
        // The config string holds "currencyId;price", e.g. "7;50" gives id 7 and price 50; with
        // fewer than two parts both stay 0 and the bag count of id 0 is compared against a price
        // of 0.
        string[] moneyInfos = DisplayGround.taskPublicDef._rewardRefreshTask.Split(';');
        if (moneyInfos.Length > 1)
        {
            _money_id = moneyInfos[0].AFToInt();
            price = moneyInfos[1].AFToInt();
        }
        return InterItemDef.GetItemNumInBag(_money_id) >= price;
    }
    //是否可双倍经验完成
    bool IsEnoughMoneyDoubleFinish()
    {
        int _money_id = 0;
        int price = 0;
        // Same "currencyId;price" format as the refresh cost, read from the double-finish config.
        string[] moneyInfos = DisplayGround.taskPublicDef._doubExp.Split(';');
        if (moneyInfos.Length > 1)
        {
            _money_id = moneyInfos[0].AFToInt();
            price = moneyInfos[1].AFToInt();
        }
        return InterItemDef.GetItemNumInBag(_money_id) >= price;
    }

    void AddUIListeners()
    {
        // onClick is assigned, not added, so each button keeps exactly one handler; the button
        // held in doingBtn_go gets none here.
        UIEventListener.Get(refreshTask_go).onClick = RefreshTaskClick;
        UIEventListener.Get(getTask_go).onClick = GetTaskClick;
        UIEventListener.Get(onekeyFinish_go).onClick = OnekeyFinishClick;
        UIEventListener.Get(finishTask_go).onClick = FinishTaskClick;
        UIEventListener.Get(doubleFinishTask_go).onClick = DoubleFinishTaskClick;
        UIEventListener.Get(onekeyFinishAll_go).onClick = OnekeyFinishAllClick;
        UIEventListener.Get(gotoNow_go).onClick = GotoNowClick;
    }

    void AddListeners()
    {
        // The same delegates must be passed to RemoveListeners, or the dispatcher would keep
        // calling into a destroyed panel.
        AllaNor.MsgDispatch.AddListener(DataLibrary.TaskPanelViewData.UpdateRewardTask_Data, OnUpdateRewardTaskData);
        AllaNor.MsgDispatch.AddListener((int)InterMsgID.msg_taskChg, OnTaskChange);
        AllaNor.MsgDispatch.AddListener((int)InterMsgID.msg_claimMoney, NotifyGameMoneyChange);
    }
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(DataLibrary.TaskPanelViewData.UpdateRewardTask_Data, OnUpdateRewardTaskData);
        AllaNor.MsgDispatch.RemoveListener((int)InterMsgID.msg_taskChg, OnTaskChange);
        AllaNor.MsgDispatch.RemoveListener((int)InterMsgID.msg_claimMoney, NotifyGameMoneyChange);
    }

    /// <summary>
    /// The star list and the refresh and double-finish prices depend only on static config, so they
    /// are set once here rather than per task.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        InitTaskStar();
        ShowRefreshPrice();
        ShowDoubleGetPrice();
    }
    
    /// <summary>
    /// Only effects are hidden on disable; message listeners stay active while the panel is
    /// inactive.
    /// </summary>
    private void OnDisable()
    {
        HideAllEffect();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Takes the UISprite of each direct child of the star grid; the count is used by
    /// ShowTaskDetail as the full star count.
    /// </summary>
    void InitTaskStar()
    {
        foreach (Transform starTf in star_grid.transform)
        {
            starList.Add(starTf.GetComponent<UISprite>());
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// Asks the server for the reward-task page each time the menu requests its data.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        Global.mInterClient.LuaMsg("task", (int)Global.TASKPAGEOFFSET.TPO_REWARD_COLLECET, "");
    }

    /// <summary>
    /// 根据当前任务更新面板
    /// </summary>
    private void RefreshPanel()
    {
        // Only the first collected task is shown; the order follows enumeration of the character's
        // task dictionary.
        List<InterTask> taskList = CollectTask();
        if (taskList.Count == 0) // 没有任务
        {
            noTaskTips_go.AFShow();
            HideAllEffect();
            taskDataPanel_go.AFHide();
            finishAllPanel_go.AFHide();
        }
        else
        {
            ShowTaskDetail(taskList[0]);
        }
    }

    /// <summary>
    /// 收集悬赏任务
    /// </summary>
    /// <returns></returns>
    List<InterTask> CollectTask()
    {
        List<InterTask> result = new List<InterTask>();
        foreach (KeyValuePair<object, object> elem in Global.mInterClient.mMainCharacter.mTasks)
        {
            // Keys of the task table are cast to int and values taken as InterTask.
            int taskId = (int)elem.Key;
            InterTask task = elem.Value as InterTask;
            if (InterTask.IsRewardTask((int)taskId))
            {
                // State 0 is skipped, so triggered, in-progress and finishable tasks are kept.
                if (task.mState != 0) // 触发，进行中，可完成
                {
                    result.Add(task);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 显示任务详情
    /// </summary>
    /// <param name="task"></param>
    private void ShowTaskDetail(InterTask task)
    {
        bool isPlayEffect = false;

        int size = starList.Count;
        // The effect plays only when switching to a different task whose predecessor had fewer
        // stars than the star sprites, e.g. 5 sprites and a previous task of 3 stars plays it.
        if (nowTask != null && nowTask.mTaskID != task.mTaskID)
        {
            taskdefDB lastTaskDefDB = JsonDB.Get_taskdefDB(nowTask.mTaskID);
            if (lastTaskDefDB != null && lastTaskDefDB._t_task_star < size)
            {
                isPlayEffect = true;
            }
        }

        nowTask = task;
        TaskXDef itaskxdef = Global.uiMsgReceive._DisplayGround.GetTaskXDef((int)nowTask.mTaskID, (int)nowTask.mState);
        // Ring reward id is ring type × 1000 + round number, e.g. ring type 3 and round 7 gives
        // 3007; if that row is missing the method returns with nowTask already replaced but the
        // widgets still showing the earlier task.
        taskringrewardDB taskringaward = JsonDB.Get_taskringrewardDB((int)Global.ring_reward_task * 1000 + (int)nowTask.mParam_4);
        if (taskringaward == null)
        {
            return;
        }

        onekeyFinishAll_lbl.text = Global.GetTip("P&R_T_P&9"); // 一键全部完成
        isFinish = false;
        // Button set per state: get for triggered, go-to for in progress, submit for finished,
        // none for any other state.
        if (nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_TRIGGER_FINISH) // 未领取
        {
            getTaskBtn_go.AFShow();
            finishTaskBtn_go.AFHide();
            doingBtn_go.AFHide();
        }
        else if (nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_WIP) // 未完成
        {
            getTaskBtn_go.AFHide();
            doingBtn_go.AFShow();
            finishTaskBtn_go.AFHide();
        }
        else if (nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_FINISH) // 完成未提交
        {
            getTaskBtn_go.AFHide();
            doingBtn_go.AFHide();
            finishTaskBtn_go.AFShow();
        }
        else
        {
            getTaskBtn_go.AFHide();
            doingBtn_go.AFHide();
            finishTaskBtn_go.AFHide();
        }

        taskTitle_lbl.text = Global.GetTip("G_T_P_D_11725", nowTask.mParam_4); // 悬赏任务(第{0}轮)

        if (XmlDataParse.mInstance.mTaskMap.ContainsKey(nowTask.mTaskID))
        {
            // The objective text starts from the description's second line, and white colour tags
            // are swapped for the panel's brown text colour.
            taskTarget_lbl.text = XmlDataParse.mInstance.mTaskMap[(int)nowTask.mTaskID].GetDespFromSecondLine().Replace("[FFFFFF]", "[826E5C]").Replace("[ffffff]", "[826E5C]"); // 任务目标
        }

        onekeyFinishAll_lbl.text = Global.GetTip("P&R_T_P&9"); // 一键全部完成
        // Fill is the finished fraction, e.g. 5 of 20 rounds gives 0.25.
        taskProgress_spr.fillAmount = (float)mTaskFinNum / (float)mTaskMaxNum;
        taskProgress1_lbl.text = mTaskFinNum.ToString(); // 已完成
        taskProgress2_lbl.text = "/" + mTaskMaxNum.ToString(); // 总轮

        onekeyHelp_lbl.text = Global.GetTip("P&R_T_P&17", mTaskMaxNum - mTaskFinNum); // 一键全部完成，你将完成剩余的xx轮

        // Stopping the earlier coroutine keeps a slower, older fill from overwriting this task's
        // rewards.
        if (corShowReward != null)
        {
            UIMsgReceive.instance.StopCoroutine(corShowReward);
        }
        corShowReward = UIMsgReceive.instance.StartCoroutine(
            ShowReward(taskringaward._t_reward_front, taskringaward._t_exreward_show));

        taskdefDB taskDb = JsonDB.Get_taskdefDB(task.mTaskID);
        if (taskDb != null)
        {
            taskDesp_lbl.text = "[826E5C]" + taskDb._t_longdesp;
        }

        ShowOnekeyPrice();

        // The effect is loaded last, after every label for the new task is set.
        if (isPlayEffect)
        {
            LoadEffect(effectName1, effect_tf, true);
        }
    }

    private void ShowOnekeyPrice()
    {
        int singlePrice = DisplayGround.taskPublicDef._rewardprice;
        onekeyNeedMoney_lbl.text = singlePrice.ToString();

        // Total for one-key all: remaining rounds × (single price + double-finish price), e.g. 15
        // left, single 10, double 5 gives 15 × 10 + 15 × 5 = 225.
        int taskLeftNum = mTaskMaxNum - mTaskFinNum;
        int allPrice = taskLeftNum * singlePrice;
        //包含双倍经验总价
        if (!string.IsNullOrEmpty(DisplayGround.taskPublicDef._doubExp))
        {
            string[] moneyInfos = DisplayGround.taskPublicDef._doubExp.Split(';');
            if (moneyInfos.Length > 1)
            {
                allPrice += moneyInfos[1].AFToInt() * taskLeftNum;
            }
        }
        onekeyNeedMoneyAll_lbl.text = allPrice.ToString();

        // Currency icons use the currency id as the sprite name.
        onekeyNeedMoney_spr.spriteName = DisplayGround.taskPublicDef._rewardFinishMonyId.ToString();
        onekeyNeedMoneyAll_spr.spriteName = DisplayGround.taskPublicDef._rewardFinishMonyId.ToString();
    }

    private void ShowRefreshPrice()
    {
        // If the config holds no ';', the label and icon keep whatever they showed before; the
        // icon sprite name is the currency id part.
        string[] moneyInfos = DisplayGround.taskPublicDef._rewardRefreshTask.Split(';');
        if (moneyInfos.Length > 1)
        {
            refreshMoney_lbl.text = moneyInfos[1];
            refreshNeedMoney_spr.spriteName = moneyInfos[0];
            refreshNeedMoney_spr.MakePixelPerfect();
        }
    }

    private void ShowDoubleGetPrice()
    {
        string[] moneyInfos = DisplayGround.taskPublicDef._doubExp.Split(';');
        if (moneyInfos.Length > 1)
        {
            doubleFinishMoney_lbl.text = moneyInfos[1];
            doubleFinishMoney_spr.spriteName = moneyInfos[0];
            doubleFinishMoney_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 先显示奖励
    /// </summary>
    /// <param name="rewardId"></param>
    /// <param name="reward20Id"></param>
    IEnumerator ShowReward(int rewardId, int reward20Id)
    {
        // Yielding a frame before each grid spreads item creation across frames.
        yield return null;
        ShowNormalReward(rewardId);
        yield return null;
        ShowExReward(reward20Id);
    }
    
    /// <summary>
    /// 展示奖励
    /// </summary>
    /// <param name="rewardId"></param>
    private void ShowNormalReward(int rewardId)
    {
        // 根据奖励的数量显示奖励
        List<CommonAwardInfo> itemList = Global.ParseAwardMsg(rewardId);

        // Existing pooled views are shown and re-created with the new item; new views are created
        // only past the pool's current size.
        for (int i = 0; i < itemList.Count; i++) // 遍历当前奖励列表
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = reward_grid.transform;
            param.mTypeID = itemList[i].typeId; // 奖励Id
            param.mZipNum = itemList[i].num; // 奖励数量

            if (i >= rewardItemList.Count) // 如何奖裂物品数量大大与现存物品数量，创建
            {
                rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(param)); // 创建物品返回
            }
            else // 否则显示，并创建新资源
            {
                rewardItemList[i].gameObject.AFShow();
                rewardItemList[i].Create(param);
            }
            // The grid is repositioned after each item so layout matches the growing list.
            reward_grid.Reposition();
        }
        // Pooled views beyond this reward count are hidden, e.g. 6 pooled and 4 rewards hides
        // indexes 4 and 5.
        for (int i = itemList.Count; i < rewardItemList.Count; i++) // 如果现存物品大于奖励物品列表，剩下的现存物品隐藏掉不用了
        {
            rewardItemList[i].gameObject.AFHide();
        }

        // Scroll position is reset after layout so the list starts at its first item.
        reward_sv.ResetPosition();
    }

    /// <summary>
    /// Same pooled fill as ShowNormalReward, on the lower grid; ShowAllFinish writes into this same
    /// pool.
    /// </summary>
    private void ShowExReward(int rewardId)
    {
        List<CommonAwardInfo> itemList = Global.ParseAwardMsg(rewardId);

        for (int i = 0; i < itemList.Count; i++) // 遍历当前奖励列表
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = exReward_grid.transform;
            param.mTypeID = itemList[i].typeId; // 奖励Id
            param.mZipNum = itemList[i].num; // 奖励数量

            if (i >= exRewardItemList.Count) // 如何奖裂物品数量大大与现存物品数量，创建
            {
                exRewardItemList.Add(Global.uiMsgReceive.CreatPubItem(param)); // 创建物品返回
            }
            else // 否则显示，并创建新资源
            {
                exRewardItemList[i].gameObject.AFShow();
                exRewardItemList[i].Create(param);
            }
            exReward_grid.Reposition();
        }
        for (int i = itemList.Count; i < exRewardItemList.Count; i++) // 如果现存物品大于奖励物品列表，剩下的现存物品隐藏掉不用了
        {
            exRewardItemList[i].gameObject.AFHide();
        }
        exReward_sv.ResetPosition();
    }

    /// <summary>
    /// 全部完成展示
    /// </summary>
    /// <param name="itemList"></param>
    private void ShowAllFinish(List<TaskInfo.ItemInfo> itemList)
    {
        // Hides the task panels, fills the lower reward pool from the message's items and pins the
        // progress to max/max, e.g. 20/20 with a full bar.
        noTaskTips_go.AFShow();
        HideAllEffect();
        taskDataPanel_go.AFHide();
        finishAllPanel_go.AFHide();

        isFinish = true;
        // 根据奖励的数量显示奖励
        for (int i = 0; i < itemList.Count; i++) // 遍历当前奖励列表
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = exReward_grid.transform;
            param.mTypeID = itemList[i].iItemid; // 奖励Id
            param.mZipNum = itemList[i].iNum; // 奖励数量

            if (i >= exRewardItemList.Count) // 如果奖励物品数量大于现存物品数量，创建新资源出来
            {
                exRewardItemList.Add(Global.uiMsgReceive.CreatPubItem(param));
            }
            else // 否则显示，创建新的资源
            {
                exRewardItemList[i].gameObject.AFShow();
                exRewardItemList[i].Create(param);
            }
            exReward_grid.Reposition();
        }
        for (int i = itemList.Count; i < exRewardItemList.Count; i++) // 如果现存物品大于奖励物品列表，剩下的现存物品隐藏掉不用了
        {
            exRewardItemList[i].gameObject.AFHide();
        }
        exReward_sv.ResetPosition();
        
        taskProgress_spr.fillAmount = 1f;
        taskProgress1_lbl.text = mTaskMaxNum.ToString(); // 已完成
        taskProgress2_lbl.text = "/" + mTaskMaxNum.ToString(); // 总轮
        // The one-key button and its help text are cleared because no rounds remain.
        onekeyFinish_go.AFHide();
        onekeyHelp_lbl.text = "";
    }

    /// <summary>
    /// 加载特效展示
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    private void LoadEffect(string effectName = "", Transform effTran = null, bool resetIs = false)
    {
        // With no parent transform nothing happens; a cached effect is moved under it, centred and
        // toggled with AFHideShow, while an uncached one is loaded asynchronously.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                {
                    allEffectObjs[effectName].transform.GetChild(0).localPosition = Vector3.zero;
                }
                allEffectObjs[effectName].AFHideShow();
            }
            else
            {
                UIEffectParam param = new UIEffectParam()
                {
                    effectName = effectName,
                    uiCenterSprite = effTran.GetComponent<UISprite>(),
                    parentTf = effTran,
                    loadDoneAction = (go) =>
                    {
                        // If two loads for the same name finish, the first result is cached and
                        // the later object is destroyed, so only one instance exists per name.
                        if (!allEffectObjs.ContainsKey(effectName))
                        {
                            allEffectObjs.Add(effectName, go);
                            if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                            {
                                allEffectObjs[effectName].transform.GetChild(0).localPosition = Vector3.zero;
                            }
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(go);
                        }
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

	/// <summary>
	/// 隐藏所有特效
	/// </summary>
    private void HideAllEffect()
    {
        // Values are copied into a list before hiding each one.
        List<GameObject> effectList = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < effectList.Count; i++)
        {
            effectList[i].AFHide();
        }
    }

    #region 统计奖励

    /// <summary>
    /// 统计一个环的所有奖励
    /// </summary>
    /// <param name="ringType"></param>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    private Dictionary<int, int> CountRingReward(int ringType, int from, int to)
    {
        // Builds reward ids from..to inclusive, e.g. ring type 3, from 1 to 3 gives 3001, 3002,
        // 3003; front rewards of every id are summed, plus the extra reward of the last id only.
        List<int> ids = new List<int>();
        for (int i = from; i <= to; i++)
        {
            int rewardId = ringType * 1000 + i;
            ids.Add(rewardId);
        }

        Dictionary<int, int> dic = new Dictionary<int, int>();
        for (int i = 0; i < ids.Count; i++)
        {
            taskringrewardDB db = JsonDB.Get_taskringrewardDB(ids[i]);
            CountOneRewards(dic, db._t_reward_front);
            if (i == ids.Count - 1)
            {
                CountOneRewards(dic, db._t_exreward_show);
            }
        }
        return dic;
    }

    /// <summary>
    /// 计算一组奖励，并累加到dic的总量里
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="rewardId"></param>
    private void CountOneRewards(Dictionary<int, int> dic, int rewardId)
    {
        List<CommonAwardInfo> itemList = Global.ParseAwardMsg(rewardId);

        for (int i = 0; i < itemList.Count; i++) // 遍历当前奖励列表
        {
            AutoAddDic(dic, itemList[i].typeId, itemList[i].num);
        }
    }

    /// <summary>
    /// 自动判断字典是否有这个key，并未字典里面的value，就加上去，大于0没有的话，就新创建
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private void AutoAddDic(Dictionary<int, int> dic, int key, int value)
    {
        // Adds to an existing total for the key, else inserts the value as the first entry.
        if (dic.ContainsKey(key))
        {
            int old = dic[key] + value;
            dic[key] = old;
            return;
        }
        dic.Add(key, value);
    }

    #endregion

    public void GotoNowClick(GameObject go)
    {
        // Only an in-progress task can be travelled to; the menu is closed first, then navigation
        // starts from the objective label text and task id.
        if (nowTask != null && nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_WIP)
        {
            UIManager.GetInstance().Close(DyMenuID.afmenu);
            XmlDataParse.mInstance.StartToGetTask(taskTarget_lbl.text, (int)nowTask.mTaskID); // 前往
        }
    }

    public void OnekeyFinishAllClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        // Total uses the same formula as ShowOnekeyPrice so the dialog quotes the displayed price.
        int singlePrice = DisplayGround.taskPublicDef._rewardprice;
        int taskLeftNum = mTaskMaxNum - mTaskFinNum;
        int allPrice = taskLeftNum * singlePrice;
        //包含双倍经验总价
        if (!string.IsNullOrEmpty(DisplayGround.taskPublicDef._doubExp))
        {
            string[] moneyInfos = DisplayGround.taskPublicDef._doubExp.Split(';');
            if (moneyInfos.Length > 1)
            {
                allPrice += moneyInfos[1].AFToInt() * taskLeftNum;
            }
        }
        LoggerHelper.Debug("悬赏任务==singlePrice-->" + singlePrice + "==allPrice-->" + allPrice);
        // For these two currency ids the request is sent only from the confirmation dialog's
        // callback; other currencies send it at once.
        if (DisplayGround.taskPublicDef._rewardFinishMonyId == 19009 || DisplayGround.taskPublicDef._rewardFinishMonyId == 19008) //绑定钻石或钻石
        {
            string moneyName = JsonDB.Get_itemdefDB(DisplayGround.taskPublicDef._rewardFinishMonyId)._name;
            string paramRets = Global.GetGlobalConfig("TASK_QUICK_FINISH_COST");
            // An empty TASK_QUICK_FINISH_COST defaults to "1"; "1" or "2" use one tip text, "3"
            // also names item 19008, and other values leave the text unset.
            if (string.IsNullOrEmpty(paramRets))
            {
                paramRets = "1";
            }
            TipParam tipParam = new TipParam();
            tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
            if (paramRets.Equals("1") || paramRets.Equals("2"))
            {
                tipParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", allPrice, moneyName);
            }
            else if (paramRets.Equals("3"))
            {
                string bindmoneyName = JsonDB.Get_itemdefDB(19008)._name;
                tipParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_3", allPrice, moneyName, bindmoneyName);
            }
            tipParam.RCallBack = () =>
            {
                // The callback reads nowTask when the dialog is confirmed, so a task switched in
                // the meantime is the one sent.
                Global.mInterClient.LuaMsg("task", (int)Global.TASKPAGEOFFSET.TPO_ONEKEYFINISH_REWARD, nowTask.mTaskID.ToString());
            };
            AllaNor.MsgDispatch.SendMsg((int)DataLibrary.InterfaceMgrID.TIP_SHOW_SINGLECHOOSE_DIALOG, tipParam);
        }
        else
        {
            Global.mInterClient.LuaMsg("task", (int)Global.TASKPAGEOFFSET.TPO_ONEKEYFINISH_REWARD, nowTask.mTaskID.ToString());
        }
    }
    
    public void FinishTaskClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        // Submitting is allowed only for a finished task; other states ignore the click.
        if (nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_FINISH)
        {
            TaskInfo.C_S_Finish_Task _task = new TaskInfo.C_S_Finish_Task();
            _task.nType = 1;//1为普通完成，2为双倍完成
            _task.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg<TaskInfo.C_S_Finish_Task>("task", (int)Global.POFFSET.POFFSET_FINISH_TASK, _task);
        }
    }
    
    public void DoubleFinishTaskClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        if (nowTask.mState == (int)Global.ETASKSTATE.ETASKSTATUS_FINISH)
        {
            TaskInfo.C_S_Finish_Task _task = new TaskInfo.C_S_Finish_Task();
            _task.nType = 2;//1为普通完成，2为双倍完成
            _task.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg<TaskInfo.C_S_Finish_Task>("task", (int)Global.POFFSET.POFFSET_FINISH_TASK, _task);
        }
    }
    
    public void GetTaskClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        // Get and refresh share one request offset and differ only by nType: 2 here, 1 in
        // RefreshTaskClick.
        TaskInfo.C_S_Refresh_Receive_Task task = new TaskInfo.C_S_Refresh_Receive_Task();
        task.nType = 2;
        task.nTaskID = nowTask.mTaskID;
        Global.SendLuaMsg<TaskInfo.C_S_Refresh_Receive_Task>("task", (int)Global.POFFSET.POFFSET_RECEIVE_SINGLE, task);
    }
    
    public void RefreshTaskClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        TaskInfo.C_S_Refresh_Receive_Task task = new TaskInfo.C_S_Refresh_Receive_Task();
        task.nType = 1;
        task.nTaskID = nowTask.mTaskID;
        Global.SendLuaMsg<TaskInfo.C_S_Refresh_Receive_Task>("task", (int)Global.POFFSET.POFFSET_RECEIVE_SINGLE, task);
    }
    
    public void OnekeyFinishClick(GameObject go)
    {
        if (nowTask == null)
        {
            return;
        }
        // Single-round price, quoted in the same confirmation flow as OnekeyFinishAllClick.
        int singlePrice = DisplayGround.taskPublicDef._rewardprice;
        if (DisplayGround.taskPublicDef._rewardFinishMonyId == 19009 || DisplayGround.taskPublicDef._rewardFinishMonyId == 19008) //绑定钻石或者钻石
        {
            string moneyName = JsonDB.Get_itemdefDB(DisplayGround.taskPublicDef._rewardFinishMonyId)._name;
            string paramRets = Global.GetGlobalConfig("TASK_QUICK_FINISH_COST");
            if (string.IsNullOrEmpty(paramRets))
            {
                paramRets = "1";
            }
            TipParam tipParam = new TipParam();
            tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
            if (paramRets.Equals("1") || paramRets.Equals("2"))
            {
                tipParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", singlePrice, moneyName);
            }
            else if (paramRets.Equals("3"))
            {
                string bindmoneyName = JsonDB.Get_itemdefDB(19008)._name;
                tipParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_3", singlePrice, moneyName, bindmoneyName);
            }
            tipParam.RCallBack = () =>
            {
                // The request is built inside the callback, so it carries the task shown at
                // confirm time.
                TaskInfo.C_S_OneKeyFinish_SingleTask _task = new TaskInfo.C_S_OneKeyFinish_SingleTask();
                _task.nTaskID = nowTask.mTaskID;
                Global.SendLuaMsg<TaskInfo.C_S_OneKeyFinish_SingleTask>("task", (int)Global.POFFSET.POFFSET_FINISH_SINGLE, _task);
            };
            AllaNor.MsgDispatch.SendMsg((int)DataLibrary.InterfaceMgrID.TIP_SHOW_SINGLECHOOSE_DIALOG, tipParam);
        }
        else
        {
            TaskInfo.C_S_OneKeyFinish_SingleTask _task = new TaskInfo.C_S_OneKeyFinish_SingleTask();
            _task.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg<TaskInfo.C_S_OneKeyFinish_SingleTask>("task", (int)Global.POFFSET.POFFSET_FINISH_SINGLE, _task);
        }
    }

    public void PlaySound()
    {
        // Delegates straight to Global's sound toggle.
        Global.OpenCloseSound();
    }

}
