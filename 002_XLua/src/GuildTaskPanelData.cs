/*
 * Drives one task panel that serves two task lines, chosen by the menu uid: "1109" (task IDs
 * 2001–3000, ring reward type 3) and "1110" (task IDs 3001–4000, ring reward type 4). Requestor
 * records the panel type and asks the server for task data through LuaMsg. The reply arrives
 * through listeners registered in Awake, which either show the character's active task in that ID
 * range or switch to an all-finished state. The fields nowTask, isFinish and isNoGuild, set along
 * these paths, gate the go-to, reward-preview and one-key-finish buttons. Reward icons are built
 * into two grids by dispatching BUILDPUBLICITEM after the grids are cleared and one frame has
 * passed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using InterMsg;
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// XLua's Hotfix attribute lets Lua patches replace this class's methods at runtime.
/// </summary>
[Hotfix]
public class GuildTaskPanelData : CustomBehavior
{
    public UISprite sprite_btnOnekey_spr;
    public Transform effectParent_tf;

    public UISprite sprite_btnGoTo_spr;
    public UISprite sprite_btnOneKey_spr;
    public UISprite sprite_btnLook_spr;

    public UILabel label_downTip_lbl;
    public UILabel label_finishNum_lbl;
    public UILabel label_btnGoTo_lbl;
    public UILabel label_btnOneKey_lbl;

    public GameObject objContent;
    public UILabel labelCount;
    public UILabel labelTaskContent;
    public UILabel labelLeftTip;
    public UIGrid rewardItemGrid;
    public UIGrid reward20ItemGrid;

    public GameObject objOneKeyRewardPanel;
    public UILabel labelOneKeyRewardContent;

    /// <summary>
    /// Holds the menu uid. Only "1109" and "1110" are handled; any other value leaves the task ID
    /// range and ring total at 0.
    /// </summary>
    private string panelType;

    /// <summary>
    /// The display name used in the ring label. For "1110" it is replaced by a tip text in
    /// Requestor.
    /// </summary>
    private string panelName;

    /// <summary>
    /// Looked up lazily on the first OnLook and reused afterwards.
    /// </summary>
    private Transform PubBgPrefabParent;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    
    void Awake()
    {
        // Both panels start hidden so nothing shows before task data arrives. The three listeners
        // added here are removed with the same handlers in OnDestroy; message 177 carries a
        // changed InterTask.
        GameObjectExpand.AFHide(objContent);
        GameObjectExpand.AFHide(objOneKeyRewardPanel);

        MsgDispatch.AddListener(GuildTaskPanelLogic.UpdateRewardTask_Data, OnUpdateRewardTaskData);
        MsgDispatch.AddListener(GuildTaskPanelLogic.UpdateGuildTask_Data, OnUpdateGuildTaskData);
        MsgDispatch.AddListener(177, OnTaskChange);
    }

    /// <summary>
    /// panelType must be assigned before GetTotalDring runs, because that method switches on
    /// panelType.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        panelType = menu.menuUid;
        panelName = menu.menu;

        if (menu.menuUid.Equals("1110")) panelName = Global.GetTip("U_A_I_1");

        totalDring = GetTotalDring();

        // Without a guild, the panel shows the default reward from ring row 4001 and greys the
        // look and one-key buttons. It then returns without asking the server for data. The go-to
        // label set here is the text OnGoClick compares against to choose its action.
        if (panelType.Equals("1110"))
        {
            // 如果没有公会
            if (!GuildUtil.IsInGuild())
            {
                isNoGuild = true;
                Global.SetGrey(sprite_btnLook_spr, true);
                Global.SetGrey(sprite_btnOneKey_spr, label_btnOneKey_lbl, true);
                labelCount.text = "[FFFFFFFF]" + panelName + "[-]";
                label_btnGoTo_lbl.text = Global.GetTip("G_T_P_D_11723"); //加入公会
                labelTaskContent.text = Global.GetTip("TIP_GUILD_TASK_NOGUILD_TIP")
                                              .Replace("[FFFFFF]", "[381414]").Replace("[ffffff]", "[381414]");
                SetDefaultGuildTaskReward();
                GameObjectExpand.AFShow(objContent);
                return;
            }
            else
            {
                isNoGuild = false;
                label_btnGoTo_lbl.text = Global.GetTip("A_go_to");
            }
        }

        // Request code 102 is sent for the "1109" panel; 103 is sent for every other type.
        Global.mInterClient.LuaMsg("task", panelType.Equals("1109") ? 102 : 103, "");
    }

    void Start()
    {
        labelLeftTip.text = Global.GetTip("TIP_GUILD_REWARD_LEFTTIP");
        label_downTip_lbl.text = Global.GetTip("TIP_GUILD_REWARD_DOWNTIP");
        LoadEffect();
    }

    void LoadEffect()
    {
        var effectParam = new UIEffectParam();
        effectParam.effectName = "effect_firstrechargebtn";
        effectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        effectParam.parentTf = effectParent_tf;
        // Hides the particles once the effect has loaded, so the effect starts invisible.
        effectParam.loadDoneAction = delegate (GameObject go)
        {
            go.GetComponent<EffectParticleController>().ShowParticleObj(false);
        };
        UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(GuildTaskPanelLogic.UpdateRewardTask_Data, OnUpdateRewardTaskData);
        MsgDispatch.RemoveListener(GuildTaskPanelLogic.UpdateGuildTask_Data, OnUpdateGuildTaskData);
        MsgDispatch.RemoveListener(177, OnTaskChange);
    }

    /// <summary>
    /// Does nothing unless the panel is "1110" and ring reward row 4001 exists. Only that row's
    /// extra reward is placed into the 20-ring grid.
    /// </summary>
    private void SetDefaultGuildTaskReward()
    {
        if (panelType == "1110")
        {
            var def = JsonDB.Get_taskringrewardDB(4001);
            if (def != null)
            {
                ForeachCreateRewardItem(def._t_exreward_show, reward20ItemGrid.transform);
                reward20ItemGrid.Reposition();
            }
        }
    }

    public void OnToGuild()
    {
        SystemOpenUtil.OpenPanel(1058);
    }

    /// <summary>
    /// Ignored when all rings are finished or the player has no guild.
    /// </summary>
    public void OnLook()
    {
        if (!isFinish && !isNoGuild)
        {
            if (PubBgPrefabParent == null)
            {
                PubBgPrefabParent = objOneKeyRewardPanel.transform.Find("PubBgPrefabParent");
            }

            // The shared background is built only when no child with this name exists yet, so
            // reopening the popup does not stack backgrounds.
            if (PubBgPrefabParent.Find("PubBgPrefab(clone)") == null)
            {
                var p1 = PubBgPrefabView.BuildPubBgPrefabParam(
                    Global.GetTip("G_T_P_1"),
                    PubBgPrefabParent,
                    OnOneKeyRewardClose, PubBgPrefabType.BgType2, 480, 364);
                p1.isBgShieldClosed = true;
                MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, p1, true);
            }

            int taskType = panelType.Equals("1110") ? 4 : 3; //不同任务类型的id不一样 公会悬赏3 公会4
            // mParam_4 is the current ring number, the same value ShowTaskDetail uses to build the
            // ring reward key.
            int rewardQuality = nowTask.mParam_4;

            // Sums rewards from the current ring through the last ring. Example: guild ring 18 of
            // 20 reads rows 4018, 4019 and 4020.
            var rewardTotal = CountRingReward(taskType, rewardQuality, totalDring);

            var sb = new StringBuilder();
            foreach (var reward in rewardTotal)
            {
                var key = reward.Key;
                var value = reward.Value;
                // Items missing from mItemDesp2 are logged and left out of the list.
                if (InterClient.mItemDesp2.ContainsKey(key))
                {
                    var itemDef = InterClient.mItemDesp2[key];
                    sb.Append("[381414FF]" + itemDef._DB._name + "[-][078707]  " + value + " [-]" + "\n");
                }
                else
                {
                    LoggerHelper.Error("!!! 物品表无该物品 ：" + key);
                }
            }

            labelOneKeyRewardContent.text = sb.ToString();
            GameObjectExpand.AFShow(objOneKeyRewardPanel);

            // Raises the popup to layer 10 so it draws above the panel.
            UIManager.GetInstance().ChangeInternalLayer(objOneKeyRewardPanel, 10);
        }
    }

    public void OnOneKeyFinish()
    {
        if (!isFinish && !isNoGuild)
        {
            var newPriceNum = 0; // 一键完成价格
            var percentTaskMaxRings = 0; // 任务最大环数

            switch (panelType)
            {
                case "1109":
                    newPriceNum = DisplayGround.taskPublicDef._rewardprice;
                    percentTaskMaxRings = DisplayGround.taskPublicDef._rewardring;
                    break;
                case "1110":
                    newPriceNum = DisplayGround.taskPublicDef._guildprice;
                    percentTaskMaxRings = DisplayGround.taskPublicDef._guildring;
                    break;
            }

            // Cost covers the current ring and every ring after it. Example: max ring 20, current
            // ring 18, price 50 gives (20 − 18 + 1) × 50 = 150.
            var needNum = ((percentTaskMaxRings - nowTask.mParam_4) + 1) * newPriceNum;

            var copper = JsonDB.Get_itemdefDB(19009)._name;
            var gold = JsonDB.Get_itemdefDB(19008)._name;

            // The config value picks the tip. An empty value falls back to "1". "1" uses the name
            // of item 19009, "2" uses the name of item 19008, and "3" uses both names with a
            // different tip key.
            var afOtherCost = Global.GetGlobalConfig("TASK_QUICK_FINISH_COST");
            if (string.IsNullOrEmpty(afOtherCost)) afOtherCost = "1";

            var tParam = new TipParam();
            tParam.Title = Global.GetTip("A_U_G_P_L_10119");
            if (afOtherCost.Equals("1"))
                tParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", needNum, copper);
            else if (afOtherCost.Equals("2"))
                tParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_1", needNum, gold);
            else if (afOtherCost.Equals("3"))
                tParam.Text = Global.GetTip("TIP_GUILD_RWWARD_ONEKEYTIP_3", needNum, copper, gold);

            // Runs only on confirm. It sends 104 for the "1109" panel and 105 otherwise, together
            // with the current task ID.
            tParam.RCallBack = () =>
            {
                Global.mInterClient.LuaMsg("task", panelType.Equals("1109") ? 104 : 105, nowTask.mTaskID.ToString());
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tParam, true);
            return;
        }
        // When all rings are finished, the click does nothing; only the no-guild case shows an
        // alert.
        if (isNoGuild)
        {
            Global.Alert(Global.GetTip("TIP_DAILYPANEL_NOGUILD"));
        }
    }

    public void OnHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", panelType.Equals("1109") ? 1003 : 1004, false);
    }

    public void OnGoClick()
    {
        if (!isFinish)
        {
            // The button label acts as state. It matches the join-guild tip only when Requestor
            // found no guild, and matches the go-to tip otherwise.
            if (label_btnGoTo_lbl.text.Equals(Global.GetTip("G_T_P_D_11723")))
            {
                OnToGuild();
            }
            else if (label_btnGoTo_lbl.text.Equals(Global.GetTip("A_go_to")))
            {
                // Closes "afmenu" before passing the displayed task text and ID to the task
                // pathing.
                UIManager.GetInstance().Close("afmenu");
                XmlDataParse.mInstance.StartToGetTask(labelTaskContent.text, nowTask.mTaskID);
            }
        }
    }

    public void OnOneKeyRewardClose()
    {
        GameObjectExpand.AFHide(objOneKeyRewardPanel);
    }

    /// <summary>
    /// Handles the "1109" reply; OnUpdateGuildTaskData does the same for "1110". A negative
    /// finished count is clamped to 0. State 0 means a task is still active; any other state shows
    /// the finished rewards carried in iItems.
    /// </summary>
    private void OnUpdateRewardTaskData(object param)
    {
        var mTaskInfo = param as TaskInfo.TaskInfo;
        if (mTaskInfo != null)
        {
            if (!panelType.Equals("1109")) return;
            mTaskFinNum = mTaskInfo.iTaskFinNum < 0 ? 0 : mTaskInfo.iTaskFinNum;
            mTaskMaxNum = mTaskInfo.iTaskMaxNum;

            if (mTaskInfo.iTaskState == 0)
            {
                GameObjectExpand.AFShow(objContent);
                RefreshPanel();
                return;
            }

            // 全提交任务完成
            ShowAllFinish(mTaskInfo.iItems);
        }
    }

    private void OnUpdateGuildTaskData(object param)
    {
        var mTaskInfo = param as TaskInfo.TaskInfo;
        if (mTaskInfo != null)
        {
            if (!panelType.Equals("1110")) return;
            mTaskFinNum = mTaskInfo.iTaskFinNum < 0 ? 0 : mTaskInfo.iTaskFinNum;
            mTaskMaxNum = mTaskInfo.iTaskMaxNum;

            if (mTaskInfo.iTaskState == 0)
            {
                GameObjectExpand.AFShow(objContent);
                RefreshPanel();
                return;
            }

            // 全提交任务完成
            ShowAllFinish(mTaskInfo.iItems);
        }
    }

    /// <summary>
    /// Refreshes only for guild or reward task IDs. Other tasks leave the panel as it is.
    /// </summary>
    private void OnTaskChange(object param)
    {
        var task = (InterTask) param;
        if (task == null) return;

        var taskId = task.mTaskID;
        if (InterTask.IsGuildTask(taskId) || InterTask.IsRewardTask(taskId))
        {
            RefreshPanel();
        }
    }

    /// <summary>
    /// With no matching active task, the panel keeps its current contents. Otherwise the first task
    /// in enumeration order is shown.
    /// </summary>
    void RefreshPanel()
    {
        var taskList = CollectTask();
        if (taskList.Count == 0) return;

        ShowTaskDetail(taskList[0]);
    }

    /// <summary>
    /// Keeps tasks whose ID lies in the inclusive range for the panel type and whose mState is not
    /// 0. The dictionary keys are cast to int.
    /// </summary>
    private List<InterTask> CollectTask()
    {
        var minn = 0; // 最小任务ID
        var maxx = 0; // 最大任务ID

        switch (panelType)
        {
            case "1110": //公会
                minn = 3001;
                maxx = 4000;
                break;
            case "1109": //每日悬赏
                minn = 2001;
                maxx = 3000;
                break;
        }

        var taskList = new List<InterTask>();
        foreach (KeyValuePair<object, object> entry in Global.mInterClient.mMainCharacter.mTasks)
        {
            var id = (int) entry.Key;
            var task = entry.Value as InterTask;

            if (minn <= id && id <= maxx && task.mState != 0)
            {
                taskList.Add(task);
            }
        }

        return taskList;
    }

    /// <summary>
    /// Finished and maximum counts copied from the latest server reply, shown as "fin/max".
    /// </summary>
    private int mTaskFinNum;
    private int mTaskMaxNum;

    private InterTask nowTask;

    private bool isNoGuild;
    private bool isFinish;

    /// <summary>
    /// The last ring number for the panel type, read in Requestor. It is the upper bound for
    /// OnLook's reward total and the ring shown when all rings are finished.
    /// </summary>
    private int totalDring;

    private void ShowTaskDetail(InterTask task)
    {
        // nowTask is assigned before the reward check, so it is updated even when the ring row is
        // missing.
        nowTask = task;

        var taskDef = Global.uiMsgReceive._DisplayGround.GetTaskXDef(nowTask.mTaskID, nowTask.mState);
        // Key is type × 1000 + ring. Example: guild ring 7 gives 4007, and reward ring 7 gives
        // 3007.
        var rewardDef = JsonDB.Get_taskringrewardDB((panelType.Equals("1110") ? 4 : 3) * 1000 + nowTask.mParam_4);

        if (rewardDef == null) return;

        label_btnOneKey_lbl.text = Global.GetTip("G_T_P_6");
        Global.SetGrey(sprite_btnOneKey_spr, label_btnOneKey_lbl, false);
        Global.SetGrey(sprite_btnGoTo_spr, label_btnGoTo_lbl, false);
        Global.SetGrey(sprite_btnLook_spr, false);
        isFinish = false;

        // The ring number indexes NumberToCharacter to produce the ring text.
        labelCount.text = Global.GetTip("G_T_P_D_11725", panelName, Global.NumberToCharacter[nowTask.mParam_4]);
        labelTaskContent.text = XmlDataParse.mInstance.mTaskMap[nowTask.mTaskID].GetDespFromSecondLine()
            .Replace("[FFFFFF]", "[381414]").Replace("[ffffff]", "[381414]");

        label_finishNum_lbl.text = Global.GetTip("TIP_GUILD_REWARD_FINISHNUM",
            mTaskFinNum + "/" + mTaskMaxNum);

        // Stops any earlier reward coroutine so two runs cannot fill the grids at the same time.
        // These coroutines run on UIMsgReceive.instance, not on this component.
        if (corShowReward != null)
        {
            UIMsgReceive.instance.StopCoroutine(corShowReward);
        }

        corShowReward = UIMsgReceive.instance.StartCoroutine(ShowReward(
            rewardDef._t_reward_front,
            rewardDef._t_exreward_show));

        // Widens the label's background sprite to fit long text. Example: label width 120 gives a
        // sprite width of 207. At width 88 or less, the sprite is left unchanged.
        var srite = labelCount.transform.GetComponentInChildren<UISprite>();
        if (srite != null && labelCount.width > 88)
        {
            srite.width = labelCount.width + 87;
        }
    }

    private Coroutine corShowReward;

    /// <summary>
    /// Clears both grids and waits one frame, so the removed children are gone before the new items
    /// are added and the grids repositioned.
    /// </summary>
    private IEnumerator ShowReward(int rewardId, int reward20Id)
    {
        ClearItems();
        yield return null;

        ForeachCreateRewardItem(rewardId, rewardItemGrid.transform);
        ForeachCreateRewardItem(reward20Id, reward20ItemGrid.transform);

        rewardItemGrid.Reposition();
        reward20ItemGrid.Reposition();
    }

    private void ForeachCreateRewardItem(int rewardId, Transform parent)
    {
        var rewards = Global.ParseAwardMsg(rewardId);
        for (int i = 0; i < rewards.Count; i++)
        {
            CreateRewardItem(rewards[i].typeId, rewards[i].num, parent);
        }
    }

    private void CreateRewardItem(int typeID, int number, Transform parent)
    {
        var rewardItemParam = new UtilItemParam();
        rewardItemParam.mParent = parent;
        rewardItemParam.mLocalPos = Vector3.zero;
        rewardItemParam.mTypeID = typeID;
        rewardItemParam.mZipNum = number;
        rewardItemParam.ShowTag = false;
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, rewardItemParam, true);
    }

    /// <summary>
    /// Finished state. The ring label shows the last ring, all three buttons are greyed, and
    /// isFinish blocks the button handlers.
    /// </summary>
    private void ShowAllFinish(List<TaskInfo.ItemInfo> itemList)
    {
        labelTaskContent.text = Global.GetTip("TIP_GUILD_REWARD_FINISHTIP")
            .Replace("[FFFFFF]", "[381414]").Replace("[ffffff]", "[381414]");
        label_btnOneKey_lbl.text = Global.GetTip("B_X_I_1");

        labelCount.text = "[FFFFFFFF]" + panelName;
        labelCount.text =
            Global.GetTip("G_T_P_D_11725", panelName, Global.NumberToCharacter[totalDring]);
        label_finishNum_lbl.text = label_finishNum_lbl.text =
            Global.GetTip("TIP_GUILD_REWARD_FINISHNUM", mTaskFinNum + "/" + mTaskMaxNum);
        Global.SetGrey(sprite_btnOneKey_spr, label_btnOneKey_lbl, true);
        Global.SetGrey(sprite_btnGoTo_spr, label_btnGoTo_lbl, true);
        Global.SetGrey(sprite_btnLook_spr, true);
        isFinish = true;

        // Started on this component, unlike ShowReward, so it is not stopped through
        // corShowReward.
        StartCoroutine(ReCreateItems(itemList));

        var srite = labelCount.transform.GetComponentInChildren<UISprite>();
        if (srite != null && labelCount.width > 88)
        {
            srite.width = labelCount.width + 87;
        }
    }

    /// <summary>
    /// Shows only reward items that TaskUtil accepts for the player's job, all in the 20-ring grid.
    /// The content panel is revealed only after the items are built.
    /// </summary>
    private IEnumerator ReCreateItems(List<TaskInfo.ItemInfo> itemList)
    {
        ClearItems();
        yield return null;

        foreach (var item in itemList)
        {
            if (!TaskUtil.IsMyJobReward(item.iJob))
            {
                continue;
            }

            CreateRewardItem(item.iItemid, item.iNum, reward20ItemGrid.transform);
        }

        reward20ItemGrid.Reposition();
        GameObjectExpand.AFShow(objContent);
    }

    private void ClearItems()
    {
        NGUITools.DestroyChildren(rewardItemGrid.transform);
        NGUITools.DestroyChildren(reward20ItemGrid.transform);
    }

    /// <summary>
    /// Builds one key per ring from `from` through `to` inclusive. When `from` is greater than
    /// `to`, the result is an empty dictionary.
    /// </summary>
    private Dictionary<int, int> CountRingReward(int ringType, int from, int to)
    {
        var list = new List<int>();
        for (int i = from; i <= to; i++)
        {
            var taskid = ringType * 1000 + i;
            list.Add(taskid);
        }

        var total = new Dictionary<int, int>();
        for (int i = 0; i < list.Count; i++)
        {
            var def = JsonDB.Get_taskringrewardDB(list[i]);

            CountOneRewards(total, def._t_reward_front);

            // The extra reward is added only for the last ring in the range. Every ring adds its
            // front reward.
            if (i == list.Count - 1)
            {
                CountOneRewards(total, def._t_exreward_show);
            }
        }

        return total;
    }

    private void CountOneRewards(Dictionary<int, int> dic, int rewardId)
    {
        var rewards = Global.ParseAwardMsg(rewardId);
        for (int i = 0; i < rewards.Count; i++)
        {
            AutoAddDic(dic, rewards[i].typeId, rewards[i].num);
        }
    }

    /// <summary>
    /// Sums amounts for repeated item IDs. Example: two rings each giving 100 of one item leave 200
    /// under that key.
    /// </summary>
    private void AutoAddDic(Dictionary<int, int> dic, int key, int value)
    {
        if (dic.ContainsKey(key))
        {
            var afS = dic[key] + value;
            dic[key] = afS;
        }
        else
        {
            dic.Add(key, value);
        }
    }

    /// <summary>
    /// Returns the maximum ring count for the panel type, or 0 for an unhandled type.
    /// </summary>
    private int GetTotalDring()
    {
        switch (panelType)
        {
            case "1109":
                return DisplayGround.taskPublicDef._rewardring;
            case "1110":
                return DisplayGround.taskPublicDef._guildring;
        }

        return 0;
    }
}
