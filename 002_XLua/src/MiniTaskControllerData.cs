/*
 * Drives the on-screen mini task tracker. It filters the task map held by XmlDataParse.mInstance,
 * sorts the tasks that pass and writes them into a pool of MiniTaskItemLogic rows under item_grid,
 * keeping a selection effect on the remembered task. Awake registers the message-dispatch
 * listeners and OnDestroy removes the same set, while Start, game entry and level-ups call
 * Refresh, which ends by re-registering guide targets through InitGuide. Alongside the list it
 * switches between a task tab and a team tab through ShowState, slides the panel off and back with
 * DOTween, keeps achievement target rows in targetTaskLogicDic keyed by achieveID, and polls every
 * 0.1 seconds to place or hide a guide finger. Grid repositions chain into the UITable, whose own
 * repositions reset the scroll view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AchieveSystem;
using DataLibrary;
using DG.Tweening;
using LogicLibrary;
using TaskInfo;
using UnityEngine;
using XLua;
using AllaNor;

public class MiniTaskControllerData : AFBaseData
{
    public GameObject bg_go;
    public GameObject selectEffect_go;
    public Transform selectEffect_tf;
    public GameObject taskFinger_go;
    public UITable item_tb;
    public UIGrid item_grid;
    public UIGrid target_grid;
    public UIPanel taskItem_panel;
    public GameObject leftTask_go;
    public GameObject content_go;
    public UISprite arrow_spr;
    public Transform tagSelect_tf;
    public GameObject taskTag_go;
    public GameObject teamTag_go;
    public GameObject MiniTaskItem_pref;
    public GameObject TaskHelp_pref;
    /// <summary>
    /// Tab sprite pairs: the name ending in _2 is shown on the selected tab and the one ending in
    /// _1 on the other. TaskTagClick sets 1_2 and 2_1; TeamTagClick sets 1_1 and 2_2.
    /// </summary>
    public const string selectSpriteName1_1 = "img_zjm_rwicon1";
    public const string selectSpriteName1_2 = "img_zjm_rwicon2";
    public const string selectSpriteName2_1 = "img_zjm_zdicon1";
    public const string selectSpriteName2_2 = "img_zjm_zdicon2";
    /// <summary>
    /// Refresh writes this bar's value so that a newly selected row is scrolled to.
    /// </summary>
    public UIScrollBar emptyBar_sbar;
    /// <summary>
    /// Fetched in Awake from taskItem_panel, so it is null until Awake has run; the reposition and
    /// reset coroutines all use it.
    /// </summary>
    UIScrollView scrollView;

    [HideInInspector]
    public static bool FunctionOpen = false;

    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static MiniTaskControllerData Instance;

    /// <summary>
    /// 0 while the task tab is shown, 1 while the team tab is shown. A click on the tab that is
    /// already selected opens a panel instead of switching.
    /// </summary>
    private int ShowState = 0;
    /// <summary>
    /// True after Left has slid the panel off screen; Arrow_Click reads it to choose the opposite
    /// move.
    /// </summary>
    private bool mHideTaskButton = false;  // 藏起任务按钮
    /// <summary>
    /// Both tweens move leftTask_go. StopiTween kills them before a new slide starts, so two tweens
    /// never drive the position at once.
    /// </summary>
    Tweener LeftTaskMoveTo = null;
    Tweener RightTaskMoveTo = null;
    /// <summary>
    /// Transform of the row the selection effect was last placed on. Refresh compares it with the
    /// remembered row to decide whether the selection moved.
    /// </summary>
    Transform selectItemTran;
    /// <summary>
    /// Stopped and cleared by CheckZhiYinActive whenever it shows or re-evaluates the guide finger.
    /// </summary>
    Coroutine mHideZhiyinCor = null;
    /// <summary>
    /// Reset at the start of each Refresh, set by any qualifying border task, then broadcast once
    /// at the end.
    /// </summary>
    private bool isShowFairylandBtn = false;
    /// <summary>
    /// Row pool. It only grows (PrepareItem adds rows but never removes any); rows past the current
    /// task count are hidden through ResetTask(false) and reused later. Row i displays
    /// needShowList[i].
    /// </summary>
    private List<MiniTaskItemLogic> itemLogicList = new List<MiniTaskItemLogic>();
    /// <summary>
    /// Rebuilt on every Refresh: filtered by CheckShowCondition, then sorted with SortTaskItem.
    /// </summary>
    private List<TaskData> needShowList = new List<TaskData>();
    /// <summary>
    /// Achievement target rows under target_grid, keyed by achieveID. They are kept apart from
    /// itemLogicList, so Refresh never reuses or hides them.
    /// </summary>
    private Dictionary<int, MiniTaskItemLogic> targetTaskLogicDic = new Dictionary<int, MiniTaskItemLogic>();
    /// <summary>
    /// Task ID of the row whose selection change was last detected in Refresh; it is part of the
    /// check that decides whether to scroll.
    /// </summary>
    private int curSelectTaskId;

    void OnDisable()
    {
    }

    /// <summary>
    /// Listeners are hooked before Start, so messages that arrive before the first Refresh are
    /// already handled.
    /// </summary>
    void Awake()
    {
        Instance = this;

        AddUIListeners();
        AddListeners();

        scrollView = taskItem_panel.GetComponent<UIScrollView>();

        // Either grid finishing a reposition flags the parent UITable to lay out again. Without
        // this, rows added to one grid would overlap the other grid's rows.
        item_grid.onReposition = () =>
        {
            item_tb.repositionNow = true;
        };


        target_grid.onReposition = () =>
        {
            item_tb.repositionNow = true;
        };

        // Runs after the table lays out the two grids, so the scroll view is reset against the
        // final layout.
        item_tb.onReposition = () =>
        {
            ChangeTaskMsgPos();
            //这个UITable重新排版的时候没有重置scrollView的位置,scrollView的滚动条还常亮着正好盖住了灰色的滚动条
            //所以设置完UITable重新排版后再重置一下scrollView选择广义滚动条的遮挡问题(经验主义,并非神解)
            scrollView.verticalScrollBar.value -= 0.01f;
            scrollView.UpdatePosition();
        };
        // Polls the guide finger every 0.1 seconds, starting immediately. The method itself
        // returns early while the object is inactive in the hierarchy.
        InvokeRepeating("CheckZhiYinActive", 0f, 0.1f);
    }


    void Start()
    {
        // First fill of the list. If the task map is not loaded yet, Refresh returns early and a
        // later message (game entry or level-up) fills it.
        Refresh();
    }

    void OnEnable()
    {
        // Sends this Lua message on every enable, not only the first.
        Global.mInterClient.LuaMsg("achieve", 500, "");
    }


    void OnDestroy()
    {
        // Mirrors AddListeners entry for entry. Any listener added there must also be removed here
        // so that every registration made in Awake is undone.
        RemoveListeners();
    }

    /// <summary>
    /// The list and its background are toggled together; the team tab hides both and the task tab
    /// shows both.
    /// </summary>
    private void SetTaskItemPanel(bool isShow)
    {
        taskItem_panel.gameObject.SetActive(isShow);
        bg_go.SetActive(isShow);
    }

    void AddUIListeners()
    {
        // Each tab click goes to its handler, which either switches tabs or opens that tab's
        // panel.
        UIEventListener.Get(taskTag_go).onClick = TaskTagClick;
        UIEventListener.Get(teamTag_go).onClick = TeamTagClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("Activity_State", ActivityStateChange);
        MsgDispatch.AddListener(LocalMsgType.SET_TASK_ACTIVE, SetTaskActive);
        MsgDispatch.AddListener(1071, cNotifyMapEnter);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLoginOrSelectCharacter);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, BackLoginOrSelectCharacter);
        MsgDispatch.AddListener(LocalMsgType.ENTER_GAME_OVER, OnEnterGameOver);
        // Message 219 carries the dictionary payload that CommonLuaMsg unpacks.
        MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener(LocalMsgType.ResetGameData, OnResetGameData);
        MsgDispatch.AddListener(LocalMsgType.LEVELUP, OnLevelUp);
        MsgDispatch.AddListener("TargetPanelLoigc_UpTargetTask", UpdateTargetTask);
        MsgDispatch.AddListener("MiniTaskPanelData_SetClip", SetClip);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Activity_State", ActivityStateChange);
        MsgDispatch.RemoveListener(LocalMsgType.SET_TASK_ACTIVE, SetTaskActive);
        MsgDispatch.RemoveListener(1071, cNotifyMapEnter);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLoginOrSelectCharacter);
        MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, BackLoginOrSelectCharacter);
        MsgDispatch.RemoveListener(LocalMsgType.ENTER_GAME_OVER, OnEnterGameOver);
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener(LocalMsgType.ResetGameData, OnResetGameData);
        MsgDispatch.RemoveListener(LocalMsgType.LEVELUP, OnLevelUp);
        MsgDispatch.RemoveListener("TargetPanelLoigc_UpTargetTask", UpdateTargetTask);
        MsgDispatch.RemoveListener("MiniTaskPanelData_SetClip", SetClip);
    }

    /// <summary>
    /// With ShowState 1, a click switches to the task tab and sets ShowState to 0. With ShowState
    /// already 0, the same click opens panel 997 instead.
    /// </summary>
    public void TaskTagClick(GameObject go)
    {
        if (ShowState != 0)
        {
            ShowState = 0;
            // The selection marker is reparented onto the chosen tab and its X/Y are zeroed, so it
            // sits at the tab's origin whatever its previous offset was.
            tagSelect_tf.transform.SetParent(taskTag_go.transform);
            tagSelect_tf.transform.AFSetXY(0, 0);
            // MakePixelPerfect after each sprite swap resizes the widget to the new sprite's size.
            taskTag_go.GetComponent<UISprite>().spriteName = selectSpriteName1_2;
            taskTag_go.GetComponent<UISprite>().MakePixelPerfect();
            teamTag_go.GetComponent<UISprite>().spriteName = selectSpriteName2_1;
            teamTag_go.GetComponent<UISprite>().MakePixelPerfect();
            SetTaskItemPanel(true);
            // Tells the team view to hide, since the task list takes its place.
            MsgDispatch.SendMsg("miniTeam_Hide", null, true);
        }
        else
        {
            SystemOpenUtil.OpenPanel(997, null, false, null, 0);
        }
    }

    /// <summary>
    /// Mirror of TaskTagClick: the first click switches to the team tab and hides the task list; a
    /// second click opens the team through InterGroupMember.OpenTeam.
    /// </summary>
    public void TeamTagClick(GameObject go)
    {

        if (ShowState != 1)
        {
            ShowState = 1;
            tagSelect_tf.transform.SetParent(teamTag_go.transform);
            tagSelect_tf.transform.AFSetXY(0, 0);
            taskTag_go.GetComponent<UISprite>().spriteName = selectSpriteName1_1;
            taskTag_go.GetComponent<UISprite>().MakePixelPerfect();
            teamTag_go.GetComponent<UISprite>().spriteName = selectSpriteName2_2;
            teamTag_go.GetComponent<UISprite>().MakePixelPerfect();
            SetTaskItemPanel(false);
            // The team view is shown with Vector3.zero as the message payload.
            MsgDispatch.SendMsg("miniTeam_Show", Vector3.zero, true);
        }
        else
        {
            InterMsg.InterGroupMember.OpenTeam(null);
        }
    }

    /// <summary>
    /// Loops until the coroutine is stopped, calling Clip on the panel's ParticleSystemClipper
    /// every 2 seconds of real time, which ignores Time.timeScale.
    /// </summary>
    IEnumerator CheckClicp()
    {
        while (true)
        {
            yield return new WaitForSecondsRealtime(2f);
            taskItem_panel.GetComponent<ParticleSystemClipper>().Clip();
        }
    }

    /// <summary>
    /// 切换任务显示
    /// </summary>
    public void Arrow_Click()
    {
        // Toggles between the hidden and shown positions based on mHideTaskButton.
        if (mHideTaskButton)
        {
            Right();
        }
        else
        {
            Left();
        }
    }

    /// <summary>
    /// Slides the panel to local (-1000, 31) over 0.2 s with linear easing and flips the arrow
    /// horizontally. The team view gets a matching move message.
    /// </summary>
    void Left()
    {
        mHideTaskButton = true;
        // Any running slide is completed and killed first, so the new tween starts from that
        // slide's end position.
        StopiTween();
        LeftTaskMoveTo = leftTask_go.transform.DOLocalMove(new Vector3(-1000, 31, 0), 0.2f).SetEase(Ease.Linear);
        MsgDispatch.SendMsg("miniTeam_MoveLeft", null, true);
        arrow_spr.flip = UIBasicSprite.Flip.Horizontally;
    }

    /// <summary>
    /// Reverse of Left: returns the panel to local (0, 31) over 0.2 s and clears the arrow flip.
    /// </summary>
    void Right()
    {
        mHideTaskButton = false;
        StopiTween();
        RightTaskMoveTo = leftTask_go.transform.DOLocalMove(new Vector3(0, 31, 0), 0.2f).SetEase(Ease.Linear);
        MsgDispatch.SendMsg("miniTeam_MoveRight", null, true);
        arrow_spr.flip = UIBasicSprite.Flip.Nothing;
    }

    /// <summary>
    /// Kill(true) completes a tween before killing it, so the panel jumps to that tween's target
    /// instead of stopping midway.
    /// </summary>
    void StopiTween()
    {
        if (LeftTaskMoveTo != null)
        {
            LeftTaskMoveTo.Kill(true);
        }

        if (RightTaskMoveTo != null)
        {
            RightTaskMoveTo.Kill(true);
        }
    }

    /// <summary>
    /// Coroutines cannot start on an inactive GameObject, so the reset is skipped while this object
    /// is inactive in the hierarchy.
    /// </summary>
    public void ChangeTaskMsgPos()
    {
        UITable tb = taskItem_panel.GetComponentInChildren<UITable>();
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(ResetTaskPos());
        }
    }

    /// <summary>
    /// Waits one frame so the table's new layout is applied before the scroll view is reset to it.
    /// </summary>
    IEnumerator ResetTaskPos()
    {
        yield return null;
        scrollView.ResetPosition();
        yield return new WaitForSecondsRealtime(0.1f);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Completion hooks for external callers: stop any running slide and set the arrow flip to
    /// match the side the panel ended on.
    /// </summary>
    public void MoveLeftDone()
    {
        StopiTween();
        arrow_spr.flip = UIBasicSprite.Flip.Horizontally;
    }

    public void MoveRightDone()
    {
        StopiTween();
        arrow_spr.flip = UIBasicSprite.Flip.Nothing;
    }

    /// <summary>
    /// Acts only in a cross-server map; there the team tab is hidden when IsShowSingleTaskTag is
    /// true and shown otherwise. Outside cross-server the tab's visibility is left as it was.
    /// </summary>
    private void cNotifyMapEnter(object param)
    {
        if (Global.IsInCrossServer())
        {
            if (Global.IsShowSingleTaskTag())
            {
                GameObjectExpand.AFHide(teamTag_go.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(teamTag_go.gameObject);
            }
        }
    }

    /// <summary>
    /// Returning to login or character select brings back the panel and its arrow, in case they
    /// were hidden.
    /// </summary>
    private void BackLoginOrSelectCharacter(object param)
    {
        ShowLeftTaskPanel(true);
    }

    void ShowLeftTaskPanel(bool show)
    {
        leftTask_go.SetActive(show);
        arrow_spr.gameObject.SetActive(show);
    }

    /// <summary>
    /// The payload must be a boxed bool; any other type makes the cast throw.
    /// </summary>
    void SetTaskActive(object param)
    {
        content_go.SetActive((bool)param);
    }

    /// <summary>
    /// Counts up to three categories present in the task map: task 150, at least one reward task,
    /// and at least one guild task. Each loop breaks at its first match. Example: a map holding
    /// task 150 and two reward tasks gives 2. It returns 0 when the UI receiver or the task map is
    /// missing.
    /// </summary>
    private int GetTaskIndex()
    {
        int index = 0;
        if (Global.uiMsgReceive != null && XmlDataParse.mInstance != null && XmlDataParse.mInstance.mTaskMap != null)
        {
            if (XmlDataParse.mInstance.mTaskMap.ContainsKey(150))
            {
                index++;
            }

            foreach (var item in XmlDataParse.mInstance.mTaskMap.Keys)
            {
                if (InterMsg.InterTask.IsRewardTask(item))
                {
                    index++;
                    break;
                }
            }

            foreach (var item in XmlDataParse.mInstance.mTaskMap.Keys)
            {
                if (InterMsg.InterTask.IsGuildTask(item))
                {
                    index++;
                    break;
                }
            }
        }
        return index;
    }

    /// <summary>
    /// The payload is a bool that shows or hides the whole tracker and the seven-day UI to match.
    /// In both cases the task tab is then forced back as the selected tab.
    /// </summary>
    private void ActivityStateChange(object param)
    {
        if ((bool)param)
        {
            GameObjectExpand.AFShow(gameObject);
            //显示的时候检测七天活动
            WonderfulActivityViewData viewData = ModelManager.Instance.Get<WonderfulActivityViewData>();
            // The seven-day UI is shown only when the activity model exists, has at least one task
            // and the little map is present.
            if (viewData != null && viewData.sevenDayFunInfo != null && viewData.sevenDayFunInfo.taskList.Count > 0 && Global.uiMsgReceive.littleMap != null)
            {
                Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(true);
            }
        }
        else
        {
            GameObjectExpand.AFHide(gameObject);
            if (Global.uiMsgReceive.littleMap != null)
            {
                Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(false);
            }
        }

        // Same end state as a tab switch in TaskTagClick: task tab selected, list shown, team view
        // told to hide.
        if (ShowState != 0)
        {
            ShowState = 0;
            tagSelect_tf.SetParent(taskTag_go.transform);
            taskTag_go.GetComponent<UISprite>().spriteName = selectSpriteName1_2;
            taskTag_go.GetComponent<UISprite>().MakePixelPerfect();
            teamTag_go.GetComponent<UISprite>().spriteName = selectSpriteName2_1;
            teamTag_go.GetComponent<UISprite>().MakePixelPerfect();
            tagSelect_tf.transform.AFSetXY(0, 0);
            SetTaskItemPanel(true);

            MsgDispatch.SendMsg("miniTeam_Hide", null, true);
        }
    }

    private void CommonLuaMsg(object param)
    {
        // The payload must hold "windowid", "talkid" and "msg"; a missing key or a wrong type
        // throws here, before the window check runs.
        Dictionary<object, object> com = (Dictionary<object, object>)param;
        int windowid = (int)com["windowid"];
        int talkid = (int)com["talkid"];
        System.IO.Stream msg = (System.IO.Stream)com["msg"];
        // Only window 1002 with a non-null stream is handled; all other windows are ignored.
        if (windowid != 1002 || msg == null)
        {
            return;
        }

        // talkid 10 carries a TaskStateEffect. Only effect value 2 on a main task acts: it resets
        // the scroll position and looks up the task definition for the character's current state
        // of that task.
        if (talkid == 10)
        {
            TaskStateEffect result = Global.ProtoDeserialize<TaskStateEffect>(msg);
            if (result.nTaskEffect == 2 && InterMsg.InterTask.IsMainTask(result.nTaskID))
            {
                if (base.gameObject.activeSelf)
                {
                    StartCoroutine(ResetTaskPos());
                }
                InterMsg.InterTask task = Global.mInterClient.mMainCharacter.mTasks[result.nTaskID] as InterMsg.InterTask;
                Global.uiMsgReceive._DisplayGround.GetTaskXDef(result.nTaskID, task.mState);
            }
        }
        else if (talkid == 11)
        {
            // talkid 11 carries the task help list, which ShowTaskHelp either opens as panel
            // 133102 or shows in a help view.
            Taskfunclist result = Global.ProtoDeserialize<Taskfunclist>(msg);
            ShowTaskHelp(result);
        }
    }



    /// <summary>
    /// Opens panel 133102 directly only when all of these hold: the level is between 50 and 70
    /// inclusive, the list has exactly one entry, that entry is 133102, and both open checks pass.
    /// Example: at level 49 the same message creates a help view instead.
    /// </summary>
    void ShowTaskHelp(Taskfunclist msg)
    {
        //增加双倍经验等级判断
        int level = Global.mInterClient.mMainCharacter.mLevel;
        if (level >= 50 && level <= 70 && msg.funclist.Count == 1 && msg.funclist[0].nfuncid == 133102 && SystemOpenUtil.CheckSystemOpen(133102) && SystemOpenUtil.CheckUIDOpen("133102"))
        {
            SystemOpenUtil.OpenPanel(133102, null, false, null, 0);
        }
        else
        {
            // The help view is created under leftTask_go, so it slides with the panel; it is
            // reset, then placed at (415, -250).
            TaskHelpView view = Global.AddWidget<TaskHelpView>(leftTask_go.transform, TaskHelp_pref);
            view.transform.AFReset();
            view.transform.AFSetXY(415, -250);
            view.Init(msg);
        }
    }

    /// <summary>
    /// Pool rows are only deselected and stay available for reuse, while target rows are destroyed
    /// and the dictionary emptied, so the next UpdateTargetTask rebuilds them from scratch.
    /// </summary>
    private void OnResetGameData(object param)
    {
        for (int i = 0; i < itemLogicList.Count; i++)
        {
            itemLogicList[i].SetSelect(false);
        }

        foreach (var logic in targetTaskLogicDic.Values)
        {
            if (logic.data != null)
            {
                UnityEngine.Object.Destroy(logic.data.gameObject);
            }
        }
        targetTaskLogicDic.Clear();
        GameObjectExpand.AFHide(selectEffect_go);
    }

    private void OnEnterGameOver(object param)
    {
        Refresh();
    }

    //刷新任务框
    public void Refresh()
    {
        // Pipeline: filter the task map, sort, size the row pool, fill the rows, restore the
        // selection effect, broadcast the fairyland flag, scroll to a changed selection, then
        // re-register guides. It returns before touching any rows if the task map is not loaded.
        isShowFairylandBtn = false;
        if (XmlDataParse.mInstance == null || XmlDataParse.mInstance.mTaskMap == null)
            return;

        needShowList.Clear();
        List<int> keyCache = new List<int>(XmlDataParse.mInstance.mTaskMap.Keys);
        //筛选可以显示的任务
        for (int i = 0; i < keyCache.Count; i++)
        {
            var taskData = XmlDataParse.mInstance.mTaskMap[keyCache[i]];
            // CheckShowCondition can itself insert taskData at the front of needShowList and
            // return false, so a false result does not always mean the task is left out.
            bool ret = CheckShowCondition(needShowList, taskData);
            if (ret)
            {
                needShowList.Add(taskData);
            }
        }
        //对筛选过的任务进行排序
        needShowList.Sort(SortTaskItem);

        MiniTaskItemData selectTaskData = null;  //当前选中任务
        bool isChangeSelectTask = false;  //选中的任务是否改变

        // After this call there are at least needShowList.Count rows; the first that many are
        // visible and the rest are hidden.
        PrepareItem(needShowList.Count);
        //对显示的任务项进行赋值
        for (int i = 0; i < needShowList.Count; i++)
        {
            //是否显示进入仙境按钮
            if (InterMsg.InterTask.IsBorderTask(needShowList[i].mTaskID) && needShowList[i].mParam_4 == 1 && needShowList[i].mTaskID != 4001)
            {
                isShowFairylandBtn = true;
            }
            itemLogicList[i].Init(needShowList[i]);

            //如果没有上次点击的任务,去掉选中状态
            if (XmlDataParse.mInstance.lastClickTaskID == 0)
            {
                GameObjectExpand.AFHide(selectEffect_go);
                //将上一个任务从选中状态去掉
                for (int j = 0; j < itemLogicList.Count; j++)
                {
                    itemLogicList[j].SetSelect(false);
                }
            }
            else
            {
                //如果上次选中的任务还在
                if (XmlDataParse.mInstance.lastClickTaskID == needShowList[i].mTaskID)
                {
                    // The remembered task stays selected only if the player's level is at least
                    // the task's level; otherwise the selection is cleared, as in the no-selection
                    // case.
                    int level = InterMsg.InterTask.GetTaskLevel(needShowList[i]);
                    //判断主角等级是否小于玩法等级的时候不让选中特效播出来:代码来源(Logic->MiniTaskItemLogic->SetSelect)
                    if (Global.mInterClient.mMainCharacter.mLevel < level)
                    {
                        GameObjectExpand.AFHide(selectEffect_go);
                        //将上一个任务从选中状态去掉
                        for (int j = 0; j < itemLogicList.Count; j++)
                        {
                            itemLogicList[j].SetSelect(false);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < itemLogicList.Count; j++)
                        {
                            if (itemLogicList[j] == itemLogicList[i])
                            {
                                //是为了从策略任务完成后返回页面的时候去掉选中效果
                                if (curSelectTaskId != itemLogicList[i].taskData.mTaskID && selectEffect_go.activeSelf && selectItemTran != itemLogicList[i].data.transform)
                                {
                                    curSelectTaskId = itemLogicList[i].taskData.mTaskID;
                                    selectTaskData = itemLogicList[j].data;
                                    isChangeSelectTask = true;
                                }
                            }
                            // Exclusive selection: only row i is selected and every other row is
                            // cleared.
                            itemLogicList[j].SetSelect(itemLogicList[j] == itemLogicList[i]);
                        }
                        // The effect is moved to the selected row by world position, and that
                        // row's transform is stored for the next change check.
                        selectEffect_go.transform.position = itemLogicList[i].data.transform.position;
                        selectItemTran = itemLogicList[i].data.transform;
                        GameObjectExpand.AFHideShow(selectEffect_go);
                        ClipParticle();
                    }
                }
            }
        }

        //亮仙镜按钮的开关
        MsgDispatch.SendMsg(LocalMsgType.IF_SHOW_FAIRYLAND_BTN, isShowFairylandBtn, false);

        if (selectTaskData != null)
        {
            if (isChangeSelectTask)
            {
                // Scrolls only when the selection changed during this Refresh, so routine
                // refreshes do not move the list.
                emptyBar_sbar.value = Global.GetScrollBarValue(item_grid, scrollView, selectTaskData.transform);
            }
        }

        // Guides are registered after the rows are filled, because InitGuide reads each row's task
        // data and button state.
        InitGuide();
    }

    /// <summary>
    /// Keys in order: accepted daily tasks go last; accepted task 150 comes first; accepted reward
    /// tasks come before other tasks; then the state rank from TaskStateSortIndex; then mSort; then
    /// task ID. Example: an accepted daily task against an unaccepted main task returns 1, so the
    /// daily task goes below. Two different IDs never compare as equal.
    /// </summary>
    private int SortTaskItem(TaskData left, TaskData right)
    {
        //日常完成任务最下
        bool leftDaily = left.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && InterMsg.InterTask.IsDailyTask(left.mTaskID);
        bool rightDaily = right.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && InterMsg.InterTask.IsDailyTask(right.mTaskID);
        if (leftDaily != rightDaily)
            return leftDaily ? 1 : -1;

        // 自动升级任务优先显示
        bool left150 = left.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && left.mTaskID == 150;
        bool right150 = right.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && right.mTaskID == 150;
        if (left150 != right150)
            return left150 ? -1 : 1;

        // 奖励任务优先显示
        bool leftReward = left.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && InterMsg.InterTask.IsRewardTask(left.mTaskID);
        bool rightReward = right.mState != (int)InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT && InterMsg.InterTask.IsRewardTask(right.mTaskID);
        if (leftReward != rightReward)
            return leftReward ? -1 : 1;

        // A lower rank sorts higher in the list.
        var leftStateSortIndex = TaskStateSortIndex(left.mState);
        var result = leftStateSortIndex.CompareTo(TaskStateSortIndex(right.mState));

        if (result == 0)
        {
            result = left.mSort.CompareTo(right.mSort);
        }

        if (result == 0)
        {
            result = left.mTaskID.CompareTo(right.mTaskID);
        }

        return result;
    }

    /// <summary>
    /// Ranks states for sorting: accepted 1, ready to submit 2, can submit 3, not accepted 99, and
    /// any other value 100, so unknown states sort after all known ones.
    /// </summary>
    private int TaskStateSortIndex(int state)
    {
        switch ((InterMsg.InterTask.TaskState)state)
        {
            case InterMsg.InterTask.TaskState.TASK_NOT_ACCEPT:
                return 99;
            case InterMsg.InterTask.TaskState.TASK_CAN_SUBMIT:
                return 3;
            case InterMsg.InterTask.TaskState.TASK_READY_SUBMIT:
                return 2;
            case InterMsg.InterTask.TaskState.TASK_HAS_ACCEPT:
                return 1;
            default:
                return 100;
        }
    }

    /// <summary>
    /// Border tasks whose mParam_4 is 0 and run-business tasks are excluded. If the list's first
    /// entry is a main task above the player's level, the current task is inserted at index 0 and
    /// false is returned, so the caller does not append it a second time.
    /// </summary>
    private bool CheckShowCondition(List<TaskData> needShowList, TaskData taskData)
    {
        if (InterMsg.InterTask.IsBorderTask(taskData.mTaskID) && taskData.mParam_4 == 0)
        {
            return false;
        }

        if (InterMsg.InterTask.IsRunBusinessTask(taskData.mTaskID))
        {
            return false;
        }

        //如果主线任务不能接
        if (needShowList.Count > 0 && InterMsg.InterTask.IsMainTask(needShowList[0].mTaskID))
        {
            int level = InterMsg.InterTask.GetTaskLevel(XmlDataParse.mInstance.mTaskMap[needShowList[0].mTaskID]);
            if (Global.mInterClient.mMainCharacter.mLevel < level)
            {
                //主线任务放在第一行
                needShowList.Insert(0, taskData);

                //显示主线任务从第一个显示所以后面不显示
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Polled every 0.1 s. It stops early while the object is inactive, while
    /// MiniTaskPanelData.FunctionOpen is set, or during a guide or an active task run; in the last
    /// two cases it also hides the finger.
    /// </summary>
    private void CheckZhiYinActive()
    {
        if (!gameObject.activeInHierarchy)
            return;
        if (MiniTaskPanelData.FunctionOpen)
        {
            return;
        }

        if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding ||
            DisplayMap.mIsDoingTask)
        {
            GameObjectExpand.AFHide(taskFinger_go);
            return;
        }

        bool hasActiveMainTask = false; //有可用的主线任务
        bool hasMainTaskNeedNewLevel = false;//主线任务需要更高等级
        bool hasReward = false; //有可用的赏金令任务
        int taskCnt = 0;
        var taskDataEnumerator = XmlDataParse.mInstance.mTaskMap.GetEnumerator();
        while (taskDataEnumerator.MoveNext())
        {
            var taskId = taskDataEnumerator.Current.Key;
            var taskData = XmlDataParse.mInstance.mTaskMap[taskId];

            if (InterMsg.InterTask.IsBorderTask(taskId) && taskData.mParam_4 == 0)
            {
                continue;
            }

            // Any main task above the player's level sets hasMainTaskNeedNewLevel. For reachable
            // main tasks, hasActiveMainTask is overwritten on each one, so the last one visited by
            // the dictionary enumeration decides it.
            if (InterMsg.InterTask.IsMainTask(taskId))
            {
                int level = InterMsg.InterTask.GetTaskLevel(taskData);

                if (Global.mInterClient.mMainCharacter.mLevel < level)
                {
                    hasMainTaskNeedNewLevel = true;
                }
                else
                {
                    hasActiveMainTask = taskData.mState <= 465;
                }
            }

            if (InterMsg.InterTask.IsRewardTask(taskId))
            {
                hasReward = true;
            }

            // Counts every task that was not skipped, whatever its category.
            taskCnt++;
        }

        if (taskCnt == 0)
        {
            GameObjectExpand.AFHide(taskFinger_go);
        }
        else
        {
            // Equivalent to hasActiveMainTask || !hasMainTaskNeedNewLevel. Example: a map with
            // only one reward task leaves both flags false, so the finger is shown at Y 80. A map
            // with one main task above the player's level plus one reward task shows it at Y 16.
            if (hasActiveMainTask || (!hasActiveMainTask && !hasMainTaskNeedNewLevel))
            {
                if (mHideZhiyinCor != null)
                {
                    StopCoroutine(mHideZhiyinCor);
                    mHideZhiyinCor = null;
                }
                GameObjectExpand.AFShow(taskFinger_go);
                taskFinger_go.transform.AFSetY(80);
            }
            else
            {
                if (mHideZhiyinCor != null)
                {
                    StopCoroutine(mHideZhiyinCor);
                    mHideZhiyinCor = null;
                }
                if (hasReward)
                {
                    GameObjectExpand.AFShow(taskFinger_go);
                    taskFinger_go.transform.AFSetY(16);
                }
                else
                {
                    GameObjectExpand.AFHide(taskFinger_go);
                }
            }
        }
    }

    /// <summary>
    /// Rows refresh their own display first, then Refresh rebuilds the list, because the level
    /// gates filtering, the selection effect and the guide checks.
    /// </summary>
    private void OnLevelUp(object param)
    {
        for (int i = 0; i < itemLogicList.Count; i++)
        {
            itemLogicList[i].RefreshShow();
        }
        Refresh();
    }

    /// <summary>
    /// Each entry is handled by its flag. For a known achieveID, flag 2 deletes the row and any
    /// other flag updates it. For an unknown ID, only flag 1 adds a row and other flags are
    /// ignored. Example: flag 1 for an ID that is already present updates the row instead of adding
    /// a duplicate.
    /// </summary>
    private void UpdateTargetTask(object param)
    {
        if (param == null)
        {
            return;
        }
        var ach = (S_C_TaskDisplayAch)param;
        if (ach.displayList.Count > 0)
        {
            for (int i = 0; i < ach.displayList.Count; i++)
            {
                var item = ach.displayList[i];
                if (targetTaskLogicDic.ContainsKey(item.achieveID))
                {
                    if (item.flag == 2)  //删除成就
                    {
                        GameObject.Destroy(targetTaskLogicDic[item.achieveID].data.gameObject);
                        targetTaskLogicDic.Remove(item.achieveID);
                    }
                    else  // 修改成就
                    {
                        targetTaskLogicDic[item.achieveID].InitTargetData(item);
                    }

                }
                else
                {
                    if (item.flag == 1) // 添加成就
                    {
                        // Created under target_grid but not added to itemLogicList, so only this
                        // dictionary owns it.
                        var logic = MakeItemImpl(target_grid.transform);
                        logic.InitTargetData(item);
                        targetTaskLogicDic.Add(item.achieveID, logic);
                    }
                }
            }
        }
        // Set even when the list was empty. Through the reposition chain set up in Awake it also
        // relays out the table.
        target_grid.repositionNow = true;
    }

    /// <summary>
    /// Forwards the dispatcher message to ClipParticle.
    /// </summary>
    private void SetClip(object param)
    {
        ClipParticle();
    }

    /// <summary>
    /// Builds a synthetic row with ID -9999999 whose description shows run-business progress. It
    /// returns early if UID 1272 is not open or table row 1 is missing. The button text is added
    /// only if runs remain and an accepted run-business task has mParam_2 equal to 1. Example: with
    /// 3 of 5 runs finished the progress tip receives 3 and 5; with 5 of 5 the loop is skipped and
    /// the finished tip is used.
    /// </summary>
    private void AddRunBusinessTaskItem()
    {
        if (!SystemOpenUtil.CheckUIDOpen("1272")) return;
        taskpublicdefDB runBusinessDB = JsonDB.Get_taskpublicdefDB(1);
        if (runBusinessDB == null) return;
        int finTaskCount = ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().finishTaskCount;
        string titleName = StringHelper.BuildString(Global.GetTip("D_C_L_10785"));
        bool isCanTakeTask = false;
        TaskData runBusinessData = new TaskData();
        runBusinessData.mTaskID = -9999999;
        runBusinessData.mName = titleName;
        if (finTaskCount < runBusinessDB._runBusinessCnt)
        {
            List<int> keyCache = new List<int>(XmlDataParse.mInstance.mTaskMap.Keys);
            for (int i = 0; i < keyCache.Count; i++)
            {
                var taskData = XmlDataParse.mInstance.mTaskMap[keyCache[i]];
                if (InterMsg.InterTask.IsRunBusinessTask(taskData.mTaskID) && taskData.mState == (int)InterMsg.InterTask.TaskState.TASK_HAS_ACCEPT && taskData.mParam_2 == 1)
                {
                    //如果有一个可以领的任务就结束循环
                    isCanTakeTask = true;
                    break;
                }
            }
        }

        // The colour prefix, title and button text are followed by "[-]", the NGUI tag that ends a
        // colour span, before the line break.
        string btnText = isCanTakeTask ? StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true), Global.GetTip("M_T_P_L_10806")) : string.Empty;
        string content = finTaskCount < runBusinessDB._runBusinessCnt ? StringHelper.BuildString(InterMsg.InterTask.GetTaskColor(-9999999), titleName, btnText, "[-]\n", Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_TEXT", finTaskCount, runBusinessDB._runBusinessCnt)) :
                                                              StringHelper.BuildString(InterMsg.InterTask.GetTaskColor(-9999999), titleName, btnText, "[-]\n", Global.GetTip("TIP_RUNBUSINESSTASKMINITASKITEM_FINISHTEXT"));
        runBusinessData.mDesp = content;

        needShowList.Add(runBusinessData);
        // Sorted with Compared, which places the synthetic ID after guild tasks and before branch
        // tasks.
        needShowList.Sort(Compared);
    }

    /// <summary>
    /// Category ladder, with the earlier category first: main, reward, guild, the synthetic
    /// run-business row, branch (branch against branch by definition sort), border, then the named
    /// special categories in the order listed. Returns 0 if either item is not in needShowList.
    /// Example: a reward task against a guild task returns -1.
    /// </summary>
    private int Compared(TaskData left, TaskData right)
    {
        if (needShowList != null && needShowList.Contains(left) && needShowList.Contains(right))
        {
            if (InterMsg.InterTask.IsMainTask(left.mTaskID) && !InterMsg.InterTask.IsMainTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsMainTask(left.mTaskID) && InterMsg.InterTask.IsMainTask(right.mTaskID))
            {

                return 1;
            }
            else if (InterMsg.InterTask.IsRewardTask(left.mTaskID) && !InterMsg.InterTask.IsRewardTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsRewardTask(left.mTaskID) && InterMsg.InterTask.IsRewardTask(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsGuildTask(left.mTaskID) && !InterMsg.InterTask.IsGuildTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsGuildTask(left.mTaskID) && InterMsg.InterTask.IsGuildTask(right.mTaskID))
            {
                return 1;
            }
            else if (left.mTaskID == -9999999 && right.mTaskID != -9999999)  //运镖
            {
                return -1;
            }
            else if (left.mTaskID != -9999999 && right.mTaskID == -9999999)  //运镖
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsBranchTask(left.mTaskID) && !InterMsg.InterTask.IsBranchTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsBranchTask(left.mTaskID) && InterMsg.InterTask.IsBranchTask(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsBranchTask(left.mTaskID) && InterMsg.InterTask.IsBranchTask(right.mTaskID))    //用任务DB表里的排序 
            {
                var leftTaskData = left;
                var rightTaskData = right;

                // Branch tasks with equal definition sort values, or a state without a definition,
                // fall through to the category checks below.
                TaskXDef informationLeft = UIMsgReceive.instance._DisplayGround.GetTaskXDef(left.mTaskID, leftTaskData.mState);
                TaskXDef informationRight = UIMsgReceive.instance._DisplayGround.GetTaskXDef(right.mTaskID, rightTaskData.mState);

                bool bothDefined = informationLeft != null && informationRight != null;
                int indexLeft = bothDefined ? informationLeft.sort : 0;
                int indexRight = bothDefined ? informationRight.sort : 0;
                if (indexLeft < indexRight)
                {
                    return -1;
                }
                else if (indexLeft > indexRight)
                {
                    return 1;
                }

            }

            // Reached for branch pairs whose definition sorts are equal, and for pairs that tied
            // on every earlier category.
            if (InterMsg.InterTask.IsBorderTask(left.mTaskID) && !InterMsg.InterTask.IsBorderTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsBorderTask(left.mTaskID) && InterMsg.InterTask.IsBorderTask(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsShouHuBianJinTask(left.mTaskID) && !InterMsg.InterTask.IsShouHuBianJinTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsShouHuBianJinTask(left.mTaskID) && InterMsg.InterTask.IsShouHuBianJinTask(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsWoXinChangDanTask(left.mTaskID) && !InterMsg.InterTask.IsWoXinChangDanTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsWoXinChangDanTask(left.mTaskID) && InterMsg.InterTask.IsWoXinChangDanTask(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsFHLYL(left.mTaskID) && !InterMsg.InterTask.IsFHLYL(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsFHLYL(left.mTaskID) && InterMsg.InterTask.IsFHLYL(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsDGSL(left.mTaskID) && !InterMsg.InterTask.IsDGSL(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsDGSL(left.mTaskID) && InterMsg.InterTask.IsDGSL(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsQDTF(left.mTaskID) && !InterMsg.InterTask.IsQDTF(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsQDTF(left.mTaskID) && InterMsg.InterTask.IsQDTF(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsCTJQ(left.mTaskID) && !InterMsg.InterTask.IsCTJQ(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsCTJQ(left.mTaskID) && InterMsg.InterTask.IsCTJQ(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsQYZZ(left.mTaskID) && !InterMsg.InterTask.IsQYZZ(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsQYZZ(left.mTaskID) && InterMsg.InterTask.IsQYZZ(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.GongChengLueDi(left.mTaskID) && !InterMsg.InterTask.GongChengLueDi(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.GongChengLueDi(left.mTaskID) && InterMsg.InterTask.GongChengLueDi(right.mTaskID))
            {
                return 1;
            }
            else if (InterMsg.InterTask.IsRaisePigTask(left.mTaskID) && !InterMsg.InterTask.IsRaisePigTask(right.mTaskID))
            {
                return -1;
            }
            else if (!InterMsg.InterTask.IsRaisePigTask(left.mTaskID) && InterMsg.InterTask.IsRaisePigTask(right.mTaskID))
            {
                return 1;
            }
        }

        // Items that match none of the categories, or that tie on all of them, compare as equal.
        // List.Sort is not stable, so their relative order can change.
        return 0;
    }

    /// <summary>
    /// Example: 6 pooled rows and a need of 4 hide rows 4 and 5; if either was visible before, the
    /// scroll view is reset now and again on the next frame.
    /// </summary>
    void PrepareItem(int needCount)
    {
        if (itemLogicList.Count < needCount)
        {
            MakeItem(needCount - itemLogicList.Count);
        }

        bool isActiveChange = false;
        for (int i = 0; i < itemLogicList.Count; i++)
        {
            bool show = i < needCount;
            if (!show && itemLogicList[i].data.gameObject.activeSelf)
            {
                isActiveChange = true;
            }

            itemLogicList[i].data.ResetTask(show);
        }

        if (isActiveChange)
        {
            try
            {
                scrollView.ResetPosition();
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(DelayToUpdateScrollView());
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// yield return 0 waits one frame, so the second reset runs after the hidden rows have left the
    /// layout.
    /// </summary>
    private IEnumerator DelayToUpdateScrollView()
    {
        yield return 0;
        scrollView.ResetPosition();
    }

    /// <summary>
    /// Each new row is appended to the pool in order, and the grid is repositioned once more after
    /// the batch.
    /// </summary>
    void MakeItem(int count)
    {
        for (int i = 0; i < count; i++)
        {
            MiniTaskItemLogic logic = MakeItemImpl();
            itemLogicList.Add(logic);
        }
        item_grid.Reposition();
    }

    /// <summary>
    /// The default parent is item_grid. item_grid is repositioned even when a target_grid parent is
    /// passed.
    /// </summary>
    MiniTaskItemLogic MakeItemImpl(Transform parent = null)
    {
        var taskItem = Global.AddWidget<MiniTaskItemData>((parent == null) ? item_grid.transform : parent, MiniTaskItem_pref);
        item_grid.Reposition();
        return taskItem.GetLogic<MiniTaskItemLogic>();
    }

    /// <summary>
    /// Maps the requested type to a category predicate and clicks the first visible row that
    /// matches. Because rows follow the sorted list, that is the topmost such task. An unmapped
    /// type only logs; no match logs and shows tip M_T_P_L_10807.
    /// </summary>
    public void ClickFirstTask(UtilClickTaskType type)
    {
        Predicate<int> checkFunc = null;
        switch (type)
        {
            case UtilClickTaskType.Main:
                checkFunc = InterMsg.InterTask.IsMainTask;
                break;
            case UtilClickTaskType.Reward:
                checkFunc = InterMsg.InterTask.IsRewardTask;
                break;
            case UtilClickTaskType.Guild:
                checkFunc = InterMsg.InterTask.IsGuildTask;
                break;
            case UtilClickTaskType.Border:
                checkFunc = InterMsg.InterTask.IsBorderTask;
                break;
            case UtilClickTaskType.Branch:
                checkFunc = InterMsg.InterTask.IsBranchTask;
                break;
            case UtilClickTaskType.Yabiao:
                checkFunc = InterMsg.InterTask.IsYabiaoTask;
                break;
            case UtilClickTaskType.Pig:
                checkFunc = InterMsg.InterTask.IsRaisePigTask;
                break;
            case UtilClickTaskType.Daily:
                checkFunc = InterMsg.InterTask.IsDailyTask;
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

        var logic = FindFirstTaskToClick(checkFunc);

        if (logic == null)
        {
            LoggerHelper.Debug("找不到想点击的任务类型:" + type);
            Global.Alert(Global.GetTip("M_T_P_L_10807"));
            return;
        }

        // Triggers the row's own click handler, so the click runs the same way as a real tap.
        logic.data.OnItemClick();
    }

    void LoadSelectEffect()
    {
        // The effect is parented to selectEffect_tf and centred on its sprite, so it follows
        // wherever Refresh or OnItemClick moves the selection effect.
        var effect = new UIEffectParam();
        effect.effectName = "dianjirenwulan_effect";
        effect.parentTf = selectEffect_tf;
        effect.uiCenterSprite = selectEffect_tf.GetComponent<UISprite>();
        UIEffectManager.Instance.LoadUIEffect(effect, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// Returns the first row whose task matches, or null. Hidden pool rows are skipped, so their
    /// stale data cannot match.
    /// </summary>
    MiniTaskItemLogic FindFirstTaskToClick(Predicate<int> checkFunc)
    {
        // The pool is in display order, so the first match is the topmost row.
        foreach (MiniTaskItemLogic tempLogic in itemLogicList)
        {
            if (tempLogic != null && tempLogic.data.gameObject.activeSelf)
            {
                TaskData taskData = tempLogic.GetTaskData();
                if (checkFunc(taskData.mTaskID))
                {
                    return tempLogic;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Exclusive selection on click, then the effect is moved to the row. The row's transform is
    /// stored so that Refresh can tell later whether the selection moved.
    /// </summary>
    public void OnItemClick(MiniTaskItemLogic selectItemLogic)
    {
        for (int i = 0; i < itemLogicList.Count; i++)
        {
            itemLogicList[i].SetSelect(selectItemLogic == itemLogicList[i]);
        }
        selectEffect_go.transform.position = selectItemLogic.data.transform.position;
        selectItemTran = selectItemLogic.data.transform;
        GameObjectExpand.AFHideShow(selectEffect_go);
    }

    public void OnHelpClick(MiniTaskItemLogic selectItemLogic)
    {
        TaskData task = selectItemLogic.GetTaskData();
        TaskXDef informationLeft = Global.uiMsgReceive._DisplayGround.GetTaskXDef(task.mTaskID, task.mState);
    }

    void ClipParticle()
    {
    }

    /// <summary>
    /// Registers guide targets on the current rows. The first row with task data and a visible
    /// fly-shoes button registers guide 999999999, unless that guide is done, current or queued.
    /// The first reward row registers its guides and then returns, so later rows are not checked.
    /// Example: rows [main, reward, branch with fly-shoes button] return at the reward row, and the
    /// branch row's button is never considered.
    /// </summary>
    public void InitGuide()
    {
        var guideMgr = ModelManager.Instance.Get<GuideManagerLogic>();
        bool isFristInitFlyShoes = false;
        for (int i = 0; i < itemLogicList.Count; i++)
        {
            //第一个飞鞋引导
            if (!isFristInitFlyShoes &&
                itemLogicList[i].GetTaskData() != null &&
                itemLogicList[i].data.flyShoes_btn.gameObject.activeSelf &&
                !ModelManager.Instance.Get<GuideManagerLogic>().CheckGuideIsDone(999999999) &&
                ModelManager.Instance.Get<GuideManagerLogic>().guideId != 999999999 &&
                !ModelManager.Instance.Get<GuideManagerLogic>().guideQueue.Contains(999999999))
            {
                GuidePanelData.GetInstance().EnqueueFlyShoesGuide();
                guideMgr.AddGuideAllBtnDic(999999999, GetFlyShoesGuideTransform(), itemLogicList[i].data.FlyShoesClick, false);
                isFristInitFlyShoes = true;
            }

            if (itemLogicList[i].GetTaskData() != null && InterMsg.InterTask.IsRewardTask(itemLogicList[i].GetTaskData().mTaskID))
            {
                foreach (guide_step_configDB config in JsonDB.guide_step_configDBDict.Values)
                {
                    // Only the first config with type 1 and move target 1109 is bound to the row;
                    // the loop breaks after it.
                    if (config._guide_type == 1 && config._guide_move_target_id == 1109)
                    {
                        guideMgr.AddGuideAllBtnDic(config._id, itemLogicList[i].data.transform, null, false);
                        break;
                    }
                }
                // The loop variable i is shared by every iteration of a for loop, so the callback
                // captures this copy and keeps this row's index.
                int index = i;
                guideMgr.AddGuideAllBtnDic(1109, itemLogicList[i].data.transform, () =>
                {
                    //移动过去，防止view隐藏了或者项目少了，造成为空
                    if (itemLogicList.Count > index && itemLogicList[index].data != null)
                    {
                        scrollView.verticalScrollBar.value = Global.GetScrollBarValue(item_grid, scrollView, itemLogicList[index].data.transform);
                    }
                }, false);

                // Guide 110901 is bound to the row's own click handler, so finishing that step
                // selects the reward task.
                guideMgr.AddGuideAllBtnDic(110901, itemLogicList[i].data.transform, itemLogicList[i].data.OnItemClick, false);
                return;
            }
        }
    }

    //寻找飞鞋位置
    private Transform GetFlyShoesGuideTransform()
    {
        return null;
    }
}
