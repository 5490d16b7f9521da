/*
 * Drives the guild task panel from dispatcher messages: a guild task update, a task change and a
 * money change each cause a redraw. A redraw covers one task's buttons, stars, rewards, progress
 * and costs. OnUpdateGuildTaskData stores today's finished and maximum counts. It then either
 * shows the first guild task through RefreshPanel and ShowTaskDetail, or switches to the
 * all-finished view. Button handlers read the stored nowTask and send task requests through
 * Global, and nothing on screen changes until a later message arrives. Reward item views and
 * loaded effects are pooled in collections created by the constructor and reused across redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DataLibrary;
using DG.Tweening;
using InterMsg;
using UnityEngine;
using AllaNor;

/// <summary>
/// Shows one task at a time, held in nowTask; every handler except EnterGuildClick returns early
/// while it is null, so no task request is sent before ShowTaskDetail has run once. The counters
/// mTaskFinNum and mTaskMaxNum are written only by OnUpdateGuildTaskData and are read by the cost
/// checks, price labels and progress bar.
/// </summary>
public class GuildTaskPanelView : CustomBehavior {
    /// <summary>
    /// 进入帮会
    /// </summary>
    public GameObject enterGuild_go;

    /// <summary>
    /// 正进度
    /// </summary>
    public UILabel taskProgress1_lbl;

    /// <summary>
    /// 副进度
    /// </summary>
    public UILabel taskProgress2_lbl;

    /// <summary>
    /// ui特效
    /// </summary>
    public Transform effect_tf;

    /// <summary>
    /// 没有任务文本提示
    /// </summary>
    public UILabel noTaskTips_lbl;

    /// <summary>
    /// 完成今天任务状态界面
    /// </summary>
    public GameObject finishAllPanel_go;

    /// <summary>
    /// 做任务
    /// </summary>
    public GameObject doingBtn_go;

    /// <summary>
    /// 立刻前往
    /// </summary>
    public GameObject gotoNow_go;
    /// <summary>
    /// 一键完成总数
    /// </summary>
    public UILabel onekeyNeedMoneyAll_lbl;

    /// <summary>
    /// 一键完成全部消耗的财富类型图标
    /// </summary>
    public UISprite onekeyNeedMoneyAll_spr;

    /// <summary>
    /// 一键完成所有任务
    /// </summary>
    public GameObject onekeyFinishAll_go;

    /// <summary>
    /// 一键完成所有任务
    /// </summary>
    public UILabel onekeyFinishAll_lbl;

    /// <summary>
    /// 帮助按钮Label
    /// </summary>
    public UILabel onekeyHelp_lbl;

    /// <summary>
    /// 接取任务按钮
    /// </summary>
    public GameObject getTaskBtn_go;

    /// <summary>
    /// 完成任务按钮
    /// </summary>
    public GameObject finishTaskBtn_go;

    /// <summary>
    /// 完成任务
    /// </summary>
    public GameObject finishTask_go;

    /// <summary>
    /// 双倍完成消耗的财富
    /// </summary>
    public UILabel doubleFinishMoney_lbl;

    /// <summary>
    /// 双倍完成消耗的财富
    /// </summary>
    public UISprite doubleFinishMoney_spr;

    /// <summary>
    /// 双倍完成
    /// </summary>
    public GameObject doubleFinishTask_go;

    /// <summary>
    /// 接取任务
    /// </summary>
    public GameObject getTask_go;

    /// <summary>
    /// 没有任务提示
    /// </summary>
    public GameObject noTaskTips_go;

    /// <summary>
    /// 显示任务面及信息面板
    /// </summary>
    public GameObject taskDataPanel_go;

    /// <summary>
    /// 任务名
    /// </summary>
    public UILabel taskTitle_lbl;

    /// <summary>
    /// 奖励滚动视图
    /// </summary>
    public UIScrollView reward_sv;

    /// <summary>
    /// Parent of the pooled normal reward items; ShowNormalReward repositions it after each item is
    /// placed.
    /// </summary>
    public UIGrid reward_grid;

    /// <summary>
    /// 任务描述
    /// </summary>
    public UILabel taskDesp_lbl;

    /// <summary>
    /// 任务目标
    /// </summary>
    public UILabel taskTarget_lbl;

    /// <summary>
    /// 刷新任务按钮
    /// </summary>
    public GameObject refreshTask_go;

    /// <summary>
    /// 刷新消耗文本
    /// </summary>
    public UILabel refreshMoney_lbl;

    /// <summary>
    /// 刷新消耗图标
    /// </summary>
    public UISprite refreshNeedMoney_spr;

    /// <summary>
    /// 任务列表预制件
    /// </summary>
    public GameObject leftTaskData_go;

    /// <summary>
    /// 一键完成消耗
    /// </summary>
    public UILabel onekeyNeedMoney_lbl;

    /// <summary>
    /// 一键消耗图标
    /// </summary>
    public UISprite onekeyNeedMoney_spr;

    /// <summary>
    /// 一键完成按钮
    /// </summary>
    public GameObject onekeyFinish_go;

    /// <summary>
    /// 任务进度
    /// </summary>
    public UILabel taskProgress_lbl;

    /// <summary>
    /// 进度条
    /// </summary>
    public UISprite taskProgress_spr;

    /// <summary>
    /// 额外奖励滚动视图
    /// </summary>
    public UIScrollView exReward_sv;

    /// <summary>
    /// Parent shared by the extra reward items from ShowExReward and the day's items from
    /// ShowAllFinish, which both write into exRewardItemList, so whichever runs last decides what
    /// this grid shows.
    /// </summary>
    public UIGrid exReward_grid;

    /// <summary>
    /// 任务等级
    /// </summary>
    public UIGrid star_grid;

    /// <summary>
    /// 当前任务
    /// </summary>
    private global::InterMsg.InterTask nowTask;

    /// <summary>
    /// 显示今日任务完成的总次数
    /// </summary>
    private int mTaskFinNum;

    /// <summary>
    /// 今日任务最大次数
    /// </summary>
    private int mTaskMaxNum;

    /// <summary>
    /// 判断任务是否已完成
    /// </summary>
    private bool isFinish;

    /// <summary>
    /// 普通奖励物品
    /// </summary>
    private List<PubItemView> rewardItemList;

    /// <summary>
    /// 额外奖励物品
    /// </summary>
    private List<PubItemView> exRewardItemList;

    /// <summary>
    /// 星星图标
    /// </summary>
    private List<UISprite> starList;

    /// <summary>
    /// 已完成星星图标ID
    /// </summary>
    public const string starName1 = "img_xingyinying";

    /// <summary>
    /// 未完成星星图标ID
    /// </summary>
    public const string starName2 = "img_xing1";

    /// <summary>
    /// 任务界面使用的所有特效
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs;

    /// <summary>
    /// 更换任务特效名
    /// </summary>
    public const string effectName1 = "renwu_bangpai_effect";

    /// <summary>
    /// 是否播放任务刷新特效
    /// </summary>
    public bool canPlsyTaskRefreshEffect;

    /// <summary>
    /// 展示奖励协程
    /// </summary>
    private Coroutine corShowReward;

    /// <summary>
    /// 收到协议刷新面板
    /// </summary>
    /// <param name="param"></param>
    private  void OnUpdateGuildTaskData(object param)
    {
        // 拿到动态任务信息
        var taskInfo = param as TaskInfo.TaskInfo;
        // A param of any other type makes the as-cast yield null, and the message is ignored.
        if (null != taskInfo)
        {
            // 保存数据
            mTaskFinNum = taskInfo.iTaskFinNum < 0 ? 0 : taskInfo.iTaskFinNum;
            // Both counters must be stored before CheckMoney and RefreshPanel below, because the
            // all-tasks cost check, the price labels and the progress bar read them.
            mTaskMaxNum = taskInfo.iTaskMaxNum;
            // 是否有任务
            var isCanContinues = taskInfo.iTaskState == 0;
            // A state of 0 means tasks remain for today; any other value switches to the
            // all-finished view, using the item list sent in the message.
            if (isCanContinues)
            {
                // 显示任务信息
                taskDataPanel_go.AFShow();
                noTaskTips_go.AFHide();
                finishAllPanel_go.AFShow();
                CheckMoney();
                // Arms the swap effect, so that the next ShowTaskDetail that replaces an already
                // shown task plays it exactly once.
                canPlsyTaskRefreshEffect = true;
                RefreshPanel();
            }
            else
            {
                // The stored counters are still updated on this path, so the full progress display
                // uses the maximum just received.
                ShowAllFinish(taskInfo.iItems);
            }
        }
    }

    /// <summary>
    /// 记录一下每个星星显示元素
    /// </summary>
    private  void InitTaskStar()
    {
        // Takes every direct child of star_grid in hierarchy order; it is called once from Awake,
        // and a second call would append the same sprites again.
        foreach (Transform t in star_grid.transform)
            starList.Add(t.GetComponent<UISprite>());
    }

    /// <summary>
    /// 刷新任务
    /// </summary>
    /// <param name="param"></param>
    private void OnTaskChange(object param)
    {
        // A direct cast, so a param of another type throws here instead of being skipped as in
        // OnUpdateGuildTaskData.
        var task = (InterTask) param;
        if (null == task)
            return;

        if (InterTask.IsGuildTask(task.mTaskID))
        {
            // States 0 and 3 ask the server for fresh guild task data with the same request
            // Requestor sends, instead of redrawing locally; other states redraw from the
            // character's current task list.
            if (task.mState == 3 || task.mState == 0)
                Global.mInterClient.LuaMsg("task", 103, "");
            else
                RefreshPanel();
        }
    }

    private  void NotifyGameMoneyChange(object param)
    {
        CheckMoney();
    }

    private  void CheckMoney()
    {
        // Each label takes the enough or not-enough color from its own check; this runs after each
        // server update and on every money change notification.
        onekeyNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyOnekeyFinishOne(), true);
        onekeyNeedMoneyAll_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyOnekeyFinishAll(), true);
        refreshMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyRefreshTask(), true);
        doubleFinishMoney_lbl.color = ColorFormatHelper.GetEnoughColor(IsEnoughMoneyDoubleFinish(), true);
    }

    /// <summary>
    /// 判断一键完成单一任务的钱是否足够
    /// </summary>
    /// <returns></returns>
    private bool IsEnoughMoneyOnekeyFinishOne()
    {
        // Compares the bag count of the configured finish currency with the flat per-task price.
        var needCount = DisplayGround.taskPublicDef._guildprice;
        var hasCount = InterItemDef.GetItemNumInBag(DisplayGround.taskPublicDef._guildFinishMonyId);
        return hasCount >= needCount;
    }

    /// <summary>
    /// 是否足够现有的财富的金额数
    /// </summary>
    /// <returns></returns>
    private bool IsEnoughMoneyOnekeyFinishAll()
    {
        var needCount = DisplayGround.taskPublicDef._guildprice;
        // Counts only the flat price per remaining task; example: max 20, finished 15, price 10
        // gives 5 × 10 = 50 needed.
        var needNumAll = (mTaskMaxNum - mTaskFinNum)*needCount;
        var hasCount = InterItemDef.GetItemNumInBag(DisplayGround.taskPublicDef._guildFinishMonyId);
        return hasCount >= needNumAll;
    }

    /// <summary>
    /// 刷新任务的钱是否足够
    /// </summary>
    /// <returns></returns>
    private  bool IsEnoughMoneyRefreshTask()
    {
        int id = 0, num = 0;
        // The config holds an item id and a count separated by ';'; with fewer than two parts the
        // check falls back to id 0 and count 0.
        var arrayStr = DisplayGround.taskPublicDef._guilidRefreshTask.Split(';');
        if (arrayStr.Length > 1)
        {
            id = StringExpand.AFToInt(arrayStr[0]);
            num = StringExpand.AFToInt(arrayStr[1]);
        }
        return InterItemDef.GetItemNumInBag(id) >= num;
    }

    /// <summary>
    /// 双倍完成任务钱是否足够
    /// </summary>
    /// <returns></returns>
    private bool IsEnoughMoneyDoubleFinish()
    {
        int id = 0, num = 0;
        // Uses the same 'id;count' parsing as IsEnoughMoneyRefreshTask, applied to the
        // double-finish cost.
        var arrayStr = DisplayGround.taskPublicDef._guilidDoubExp.Split(';');
        if (arrayStr.Length > 1)
        {
            id = StringExpand.AFToInt(arrayStr[0]);
            num = StringExpand.AFToInt(arrayStr[1]);
        }
        return InterItemDef.GetItemNumInBag(id) >= num;
    }

    /// <summary>
    /// 添加ui监听
    /// </summary>
    private  void AddUIListeners()
    {
        // Each assignment replaces any earlier onClick delegate on that object, so a repeated call
        // does not stack handlers.
        UIEventListener.Get(refreshTask_go).onClick = RefreshTaskClick;
        UIEventListener.Get(getTask_go).onClick = GetTaskClick;
        UIEventListener.Get(onekeyFinish_go).onClick = OnekeyFinishClick;
        UIEventListener.Get(finishTask_go).onClick = FinishTaskClick;
        UIEventListener.Get(doubleFinishTask_go).onClick = DoubleFinishTaskClick;
        UIEventListener.Get(onekeyFinishAll_go).onClick = OnekeyFinishAllClick;
        UIEventListener.Get(gotoNow_go).onClick = GotoNowClick;
        UIEventListener.Get(enterGuild_go).onClick = EnterGuildClick;
    }

    private  void AddListeners()
    {
        // These stay registered while the panel is disabled and are removed only in OnDestroy.
        MsgDispatch.AddListener(DataLibrary.TaskPanelViewData.UpdateGuildTask_Data, OnUpdateGuildTaskData);
        MsgDispatch.AddListener(EventID.INTER_Task_Change, OnTaskChange);
        MsgDispatch.AddListener(EventID.INTER_Game_money_change_Notify, NotifyGameMoneyChange);
    }

    /// <summary>
    /// 灭事件
    /// </summary>
    private  void RemoveListeners()
    {
        MsgDispatch.RemoveListener(TaskPanelViewData.UpdateGuildTask_Data, OnUpdateGuildTaskData);
        MsgDispatch.RemoveListener(EventID.INTER_Task_Change, OnTaskChange);
        MsgDispatch.RemoveListener(EventID.INTER_Game_money_change_Notify, NotifyGameMoneyChange);
    }

    private  void Awake()
    {
        // The constructor has already created starList and the other collections that these calls
        // fill. The refresh and double-finish prices are drawn only here, while ShowOnekeyPrice is
        // redrawn with each task.
        AddUIListeners();
        AddListeners();
        InitTaskStar();
        ShowRefreshPrice();
        ShowDoubleGetPrice();
    }

    private  void OnDisable()
    {
        // Only hides the effects; the loaded objects stay cached in allEffectObjs for reuse.
        HideAllEffect();
    }

    private  void OnDestroy()
    {
        RemoveListeners();
    }

    public override  void Requestor(FullShieldWindowMsg menu)
    {
        // Sends task request 103 with an empty payload, the same request OnTaskChange uses to
        // refetch.
        Global.mInterClient.LuaMsg("task", 103, "");
    }

    private void Start()
    {

    }

    /// <summary>
    /// 刷新面板
    /// </summary>
    private  void RefreshPanel()
    {
        // Only guild tasks whose state is not 0 are collected, and the first one in mTasks
        // enumeration order is shown.
        var taskList = CollectTask();
        if (taskList.Count == 0)
        {
            noTaskTips_go.AFShow();
            HideAllEffect();
            taskDataPanel_go.AFHide();
            finishAllPanel_go.AFHide();
            // With no tasks, the tip text and the left list depend on whether the character has a
            // guild name; without one, the list is hidden.
            if (string.IsNullOrEmpty(Global.mInterClient.mMainCharacter.mGuildName))
            {
                noTaskTips_lbl.text = Global.GetTip("P&G_T_P&3");
                leftTaskData_go.AFHide();
            }
            else
            {
                noTaskTips_lbl.text = Global.GetTip("P&R_T_P&1");
                leftTaskData_go.AFShow();
            }
        }
        else
        {
            leftTaskData_go.AFShow();
            ShowTaskDetail(taskList[0]);
        }
    }

    /// <summary>
    /// 收集帮会任务
    /// </summary>
    /// <returns></returns>
    private List<InterTask> CollectTask()
    {
        var collectTasks = new List<InterTask>();
        foreach (var k in Global.mInterClient.mMainCharacter.mTasks)
        {
            var ik = (int) k.Key;
            var it = k.Value as InterTask;
            // Keeps guild task ids whose task state is not 0; the value is cast with as before its
            // state is read.
            if (InterTask.IsGuildTask(ik) && it.mState != 0)
                collectTasks.Add(it);
        }
        return collectTasks;
    }

    /// <summary>
    /// 显示任务详情
    /// </summary>
    /// <param name="task"></param>
    private  void ShowTaskDetail(InterTask task)
    {
        // Records whether a task was already shown before this call, which gates the swap effect
        // at the end.
        var isFormerUpdate = false;
        if (nowTask != null)
            isFormerUpdate = true;

        nowTask = task;
        Global.uiMsgReceive._DisplayGround.GetTaskXDef(nowTask.mTaskID, nowTask.mState);
        //显示按钮状态
        onekeyFinishAll_lbl.text = Global.GetTip("P&R_T_P&9");
        isFinish = false;
        // State 1 shows the accept button, state 2 the doing button and state 3 the finish button;
        // any other state hides all three.
        if (nowTask.mState == 1)
        {
            getTaskBtn_go.AFShow();
            finishTaskBtn_go.AFHide();
            doingBtn_go.AFHide();
        }
        else if (nowTask.mState == 2)
        {
            getTaskBtn_go.AFHide();
            doingBtn_go.AFShow();
            finishTaskBtn_go.AFHide();
        }
        else if (nowTask.mState == 3)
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

        taskTitle_lbl.text = Global.GetTip("G_T_P_D_11725", nowTask.mParam_4);
        //任务描述
        if (XmlDataParse.mInstance.mTaskMap.ContainsKey(nowTask.mTaskID))
            taskTarget_lbl.text = XmlDataParse.mInstance.mTaskMap[nowTask.mTaskID].GetDespFromSecondLine().Replace("[FFFFFF]", "[826E5C]").Replace("[ffffff]", "[826E5C]");
        //一键完成全部文本
        onekeyFinishAll_lbl.text = Global.GetTip("P&R_T_P&9");
        //进度
        taskProgress_spr.fillAmount = mTaskFinNum/(float) mTaskMaxNum;
        taskProgress1_lbl.text = mTaskFinNum.ToString();
        // Progress is split over two labels, for example "5" and "/20".
        taskProgress2_lbl.text = StringHelper.BuildString("/", mTaskMaxNum.ToString());
        //帮助
        onekeyHelp_lbl.text = Global.GetTip("P&R_T_P&10", mTaskMaxNum - mTaskFinNum);
        //星星
        if (corShowReward != null)
            UIMsgReceive.instance.StopCoroutine(corShowReward);

        // The previous reward coroutine is stopped before this lookup, so with no task definition
        // the reward lists keep their last content and no new coroutine starts.
        var taskdef = JsonDB.Get_taskdefDB(task.mTaskID);
        if (taskdef != null)
        {
            // The first _t_task_star sprites get starName2 and the rest get starName1; for
            // example, 3 stars over 5 sprites gives three starName2 followed by two starName1.
            for (int i = 0; i < starList.Count; i++)
            {
                if (i < taskdef._t_task_star)
                    starList[i].spriteName = starName2;
                else
                    starList[i].spriteName = starName1;
            }

            // Reward rates are keyed as 4 * 1000 plus the star count, so 3 stars looks up 4003.
            var reward = JsonDB.Get_taskrewardrateDB(4*1000 + taskdef._t_task_star);
            if (reward != null)
                corShowReward = UIMsgReceive.instance.StartCoroutine(ShowReward(reward._t_award_real_front, reward._t_exreward_show));
            taskDesp_lbl.text = StringHelper.BuildString("[826E5C]", taskdef._t_longdesp);
        }

        //重新显示一下总一键按钮的钱
        ShowOnekeyPrice();
        //前面有任务，并且环数有更换才显示特效
        if (isFormerUpdate && canPlsyTaskRefreshEffect)
        {
            // Cleared before loading, so a later redraw without a new server update does not
            // replay the effect.
            canPlsyTaskRefreshEffect = false;
            LoadEffect(effectName1, effect_tf, true);
        }
    }

    /// <summary>
    /// 一键完成和一键完成所有任务标签
    /// </summary>
    private  void ShowOnekeyPrice()
    {
        var needCount = DisplayGround.taskPublicDef._guildprice;
        onekeyNeedMoney_lbl.text = needCount.ToString();
        // Total = remaining tasks × (flat price + double-finish count); example: 5 remaining,
        // price 10 and double cost 5 gives 50 + 25 = 75.
        var needNumAll = (mTaskMaxNum - mTaskFinNum)*needCount;
        if (!string.IsNullOrEmpty(DisplayGround.taskPublicDef._guilidDoubExp))
        {
            var arr = DisplayGround.taskPublicDef._guilidDoubExp.Split(';');
            if (arr.Length > 1)
                needNumAll += StringExpand.AFToInt(arr[1])*(mTaskMaxNum - mTaskFinNum);
        }
        onekeyNeedMoneyAll_lbl.text = needNumAll.ToString();
        // The currency item id, converted to text, is used as the sprite name for both icons.
        onekeyNeedMoney_spr.spriteName = DisplayGround.taskPublicDef._guildFinishMonyId.ToString();
        onekeyNeedMoneyAll_spr.spriteName = DisplayGround.taskPublicDef._guildFinishMonyId.ToString();
    }

    /// <summary>
    /// 重新刷任务价格
    /// </summary>
    private  void ShowRefreshPrice()
    {
        // The label shows the count part exactly as written in the config, and the sprite takes
        // the id part as its name; MakePixelPerfect then resizes it. With fewer than two parts the
        // widgets keep their prefab values.
        var arrayStr = DisplayGround.taskPublicDef._guilidRefreshTask.Split(';');
        if (arrayStr.Length > 1)
        {
            refreshMoney_lbl.text = arrayStr[1];
            refreshNeedMoney_spr.spriteName = arrayStr[0];
            refreshNeedMoney_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 完成任务翻倍图标
    /// </summary>
    private  void ShowDoubleGetPrice()
    {
        // Same layout as ShowRefreshPrice, applied to the double-finish cost.
        var arrayStr = DisplayGround.taskPublicDef._guilidDoubExp.Split(';');
        if (arrayStr.Length > 1)
        {
            doubleFinishMoney_lbl.text = arrayStr[1];
            doubleFinishMoney_spr.spriteName = arrayStr[0];
            doubleFinishMoney_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 展示奖励
    /// </summary>
    /// <param name="rewardId"></param>
    /// <param name="reward20Id"></param>
    /// <returns></returns>
    private  IEnumerator ShowReward(int rewardId, int reward20Id)
    {
        //显示环任务第1-19奖励
        yield return null;
        // Each part waits one frame first, which spreads item creation across frames.
        ShowNormalReward(rewardId);

        //大于第19环显示特殊奖励
        yield return null;
        ShowExReward(reward20Id);
    }

    /// <summary>
    /// 显示普通奖励
    /// </summary>
    /// <param name="rewardId"></param>
    private  void ShowNormalReward(int rewardId)
    {
        // Pooled: entries past the pool's end are created, existing ones are shown and rebuilt,
        // and leftovers are hidden below, so the pool only grows.
        var sAward = Global.ParseAwardMsg(rewardId);
        for (var j = 0; j < sAward.Count; j++)
        {
            var pItemP = new UtilItemParam();
            pItemP.mParent = reward_grid.transform;
            pItemP.mTypeID = sAward[j].typeId;
            pItemP.mZipNum = sAward[j].num;
            if (j >= rewardItemList.Count)
            {
                // New items are parented to reward_grid through pItemP.mParent.
                rewardItemList.Add(Global.uiMsgReceive.CreatPubItem(pItemP));
            }
            else
            {
                rewardItemList[j].gameObject.AFShow();
                rewardItemList[j].Create(pItemP);
            }
            reward_grid.Reposition();
        }
        //多余的隐藏
        for (var j = sAward.Count; j < rewardItemList.Count; j++)
            rewardItemList[j].gameObject.AFHide();
        // The scroll view is reset after layout, so it starts at the first item.
        reward_sv.ResetPosition();
    }

    /// <summary>
    /// 显示20轮任务特殊奖励
    /// </summary>
    /// <param name="rewardId"></param>
    private  void ShowExReward(int rewardId)
    {
        // Same pooling as ShowNormalReward, using exRewardItemList and exReward_grid.
        var sAward = Global.ParseAwardMsg(rewardId);
        for (var j = 0; j < sAward.Count; j++)
        {
            var pItemP = new UtilItemParam();
            pItemP.mParent = exReward_grid.transform;
            pItemP.mTypeID = sAward[j].typeId;
            pItemP.mZipNum = sAward[j].num;
            if (j >= exRewardItemList.Count)
            {
                exRewardItemList.Add(Global.uiMsgReceive.CreatPubItem(pItemP));
            }
            else
            {
                exRewardItemList[j].gameObject.AFShow();
                exRewardItemList[j].Create(pItemP);
            }
            exReward_grid.Reposition();
        }

        // Hides pooled extra items beyond this reward's count; they stay in the list for the next
        // call.
        for (var j = sAward.Count; j < exRewardItemList.Count; j++)
            exRewardItemList[j].gameObject.AFHide();
        exReward_sv.ResetPosition();
    }

    /// <summary>
    /// 展示所有任务完成
    /// </summary>
    /// <param name="itemList"></param>
    private  void ShowAllFinish(List<TaskInfo.ItemInfo> itemList)
    {
        // Shows the no-task tips, lists the day's items from the server in the extra reward grid,
        // then forces the progress display to full.
        noTaskTips_go.AFShow();
        HideAllEffect();
        taskDataPanel_go.AFHide();
        finishAllPanel_go.AFHide();

        for (var i = 0; i < itemList.Count; i++)
        {
            var pItemP = new UtilItemParam();
            pItemP.mParent = exReward_grid.transform;
            pItemP.mTypeID = itemList[i].iItemid;
            pItemP.mZipNum = itemList[i].iNum;
            if (i >= exRewardItemList.Count)
            {
                // Shares its pool with ShowExReward, so these items overwrite any extra rewards
                // shown earlier.
                exRewardItemList.Add(Global.uiMsgReceive.CreatPubItem(pItemP));
            }
            else
            {
                exRewardItemList[i].gameObject.AFShow();
                exRewardItemList[i].Create(pItemP);
            }
            exReward_grid.Reposition();
        }

        for (var i = itemList.Count; i < exRewardItemList.Count; i++)
            exRewardItemList[i].gameObject.AFHide();
        exReward_sv.ResetPosition();
        //进度显示为已满
        taskProgress_spr.fillAmount = 1;
        // The finished count is shown as the maximum, for example "20" and "/20", whatever value
        // mTaskFinNum holds.
        taskProgress1_lbl.text = mTaskMaxNum.ToString();
        taskProgress2_lbl.text = StringHelper.BuildString("/", mTaskMaxNum.ToString());
        // Hides only the single-task one-key button; onekeyFinishAll_go is left unchanged.
        onekeyFinish_go.AFHide();
        onekeyHelp_lbl.text = "";
        noTaskTips_lbl.text = Global.GetTip("P&R_T_P&1");
    }

    /// <summary>
    /// 加载特效 
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    /// <param name="resetIs"></param>
    private  void LoadEffect(string effectName = "", Transform effTran = null, bool resetIs = false)
    {
        // A null parent transform makes the call do nothing.
        if (effTran != null)
        {
          // An effect already loaded under this name is reused through AFHideShow instead of being
          // loaded again.
          if (allEffectObjs.ContainsKey(effectName))
          {
            allEffectObjs[effectName].AFHideShow();
            return;
          }
          var effectParam = new UIEffectParam();
          effectParam.effectName = effectName;
          effectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
          effectParam.parentTf = effTran;
          effectParam.loadDoneAction = (go) =>
          {
            // Loading is asynchronous, so a second request for the same name can complete after
            // the first; the later instance is destroyed, and the dictionary keeps one object per
            // name.
            if (allEffectObjs.ContainsKey(effectName))
            {
                UnityEngine.Object.Destroy(go);
                return;
            }
            allEffectObjs.Add(effectName, go);
            allEffectObjs[effectName].transform.SetParent(effTran, false);
            allEffectObjs[effectName].transform.localPosition = Vector3.zero;
            // When resetIs is set, the first child's local position is also zeroed, along with the
            // root's.
            if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
              allEffectObjs[effectName].transform.GetChild(0).localPosition = Vector3.zero;
          };
          UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }

    /// <summary>
    /// 隐藏所有特效
    /// </summary>
    private  void HideAllEffect()
    {
        // Iterates over a copy of the values; the objects are hidden but stay in allEffectObjs.
        var effectList = new List<GameObject>(allEffectObjs.Values);
        for (var i = 0; i < effectList.Count; i++)
            effectList[i].AFHide();
    }

    /// <summary>
    /// 获取环任务奖励
    /// </summary>
    /// <returns></returns>
    private  Dictionary<int, int> CountRingReward(int ringType, int from, int to)
    {
        // Builds the ids ringType * 1000 + ring for each ring from 'from' to 'to' inclusive;
        // ringType 4 over 1..20 gives 4001..4020, and from > to gives an empty map.
        var ringIDs = new List<int>();

        for (var i = from; i <= to; i++)
        {
            var ringID = ringType*1000 + i;
            ringIDs.Add(ringID);
        }

        var totalRewardsMap = new Dictionary<int, int>();
        // Every ring adds its front reward, and only the last id in the range also adds its extra
        // reward.
        for (var i = 0; i < ringIDs.Count; i++)
        {
            var ringId = ringIDs[i];
            var rec = JsonDB.Get_taskringrewardDB(ringId);
            CountOneRewards(totalRewardsMap, rec._t_reward_front);
            //第20环存在额外奖励 
            if (i == ringIDs.Count - 1)
                CountOneRewards(totalRewardsMap, rec._t_exreward_show);
        }
        return totalRewardsMap;
    }

    /// <summary>
    /// 统计单个奖励
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="rewardId"></param>
    private  void CountOneRewards(Dictionary<int, int> dic, int rewardId)
    {
        // Parses one reward id and folds each entry into the running totals.
        var sAward = Global.ParseAwardMsg(rewardId);
        for (var j = 0; j < sAward.Count; j++)
            AutoAddDic(dic, sAward[j].typeId, sAward[j].num);
    }

    /// <summary>
    /// 统计数据
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private  void AutoAddDic(Dictionary<int, int> dic, int key, int value)
    {
        // Sums counts for a repeated item id; adding 2 and then 3 for the same id leaves 5.
        if (dic.ContainsKey(key))
        {
            var a = dic[key] + value;
            dic[key] = a;
        }
        else
        {
            dic.Add(key, value);
        }
    }

    /// <summary>
    /// 进入帮会
    /// </summary>
    /// <param name="go"></param>
    public void EnterGuildClick(GameObject go)
    {
        // Closes every window before opening the guild system panel.
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(EM_SYSTEM_UI.EM_GUILD, null);
    }

    /// <summary>
    /// 前往
    /// </summary>
    /// <param name="go"></param>
    public void GotoNowClick(GameObject go)
    {
        // Navigation happens only for a task in state 2; the displayed target text is passed
        // together with the task id.
        if (nowTask != null && nowTask.mState == 2)
        {
            UIManager.GetInstance().Close("afmenu");
            XmlDataParse.mInstance.StartToGetTask(taskTarget_lbl.text, nowTask.mTaskID);
        }
    }

    /// <summary>
    /// 快速完成所有任务
    /// </summary>
    /// <param name="go"></param>
    public void OnekeyFinishAllClick(GameObject go)
    {
        if (nowTask == null)
            return;
        var price = DisplayGround.taskPublicDef._guildprice;
        // Same formula as ShowOnekeyPrice, so the confirmation shows the total from the label.
        var totalPrice = (mTaskMaxNum - mTaskFinNum)*price;
        if (!string.IsNullOrEmpty(DisplayGround.taskPublicDef._guilidDoubExp))
        {
            var arr = DisplayGround.taskPublicDef._guilidDoubExp.Split(';');
            if (arr.Length > 1)
                totalPrice += StringExpand.AFToInt(arr[1])*(mTaskMaxNum - mTaskFinNum);
        }
        //如果是礼卷或者捐献点 增加提示框
        if (DisplayGround.taskPublicDef._guildFinishMonyId == 19009 || DisplayGround.taskPublicDef._guildFinishMonyId == 19008)
        {
            // For the two item ids checked above, the request is sent only when the player
            // confirms the tip; any other currency sends it at once.
            var itemName = JsonDB.Get_itemdefDB(DisplayGround.taskPublicDef._guildFinishMonyId)._name;
            var type = Global.GetGlobalConfig("TASK_QUICK_FINISH_COST");
            if (string.IsNullOrEmpty(type))
            {
                // A missing config value is treated as "1".
                type = "1";
            }

            var pTip = new TipParam();
            pTip.Title = Global.GetTip("A_U_G_P_L_10119");
            // "1" and "2" share one text; "3" adds the name of item 19008; any other value leaves
            // Text unset.
            if (type.Equals("1") || type.Equals("2"))
            {
                pTip.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", totalPrice, itemName);
            }
            else if (type.Equals("3"))
            {
                pTip.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_3", totalPrice, itemName, JsonDB.Get_itemdefDB(19008)._name);
            }

            pTip.RCallBack = () => {
                // The callback reads nowTask at confirmation time, so if a different task was
                // shown in the meantime, its id is sent instead.
                Global.mInterClient.LuaMsg("task", 105, nowTask.mTaskID.ToString());
            };
            MsgDispatch.SendMsg(ENUM_PopEvent.ENUM_PopEvent_Tip, pTip);
        }
        else
        {
            Global.mInterClient.LuaMsg("task", 105, nowTask.mTaskID.ToString());
        }
    }

    /// <summary>
    /// 快速做完当前任务
    /// </summary>
    /// <param name="go"></param>
    public void FinishTaskClick(GameObject go)
    {
        if (nowTask == null)
            return;
        // Sent only in state 3; nType 1 here and nType 2 in DoubleFinishTaskClick select the
        // finish kind on the same task 115 message.
        if (nowTask.mState == 3)
        {
            var req = new TaskInfo.C_S_Finish_Task();
            req.nType = 1;
            req.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg("task", 115, req);
        }
    }

    /// <summary>
    /// 双倍完成
    /// </summary>
    /// <param name="go"></param>
    public void DoubleFinishTaskClick(GameObject go)
    {
        if (nowTask == null)
            return;
        if (nowTask.mState == 3)
        {
            var req = new TaskInfo.C_S_Finish_Task();
            req.nType = 2;
            req.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg("task", 115, req);
        }
    }

    /// <summary>
    /// 接取任务按钮
    /// </summary>
    /// <param name="go"></param>
    public void GetTaskClick(GameObject go)
    {
        if (nowTask == null)
            return;
        // Accepting and refreshing share task message 114, distinguished by nType (2 here, 1 in
        // RefreshTaskClick); no state check is made.
        var req = new TaskInfo.C_S_Refresh_Receive_Task();
        req.nType = 2;
        req.nTaskID = nowTask.mTaskID;
        Global.SendLuaMsg("task", 114, req);
    }

    /// <summary>
    /// 刷新任务按钮
    /// </summary>
    /// <param name="go"></param>
    public void RefreshTaskClick(GameObject go)
    {
        if (nowTask == null)
            return;
        var req = new TaskInfo.C_S_Refresh_Receive_Task();
        req.nType = 1;
        req.nTaskID = nowTask.mTaskID;
        Global.SendLuaMsg("task", 114, req);
    }

    /// <summary>
    /// 一键完成任务
    /// </summary>
    /// <param name="go"></param>
    public void OnekeyFinishClick(GameObject go)
    {
        if (nowTask == null)
            return;
        // Single-task form of OnekeyFinishAllClick: the confirmation rules are the same, but the
        // tip shows the flat price and the request is task 101.
        var price = DisplayGround.taskPublicDef._guildprice;
        if (DisplayGround.taskPublicDef._guildFinishMonyId == 19009 || DisplayGround.taskPublicDef._guildFinishMonyId == 19008)
        {
            var itemName = JsonDB.Get_itemdefDB(DisplayGround.taskPublicDef._guildFinishMonyId)._name;
            var type = Global.GetGlobalConfig("TASK_QUICK_FINISH_COST");
            if (string.IsNullOrEmpty(type))
            {
                type = "1";
            }

            var pTip = new TipParam();
            pTip.Title = Global.GetTip("A_U_G_P_L_10119");
            if (type.Equals("1") || type.Equals("2"))
            {
                pTip.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", price, itemName);
            }
            else if (type.Equals("3"))
            {
                pTip.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_3", price, itemName, JsonDB.Get_itemdefDB(19008)._name);
            }

            pTip.RCallBack = () => {
                var request = new TaskInfo.C_S_OneKeyFinish_SingleTask();
                // Like the all-tasks version, this reads nowTask when the player confirms, not
                // when the button was clicked.
                request.nTaskID = nowTask.mTaskID;
                Global.SendLuaMsg("task", 101, request);
            };
            MsgDispatch.SendMsg(ENUM_PopEvent.ENUM_PopEvent_Tip, pTip);
        }
        else
        {
            var request = new TaskInfo.C_S_OneKeyFinish_SingleTask();
            request.nTaskID = nowTask.mTaskID;
            Global.SendLuaMsg("task", 101, request);
        }
    }

    /// <summary>
    /// 窗口开关声
    /// </summary>
    public  void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public GuildTaskPanelView()
    {
        // Created in the constructor, so these collections exist before Awake and every later
        // Unity callback.
        rewardItemList = new List<PubItemView>();
        exRewardItemList = new List<PubItemView>();
        starList = new List<UISprite>();
        allEffectObjs = new Dictionary<string, GameObject>();
    }
}
