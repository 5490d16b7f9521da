/*
 * Drives one row of the mini task list: it renders a task or an achievement target, runs an
 * optional countdown, and routes clicks by task kind. The constructor subscribes to dispatcher
 * messages. The "MiniTaskItemData_Awake" message then hands over the view holder, and this logic
 * installs its callbacks into it. Init or server-driven handlers set taskData and call
 * RefreshShow. RefreshShow looks up per-kind status text, gates the display on the character's
 * level and starts or stops the countdown coroutine. Message 146 with a matching task id hands the
 * row's content text to XmlDataParse.StartToGetTask. LogicOnDestroy must run to stop the countdown
 * and remove the same listeners the constructor added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AchieveSystem;
using ProtoBuf;
using DataLibrary;

namespace LogicLibrary
{
    /// <summary>
    /// Every method other than the constructor reads data, so each one depends on the awake message
    /// having run first.
    /// </summary>
    public class MiniTaskItemLogic
    {
        /// <summary>
        /// View holder for this row, taken from the first awake message; a later awake message
        /// keeps the existing holder and only reinstalls the callbacks.
        /// </summary>
        public MiniTaskItemData data;
        /// <summary>
        /// When set, the row shows an achievement target, and clicks go to the achievement's link
        /// or panel instead of the task branches.
        /// </summary>
        public TaskDisplayAchInfo targetInfo;
        public TaskData taskData;

        /// <summary>
        /// One-second click debounce for the fly shoes button; it is cleared in LogicFlyShoesClick
        /// and set again by ResetFlyShoesClickState or by Init.
        /// </summary>
        private bool canClick = true;
        private Coroutine flyShoesClickCor = null;

        /// <summary>
        /// Remaining countdown seconds. RefreshShow fills it from mParam_4 for ShouHuBianJin tasks,
        /// or from a timestamp for Yabiao tasks, and UpDate_Time lowers it by one per second.
        /// </summary>
        private int taskTime;
        private string taskTimeStr = "";
        //倒计时间
        private float counttime;

        int lefttime;
        int hour;
        int min;
        int sec;
        /// <summary>
        /// Loop guard for UpDate_Time. Setting it to false ends the running countdown at its next
        /// tick.
        /// </summary>
        bool startIsTimer;
        /// <summary>
        /// Pause flag. The code treats 0 as running and 1 as paused; for ShouHuBianJin tasks it is
        /// copied from mParam_2.
        /// </summary>
        int stopIsTimer;

        /// <summary>
        /// The countdown runs on Global.uiMsgReceive rather than on this row's object, so
        /// deactivating the row does not stop it; every refresh and LogicOnDestroy stop it
        /// explicitly.
        /// </summary>
        private Coroutine countTimeCor;

        /// <summary>
        /// Tip keys shown in place of the task content when the character's level is below the task
        /// level; the main-task variant also receives the required level string.
        /// </summary>
        private string TIP_MINITASK_MAINUPLEVELTIP = "TIP_MINITASK_MAINUPLEVELTIP";
        private string TIP_MINITASK_UPLEVELTIP = "TIP_MINITASK_UPLEVELTIP";

        /// <summary>
        /// Toggles the selection effect only for rows that configure a selectEffectName; otherwise
        /// the effect sprite keeps its current state.
        /// </summary>
        public void SetSelect(bool select)
        {
            if (!string.IsNullOrEmpty(data.selectEffectName))
            {
                this.data.effect_spr.gameObject.SetActive(select);
            }
        }

        /// <summary>
        /// The four listeners added here are removed only in LogicOnDestroy, using the same keys
        /// and handlers, so an instance stays subscribed until that callback runs.
        /// </summary>
        public MiniTaskItemLogic()
        {
            AllaNor.MsgDispatch.AddListener("MiniTaskItemData_Awake", this.Awake);
            AllaNor.MsgDispatch.AddListener("MiniTaskItemData_Update", this.Update);
            AllaNor.MsgDispatch.AddListener(146, this.CheckTaskState);
            AllaNor.MsgDispatch.AddListener("RunBusinessTaskPanelLogic_UPDATE_FINISH_TASK_COUNT", this.UpdateFinishTaskCount);
        }

        /// <summary>
        /// The param must be a MiniTaskItemData, because the cast throws otherwise. Each delegate
        /// installed below lets the view holder call back into this logic, which is how clicks,
        /// reset and destroy reach it.
        /// </summary>
        private void Awake(object param)
        {
            if (this.data == null)
            {
                this.data = (MiniTaskItemData)param;
            }

            this.data.LogicOnDestroy = this.LogicOnDestroy;
            this.data.LogicStart = this.LogicStart;
            this.data.LogicOnReset = this.LogicOnReset;
            this.data.LogicOnItemClick = this.LogicOnItemClick;
            this.data.LogicOnItemClickNew = this.LogicOnItemClickNew;
            this.data.LogicOnHelpClick = this.LogicOnHelpClick;
            this.data.LogicOneKeyClick = this.LogicOneKeyClick;
            this.data.LogicFlyShoesClick = this.LogicFlyShoesClick;
            this.data.LogicBpActGCLDTaskClickNew = this.LogicOnGCLDTaskClickNew;
            this.data.LogicOnClickItem = this.LogicOnClickItem;
        }

        private void Update(object param)
        {
        }

        /// <summary>
        /// Stops the countdown before unregistering the listeners. Clearing startIsTimer also ends
        /// the countdown loop if it is still running on the shared behaviour.
        /// </summary>
        private void LogicOnDestroy(object param)
        {
            if (countTimeCor != null)
            {
                Global.uiMsgReceive.StopCoroutine(countTimeCor);
                countTimeCor = null;
            }
            startIsTimer = false;
            AllaNor.MsgDispatch.RemoveListener("MiniTaskItemData_Awake", this.Awake);
            AllaNor.MsgDispatch.RemoveListener("MiniTaskItemData_Update", this.Update);
            AllaNor.MsgDispatch.RemoveListener(146, this.CheckTaskState);
            AllaNor.MsgDispatch.RemoveListener("RunBusinessTaskPanelLogic_UPDATE_FINISH_TASK_COUNT", this.UpdateFinishTaskCount);
        }

        private void LogicStart(object param)
        {
        }

        /// <summary>
        /// The param must be a boxed bool. Clearing taskData makes RefreshShow and CheckTaskState
        /// return early until Init binds a new task.
        /// </summary>
        private void LogicOnReset(object param)
        {
            this.taskData = null;
            this.data.gameObject.SetActive((bool)param);
        }

        /// <summary>
        /// Rebinds the row to a task: it stops any pending fly shoes reset, re-enables the button
        /// click and redraws. RefreshShow does nothing if the row's object is inactive at this
        /// point.
        /// </summary>
        public void Init(TaskData taskData)
        {
            if (this.flyShoesClickCor != null)
            {
                this.data.StopCoroutine(this.flyShoesClickCor);
            }
            this.taskData = taskData;
            this.canClick = true;
            this.RefreshShow();
        }

        /// <summary>
        /// Besides answering the check, this clears taskTimeStr for tasks that are not
        /// ShouHuBianJin, which RefreshShow relies on when it calls it in the timer section.
        /// </summary>
        private bool IsShouHuBianJinTask(int taskId)
        {
            bool ret = false;
            if (InterMsg.InterTask.IsShouHuBianJinTask(taskId))
            {
                ret = true;
            }
            else
            {
                taskTimeStr = "";
            }
            return ret;
        }

        /// <summary>
        /// Shows taskTime before each one-second wait, then decrements it. Example: taskTime 2
        /// shows 2, 1 and 0 seconds; it then becomes -1, the loop exits and the label is emptied.
        /// The loop also exits early when taskData is cleared, the state leaves 2 or startIsTimer
        /// turns false. When paused (stopIsTimer not 0), it instead stops countTimeCor, which is
        /// normally this coroutine itself.
        /// </summary>
        IEnumerator UpDate_Time()
        {
            if (stopIsTimer == 0)
            {
                LoggerHelper.Debug("对话==NPC==任务倒计时==" + taskTime.ToString() + "==是否暂停==" + this.taskData.mParam_2.ToString() + "==自动==" + taskData.mParam_3.ToString());
                counttime = 0;
                while (taskData != null && taskData.mState == 2 && taskTime >= 0 && startIsTimer == true)
                {
                    // Splits seconds into parts, e.g. 3725: hour 3725/3600 = 1, min 3725%3600/60 =
                    // 125/60 = 2, sec 3725%60 = 5.
                    min = taskTime % 3600 / 60;
                    hour = taskTime / 3600;
                    sec = taskTime % 60;
                    string time = TimeFormatHelper.TimeToDisplay(hour, min, sec, false, true, true);
                    taskTimeStr = time;
                    this.data.taskTimer_lbl.text = this.taskTimeStr;
                    // The wait comes before the decrement, so the starting value is visible for a
                    // full second.
                    yield return WaitForSecondsCache.WaitForSeconds_1;
                    taskTime--;
                }
                this.data.taskTimer_lbl.text = "";
            }
            else
            {
                if (countTimeCor != null)
                {
                    Global.uiMsgReceive.StopCoroutine(countTimeCor);
                }
                yield return null;
            }
        }

        /// <summary>
        /// Shows an achievement target instead of a task. It finds the achievement row, then its
        /// page row through _t_page, and builds a "progress/target" string from info.exp and
        /// _t_task_param1. If either row is missing, both labels keep their old text, but the fly
        /// shoes button is still hidden.
        /// </summary>
        public void InitTargetData(TaskDisplayAchInfo info)
        {
            this.targetInfo = info;
            achievementDB db = JsonDB.Get_achievementDB(info.achieveID);
            if (db != null)
            {
                achievement_attrDB attrDB = JsonDB.Get_achievement_attrDB(db._t_page);
                if (attrDB != null)
                {
                    long exp = info.exp;
                    string condition = "";
                    if (db._isLevelTarget == 1)
                    {
                        // Level targets are shown as total-level strings when GetRebornLevel
                        // reports a value above 0, and as plain numbers otherwise; this applies to
                        // both the target and the current value.
                        string levelStr = Global.GetRebornLevel(db._t_task_param1) > 0 ? Global.GetTotalLevelString(db._t_task_param1, true, false, false) : db._t_task_param1.ToString();
                        string conditionStr = Global.GetRebornLevel(exp) > 0 ? Global.GetTotalLevelString(exp, true, false, false) : exp.ToString();
                        condition = exp >= db._t_task_param1 ? "[FFFFFFFF]" + conditionStr + "/" + levelStr + "[-]" : "[FFFFFFFF]" + conditionStr + "/" + levelStr + "[-]";
                    }
                    else
                    {
                        condition = exp >= db._t_task_param1 ? "[FFFFFFFF]" + exp.ToString() + "/" + db._t_task_param1.ToString()+ "[-]" : "[FFFFFFFF]" + exp.ToString() + "/" + db._t_task_param1.ToString()+ "[-]";
                    }
                    // The progress string is inserted into the achievement name template as
                    // placeholder {0}; string.Format throws if the template references a higher
                    // index.
                    string content = string.Format(db._t_name, condition);
                    this.data.taskName_lbl.text = "[E6974E]" + Global.GetTip("M_T_I_6") + attrDB._name;
                    this.data.content_lbl.text = "[E6974E]" + content + "[-]";
                }
            }
            GameObjectExpand.AFHide(this.data.flyShoes_btn.gameObject);
        }

        public void SetCondition(int exp)
        { 
        }

        /// <summary>
        /// Rebuilds the whole row from taskData: title with status, content, per-kind side effects
        /// and the countdown. It returns without drawing when data, taskData or mDesp is null, or
        /// when the row's object is inactive; those changes then wait for the next call.
        /// </summary>
        public void RefreshShow()
        {
            if (this.data == null || this.taskData == null || taskData.mDesp == null)
            {
                return;
            }
            if (!this.data.gameObject.activeSelf)
            {
                return;
            }
            string resultData = taskData.mDesp;
            string desp = "";
            // The required level from here gates three things below: whether the status text is
            // appended, whether mDesp is shown, and whether auto pathing for this task continues.
            int lvl = InterMsg.InterTask.GetTaskLevel(this.taskData);
            this.data.taskTimer_lbl.text = "";
            // Rows for tasks other than main, reward and guild tasks get the fly shoes button
            // hidden here. For those three kinds this branch leaves the button as it is.
            if (IsShowFlyShoes(this.taskData.mTaskID))
            {
                TaskXDef tmp = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.taskData.mTaskID, this.taskData.mState);
                if (tmp != null)
                {
                }
            }
            else
            {
                GameObjectExpand.AFHide(this.data.flyShoes_btn.gameObject);
            }
            // Tasks in state 2 get a green color tag before their status text.
            string extraString = this.taskData.mState == 2 ? "[4EE556]" : "";
            // The first matching kind wins. Apart from main tasks, the status text comes from that
            // kind's table keyed by taskId*100+state, e.g. task 1234 in state 2 reads key 123402.
            // Each table needs a row for that key, because the result is used without a null
            // check.
            if (InterMsg.InterTask.IsMainTask(taskData.mTaskID))
            {
                TaskXDef tmp = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.taskData.mTaskID, this.taskData.mState);
                if (tmp != null)
                {
                    desp = tmp.t_status_desp;
                }
            }
            else if (InterMsg.InterTask.IsBorderTask(taskData.mTaskID))
            {
                taskborderdefDB db = JsonDB.Get_taskborderdefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsRunBusinessTask(taskData.mTaskID) || taskData.mTaskID == -9999999)
            {
                desp = "";
            }
            else if (InterMsg.InterTask.IsRewardTask(taskData.mTaskID))
            {
                taskrewarddefDB db = JsonDB.Get_taskrewarddefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsGuildTask(taskData.mTaskID))
            {
                taskguilddefDB db = JsonDB.Get_taskguilddefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsBranchTask(taskData.mTaskID))
            {
                taskbranchdefDB db = JsonDB.Get_taskbranchdefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsShouHuBianJinTask(taskData.mTaskID))
            {
                taskGuarddefDB db = JsonDB.Get_taskGuarddefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsWoXinChangDanTask(taskData.mTaskID))
            {
                tasknormalCydefDB db = JsonDB.Get_tasknormalCydefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsDGSL(taskData.mTaskID))
            {
                taskenemyCydefDB db = JsonDB.Get_taskenemyCydefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsFHLYL(taskData.mTaskID))
            {
                taskfhlydefDB db = JsonDB.Get_taskfhlydefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsCTJQ(taskData.mTaskID))
            {
                taskctjqdefDB db = JsonDB.Get_taskctjqdefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsQYZZ(taskData.mTaskID))
            {
                taskqyzzdefDB db = JsonDB.Get_taskqyzzdefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.GongChengLueDi(taskData.mTaskID))
            {
                task_gcldDB db = JsonDB.Get_task_gcldDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsQDTF(taskData.mTaskID))
            {
                taskqdtfdefDB db = JsonDB.Get_taskqdtfdefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;

            }
            else if (InterMsg.InterTask.IsRaisePigTask(taskData.mTaskID))
            {
                task_GuildRaisePigDB db = JsonDB.Get_task_GuildRaisePigDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            else if (InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID))
            {
                // Yabiao tasks in state 2 show no status suffix, and their countdown takes its
                // place.
                if (taskData.mState != 2)
                {
                    task_EscortCarDB db = JsonDB.Get_task_EscortCarDB(taskData.mTaskID * 100 + taskData.mState);
                    desp = db._t_status_desp;
                }
            }
            else if (InterMsg.InterTask.IsDailyTask(taskData.mTaskID))
            {
                taskDailyDefDB db = JsonDB.Get_taskDailyDefDB(taskData.mTaskID * 100 + taskData.mState);
                desp = db._t_status_desp;
            }
            string title = InterMsg.InterTask.GetTaskTypeDesc(taskData.mTaskID);
            // The status suffix is added only when the character meets the task level; below it,
            // the title is just color, kind and name.
            if (Global.mInterClient.mMainCharacter.mLevel >= lvl)
            {
                //设置任务标题
                this.data.taskName_lbl.text = InterMsg.InterTask.GetTaskColor(taskData.mTaskID) + title + taskData.mName + extraString + desp;
            }
            else
            {
                this.data.taskName_lbl.text = InterMsg.InterTask.GetTaskColor(taskData.mTaskID) + title + taskData.mName;
            }

            string tmpDesp1 = "";
            // Any running countdown is stopped before the content and timer are recomputed, so a
            // refresh never leaves two countdowns writing the label.
            if (countTimeCor != null)
            {
                Global.uiMsgReceive.StopCoroutine(countTimeCor);
            }
            this.data.taskTimer_lbl.text = "";

            if (Global.mInterClient.mMainCharacter.mLevel >= lvl)
            {
                // Shows everything after the first newline of mDesp, so the first line acts as a
                // header. For "A\nB\nC" this gives "B\nC"; with no newline, IndexOf returns -1 and
                // the whole string is kept.
                tmpDesp1 = resultData.Substring(resultData.IndexOf("\n") + 1);
            }
            else
            {
                // Below the required level, mDesp must contain "[-]", since Substring with index
                // -1 throws.
                int index = resultData.IndexOf("[-]");
                string tmp = resultData.Substring(0, index);
                if (InterMsg.InterTask.IsMainTask(taskData.mTaskID))
                {
                    tmpDesp1 = Global.GetTip(TIP_MINITASK_MAINUPLEVELTIP, Global.GetTotalLevelString(lvl, false, false, false));
                }
                else
                {
                    tmpDesp1 = Global.GetTip(TIP_MINITASK_UPLEVELTIP);
                }
                //添加不满足等级，取消自动寻路
                if (DisplayMap.mIsDoingTask == true && DisplayMap.mIsDoingTaskID == taskData.mTaskID)
                {
                    DisplayMap.mIsDoingTask = false;
                }

            }
            if (InterMsg.InterTask.IsQDTF(taskData.mTaskID))
            {
                LoggerHelper.Debug("任务菜单栏==内容-->" + tmpDesp1);
            }

            this.data.content_lbl.text = tmpDesp1;
            // Only ShouHuBianJin and Yabiao tasks set taskTime and stopIsTimer here; for other
            // kinds both keep their earlier values, but the timer section below clears the label
            // for them anyway.
            if (InterMsg.InterTask.IsShouHuBianJinTask(taskData.mTaskID))
            {
                stopIsTimer = taskData.mParam_2;
                taskTime = taskData.mParam_4;
            }
            else if (InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID))
            {
                stopIsTimer = 0;
                // mParam_4 is converted with GetDateTimeFrom1970Ticks, and the seconds until then
                // are truncated to int; a time already past gives a negative value, which
                // UpDate_Time exits on at once.
                taskTime = (int)(TimeFormatHelper.GetDateTimeFrom1970Ticks(taskData.mParam_4) - DateTime.Now).TotalSeconds;

            }
            // Publishes mParam_2 as the character's jimaoxin. It survives only when mParam_2 is
            // non-zero and the state is 3; with the static panel null it is also broadcast.
            // Example: mParam_2 5 in state 2 sends 5 and then 0, so jimaoxin ends at 0. With a
            // non-zero value, state 3 and the panel present, nothing is sent or changed.
            if (InterMsg.InterTask.IsCTJQ(taskData.mTaskID))
            {
                if (taskData.mParam_2 != 0)
                {
                    if (JiMaoXinChangePanelView.JiMaoXin==null)
                    {
                        AllaNor.MsgDispatch.SendMsg(JiMaoXinChangePanelView.UPDATE_JIMAOXIN_DATA, taskData.mParam_2);
                        Global.mInterClient.mMainCharacter.jimaoxin = taskData.mParam_2;
                    }
                    if (taskData.mState != 3)
                    {
                        AllaNor.MsgDispatch.SendMsg(JiMaoXinChangePanelView.UPDATE_JIMAOXIN_DATA, 0);
                        Global.mInterClient.mMainCharacter.jimaoxin = 0;
                    }

                }
                else
                {
                    AllaNor.MsgDispatch.SendMsg(JiMaoXinChangePanelView.UPDATE_JIMAOXIN_DATA, 0);
                    Global.mInterClient.mMainCharacter.jimaoxin = 0;
                }
            }
            // Same rules as the jimaoxin block, applied to qiyun and the YunShi panel. In
            // addition, the panel's taskId is recorded whenever mParam_2 is non-zero.
            if (InterMsg.InterTask.IsQYZZ(taskData.mTaskID))
            {
                if (taskData.mParam_2 != 0)
                {
                    YunShiPanelView.taskId = taskData.mTaskID;
                    if (YunShiPanelView.mYunShiPanel == null)
                    {
                        AllaNor.MsgDispatch.SendMsg(YunShiPanelView.UPDATE_QIYUN_DATA, taskData.mParam_2);
                        Global.mInterClient.mMainCharacter.qiyun = taskData.mParam_2;
                    }
                    if (taskData.mState != 3)
                    {
                        AllaNor.MsgDispatch.SendMsg(YunShiPanelView.UPDATE_QIYUN_DATA, 0);
                        Global.mInterClient.mMainCharacter.qiyun = 0;
                    }
                }
                else
                {
                    AllaNor.MsgDispatch.SendMsg(YunShiPanelView.UPDATE_QIYUN_DATA, 0);
                    Global.mInterClient.mMainCharacter.qiyun = 0;
                }
            }
            // Countdown by state for ShouHuBianJin and Yabiao tasks: state 1 clears the label,
            // state 2 shows the time and runs or pauses the countdown, and any other state stops
            // it and clears the label.
            if (IsShouHuBianJinTask(taskData.mTaskID) || InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID))
            {
                if (taskData.mState == 1)
                {
                    min = taskTime % 3600 / 60;
                    hour = taskTime / 3600;
                    sec = taskTime % 60;
                    string time = TimeFormatHelper.TimeToDisplay(hour, min, sec, false, true, true);
                    if (countTimeCor != null)
                    {
                        Global.uiMsgReceive.StopCoroutine(countTimeCor);
                    }
                    taskTimeStr = time;
                    taskTimeStr = "";
                    this.data.taskTimer_lbl.text = taskTimeStr;
                }
                else if (taskData.mState == 2)
                {
                    min = taskTime % 3600 / 60;
                    hour = taskTime / 3600;
                    sec = taskTime % 60;
                    string time = TimeFormatHelper.TimeToDisplay(hour, min, sec, false, true, true);
                    taskTimeStr = time;
                    data.taskTimer_lbl.text = taskTimeStr;
                    // IsShouHuBianJinTask alone satisfies the first condition, so a ShouHuBianJin
                    // task in state 2 always starts a countdown here, and pausing is then handled
                    // inside UpDate_Time through stopIsTimer. A Yabiao task always has stopIsTimer
                    // 0 at this point, so it also starts.
                    if (IsShouHuBianJinTask(taskData.mTaskID) || (InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID) && stopIsTimer == 0) ||
                        (!startIsTimer && stopIsTimer == 0))
                    {
                        startIsTimer = true;
                        if (countTimeCor != null)
                        {
                            Global.uiMsgReceive.StopCoroutine(countTimeCor);
                        }
                        // The countdown restarts on every refresh from the freshly computed
                        // taskTime, which keeps the label in step with the latest task data.
                        countTimeCor = Global.uiMsgReceive.StartCoroutine(UpDate_Time());
                    }
                    else if (IsShouHuBianJinTask(taskData.mTaskID) || (InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID) && stopIsTimer == 1))
                    {
                        if (countTimeCor != null)
                        {
                            Global.uiMsgReceive.StopCoroutine(countTimeCor);
                        }
                        startIsTimer = false;
                    }
                    else if (startIsTimer && stopIsTimer == 1)
                    {
                        if (countTimeCor != null)
                        {
                            Global.uiMsgReceive.StopCoroutine(countTimeCor);
                        }
                        startIsTimer = false;
                    }
                }
                else
                {
                    if (countTimeCor != null)
                    {
                        Global.uiMsgReceive.StopCoroutine(countTimeCor);
                    }
                    taskTimeStr = "";
                    this.data.taskTimer_lbl.text = taskTimeStr;
                }
            }
            else
            {
                if (countTimeCor != null)
                {
                    Global.uiMsgReceive.StopCoroutine(countTimeCor);
                }
                taskTimeStr = "";
                this.data.taskTimer_lbl.text = taskTimeStr;
            }
        }

        /// <summary>
        /// Main, reward and guild tasks are the only kinds for which RefreshShow keeps the fly
        /// shoes button.
        /// </summary>
        private bool IsShowFlyShoes(int taskId)
        {
            bool showFlyShoes = false;
            if (InterMsg.InterTask.IsMainTask(taskId))
            {
                showFlyShoes = true;
            }
            else if (InterMsg.InterTask.IsRewardTask(taskId))
            {
                showFlyShoes = true;
            }
            else if (InterMsg.InterTask.IsGuildTask(taskId))
            {
                showFlyShoes = true;
            }
            return showFlyShoes;
        }

        public TaskData GetTaskData()
        {
            return this.taskData;
        }

        /// <summary>
        /// Returns whether this row should be highlighted. When a task was last clicked, the result
        /// is true only for that task, and the effect sprite is not touched. Otherwise main tasks
        /// are highlighted only if the character meets their level, and all other kinds are shown.
        /// Any exception, such as taskData being null, is logged and returns false.
        /// </summary>
        public bool RefreshTaskEffect()
        {
            try
            {
                if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
                {
                    this.data.effect_spr.gameObject.AFHide();
                    return false;
                }
                if (XmlDataParse.mInstance.lastClickTaskID > 0)
                {
                    if (taskData.mTaskID == XmlDataParse.mInstance.lastClickTaskID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (InterMsg.InterTask.IsMainTask(taskData.mTaskID))
                {
                    int tasklevel = InterMsg.InterTask.GetTaskLevel(taskData);
                    bool bLvlEnough = Global.mInterClient.mMainCharacter.mLevel >= tasklevel;
                    this.data.effect_spr.gameObject.SetActive(bLvlEnough);
                    return bLvlEnough;
                }
                this.data.effect_spr.gameObject.AFShow();
                return true;
            }
            catch (Exception e)
            {
                LoggerHelper.Debug("MiniTaskItemLogic::RefreshTaskEffect 异常:" + (e != null ? e.Message : "null"));
                return false;
            }
        }

        public void HideTaskEffect()
        {
            this.data.effect_spr.gameObject.AFHide();
        }

        /// <summary>
        /// Checks run in order, and the first one that acts returns. A row bound to an achievement
        /// target goes to its link or panel. For tasks, FunctionOpen is cleared first, then the
        /// special kinds are handled, and finally the description-encoded links or the leap-state
        /// click. If nothing matches, the click has no effect.
        /// </summary>
        private void LogicOnItemClick(object param)
        {
            if (targetInfo == null)
            {
                MiniTaskPanelData.FunctionOpen = false;
                if (InterMsg.InterTask.IsYabiaoTask(taskData.mTaskID))
                {
                    //运镖任务特殊处理
                    if (Global.mInterClient.mMainCharacter.escortCarStatus == 1)
                    {
                        //还没完成
                        MiniTaskControllerData.Instance.OnItemClick(this);
                        Global.uiMsgReceive.Rotary.UpEscortCarClick(null);
                        return;
                    }
                    else if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
                    {
                        YabiaoTaskPanelViewData viewData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
                        if (viewData.carInfo != null &&
                            viewData.carInfo.nGetChangeFlag == 0)
                        {
                            EscortCarCfgDB maxQualityCfg = null;
                            int qulityValue = -1;
                            foreach (EscortCarCfgDB cfgDB in JsonDB.EscortCarCfgDBDict.Values)
                            {
                                // A strict less-than keeps the first config seen among equal
                                // highest qualities. For example, qualities 1, 3, 3 select the
                                // first row with 3.
                                if (qulityValue < cfgDB._quality)
                                {
                                    maxQualityCfg = cfgDB;
                                    qulityValue = cfgDB._quality;
                                }
                            }

                            if (maxQualityCfg != null)
                            {
                                if (Global.mInterClient.mMainCharacter.escortCarQuality < maxQualityCfg._quality)
                                {
                                    string npcName = "";
                                    task_EscortCarDB carDB = JsonDB.Get_task_EscortCarDB(taskData.mTaskID * 100 + taskData.mState);
                                    if (carDB != null)
                                    {
                                        npcName = carDB._t_change_npc.ToString();
                                    }

                                    npcgenDB npcDB = null;
                                    foreach (CountryNPCDB countryDB in JsonDB.CountryNPCDBDict.Values)
                                    {
                                        // Each _sameNameDiffCountry entry is a semicolon list of
                                        // NPC ids. The first group that contains the change NPC is
                                        // searched for the variant whose country matches the
                                        // character's nation, and the outer loop stops after that
                                        // group even if no variant matches. Ids that do not parse
                                        // become 0.
                                        List<string> countryNPCName = countryDB._sameNameDiffCountry.Split(';').ToList();
                                        if (countryNPCName.Contains(npcName))
                                        {
                                            for (int i = 0; i < countryNPCName.Count; i++)
                                            {
                                                npcgenDB npcCountryDB = JsonDB.Get_npcgenDB(countryNPCName[i].AFToInt(0));
                                                if (npcCountryDB != null && npcCountryDB._t_countryId == Global.mInterClient.mMainCharacter.mNation)
                                                {
                                                    npcDB = npcCountryDB;
                                                    break;
                                                }
                                            }
                                            break;
                                        }
                                    }

                                    // Without a matching NPC, the click falls through to the
                                    // remaining checks below.
                                    if (npcDB != null)
                                    {
                                        MiniTaskControllerData.Instance.OnItemClick(this);
                                        DisplayMap.CrossAutoFindRoad(npcDB._t_map, npcDB._t_go_pos._key, npcDB._t_go_pos._value, npcDB._t_id.ToString(), 1, FindCountryType.TargetCountry);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                if (InterMsg.InterTask.IsRaisePigTask(taskData.mTaskID))
                {
                    //养猪任务点击
                    BangPaiActivityPanelLogic bangpai = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
                    // Raise-pig tasks act only in states 1 and 3; in other states the click
                    // continues to the later checks.
                    if (taskData.mState == 1 ||
                        taskData.mState == 3)
                    {

                        MiniTaskControllerData.Instance.OnItemClick(this);
                        bangpai.RaisePigQianWang();
                        return;
                    }
                }
                // Run-business tasks open panel 1272 with their id; the special id -9999999 below
                // opens the same panel without one.
                if (InterMsg.InterTask.IsRunBusinessTask(taskData.mTaskID))
                {
                    //跑商任务
                    SystemOpenUtil.OpenPanel(1272, taskData.mTaskID);
                    return;
                }
                // A daily task in state 3 sends a reward request instead of moving toward the
                // task.
                if (InterMsg.InterTask.IsDailyTask(taskData.mTaskID) && taskData.mState == 3)
                {
                    OnClickDailyTaskFinish(taskData.mTaskID);
                    return;
                }
                if (taskData.mTaskID == -9999999)
                {
                    //日环任务
                    SystemOpenUtil.OpenPanel(1272, null);
                    return;
                }
                // The description must split into exactly two parts on '_' and contain "openui".
                // The text after the first ':' is split again, e.g. "x:openui_12" gives ["openui",
                // "12"]. Without a ':', IndexOf returns -1 and the whole description is used.
                if (taskData.mState == 1 && taskData.mDesp.Split('_').Length == 2 && taskData.mDesp.Contains("openui"))
                {
                    string[] urlInfos = taskData.mDesp.Substring(taskData.mDesp.IndexOf(":") + 1).Split('_');
                    if (urlInfos.Length >= 1 && urlInfos[0] == "openui")
                    {
                        XmlDataParse.mInstance.Link_OpenUIPanel(urlInfos);
                        return;
                    }
                }
                else if (taskData.mState == 3 && taskData.mDesp.Contains("submitTask"))
                {
                    string[] urlInfos = taskData.mDesp.Substring(taskData.mDesp.IndexOf(":") + 1).Split('_');
                    if (urlInfos.Length > 1 && urlInfos[0] == "submitTask")
                    {
                        XmlDataParse.mInstance.Link_SubmitTask(urlInfos);
                        return;
                    }
                }
                else if (DisplayMap.mTarget != null && DisplayMap.mTarget.CheckIsLeapState())
                {
                    Global.mInterClient.TaskClick(taskData.mTaskID, "");
                    return;
                }
            }
            else
            {
                achievementDB db = JsonDB.Get_achievementDB(targetInfo.achieveID);
                if (db != null)
                {
                    // A non-empty _pos is parsed as link text and takes priority; otherwise a
                    // non-zero _panel_id opens that panel.
                    if (db._pos != "")
                    {
                        XmlDataParse.mInstance.ParseLinkText(db._pos);
                        return;
                    }
                    else if (db._panel_id != 0)
                    {
                        SystemOpenUtil.OpenPanel(db._panel_id);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the click only for QDTF tasks, so the view can broadcast it to every row and
        /// just the matching one reacts.
        /// </summary>
        private void LogicOnItemClickNew(object param)
        {
            if (InterMsg.InterTask.IsQDTF(taskData.mTaskID))
            {
                this.LogicOnItemClick(null);
            }
        }

        /// <summary>
        /// Same filter as above, applied to GongChengLueDi tasks.
        /// </summary>
        private void LogicOnGCLDTaskClickNew(object param)
        {
            if (InterMsg.InterTask.GongChengLueDi(taskData.mTaskID))
            {
                this.LogicOnItemClick(null);
            }
        }

        /// <summary>
        /// The param must be a boxed DailyTaskType. A failed cast or a null taskData is swallowed
        /// by the empty catch, so rows that do not match do nothing.
        /// </summary>
        private void LogicOnClickItem(object param)
        {
            try
            {
                if (InterMsg.InterTask.GetTaskType(taskData.mTaskID) == (DailyTaskType)param)
                {
                    this.LogicOnItemClick(null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the daily task reward request over the Lua message channel "task" with message id
        /// 202, carrying only the task id.
        /// </summary>
        private void OnClickDailyTaskFinish(int nTaskId)
        {
            TaskInfo.C_S_GetDailyTaskReward vReward = new TaskInfo.C_S_GetDailyTaskReward();
            vReward.nTaskId = nTaskId;
            Global.SendLuaMsg<TaskInfo.C_S_GetDailyTaskReward>("task", 202, vReward);
        }

        private void LogicOnHelpClick(object param)
        {
            MiniTaskControllerData.Instance.OnHelpClick(this);
        }

        /// <summary>
        /// Ids 2001 to 3000 open panel 1109 and ids 3001 to 4000 open panel 1110; other ids do
        /// nothing, and exceptions are swallowed.
        /// </summary>
        private void LogicOneKeyClick(object param)
        {
            try
            {
                if (taskData.mTaskID > 2000 && taskData.mTaskID < 3001)
                {
                    SystemOpenUtil.OpenPanel(1109, null);
                }
                else if (taskData.mTaskID > 3000 && taskData.mTaskID < 4001)
                {
                    SystemOpenUtil.OpenPanel(1110, null);
                }
            }
            catch
            {
                
            }            
        }

        /// <summary>
        /// Debounces the click for one second. The fly shoes request is sent only when the row is
        /// active and the task's definition names a fly shoes target.
        /// </summary>
        private void LogicFlyShoesClick(object param)
        {
            if (!this.canClick)
            {
                return;
            }
            LoggerHelper.Debug("对话==NPC==点击选项==点击任务==" + taskData.mTaskID);
            if (this.data != null && this.taskData != null && this.data.gameObject.activeSelf)
            {
                TaskXDef tmp = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.taskData.mTaskID, this.taskData.mState);
                if (tmp != null && !string.IsNullOrEmpty(tmp.t_flyShoes))
                {
                    ModelManager.Instance.Get<TaskFlyShoesLogic>().RequestqUseFlyingShoes(tmp.t_flyShoes, taskData.mTaskID);
                }
            }
            // canClick is reset only by the coroutine below, which starts only while the row is
            // active in the hierarchy. Otherwise the button stays locked until Init runs.
            this.canClick = false;
            if (this.data.gameObject.activeInHierarchy)
            {
                this.data.StartCoroutine(this.ResetFlyShoesClickState());
            }
        }

        /// <summary>
        /// Runs on the row's own object, so deactivating that object stops it, and only Init then
        /// restores canClick.
        /// </summary>
        IEnumerator ResetFlyShoesClickState()
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.canClick = true;
        }

        /// <summary>
        /// Handles message 146. Its param must be a dictionary whose "TaskId" and "State" values
        /// parse as ints; unparsable values become 0. A missing "State" gives -1, which still
        /// proceeds. Only a message for this row's task in a state other than 1 acts: it selects
        /// the row and hands the content text to StartToGetTask.
        /// </summary>
        private void CheckTaskState(object param)
        {
            if (this.data == null || this.taskData == null || !this.data.gameObject.activeSelf)
            {
                return;
            }
            Dictionary<object, object> tmp = (Dictionary<object, object>)param;
            int taskId = 0;
            if (tmp.ContainsKey("TaskId"))
            {
                taskId = AFUtil.ParseInt(tmp["TaskId"].ToString(), 0);
            }
            if (taskId != this.taskData.mTaskID)
            {
                return;
            }
            int state = -1;
            if (tmp.ContainsKey("State"))
            {
                state = AFUtil.ParseInt(tmp["State"].ToString(), 0);
            }
            if (1 == state)
            {
                return;
            }
            MiniTaskControllerData.Instance.OnItemClick(this);
            try
            {
                // Content that contains "openui" does not record lastClickTaskID, so
                // RefreshTaskEffect does not pin the highlight to this task.
                if (!this.data.content_lbl.text.Contains("openui"))
                {
                    XmlDataParse.mInstance.lastClickTaskID = this.taskData.mTaskID;
                }
                XmlDataParse.mInstance.StartToGetTask(this.data.content_lbl.text, taskData.mTaskID);
            }
            catch (Exception er)
            {
                LoggerHelper.Debug("MiniTaskItemLogic::异常 e:" + er.Message);
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this returns when taskData is null or when the task
        /// is neither run-business nor the special id -9999999. The cmd is expected to be an
        /// S_C_FinishRing, since vMsg is read without a null check.
        /// </summary>
        private void UpdateFinishTaskCount(object cmd)
        {
            if (this.taskData == null || !InterMsg.InterTask.IsRunBusinessTask(taskData.mTaskID) && taskData.mTaskID != -9999999)
            {
                return;
            }
            taskpublicdefDB runInfoDB = JsonDB.Get_taskpublicdefDB(1);
            if (runInfoDB == null)
            {
                return;
            }

            TaskRunBusiness.S_C_FinishRing vMsg = cmd as TaskRunBusiness.S_C_FinishRing;
            //次数
            if (taskData.mTaskID != -9999999)
            {
                // The ring count tip receives the finished rings and the configured total from
                // taskpublicdef row 1.
                string temp = Global.GetTip("I_T_10281", vMsg.nFinishRing, runInfoDB._runBusinessCnt);
                TaskXDef xd = Global.uiMsgReceive._DisplayGround.GetTaskXDef(this.taskData.mTaskID, this.taskData.mState);

                string subDesc = string.Empty;
                string b = Global.GetTip("B_F_I_1");
                // The status is appended in parentheses unless it equals the B_F_I_1 tip.
                if (!xd.t_status_desp.Equals(b))
                {
                    subDesc = "(" + xd.t_status_desp + ")";
                }

                string S_taskDesp_FHLY_PlaceName = Global.GetTip("F_M_H_L_P_2");
                // The "[-]\n" ends the header line. RefreshShow later shows only the text after
                // the first newline, so the short description becomes the row content, with the
                // place-name placeholder replaced by the cross-server task name for mParam_2.
                string desp = InterMsg.InterTask.GetTaskColor(taskData.mTaskID) + InterMsg.InterTask.GetTaskPre(taskData.mTaskID)
                    + temp + subDesc + "[-]\n" + xd.t_shortdesp.Replace(S_taskDesp_FHLY_PlaceName, Global.uiMsgReceive.GetCrossServerTaskName(this.taskData.mParam_2));
                // The rebuilt description and name are written back into the shared TaskData, so
                // every other reader of this task sees the new text too.
                taskData.SetTaskData(desp, temp, this.taskData.mTaskID, this.taskData.mState, this.taskData.mParam_1, this.taskData.mParam_2, this.taskData.mParam_3, this.taskData.mParam_4, xd.t_target_num);
                XmlDataParse.mInstance.HtmlPaser(taskData);
                //刷新界面
                RefreshShow();
            }
            else
            {
                string temp = Global.GetTip("D_C_L_10785");//日常任务
                bool output = false;

                taskData.mName = temp;

                // Keys are copied to a list before the map is indexed in the loop below.
                List<int> keys = new List<int>(XmlDataParse.mInstance.mTaskMap.Keys);
                // The ready marker is shown only while rings remain, and only if some run-business
                // task in the map is in state 3 with mParam_2 equal to 1.
                if (vMsg.nFinishRing < runInfoDB._runBusinessCnt)
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        TaskData data = XmlDataParse.mInstance.mTaskMap[keys[i]];
                        if (InterMsg.InterTask.IsRunBusinessTask(data.mTaskID) && data.mState == 3 && data.mParam_2 == 1)
                        {
                            output = true;
                            break;
                        }
                    }
                }

                string str = Global.GetTip("M_T_I_L_10805");
                string okStr = output ? StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), str, "[-]") : string.Empty;
                // Example: 3 of 10 rings gives the progress tip with 3 and 10; at 10 of 10 the
                // finished tip replaces it. The text after the newline becomes the row content in
                // RefreshShow.
                string desp = vMsg.nFinishRing < runInfoDB._runBusinessCnt ? InterMsg.InterTask.GetTaskColor(-9999999) + temp + okStr + "[-]\n" + Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_TEXT", vMsg.nFinishRing, runInfoDB._runBusinessCnt) :
                    InterMsg.InterTask.GetTaskColor(-9999999) + temp + okStr + "[-]\n" + Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_FINISHTEXT");
                taskData.mDesp = desp;
                //刷新界面
                RefreshShow();
            }
        }

        private string ParseXML(string xml)
        {
            return xml;
        }

        /// <summary>
        /// Replaces only the second newline with ten spaces; strings with fewer than two newlines
        /// come back unchanged. For "a\nb\nc" the result is "a\nb" followed by ten spaces and "c".
        /// </summary>
        private string ReplaceCLRF(string str)
        {
            List<int> index = new List<int>();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\n')
                {
                    index.Add(i);
                }
            }
            if (index.Count < 2)
            {
                return str;
            }
            int tmp = index[1];
            return str.Substring(0, tmp) + "          " + str.Substring(tmp + 1);
        }

        /// <summary>
        /// True only for border tasks whose definition exists for the current state and has a
        /// non-empty introduction.
        /// </summary>
        private bool NeedShowBorderTip()
        {
            if (!InterMsg.InterTask.IsBorderTask(taskData.mTaskID))
            {
                return false;
            }
            TaskXDef tmp = Global.uiMsgReceive._DisplayGround.GetTaskXDef(taskData.mTaskID, taskData.mState);
            if (tmp == null)
            {
                return false;
            }
            return !string.IsNullOrEmpty(tmp.t_introduction);
        }
    }
}
