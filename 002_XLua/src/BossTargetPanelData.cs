/*
 * Shows boss target tasks grouped by type, with a column of type tabs and a list of task items.
 * Init remembers an optional starting type and asks the server to open the panel. The reply fills
 * panelData, and its uncollected nodes are grouped by their DB belong type in taskNodeDic, which
 * ShowTaskTypeTagItem turns into tabs in ascending type order. Selecting a type sorts that type's
 * nodes and fills pooled task items, scrolling to the first Done one. Award results and task
 * updates merge into taskNodeDic, then the current type is redrawn and the badges are refreshed.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using System.Collections.Generic;
using AllaNor;
using System.Linq;

public class BossTargetPanelData : CustomBehavior
{
    public UIScrollBar taskItem_sbar;
    public UIScrollView layer_sv;
    public UIGrid layer_grid;
    public UIScrollView taskItem_sv;
    public UIGrid taskItem_grid;

    public GameObject BossTargetTaskItem_pref;
    public GameObject BossTargetLayerItem_pref;

    /// <summary>
    /// The last full panel reply, null until it arrives. Its nPrivilegeId goes to every task item
    /// and filters award results.
    /// </summary>
    BossTarget.S_C_BossTargetPanel panelData;
    List<BossTargetLayerItemData> layerItemList = new List<BossTargetLayerItemData>();
    List<BossTargetTaskItemData> bossTaskItemList = new List<BossTargetTaskItemData>();

    /// <summary>
    /// Maps belong type to that type's nodes, with collected (Get) nodes kept out.
    /// </summary>
    Dictionary<int, List<BossTarget.BossTargetNode>> taskNodeDic = new Dictionary<int, List<BossTarget.BossTargetNode>>();

    /// <summary>
    /// Starting type from Init. A value of -1 means none, and it is used once and then reset.
    /// </summary>
    int initShowType = -1;
    /// <summary>
    /// The type shown now, which UpdateTaskItem redraws after merging.
    /// </summary>
    int curShowType = -1;

    private GameObject effect_go1 = null;

    public UISprite lockSpr;
    void Awake()
    {
        MsgDispatch.AddListener(MsgID.CommonLuaMsg, CommonLuaMsg);
        MsgDispatch.AddListener("BossTargetPanelData_SelectLayerItem", SelectLayerItem);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(MsgID.CommonLuaMsg, CommonLuaMsg);
        MsgDispatch.RemoveListener("BossTargetPanelData_SelectLayerItem", SelectLayerItem);   
    }
    void Start()
    {
        CreatEffect(lockSpr, "tequan_effect", effect_go1);
    }
    /// <summary>
    /// A passed object is shown again. Otherwise the named effect is loaded under the sprite's
    /// transform and centred on that sprite.
    /// </summary>
    void CreatEffect(UISprite _sprite, string _effectname, GameObject go)
    {
        if (go != null)
        {
            GameObjectExpand.AFShow(go);
        }
        else
        {
            UIEffectParam effect = new UIEffectParam();
            effect.effectName = _effectname;
            effect.parentTf = _sprite.transform;
            effect.uiCenterSprite = _sprite;
            UIEffectManager.Instance.LoadUIEffect(effect, GarteRel.StaticData.SourceLoderType.EFECT);

        }
    }

    public override void Init(object param)
    {
        if (param != null )
        {
            // Unboxing cast, so param must be a boxed int.
            initShowType = (int)param;
        }
        // The reply comes back through CommonLuaMsg as S_C_OPEN_BOSS_TARGET_PANEL.
        Global.mInterClient.LuaMsg("BossTarget", (int)BossTarget.BossTargetTalkID.OPEN_BOSS_TARGET_PANEL, "");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int windowId = (int)dic["windowid"];
        int talkId = (int)dic["talkid"];
        Stream msg = (Stream)dic["msg"];

        if (windowId == 1009)
        {
            switch (talkId)
            {
                case (int)BossTarget.BossTargetTalkID.S_C_OPEN_BOSS_TARGET_PANEL:
                    panelData = Global.ProtoDeserialize<BossTarget.S_C_BossTargetPanel>(msg);

                    ShowTaskTypeTagItem();
                    break;
                case (int)BossTarget.BossTargetTalkID.S_C_GET_BOSS_TARGET_AWARD_RESULT:
                    BossTarget.S_C_GetBossTargetAwardResult get_result = Global.ProtoDeserialize<BossTarget.S_C_GetBossTargetAwardResult>(msg);
                    // Award results apply only when they match the privilege of the panel being
                    // shown. Task updates apply without that check.
                    if (panelData != null && panelData.nPrivilegeId == get_result.nPrivilegeId)
                    {
                        UpdateTaskItem(get_result.list);
                    }
                    break;
                case (int)BossTarget.BossTargetTalkID.S_C_S_C_UPDATE_BOSS_TARGET_TASK:
                    BossTarget.S_C_UpdateBossTargetTask task_result = Global.ProtoDeserialize<BossTarget.S_C_UpdateBossTargetTask>(msg);
                    UpdateTaskItem(task_result.list);
                    break;
            }
        }
    }

    /// <summary>
    /// Merges changed nodes into the existing lists. A matching task id takes the new state and
    /// schedule, or is dropped if the new state is Get, and unknown ids are appended unless they
    /// are Get. For a list [A Doing, B Done] with updates B Get and C Doing, the result is [A, C].
    /// Nodes whose type has no list yet are ignored, so new types appear only after the next full
    /// reply.
    /// </summary>
    void UpdateTaskItem(List<BossTarget.BossTargetNode> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            BossTarget.BossTargetNode node = list[i];
            BossTargetTaskDB taskDb = JsonDB.Get_BossTargetTaskDB(node.nTaskId);

            if (taskDb != null && taskNodeDic.ContainsKey(taskDb._belongType))
            {
                bool exitFlag = false;
                List<BossTarget.BossTargetNode> nodes = taskNodeDic[taskDb._belongType];

                List<BossTarget.BossTargetNode> list1 = new List<BossTarget.BossTargetNode>();
                for (int j = 0; j < nodes.Count; j++)
                {
                    if (nodes[j].nTaskId == node.nTaskId)
                    {
                        exitFlag = true;
                        if (node.nState == (int)BossTarget.BossTargetTaskState.Get)
                        {
                            continue;
                        }
                        else
                        {
                            nodes[j].nState = node.nState;
                            nodes[j].nSchedule = node.nSchedule;
                        }

                    }
                    list1.Add(nodes[j]);
                }
                if (!exitFlag && node.nState != (int)BossTarget.BossTargetTaskState.Get)
                {
                    list1.Add(node);
                }
                // The rebuilt list replaces the old one under the same type key.
                taskNodeDic[taskDb._belongType] = list1;
            }
        }

        // When no type has been selected yet (-1), no list matches and nothing is drawn.
        ShowTaskItem(curShowType);

        //更新标签红点
        for (int i = 0; i < layerItemList.Count; i++)
        {
            layerItemList[i].SetRedPointState(CheckLayerRedPoint(layerItemList[i].TaskType));
        }
    }

    /// <summary>
    /// Sorts by state rank, then by task id ascending. For example, Done id 5 comes before Canget
    /// id 2, which comes before any other state with id 1.
    /// </summary>
    int ComparedItem(BossTarget.BossTargetNode left, BossTarget.BossTargetNode right)
    {
        int campValue = 0;
        int leftState = GetStateIndex(left.nState);
        int rightState = GetStateIndex(right.nState);
        campValue = leftState.CompareTo(rightState);

        if (campValue == 0)
        {
            int leftTaskNum = left.nTaskId;
            campValue = leftTaskNum.CompareTo(right.nTaskId);
        }
        return campValue;
    }

    void ShowTaskTypeTagItem()
    {
        if (panelData == null) return;

        // Each full reply rebuilds the grouping from scratch.
        taskNodeDic.Clear();
        for (int i = 0; i < panelData.list.Count; i++)
        {
            BossTarget.BossTargetNode node = panelData.list[i];
            if (node.nState != (int)(BossTarget.BossTargetTaskState.Get))
            {
                BossTargetTaskDB taskDb = JsonDB.Get_BossTargetTaskDB(node.nTaskId);
                if (taskDb != null)
                {
                    if (!taskNodeDic.ContainsKey(taskDb._belongType))
                    {
                        List<BossTarget.BossTargetNode> nodes = new List<BossTarget.BossTargetNode>();
                        taskNodeDic.Add(taskDb._belongType, nodes);
                    }
                    taskNodeDic[taskDb._belongType].Add(node);
                }
            }
        }
        // Sorting gives the tabs a stable ascending type order.
        List<int> taskTypeList = taskNodeDic.Keys.ToList();
        taskTypeList.Sort();

        for (int i = 0; i < taskTypeList.Count; i++)
        {
            if (i >= layerItemList.Count)
            {
                // Tabs are pooled, so a new widget is made only when there are more types than
                // items. Each pass adds at most one, which keeps index i valid.
                BossTargetLayerItemData layerItem = Global.AddWidget<BossTargetLayerItemData>(layer_grid.transform, BossTargetLayerItem_pref);
                layerItemList.Add(layerItem);
            }
            else
            {
                GameObjectExpand.AFShow(layerItemList[i].gameObject);
            }
            
            layerItemList[i].InitData(taskTypeList[i]);
            layerItemList[i].SetRedPointState(CheckLayerRedPoint(taskTypeList[i]));
            layer_grid.Reposition();
        }

        // Leftover tabs from an earlier, longer reply are hidden rather than destroyed.
        for (int i = taskTypeList.Count; i < layerItemList.Count; i++)
        {
            GameObjectExpand.AFHide(layerItemList[i].gameObject);
        }
        layer_grid.Reposition();
        layer_sv.ResetPosition();

        // The starting type is used once. Later full replies select the first type.
        if (initShowType >= 0)
        {
            SelectLayerItem(initShowType);
            initShowType = -1;
        }
        else if (taskTypeList.Count > 0)
        {
            SelectLayerItem(taskTypeList[0]);
        }
    }

    /// <summary>
    /// A tab's badge is on when any task of that type is Done.
    /// </summary>
    bool CheckLayerRedPoint(int task_type)
    {
        if (taskNodeDic.ContainsKey(task_type))
        {
            List<BossTarget.BossTargetNode> nodes = taskNodeDic[task_type];
            for (int j = 0; j < nodes.Count; j++)
            {
                if (nodes[j].nState == (int)(BossTarget.BossTargetTaskState.Done))
                {
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// The param is a boxed int, coming either from a tab's click message or from a direct call.
    /// </summary>
    void SelectLayerItem(object param)
    {
        int sel_type = (int)param;
        for (int i = 0; i < layerItemList.Count; i++)
        {
            layerItemList[i].Select(layerItemList[i].TaskType == sel_type);
        }
        ShowTaskItem(sel_type);
    }

    void ShowTaskItem(int task_type)
    {
        curShowType = task_type;
        if (taskNodeDic.ContainsKey(task_type))
        {
            List<BossTarget.BossTargetNode> nodes = taskNodeDic[task_type];
            // Sorts the stored list in place, so Done tasks come first.
            nodes.Sort(ComparedItem);

            Transform sel_tf = null;

            for (int i = 0; i < nodes.Count; i++)
            {
                BossTarget.BossTargetNode node = nodes[i];
                if (i >= bossTaskItemList.Count)
                {
                    BossTargetTaskItemData taskItem = Global.AddWidget<BossTargetTaskItemData>(taskItem_grid.transform, BossTargetTaskItem_pref);
                    bossTaskItemList.Add(taskItem);
                }
                else
                {
                    GameObjectExpand.AFShow(bossTaskItemList[i].gameObject);
                }
                taskItem_grid.Reposition();
                // taskNodeDic is filled only from panelData, so panelData is set whenever a list
                // is found here.
                bossTaskItemList[i].InitTaskData(node, panelData.nPrivilegeId);

                // Because Done sorts first, this picks the top item whenever any Done task exists.
                if (sel_tf == null && node.nState == (int)BossTarget.BossTargetTaskState.Done)
                {
                    sel_tf = bossTaskItemList[i].transform;
                }
            }

            for (int i = nodes.Count; i < bossTaskItemList.Count; i++)
            {
                GameObjectExpand.AFHide(bossTaskItemList[i].gameObject);
            }
            taskItem_grid.Reposition();

            if (sel_tf == null)
            {
                taskItem_sv.ResetPosition();
            }
            else
            {
                // The scroll bar is set to bring the chosen item into view, and UpdatePosition
                // then applies that value to the view.
                taskItem_sbar.value = Global.GetScrollBarValue(taskItem_grid, taskItem_sv, sel_tf);
                taskItem_sv.UpdatePosition();
            }

        }
    }

    /// <summary>
    /// Ranks states for sorting: Done is 0, Canget is 1, and everything else is 2.
    /// </summary>
    int GetStateIndex(int state)
    {
        if (state == (int)BossTarget.BossTargetTaskState.Done)
        {
            return 0;
        }
        else if (state == (int)BossTarget.BossTargetTaskState.Canget)
        {
            return 1;
        }
        else
        {
            return 2;
        }
    }
}
