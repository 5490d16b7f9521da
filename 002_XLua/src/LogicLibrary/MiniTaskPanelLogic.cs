/*
 * Drives the compact task list panel. It takes every task in XmlDataParse.mInstance.mTaskMap,
 * filters and sorts them, and binds them to a reusable pool of MiniTaskItemLogic rows under the
 * panel's grid. The MiniTaskPanelData view has to arrive through the MiniTaskPanelData_Awake
 * message before anything else, because most handlers either return early on a null data or
 * dereference it. Awake then hands the view its Logic* callbacks. A refresh rebuilds the visible
 * rows, moves the one shared selection effect onto the last clicked task, re-clips particles
 * against the scroll view and registers guide targets. Achievement target rows are kept apart in
 * targetTaskLogicDic and are driven by server display messages.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using AchieveSystem;
    using InterMsg;
    using UnityEngine;
    using AllaNor;

    public class MiniTaskPanelLogic
    {
        /// <summary>
        /// View component for the panel, set once by Awake from the dispatcher message; every UI
        /// reference below is reached through it.
        /// </summary>
        public MiniTaskPanelData data;
        /// <summary>
        /// Handle of a coroutine on the view; this class only ever stops and clears it.
        /// </summary>
        private Coroutine mHideZhiyinCor;
        /// <summary>
        /// Looked up lazily from the scroll view on first use and cached, so the GetComponent call
        /// runs only until a clipper is found.
        /// </summary>
        private ParticleSystemClipper clipper = null;

        private bool isShowFairylandBtn = false; // 仙境按钮是否显示

        /// <summary>
        /// Row pool that only grows. Only the first needShowList.Count entries are active after a
        /// refresh, and indices line up with the sorted needShowList.
        /// </summary>
        private List<MiniTaskItemLogic> itemLogicList = null;
        /// <summary>
        /// Reused across refreshes: cleared, refilled and sorted by LogicRefresh, and read by
        /// Compared as a membership guard.
        /// </summary>
        private List<TaskData> needShowList = null;
        /// <summary>
        /// Keyed by achieveID; these rows are parented under targetItemGrid, not itemGrid, and are
        /// not part of itemLogicList.
        /// </summary>
        private Dictionary<int, MiniTaskItemLogic> targetTaskLogicDic = null; // 目标任务UI集合

        /// <summary>
        /// Only registers listeners here. No UI is touched until the MiniTaskPanelData_Awake
        /// message supplies data.
        /// </summary>
        public MiniTaskPanelLogic()
        {
            itemLogicList = new List<MiniTaskItemLogic>();
            needShowList = new List<TaskData>();
            targetTaskLogicDic = new Dictionary<int, MiniTaskItemLogic>();

            MsgDispatch.AddListener("MiniTaskPanelData_Awake", Awake);
            MsgDispatch.AddListener((uint)LuaUIEvent.MouseEvent, OnMouseEvent);
            MsgDispatch.AddListener((uint)LuaUIEvent.EnterGameOver, OnEnterGameOver);
            MsgDispatch.AddListener((uint)LuaUIEvent.ProcessLuaMsg, CommonLuaMsg);
            MsgDispatch.AddListener((uint)LuaUIEvent.ResetGameData, OnResetGameData);
            MsgDispatch.AddListener((uint)LuaUIEvent.PlayerLevelUp, OnLevelUp);
            MsgDispatch.AddListener("TargetPanelLoigc_UpTargetTask", UpdateTargetTask);
            MsgDispatch.AddListener("MiniTaskPanelData_SetClip", SetClip);
        }

        /// <summary>
        /// A second Awake keeps the first data object, but it still rewires the callbacks and
        /// reposition hooks onto it.
        /// </summary>
        private void Awake(object param)
        {
            if (data == null)
            {
                data = (MiniTaskPanelData)param;
            }
            data.LogicOnDestroy = LogicOnDestroy;
            data.LogicStart = LogicStart;
            data.LogicCheckZhiYinActive = LogicCheckZhiYinActive;
            data.LogicRefresh = LogicRefresh;
            data.LogicClickFirstTask = LogicClickFirstTask;
            data.LogicOnPressTip = LogicOnPressTip;

            // Reposition chain: a change in either grid makes the outer table re-lay out. The
            // table's own reposition then nudges the scrollbar by 0.01 and calls UpdatePosition,
            // so the scroll view recomputes its bounds.
            data.itemGrid.onReposition = () => { data.itemTotalTable.repositionNow = true; };
            data.targetItemGrid.onReposition = () => { data.itemTotalTable.repositionNow = true; };
            data.itemTotalTable.onReposition = () => { data.scrollView.verticalScrollBar.value -= 0.01f; data.scrollView.UpdatePosition(); };
        }

        /// <summary>
        /// Unregisters the dispatcher handlers so that a destroyed view no longer receives
        /// refreshes.
        /// </summary>
        private void LogicOnDestroy(object param)
        {
            MsgDispatch.RemoveListener("MiniTaskPanelData_Awake", Awake);
            MsgDispatch.RemoveListener((uint)LuaUIEvent.MouseEvent, OnMouseEvent);
            MsgDispatch.RemoveListener((uint)LuaUIEvent.ProcessLuaMsg, CommonLuaMsg);
            MsgDispatch.RemoveListener((uint)LuaUIEvent.ResetGameData, OnResetGameData);
            MsgDispatch.RemoveListener((uint)LuaUIEvent.PlayerLevelUp, OnLevelUp);
            MsgDispatch.RemoveListener("TargetPanelLoigc_UpTargetTask", UpdateTargetTask);
            MsgDispatch.RemoveListener("MiniTaskPanelData_SetClip", SetClip);
        }

        /// <summary>
        /// Expects a dictionary with int windowid, int talkid and a Stream under msg. It ignores
        /// messages for other windows and messages with no payload.
        /// </summary>
        private void CommonLuaMsg(object param)
        {
            if (data == null)
            {
                return;
            }

            Dictionary<object, object> dict = (Dictionary<object, object>)param;
            int windowid = (int)dict["windowid"];
            int talkid = (int)dict["talkid"];
            System.IO.Stream stream = (System.IO.Stream)dict["msg"];

            if (windowid != (int)LuaUIEvent.TASKPANEL || null == stream)
            {
                return;
            }

            switch (talkid)
            {
                // Only a main task whose effect code is 2 is handled. It re-lays out the list if
                // the panel is active, then looks up the task's display definition for its current
                // state from the character's task table.
                case (int)LuaMsgID.TaskFullState:
                    {
                        TaskInfo.TaskStateEffect ef1 = Global.ProtoDeserialize<TaskInfo.TaskStateEffect>(stream);

                        if (ef1.nTaskEffect == 2 && InterTask.IsMainTask(ef1.nTaskID))
                        {
                            // StartCoroutine is only called while the view's object is active,
                            // since Unity cannot run coroutines on an inactive object.
                            if (data.gameObject.activeSelf)
                                data.StartCoroutine(ResetTaskPos());
                            InterTask temp = Global.mInterClient.mMainCharacter.mTasks[ef1.nTaskID] as InterTask;
                            Global.uiMsgReceive._DisplayGround.GetTaskXDef(ef1.nTaskID, temp.mState);
                        }
                    }
                    break;
                // A function list message opens a help view built from the deserialized list.
                case (int)LuaMsgID.TaskFuncList:
                    {
                        TaskInfo.Taskfunclist taskfunclist = Global.ProtoDeserialize<TaskInfo.Taskfunclist>(stream);
                        ShowTaskHelp(taskfunclist);
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates a TaskHelpView from taskHelpPrefab under taskHelpParent, places it at local
        /// (415, -250) and initialises it with the message.
        /// </summary>
        private void ShowTaskHelp(TaskInfo.Taskfunclist msg)
        {
            var taskHelpView = Global.AddWidget<TaskHelpView>(data.taskHelpParent, data.taskHelpPrefab);
            taskHelpView.transform.AFSetXY(415, -250);
            taskHelpView.Init(msg);
        }

        /// <summary>
        /// Deselects the pooled rows but keeps them alive. Target rows, by contrast, are destroyed
        /// and forgotten, so later display messages recreate them from scratch.
        /// </summary>
        private void OnResetGameData(object param)
        {
            if (data == null)
            {
                return;
            }

            for (int i = 0; i < itemLogicList.Count; i++)
            {
                itemLogicList[i].SetSelect(false);
            }

            foreach (var each in targetTaskLogicDic.Values)
            {
                if (each.data != null)
                {
                    UnityEngine.Object.Destroy(each.data.gameObject);
                }
            }
            targetTaskLogicDic.Clear();
        }

        /// <summary>
        /// Armed by the first left press while the tip is open. The next left press hides the tip,
        /// so the click that opened it does not close it at once.
        /// </summary>
        private bool clickOnce = false;
        private void OnMouseEvent(object param)
        {
            if (data == null)
            {
                return;
            }

            int mouseEvent = (int)param;

            // Only left-button presses matter, and only while objTipContent is visible. Other
            // events leave clickOnce untouched.
            if (mouseEvent == (int)MouseAction.MouseLDown)
            {
                if (data.objTipContent.activeSelf)
                {
                    if (clickOnce)
                    {
                        GameObjectExpand.AFHide(data.objTipContent);
                        clickOnce = false;
                        return;
                    }
                    // The condition is always true inside this branch, so this simply arms the
                    // flag for the next press.
                    clickOnce = (mouseEvent == (int)MouseAction.MouseLDown);
                }
            }
        }

        /// <summary>
        /// Called once the view starts: fills the list first, then loads the selection effect,
        /// whose load callback clips it against the scroll view.
        /// </summary>
        private void LogicStart(object param)
        {
            LogicRefresh(null);
            LoadSelectEffect();
        }

        private void OnEnterGameOver(object param)
        {
            LogicRefresh(null);
        }

        /// <summary>
        /// Rebuilds the visible task rows from the task map. Without the parser instance or its map
        /// it returns after clearing the fairyland flag, so nothing is sent and the rows keep their
        /// previous state.
        /// </summary>
        private void LogicRefresh(object param)
        {
            if (data == null)
            {
                return;
            }
            isShowFairylandBtn = false;
            if (XmlDataParse.mInstance == null || XmlDataParse.mInstance.mTaskMap == null)
            {
                return;
            }

            needShowList.Clear();

            // The keys are copied into a list so the map is only read by index while needShowList
            // is being filled.
            List<int> taskIDList = new List<int>(XmlDataParse.mInstance.mTaskMap.Keys);
            for (int i = 0; i < taskIDList.Count; i++)
            {
                var taskData = XmlDataParse.mInstance.mTaskMap[taskIDList[i]];
                // CheckShowCondition may itself insert the task at the front of needShowList, and
                // then returns false so that it is not added twice.
                if (CheckShowCondition(needShowList, taskData))
                {
                    needShowList.Add(taskData);
                }
            }
            // Compared ranks by task category. List.Sort is not stable, so tasks in the same
            // category can come out in any order.
            needShowList.Sort(Compared);

            // Makes sure at least Count rows exist, activates exactly that many and hides the rest
            // before they are filled below.
            PrepareItem(needShowList.Count);

            for (int i = 0; i < needShowList.Count; i++)
            {
                // The fairyland button is shown when any listed border task has mParam_4 equal to
                // 1, with task 4001 excluded.
                if (InterTask.IsBorderTask(needShowList[i].mTaskID) && needShowList[i].mParam_4 == 1 && needShowList[i].mTaskID != 4001)
                {
                    isShowFairylandBtn = true;
                }
                itemLogicList[i].Init(needShowList[i]);

                // With no remembered click (0), the effect is hidden and every row deselected.
                // This repeats for each row, with the same result each time.
                if (XmlDataParse.mInstance.lastClickTaskID == 0)
                {
                    GameObjectExpand.AFHide(data.selectEffect);
                    for (int j = 0; j < itemLogicList.Count; j++)
                    {
                        itemLogicList[j].SetSelect(false);
                    }
                }
                else if (XmlDataParse.mInstance.lastClickTaskID == needShowList[i].mTaskID)
                {
                    // A remembered task that is still above the player's level loses its
                    // highlight. Otherwise the shared effect is reparented onto that row, zeroed
                    // locally, and only that row is selected.
                    int level = InterTask.GetTaskLevel(needShowList[i]);
                    if (Global.mInterClient.mMainCharacter.mLevel < level)
                    {
                        GameObjectExpand.AFHide(data.selectEffect);
                        for (int j = 0; j < itemLogicList.Count; j++)
                        {
                            itemLogicList[j].SetSelect(false);
                        }
                    }
                    else
                    {
                        data.selectEffect.transform.parent = itemLogicList[i].data.transform;
                        data.selectEffect.transform.localPosition = UnityEngine.Vector3.zero;
                        GameObjectExpand.AFShow(data.selectEffect);
                        for (int j = 0; j < itemLogicList.Count; j++)
                        {
                            itemLogicList[j].SetSelect(itemLogicList[j] == itemLogicList[i]);
                        }
                        // The effect has just moved within the scroll view, so its particles are
                        // clipped again.
                        ClipParticle();
                    }
                }
            }

            // 通知左侧竖按钮区，刷新显示仙境按钮情况
            MsgDispatch.SendMsg((uint)ELogicEvent.RefreshRightShowCountAndShowBorderGoal, isShowFairylandBtn);

            // The scroll reset takes a frame (see ResetTaskPos), so it only runs while the panel
            // is active in the hierarchy.
            if (data.gameObject.activeInHierarchy)
                data.StartCoroutine(ResetTaskPos());
            InitGuide();
        }

        /// <summary>
        /// Border tasks with mParam_4 of 0 and all run-business tasks are never listed. Everything
        /// else passes, except in the front-insert case below.
        /// </summary>
        private bool CheckShowCondition(List<TaskData> needShowList, TaskData taskData)
        {
            // 边境任务
            if (InterTask.IsBorderTask(taskData.mTaskID) && taskData.mParam_4 == 0)
            {
                return false;
            }
            // 跑商任务
            if (InterTask.IsRunBusinessTask(taskData.mTaskID))
            {
                return false;
            }
            // If the current front entry is a main task the player has not reached the level for,
            // the new task is inserted ahead of it and false is returned. The caller then skips
            // its own Add.
            if (needShowList.Count > 0)
            {
                if (InterTask.IsMainTask(needShowList[0].mTaskID))
                {
                    int lv = InterTask.GetTaskLevel(XmlDataParse.mInstance.mTaskMap[needShowList[0].mTaskID]);
                    if (Global.mInterClient.mMainCharacter.mLevel < lv)
                    {
                        needShowList.Insert(0, taskData);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the table to re-lay out, waits one frame for that to happen, then resets the scroll
        /// view to the new bounds.
        /// </summary>
        private System.Collections.IEnumerator ResetTaskPos()
        {
            data.itemTotalTable.repositionNow = true;

            yield return null;

            data.scrollView.ResetPosition();
        }

        /// <summary>
        /// Decides whether ZhiYinObj is visible. It exits early when the panel is inactive or
        /// FunctionOpen is set, and it hides the object during a guide or while a task is being
        /// carried out.
        /// </summary>
        private void LogicCheckZhiYinActive(object param)
        {
            if (data.gameObject.activeInHierarchy == false)
            {
                return;
            }
            if (MiniTaskPanelData.FunctionOpen)
            {
                return;
            }
            if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding || DisplayMap.mIsDoingTask)
            {
                GameObjectExpand.AFHide(data.ZhiYinObj);
                return;
            }
            bool hasUndoneTask = false;
            bool higherLevelUndoneTask = false;
            bool hasCompleteTask = false;
            int validTaskCount = 0;
            foreach (var i in XmlDataParse.mInstance.mTaskMap)
            {
                int taskID = i.Key;
                TaskData taskData = XmlDataParse.mInstance.mTaskMap[taskID];

                // Border tasks with mParam_4 of 0 are neither counted nor inspected, matching
                // CheckShowCondition.
                if (InterTask.IsBorderTask(taskID) && taskData.mParam_4 == 0) { continue; }// 边境任务

                if (InterTask.IsMainTask(taskID))
                {
                    int level = InterTask.GetTaskLevel(taskData);
                    if (Global.mInterClient.mMainCharacter.mLevel < level)
                    {
                        higherLevelUndoneTask = true;
                    }
                    else
                    {
                        // Assigned rather than OR-ed, so after the loop it holds the result for
                        // the last main task visited that is at or below the player's level.
                        hasUndoneTask = taskData.mState <= (int)TaskState.TaskState_Finished;
                    }
                }
                if (InterTask.IsRewardTask(taskID))
                {
                    hasCompleteTask = true;
                }
                // Every remaining task is counted whatever its category. A zero count means only
                // filtered border tasks, or none at all, so the hint is hidden.
                validTaskCount++;
            }
            if (validTaskCount == 0)
            {
                GameObjectExpand.AFHide(data.ZhiYinObj);
                return;
            }
            // The hint is shown when hasUndoneTask is set or when no main task is above the
            // player's level. Example: one main task at level 30 with the player at 20 gives
            // hasUndoneTask false and higherLevelUndoneTask true, so the else branch decides, and
            // the hint shows only if a reward task exists.
            if (hasUndoneTask || !higherLevelUndoneTask)
            {
                if (null != mHideZhiyinCor)
                {
                    data.StopCoroutine(mHideZhiyinCor);
                    mHideZhiyinCor = null;
                }
                GameObjectExpand.AFShow(data.ZhiYinObj);
            }
            else
            {
                if (null != mHideZhiyinCor)
                {
                    data.StopCoroutine(mHideZhiyinCor);
                    mHideZhiyinCor = null;
                }
                if (hasCompleteTask)
                {
                    GameObjectExpand.AFShow(data.ZhiYinObj);
                }
                else
                {
                    GameObjectExpand.AFHide(data.ZhiYinObj);
                }
            }
        }

        /// <summary>
        /// Level gates change on level-up, so each pooled row redraws itself before the whole list
        /// is rebuilt and re-sorted.
        /// </summary>
        private void OnLevelUp(object param)
        {
            for (int i = 0; i < itemLogicList.Count; i++)
            {
                itemLogicList[i].RefreshShow();
            }
            LogicRefresh(null);
        }

        /// <summary>
        /// For IDs already shown, flag 2 destroys the row and any other flag updates it. For
        /// unknown IDs only flag 1 creates a new row under targetItemGrid; other flags are ignored.
        /// </summary>
        private void UpdateTargetTask(object param)
        {
            if (param == null)
            {
                return;
            }

            var msg = (S_C_TaskDisplayAch)param;
            if (msg.displayList.Count > 0)
            {
                for (int i = 0; i < msg.displayList.Count; i++)
                {
                    var task = msg.displayList[i];
                    if (targetTaskLogicDic.ContainsKey(task.achieveID))
                    {
                        if (task.flag == 2)
                        {
                            UnityEngine.Object.Destroy(targetTaskLogicDic[task.achieveID].data.gameObject);
                            targetTaskLogicDic.Remove(task.achieveID);
                        }
                        else
                        {
                            targetTaskLogicDic[task.achieveID].InitTargetData(task);
                        }
                    }
                    else
                    {
                        if (task.flag == 1)
                        {
                            var taskLogic = MakeItemImpl(data.targetItemGrid.transform);
                            taskLogic.InitTargetData(task);
                            targetTaskLogicDic.Add(task.achieveID, taskLogic);
                        }
                    }
                }
            }
            // Runs even when the message carries no entries, and it triggers the grid, table and
            // scroll reposition chain set up in Awake.
            data.targetItemGrid.repositionNow = true;
        }

        private void SetClip(object param)
        {
            ClipParticle();
        }

        /// <summary>
        /// Builds a pseudo task with ID -9999999 for the run-business entry and appends it to
        /// needShowList. It only does so when system "1272" is open and config row 1 exists.
        /// </summary>
        private void AddRunBusinessTaskItem()
        {
            if (!SystemOpenUtil.CheckUIDOpen("1272"))
            {
                return;
            }

            taskpublicdefDB taskpublicdefDB = JsonDB.Get_taskpublicdefDB(1);
            if (taskpublicdefDB == null)
            {
                return;
            }

            int finishCount = ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().finishTaskCount;
            string name = StringHelper.BuildString(Global.GetTip("D_C_L_10785"));
            bool hasCanDo = false;

            TaskData taskData = new TaskData();
            taskData.mTaskID = -9999999;
            taskData.mName = name;

            // The scan only runs while today's finished count is below the configured limit. It
            // looks for a run-business task in the Sign state with mParam_2 equal to 1.
            if (finishCount < taskpublicdefDB._runBusinessCnt)
            {
                List<int> taskIDList = new List<int>(XmlDataParse.mInstance.mTaskMap.Keys);
                for (int i = 0; i < taskIDList.Count; i++)
                {
                    var taskDataTemp = XmlDataParse.mInstance.mTaskMap[taskIDList[i]];
                    if (InterTask.IsRunBusinessTask(taskDataTemp.mTaskID) && taskDataTemp.mState == (int)TaskState.TaskState_Sign && taskDataTemp.mParam_2 == 1)
                    {
                        hasCanDo = true;
                        break;
                    }
                }
            }

            // An arrow text in light green is appended to the name only when such a doable task
            // was found.
            string arrow = hasCanDo ? StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), Global.GetTip("M_T_P_L_10806")) : string.Empty;

            // The description is the coloured name plus arrow, then a second line. That line is
            // either a progress text formatted with finishCount and the limit, or a finished text
            // once the limit is reached.
            string desc = finishCount < taskpublicdefDB._runBusinessCnt ?
                InterTask.GetTaskColor(taskData.mTaskID) + name + arrow + "[-]\n" + Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_TEXT", finishCount, taskpublicdefDB._runBusinessCnt) :
                InterTask.GetTaskColor(taskData.mTaskID) + name + arrow + "[-]\n" + Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_FINISHTEXT");

            taskData.mDesp = desc;
            needShowList.Add(taskData);
        }

        /// <summary>
        /// Categories rank main, escort (Yabiao), reward, guild, branch, border, then daily. The
        /// first test where exactly one side belongs to a category decides the result.
        /// </summary>
        private int Compared(TaskData left, TaskData right)
        {
            // Pairs that are not both in needShowList compare as equal.
            if (null != needShowList && needShowList.Contains(left) && needShowList.Contains(right))
            {
                if (InterTask.IsMainTask(left.mTaskID) && !InterTask.IsMainTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsMainTask(left.mTaskID) && InterTask.IsMainTask(right.mTaskID))
                {
                    return 1;
                }

                if (InterTask.IsYabiaoTask(left.mTaskID) && !InterTask.IsYabiaoTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsYabiaoTask(left.mTaskID) && InterTask.IsYabiaoTask(right.mTaskID))
                {
                    return 1;
                }

                if (InterTask.IsRewardTask(left.mTaskID) && !InterTask.IsRewardTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsRewardTask(left.mTaskID) && InterTask.IsRewardTask(right.mTaskID))
                {
                    return 1;
                }

                if (InterTask.IsGuildTask(left.mTaskID) && !InterTask.IsGuildTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsGuildTask(left.mTaskID) && InterTask.IsGuildTask(right.mTaskID))
                {
                    return 1;
                }

                if (InterTask.IsBranchTask(left.mTaskID) && !InterTask.IsBranchTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsBranchTask(left.mTaskID) && InterTask.IsBranchTask(right.mTaskID))
                {
                    return 1;
                }

                // Two branch tasks are ordered by the sort value of their display definition for
                // their current state. If either definition is missing, or the values tie, they
                // fall through to the later tests.
                if (InterTask.IsBranchTask(left.mTaskID) && InterTask.IsBranchTask(right.mTaskID))
                {
                    TaskData leftData = left;
                    TaskData rightData = right;
                    TaskXDef leftXdef = UIMsgReceive.instance._DisplayGround.GetTaskXDef(left.mTaskID, leftData.mState);
                    TaskXDef rightXdef = UIMsgReceive.instance._DisplayGround.GetTaskXDef(right.mTaskID, rightData.mState);

                    if (leftXdef != null && rightXdef != null)
                    {
                        var leftValue = leftXdef.sort;
                        var rightValue = rightXdef.sort;
                        if (leftValue < rightValue)
                        {
                            return -1;
                        }
                        else if (leftValue > rightValue)
                        {
                            return 1;
                        }
                    }
                }

                if (InterTask.IsBorderTask(left.mTaskID) && !InterTask.IsBorderTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsBorderTask(left.mTaskID) && InterTask.IsBorderTask(right.mTaskID))
                {
                    return 1;
                }

                if (InterTask.IsDailyTask(left.mTaskID) && !InterTask.IsDailyTask(right.mTaskID))
                {
                    return -1;
                }
                else if (!InterTask.IsDailyTask(left.mTaskID) && InterTask.IsDailyTask(right.mTaskID))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Example: with 5 pooled rows and needCount 3, rows 0 to 2 are activated and rows 3 and 4
        /// are hidden. If either of those was visible before, the scroll view is reset.
        /// </summary>
        private void PrepareItem(int needCount)
        {
            if (itemLogicList.Count < needCount)
            {
                MakeItem(needCount - itemLogicList.Count);
            }

            bool needResetPosition = false;
            for (int i = 0; i < itemLogicList.Count; i++)
            {
                bool isActiveState = i < needCount;
                if (!isActiveState && itemLogicList[i].data.gameObject.activeSelf)
                {
                    needResetPosition = true;
                }
                itemLogicList[i].data.ResetTask(isActiveState);
            }

            if (needResetPosition)
            {
                try
                {
                    // The reset runs now and again one frame later, once the hidden rows have left
                    // the layout. The delayed pass only runs while the panel is active.
                    data.scrollView.ResetPosition();
                    if (data.gameObject.activeInHierarchy)
                        data.StartCoroutine(DelayToUpdateScrollView());
                }
                catch { }
            }

            // Flagging the grid starts the reposition chain from Awake, which ends at the scroll
            // view.
            data.itemGrid.repositionNow = true;
        }

        /// <summary>
        /// Yielding a plain value from a Unity coroutine waits one frame before the second reset.
        /// </summary>
        private IEnumerator DelayToUpdateScrollView()
        {
            yield return 1;
            data.scrollView.ResetPosition();
        }

        /// <summary>
        /// Appends count new rows to the pool, then repositions the grid immediately so that they
        /// take grid positions.
        /// </summary>
        private void MakeItem(int count)
        {
            for (int i = 0; i < count; i++)
            {
                var obj = MakeItemImpl();
                itemLogicList.Add(obj);
            }
            data.itemGrid.Reposition();
        }

        /// <summary>
        /// Instantiates itemPrefab under the given parent, or under itemGrid when none is given.
        /// The local scale is forced to one because setting transform.parent keeps the world scale.
        /// </summary>
        private MiniTaskItemLogic MakeItemImpl(Transform parent = null)
        {
            MiniTaskItemData itemData = UnityEngine.Object.Instantiate(data.itemPrefab);
            if (parent != null)
            {
                itemData.transform.parent = parent;
            }
            else
            {
                itemData.transform.parent = data.itemGrid.transform;
            }

            itemData.transform.localScale = UnityEngine.Vector3.one;
            return itemData.GetLogic<MiniTaskItemLogic>();
        }

        /// <summary>
        /// Maps the requested category to an InterTask predicate, then clicks the first pooled row
        /// that matches it. When no row matches, an alert tip is shown instead.
        /// </summary>
        private void LogicClickFirstTask(object param)
        {
            UtilClickTaskType type = (UtilClickTaskType)param;
            Predicate<int> checkFunc = null;
            switch (type)
            {
                case UtilClickTaskType.Main:
                    checkFunc = InterTask.IsMainTask;
                    break;
                case UtilClickTaskType.Reward:
                    checkFunc = InterTask.IsRewardTask;
                    break;
                case UtilClickTaskType.Guild:
                    checkFunc = InterTask.IsGuildTask;
                    break;
                case UtilClickTaskType.Border:
                    checkFunc = InterTask.IsBorderTask;
                    break;
                case UtilClickTaskType.Branch:
                    checkFunc = InterTask.IsBranchTask;
                    break;
                case UtilClickTaskType.Daily:
                    checkFunc = InterTask.IsDailyTask;
                    break;
                default:
                    LoggerHelper.Debug("MiniTaskPanelLogic::谁传了个空的ClickTaskType参数进来");
                    break;
            }

            if (checkFunc == null)
            {
                LoggerHelper.Debug("checkFunc未赋值");
                return;
            }

            MiniTaskItemLogic logic = FindFirstTaskToClick(checkFunc);
            if (logic == null)
            {
                LoggerHelper.Debug("找不到想点击的任务类型:" + type);
                Global.Alert(Global.GetTip("M_T_P_L_10807"));
                return;
            }

            // The row's own click handler runs, just as if the player had tapped it.
            logic.data.OnItemClick();
        }

        /// <summary>
        /// Clears the armed flag, so the next left press only re-arms it instead of hiding the tip.
        /// </summary>
        private void LogicOnPressTip(object param)
        {
            clickOnce = false;
        }

        private void LoadSelectEffect()
        {
            UIEffectParam uIEffectParam = new UIEffectParam();
            uIEffectParam.effectName = "effect_taskfarme";
            uIEffectParam.parentTf = data.selectEffectParent.transform;
            uIEffectParam.uiCenterSprite = data.selectEffectParent.GetComponent<UISprite>();
            uIEffectParam.loadDoneAction = (go) =>
            {
                ClipParticle();
            };
            UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        /// <summary>
        /// Walks the pool in index order, which after a refresh follows the sorted needShowList. It
        /// skips null rows and rows whose task data is null.
        /// </summary>
        private MiniTaskItemLogic FindFirstTaskToClick(Predicate<int> checkFunc)
        {
            foreach (MiniTaskItemLogic logic in itemLogicList)
            {
                if (logic != null)
                {
                    TaskData taskData = logic.GetTaskData();
                    if (taskData != null && checkFunc(taskData.mTaskID))
                    {
                        return logic;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Selects only the given row and moves the shared effect onto it. LogicRefresh does the
        /// same when it restores the remembered click.
        /// </summary>
        public void OnItemClick(MiniTaskItemLogic selectItemLogic)
        {
            for (int i = 0; i < itemLogicList.Count; i++)
            {
                itemLogicList[i].SetSelect(selectItemLogic == itemLogicList[i]);
            }

            data.selectEffect.transform.parent = selectItemLogic.data.transform;
            data.selectEffect.transform.localPosition = UnityEngine.Vector3.zero;
            GameObjectExpand.AFShow(data.selectEffect);
            ClipParticle();
        }

        /// <summary>
        /// Fills the tip label with the task's introduction for its current state and shows the
        /// tip. If that state has no definition, nothing happens.
        /// </summary>
        public void OnHelpClick(MiniTaskItemLogic selectItemLogic)
        {
            TaskData taskData = selectItemLogic.GetTaskData();
            TaskXDef taskXDef = Global.uiMsgReceive._DisplayGround.GetTaskXDef(taskData.mTaskID, taskData.mState);

            if (taskXDef == null)
            {
                return;
            }

            data.labelTip.text = taskXDef.t_introduction;
            GameObjectExpand.AFShow(data.objTipContent);
        }

        /// <summary>
        /// Clips only when the scroll view carries a ParticleSystemClipper; otherwise each call
        /// retries the lookup.
        /// </summary>
        private void ClipParticle()
        {
            if (clipper == null)
            {
                clipper = data.scrollView.GetComponent<ParticleSystemClipper>();
            }

            if (clipper != null)
            {
                clipper.Clip();
            }
        }

        /// <summary>
        /// Registers guide targets on the current rows. The first row showing its fly-shoes button
        /// queues guide 999999999, but only when that guide is not done, not running and not
        /// already queued.
        /// </summary>
        public void InitGuide()
        {
            // 新手引导仙境
            GuideManagerLogic guideMgr = ModelManager.Instance.Get<GuideManagerLogic>();
            bool hasAdd = false;
            for (int i = 0; i < itemLogicList.Count; i++)
            {
                if (!hasAdd && itemLogicList[i].GetTaskData() != null && itemLogicList[i].data.flyShoes_btn.gameObject.activeSelf && !ModelManager.Instance.Get<GuideManagerLogic>().CheckGuideIsDone(999999999) && ModelManager.Instance.Get<GuideManagerLogic>().guideId != 999999999 && !ModelManager.Instance.Get<GuideManagerLogic>().guideQueue.Contains(999999999))
                {
                    LoggerHelper.Error("flyEnqueue.........");
                    GuidePanelData.GetInstance().EnqueueFlyShoesGuide();
                    guideMgr.AddGuideAllBtnDic(999999999, GetFlyShoesGuideTransform(), itemLogicList[i].data.FlyShoesClick);
                    hasAdd = true;
                }

                // Only the first reward-task row is registered. The loop breaks right after, so
                // the closure's captured i keeps that row's index.
                if (itemLogicList[i].GetTaskData() != null && InterTask.IsRewardTask(itemLogicList[i].GetTaskData().mTaskID))
                {
                    // Registers the row for the first WIDGET guide step that targets 1109, then
                    // for 1109 itself with a callback that scrolls the row into view, and for
                    // 110901 with the row's click.
                    foreach (guide_step_configDB value in JsonDB.guide_step_configDBDict.Values)
                    {
                        if (value._guide_type == (int)GuideStepType.WIDGET && value._guide_move_target_id == 1109)
                        {
                            guideMgr.AddGuideAllBtnDic(value._id, itemLogicList[i].data.transform, null);
                            break;
                        }
                    }
                    guideMgr.AddGuideAllBtnDic(1109, itemLogicList[i].data.transform,
                    delegate
                    {
                        // The count check guards the later callback in case the pool no longer
                        // holds that index.
                        if (itemLogicList.Count > i && itemLogicList[i].data != null)
                        {
                            data.scrollView.verticalScrollBar.value = Global.GetScrollBarValue(data.itemGrid, data.scrollView, itemLogicList[i].data.transform);
                        }
                    });
                    guideMgr.AddGuideAllBtnDic(110901, itemLogicList[i].data.transform, itemLogicList[i].data.OnItemClick);
                    break;
                }
            }
        }

        // 获取小虫子黄色闪光引导ui
        private Transform GetFlyShoesGuideTransform()
        {
            // When the view has no guide transform, null is passed on to AddGuideAllBtnDic.
            if (data.flyshoesGuideTf == null)
            {
                return null;
            }

            // Detaches the transform from its parent and sets a fixed world position before
            // returning it as the guide target.
            data.flyshoesGuideTf.parent = null;
            data.flyshoesGuideTf.position = new Vector3(-140, 30, 0);
            return data.flyshoesGuideTf;
        }
    }
}
