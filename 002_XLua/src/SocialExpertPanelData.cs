/*
 * Drives a two-tab activity panel: one tab lists tasks, the other lists point rewards, and both
 * share a score label and a countdown. Choosing a tab sends a Lua request. Replies arrive through
 * the listener registered in Awake, where CommonLuaMsg deserializes each one by talk ID and either
 * builds that tab's row list the first time or updates one entry's state. An update changes the
 * cached list in place, resorts it so claimable entries come first, and pushes the data back into
 * the existing rows by index. Start must run its child lookups before it sets the first tab,
 * because the SelectType setter writes to those widgets.
 */
using GameActivity2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class SocialExpertPanelData : MonoBehaviour
{
    public UIButton taskbtn_btn;
    public UIButton rewardBtn_btn;
    public UIButton close_btn;
    public UIButton help_btn;
    public UILabel score_lbl;
    public UILabel time_lbl;
    public UIScrollView itemParent_sv;
    public UIGrid task_grid;
    public UIGrid reward_grid;

    /// <summary>
    /// 选择页签 0------->社交达人 1------->社交积分
    /// </summary>
    private int selectType;
    /// <summary>
    /// Any nonzero value selects the reward tab. The setter also rewinds the scroll bar and asks
    /// the server for that tab's data, so assigning the same value again sends the request again.
    /// </summary>
    public int SelectType
    {
        get
        {
            return selectType;
        }

        set
        {
            scrollBar_bar.value = 0;
            selectType = value;
            if (value == 0)
            {
                SengLuaMsg(951);
                rewardBtnSpr.spriteName = unselectName;
                taskBtnSpr.spriteName = selectName;
                taskBtnLbl.color = selectBtnColor;
                rewardBtnLbl.color = UnselectBtnColor;
            }
            else
            {
                rewardBtnSpr.spriteName = selectName;
                taskBtnSpr.spriteName = unselectName;
                taskBtnLbl.color = UnselectBtnColor;
                rewardBtnLbl.color = selectBtnColor;
                SengLuaMsg(953);
            }
            rewardBtnSpr.MakePixelPerfect();
            taskBtnSpr.MakePixelPerfect();
            task_grid.gameObject.SetActive(selectType == 0);
            reward_grid.gameObject.SetActive(selectType != 0);
        }
    }

    public void TaskClick()
    {
        SelectType = 0;
    }

    public void RewardBtnClick()
    {
        SelectType = 1;
    }


    // 关闭
    public void CloseClick()
    {
        UIManager.GetInstance().Close("socialexpertpanel");
    }

    // 帮助
    public void HelpClick()
    {
        Global.ShowHelp(195);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so replies are handled only while the
        // panel exists.
        MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    // Use this for initialization
    void Start()
    {
        // These lookups must finish before SelectType is set at the end of Start, since the setter
        // writes to the sprites and labels found here.
        taskBtnSpr = taskbtn_btn.transform.Find("btnSpr").GetComponent<UISprite>();
        taskBtnLbl = taskbtn_btn.transform.Find("btnName").GetComponent<UILabel>();
        rewardBtnSpr = rewardBtn_btn.transform.Find("btnSpr").GetComponent<UISprite>();
        rewardBtnLbl = rewardBtn_btn.transform.Find("btnName").GetComponent<UILabel>();
        taskRpGo = taskbtn_btn.transform.Find("redPoint").gameObject;
        rewardRpGo = rewardBtn_btn.transform.Find("redPoint").gameObject;
        SelectType = 0;
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    private void SengLuaMsg(int nID)
    {
        Global.mInterClient.LuaMsg("GameActivity", nID, "");
    }

    private List<SocialRewardItemData> rewardItemList = new List<SocialRewardItemData>(); //它可以内部存储项目

    private List<SocialTaskItemData> taskItemList = new List<SocialTaskItemData>(); //它可以内部存储项目

    /// <summary>
    /// Only window 61 is handled. Talk IDs 61 to 65 select red points, the task list, a task state
    /// change, the reward list and a reward claim result.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> dict = (Dictionary<object, object>)param;
        int windowid = (int)dict["windowid"];
        int talkid = (int)dict["talkid"];
        print("windowid----------->" + windowid + "talkid--------->" + talkid);
        if (windowid == 61)
        {
            var m = (Stream)dict["msg"];
            switch (talkid)
            {

                case 61:

                    S_C_SocialTalentPanelRedPoint redPointInfo = Global.ProtoDeserialize<S_C_SocialTalentPanelRedPoint>(m);
                    Debug.Log("redPointInfo.nTaskRedPoint" + redPointInfo.nTaskRedPoint);
                    Debug.Log("redPointInfo.nPointAwardsRedPoint" + redPointInfo.nPointAwardsRedPoint);
                    // A flag of exactly 1 shows the dot; any other value hides it.
                    taskRpGo.SetActive(redPointInfo.nTaskRedPoint == 1);
                    rewardRpGo.SetActive(redPointInfo.nPointAwardsRedPoint == 1);
                    break;

                case 62:

                    S_C_SocialTalentTaskPanel panel = Global.ProtoDeserialize<S_C_SocialTalentTaskPanel>(m);
                    // co doubles as a flag: the countdown and score are seeded only by the first
                    // list reply of either tab. Switching tabs later neither restarts the timer
                    // nor resets a score already raised by RefreshState1.
                    if (co == null)
                    {
                        time = panel.remainTime;
                        co = StartCoroutine(RefreshTime());

                        score = panel.nTotalPoint;
                        score_lbl.text = StringHelper.BuildString(new object[] { "[F1F0D6]", Global.GetTip("P&D_D_U_P&5"), "[-][2FE61F]", panel.nTotalPoint });
                    }
                    // The row list is built once; later replies for this tab are ignored, and
                    // changes arrive only through talk ID 63. itemList1 is the same list passed to
                    // CreatList, so the rows follow the sorted order.
                    if (itemList1 == null)
                    {
                        itemList1 = panel.list;
                        itemList1.Sort(ComparedState1);
                        StartCoroutine(CreatList(panel.list));
                    }
                    break;
                case 63:
                    S_C_SocialTalentFinishTask finishStaskInfo = Global.ProtoDeserialize<S_C_SocialTalentFinishTask>(m);
                    // A state change that arrives before the list reply is dropped.
                    if (itemList1 != null)
                    {
                        RefreshState1(itemList1, finishStaskInfo.nId, finishStaskInfo.nState);
                    }

                    break;

                case 64:

                    S_C_SocialTalentAwardsPanel awardPanel = Global.ProtoDeserialize<S_C_SocialTalentAwardsPanel>(m);
                    if (co == null)
                    {
                        time = awardPanel.remainTime;
                        co = StartCoroutine(RefreshTime());
                        score = awardPanel.nTotalPoint;
                        score_lbl.text = StringHelper.BuildString(new object[] { "[F1F0D6]", Global.GetTip("P&D_D_U_P&5"), "[-][2FE61F]", awardPanel.nTotalPoint });
                    }
                    if (itemList2 == null)
                    {
                        itemList2 = awardPanel.list;
                        itemList2.Sort(ComparedState2);
                        StartCoroutine(CreatList(awardPanel.list));
                    }
                    break;

                case 65:
                    S_C_SocialTalentGetAwardsResult awardState = Global.ProtoDeserialize<S_C_SocialTalentGetAwardsResult>(m);
                    if (itemList2 != null)
                    {
                        RefreshState2(itemList2, awardState.nId, awardState.nState);
                    }
                    break;

            }
        }
    }

    /// <summary>
    /// Sets the new state on every node with the matching ID, then resorts the whole list and
    /// rewrites all rows, since sorting can move the changed node to another row.
    /// </summary>
    void RefreshState2(List<SocialTalentAwardNode> dataList, int id, int state)
    {
        foreach (var item in dataList)
        {
            if (item.nId == id)
            {
                item.nState = state;
            }
        }
        dataList.Sort(ComparedState2);
        StartCoroutine(CreatList(dataList));
    }

    /// <summary>
    /// When a task becomes claimed (state 2), its nTotalNum is added to the stored score once and
    /// the score label shows the running total.
    /// </summary>
    void RefreshState1(List<SocialTalentSingleTask> dataList, int id, int state)
    {
        foreach (var item in dataList)
        {
            if (item.nId == id)
            {
                // Example: with a score of 30, a task worth 10 moving from state 1 to 2 gives 40.
                // A repeated state-2 message for the same task adds nothing, because nState is
                // already 2.
                if (item.nState != 2 && state == 2)
                {
                    score += item.nTotalNum;
                    score_lbl.text = StringHelper.BuildString(new object[] { "[F1F0D6]", Global.GetTip("P&D_D_U_P&5"), "[-][2FE61F]", score });
                }
                item.nState = state;
            }
        }
        dataList.Sort(ComparedState1);
        StartCoroutine(CreatList(dataList));
    }

    private IEnumerator CreatList(List<SocialTalentAwardNode> dataList)
    {
        // The first call creates one row per node, waiting between rows and flagging the grid to
        // lay out again after each one. Later calls reuse the rows by index, so dataList must not
        // hold more entries than the rows already created.
        if (rewardItemList.Count <= 0)
        {
            foreach (SocialTalentAwardNode head in dataList)
            {
                CreatItem(head);
                reward_grid.repositionNow = true;
                yield return WaitForSecondsCache.WaitForSeconds_001;
            }
        }
        else
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                rewardItemList[i].SetData(dataList[i]);
                yield return WaitForSecondsCache.WaitForSeconds_001;
            }
        }
    }

    private IEnumerator CreatList(List<SocialTalentSingleTask> dataList)
    {

        // Same two paths as the reward overload, applied to the task grid and the task row list.
        if (taskItemList.Count <= 0)
        {
            foreach (SocialTalentSingleTask head in dataList)
            {
                CreatItem(head);
                task_grid.repositionNow = true;
                yield return WaitForSecondsCache.WaitForSeconds_001;
            }
        }
        else
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                taskItemList[i].SetData(dataList[i]);
                yield return WaitForSecondsCache.WaitForSeconds_001;
            }
        }

    }

    void CreatItem(SocialTalentAwardNode param)
    {
        // Each new row is kept in rewardItemList so CreatList can refill it on later updates.
        SocialRewardItemData item = Global.AddWidget<SocialRewardItemData>(reward_grid.transform, rewardItem_pref);
        item.SetData(param);
        rewardItemList.Add(item);
    }


    void CreatItem(SocialTalentSingleTask param)
    {
        SocialTaskItemData item = Global.AddWidget<SocialTaskItemData>(task_grid.transform, taskItem_pref);
        item.SetData(param);
        taskItemList.Add(item);
    }

    public GameObject taskItem_pref;
    public GameObject rewardItem_pref;

    /// <summary>
    /// Remaining time, seeded from the first list reply and counted down by RefreshTime.
    /// </summary>
    private int time;
    
    private Coroutine co;

    /// <summary>
    /// Orders by ChangeStateNum rank, then by ascending nId. Example: nodes in states 2, 0 and 1
    /// sort as the state-1 node, then state 0, then state 2.
    /// </summary>
    private int ComparedState1(SocialTalentSingleTask left, SocialTalentSingleTask right)
    {
        int result = 0;
        int leftState = ChangeStateNum(left.nState);
        int rightState = ChangeStateNum(right.nState);
        result = leftState.CompareTo(rightState);

        if (result == 0)
        {
            result = left.nId.CompareTo(right.nId);
        }
        return result;
    }

    private int ComparedState2(SocialTalentAwardNode left, SocialTalentAwardNode right)
    {
        int result = 0;
        int leftState = ChangeStateNum(left.nState);
        int rightState = ChangeStateNum(right.nState);
        result = leftState.CompareTo(rightState);

        if (result == 0)
        {
            result = left.nId.CompareTo(right.nId);
        }
        return result;
    }


    /// <summary>
    /// Ranks state 1, which a row's button claims, ahead of 0, and puts 2 and any unknown state
    /// last.
    /// </summary>
    private int ChangeStateNum(int state)
    {
        switch (state)
        {
            case 1:
                return 0;
            case 0:
                return 1;
            case 2:
                return 2;
            default:
                return 2;
        }
    }

    /// <summary>
    /// Redraws the label, then decrements after each wait. The loop stops at zero, so the last text
    /// drawn is for a time of 1. co is never cleared, so the countdown never restarts.
    /// </summary>
    private IEnumerator RefreshTime()
    {
        while (time > 0)
        {
            time_lbl.text = StringHelper.BuildString(new object[] { "[F1F0D6]", Global.GetTip("EXPER_TIME", new object[] { StringHelper.BuildString(new object[] { "[-][2FE61F]", TimeFormatHelper.TimeToString(time) }) }) });
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
    }

    /// <summary>
    /// Cached task list from the first task-list reply. It stays null until then, which also causes
    /// state updates to be ignored.
    /// </summary>
    private List<GameActivity2.SocialTalentSingleTask> itemList1;

    private List<GameActivity2.SocialTalentAwardNode> itemList2;

    private UISprite taskBtnSpr;
    private UISprite rewardBtnSpr;

    private UILabel taskBtnLbl;
    private UILabel rewardBtnLbl;

    private GameObject taskRpGo;
    private GameObject rewardRpGo;

    /// <summary>
    /// Sprite names swapped between the two tab buttons by the SelectType setter.
    /// </summary>
    private string selectName = "btn_sjdr_rwaj";
    private string unselectName = "btn_sjdr_rwaj1";

    public Color selectBtnColor;
    public Color UnselectBtnColor;
    public UIScrollBar scrollBar_bar;

    private void CreatItem(int type)
    {
        if (type == 0)
        {
            Global.AddWidget<SocialTaskItemData>(task_grid.transform, taskItem_pref).SetData(null);
        }
        else
        {
            Global.AddWidget<SocialTaskItemData>(reward_grid.transform, rewardItem_pref).SetData(null);
        }
    }

    /// <summary>
    /// Running total for the score label, seeded from the first list reply of either tab.
    /// </summary>
    private int score;
}
