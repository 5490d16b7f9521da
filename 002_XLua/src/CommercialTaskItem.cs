/*
 * Drives one row of a trade-task list. SetInfo stores the task and the panel message, then FreshUI
 * reads the task type from the rate table, rebuilds the buttons through SetButtons, fills the
 * reward grid and renders the description. Table rows are found by a key packed from the task id
 * and state, and that same key feeds the goods check, the click handlers and the aid request.
 * While the task is a Box task, the item-change message re-runs the goods check so the loading
 * button's label and red point follow the bag contents. The click handlers guard against a missing
 * task, turn away the state-3/param-2 combination with an alert, and send numbered requests to the
 * TaskRunBusiness handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using InterMsg;
using TaskRunBusiness;

public class CommercialTaskItem : MonoBehaviour
{
	private UILabel taskContent_label;

	private UISprite btn_loading;

	private UISprite btn_getHelp;

	private UISprite btn_finish;

	private UISprite btn_goTask;

	private UILabel btn_loading_label;

	private UILabel btn_getHelp_label;

	private UILabel btn_finish_label;

	private UILabel goBtn_name_lbl;

	private GameObject btn_loading_redPoint;

	private GameObject btn_getHelp_redPoint;

	private GameObject btn_finish_redPoint;

	private GameObject btn_goTask_redPoint;

	private UIScrollView taskItem_scrollView;

	private UIGrid taskItem_gird;

	private GameObject overTask_spr;

	/// <summary>
	/// Set by SetInfo and null until then, which is why the click handlers test it before doing
	/// anything.
	/// </summary>
	private InterTask mInfo = null;

	/// <summary>
	/// Read in FreshUI from the rate table; it decides between the Box layout and the go-to layout,
	/// and whether item changes re-run CheckHasGoods.
	/// </summary>
	private TaskTypeEnum mTaskType;

	/// <summary>
	/// Supplies the help count and last help time that SeekHelpClick compares against the limit and
	/// the 60-unit gap.
	/// </summary>
	private S_C_OpenPanel openPanel = null;

	/// <summary>
	/// Written by SetButtons and true only in the branches that show the finish button.
	/// </summary>
	private bool isFinish = false;

	private PubItemView _itemCache = null;

	/// <summary>
	/// Result of the latest bag check, written by both CheckHasGoods and LoadItemOnClick.
	/// </summary>
	private bool _hasItems = false;

	/// <summary>
	/// Aid limit, read once in Awake from row 1 of the public task table; at zero or below,
	/// SeekHelpClick does nothing after its finished-task check.
	/// </summary>
	private int seekHelpMaxNum;

	/// <summary>
	/// Collider on the description label, resized after every text change so that clicks cover the
	/// whole text.
	/// </summary>
	private BoxCollider textBox;

	[XLua.DoNotGen]
    private void Awake()
    {
        // Reads the aid limit and caches each widget by its path under Content; a renamed or
        // missing child makes the GetComponent call on a null Transform throw here.
        seekHelpMaxNum = JsonDB.Get_taskpublicdefDB(1)._runBusinessAidCnt;
        Transform content = base.transform.Find("Content");
        taskContent_label = content.Find("taskContent_label").GetComponent<UILabel>();
        textBox = taskContent_label.GetComponent<BoxCollider>();
        btn_loading = content.Find("btn_loading").GetComponent<UISprite>();
        btn_getHelp = content.Find("btn_getHelp").GetComponent<UISprite>();
        btn_finish = content.Find("btn_finish").GetComponent<UISprite>();
        btn_goTask = content.Find("btn_goTask").GetComponent<UISprite>();
        btn_loading_label = btn_loading.transform.GetComponentInChildren<UILabel>();
        btn_getHelp_label = btn_getHelp.transform.GetComponentInChildren<UILabel>();
        btn_finish_label = btn_finish.transform.GetComponentInChildren<UILabel>();
        btn_loading_redPoint = btn_loading.transform.Find("redPoint").gameObject;
        btn_getHelp_redPoint = btn_getHelp.transform.Find("redPoint").gameObject;
        btn_finish_redPoint = btn_getHelp.transform.Find("redPoint").gameObject;
        btn_goTask_redPoint = btn_goTask.transform.Find("redPoint").gameObject;
        taskItem_scrollView = content.Find("taskItem_scrollView").GetComponent<UIScrollView>();
        taskItem_gird = taskItem_scrollView.transform.GetComponentInChildren<UIGrid>();
        overTask_spr = content.Find("overTask_spr").gameObject;
        // The subscription lasts for the object's lifetime and is removed in OnDestroy through
        // Dispose.
        MsgDispatch.AddListener(1000003, OnItemChange);
    }

    [XLua.DoNotGen]
    private void Init()
    {
        btn_loading_redPoint.SetActive(false);
        btn_getHelp_redPoint.SetActive(false);
        btn_finish_redPoint.SetActive(false);
        btn_goTask_redPoint.SetActive(false);
        overTask_spr.SetActive(false);
        // Whenever the grid lays out its children, the reward scroll view snaps back to its start
        // position.
        taskItem_gird.onReposition = delegate
        {
            taskItem_scrollView.ResetPosition();
        };
    }

    [XLua.DoNotGen]
    private void OnDestroy()
    {
        Dispose();
    }

    private void Dispose()
    {
        MsgDispatch.RemoveListener(1000003, OnItemChange);
    }

    [XLua.DoNotGen]
    private void OnItemChange(object obj)
    {
        // Only Box tasks depend on bag contents, so other task types ignore the message.
        if (mTaskType == TaskTypeEnum.Box)
        {
            CheckHasGoods();
        }
    }

    [XLua.DoNotGen]
    private void CheckHasGoods()
    {
        // The row's target field is a string holding the required item type id; int.Parse throws
        // if it is not numeric.
        int taskRunBusinessDBKey = GetTaskRunBusinessDBKey(mInfo.mTaskID, mInfo.mState);
        int taskId = int.Parse(JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target);
        // Bag count and pet item count are checked separately, and either one is enough: with a
        // target count of 5, having 3 in the bag but 5 as pet items still sets _hasItems.
        bool flag = Global.mInterClient.BagItemNumDic.ContainsKey(taskId) && Global.mInterClient.BagItemNumDic[taskId] >= JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target_num;
        bool hasPetItems = InterItemDef.GetPetItemNum(taskId) >= JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target_num;
        _hasItems = (flag || hasPetItems);
        btn_loading_redPoint.SetActive(_hasItems);
        if (_hasItems)
        {
            btn_loading_label.text = Global.GetTip("R_B_T_P_4");
        }
        else
        {
            btn_loading_label.text = Global.GetTip("R_acquire");
        }
    }

    [XLua.DoNotGen]
    public void SetName(int nameIndex)
    {
        // Index 3, for example, gives the object the name "-3".
        base.gameObject.name = "-" + nameIndex;
    }

    [XLua.DoNotGen]
    public void SetInfo(InterTask interTask, S_C_OpenPanel msg, UIScrollView scrollView)
    {
        mInfo = interTask;
        openPanel = msg;
        FreshUI(scrollView);
    }

    [XLua.DoNotGen]
    public void UpdateDepth()
    {
        // Puts the inner reward panel one depth above the panel of the enclosing scroll view, so
        // an outer depth of 10 gives 11 and the rewards draw above the list.
        taskItem_scrollView.panel.depth = base.transform.parent.GetComponentInParent<UIScrollView>().panel.depth + 1;
    }

    [XLua.DoNotGen]
    private void MakeCurTaskRewardItems(List<CommonAwardInfo> rewardList, UIScrollView scrollView)
    {
        // Grid children are reused by index, and new item views are created only when the grid has
        // fewer children than there are rewards.
        for (int i = 0; i < rewardList.Count; i++)
        {
            UtilItemParam utilItemParam = new UtilItemParam();
            utilItemParam.mParent = taskItem_gird.transform;
            utilItemParam.mTypeID = rewardList[i].typeId;
            utilItemParam.mZipNum = rewardList[i].num;
            utilItemParam.secondScrollView = scrollView;
            if (taskItem_gird.transform.childCount > i)
            {
                GameObject gameObject = taskItem_gird.transform.GetChild(i).gameObject;
                if (gameObject != null)
                {
                    gameObject.GetComponent<PubItemView>().Create(utilItemParam);
                    if (!gameObject.activeSelf)
                    {
                        gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                // The new item is parented to the grid through utilItemParam, so on the next
                // refresh it is reused like the others.
                Global.uiMsgReceive.CreatPubItem(utilItemParam);
            }
        }
        // Children left over from an earlier, longer reward list are hidden rather than destroyed:
        // 5 children and 3 rewards hides children 3 and 4.
        if (taskItem_gird.transform.childCount > rewardList.Count)
        {
            for (int j = rewardList.Count; j < taskItem_gird.transform.childCount; j++)
            {
                GameObject gameObject2 = taskItem_gird.transform.GetChild(j).gameObject;
                if (gameObject2 != null)
                {
                    gameObject2.SetActive(false);
                }
            }
        }
        // The layout runs once, after every child has been refilled or hidden.
        taskItem_gird.Reposition();
    }

    [XLua.DoNotGen]
    private int GetTaskRunBusinessDBKey(int taskId, int state)
    {
        // Packs task id and state into one table key, so task 12 in state 3 gives 1203; this only
        // stays unique while the state is below 100.
        return taskId * 100 + state;
    }

    [XLua.DoNotGen]
    public bool GetRedPointState()
    {
        // The go-to button's red point is not counted; only the loading, help and finish red
        // points are.
        return btn_loading_redPoint.activeSelf || btn_getHelp_redPoint.activeSelf || btn_finish_redPoint.activeSelf;
    }

    [XLua.DoNotGen]
    private void Reset()
    {
        // Hides every button and red point so that SetButtons only has to show what the current
        // state needs.
        GameObjectExpand.AFHide(btn_loading.gameObject);
        GameObjectExpand.AFHide(btn_getHelp.gameObject);
        GameObjectExpand.AFHide(btn_finish.gameObject);
        GameObjectExpand.AFHide(btn_goTask.gameObject);
        GameObjectExpand.AFHide(btn_loading_redPoint);
        GameObjectExpand.AFHide(btn_getHelp_redPoint);
        GameObjectExpand.AFHide(btn_finish_redPoint);
        GameObjectExpand.AFHide(btn_goTask_redPoint);
        overTask_spr.SetActive(false);
    }

    [XLua.DoNotGen]
    private void FreshUI(UIScrollView scrollView)
    {
        // The type has to be known before SetButtons and the reward choice, because both branch on
        // it.
        mTaskType = (TaskTypeEnum)JsonDB.Get_taskRunBusinessRateDB(mInfo.mTaskID)._task_type;
        SetButtons();
        int taskRunBusinessDBKey = GetTaskRunBusinessDBKey(mInfo.mTaskID, mInfo.mState);
        int rewardID;
        if (mTaskType == TaskTypeEnum.Box)
        {
            // Box tasks refresh the goods check and show the single award; other types show the
            // general award id from the same row.
            CheckHasGoods();
            rewardID = JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_single_award_front;
        }
        else
        {
            if (_itemCache != null)
            {
                _itemCache.gameObject.SetActive(false);
            }
            rewardID = JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_award_front;
        }
        List<CommonAwardInfo> list = Global.ParseAwardMsg(rewardID);
        MakeCurTaskRewardItems(list, scrollView);
        string text = JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_shortdesp;
        if (!string.IsNullOrEmpty(text))
        {
            // The description template is filled from the task id, the four task parameters and
            // the main character's name.
            taskContent_label.text = XmlDataParse.mInstance.LuaHtmlPaser(text, mInfo.mTaskID, mInfo.mParam_1, mInfo.mParam_2, mInfo.mParam_3, mInfo.mParam_4, Global.mInterClient.mMainCharacter.mName);
        }
        else
        {
            taskContent_label.text = "";
        }
        // Must come after the text is set, because the label's size only reflects the new text at
        // that point.
        textBox.size = taskContent_label.localSize;
    }

    [XLua.DoNotGen]
    private void SetButtons()
    {
        Reset();
        // State 3 with param 2 equal to 1 shows only the finish button and its red point; state 3
        // with param 2 equal to 2 shows the completed sprite and no action buttons; any other
        // state shows help and loading for Box tasks, or the go-to button otherwise.
        if (mTaskType == TaskTypeEnum.Box)
        {
            if (mInfo.mState == 3 && mInfo.mParam_2 == 1)
            {
                btn_getHelp.gameObject.SetActive(false);
                btn_loading.gameObject.SetActive(false);
                btn_finish.gameObject.SetActive(true);
                btn_finish_redPoint.SetActive(true);
                isFinish = true;
                overTask_spr.SetActive(false);
            }
            else if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
            {
                btn_getHelp.gameObject.SetActive(false);
                btn_loading.gameObject.SetActive(false);
                btn_finish.gameObject.SetActive(false);
                btn_finish_redPoint.SetActive(false);
                isFinish = false;
                overTask_spr.SetActive(true);
            }
            else
            {
                btn_getHelp.gameObject.SetActive(true);
                btn_loading.gameObject.SetActive(true);
                btn_finish.gameObject.SetActive(false);
                btn_finish_redPoint.SetActive(false);
                isFinish = false;
                overTask_spr.SetActive(false);
            }
        }
        else if (mInfo.mState == 3 && mInfo.mParam_2 == 1)
        {
            btn_goTask.gameObject.SetActive(false);
            btn_finish.gameObject.SetActive(true);
            btn_finish_redPoint.SetActive(true);
            isFinish = true;
            overTask_spr.SetActive(false);
        }
        else if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
        {
            btn_goTask.gameObject.SetActive(false);
            btn_finish.gameObject.SetActive(false);
            btn_finish_redPoint.SetActive(false);
            isFinish = false;
            overTask_spr.SetActive(true);
        }
        else
        {
            btn_goTask.gameObject.SetActive(true);
            btn_finish.gameObject.SetActive(false);
            btn_finish_redPoint.SetActive(false);
            isFinish = false;
            overTask_spr.SetActive(false);
        }
    }

    public void GoToClick()
    {
        if (mInfo == null)
        {
            return;
        }
        // This finished combination only produces an alert; LoadItemOnClick, FinishOnClick and
        // SeekHelpClick repeat the same check.
        if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
        {
            Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SINGLEFINISHITIP"));
        }
        else if (Global.IsInCrossServer())
        {
            Global.Alert(Global.GetTip("TIP_TAKSRUNBUSINESS_CANNOTGOTOTIPS"));
        }
        else
        {
            // Travel starts from the rendered description text, and then the menu panel named
            // afmenu is closed.
            XmlDataParse.mInstance.StartToGetTask(taskContent_label.text, mInfo.mTaskID);
            UIManager.GetInstance().Close("afmenu");
        }
    }

    [XLua.DoNotGen]
    public void LoadItemOnClick()
    {
        if (mInfo == null)
        {
            return;
        }
        if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
        {
            Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SINGLEFINISHITIP"));
            return;
        }
        // Repeats the goods check inline instead of calling CheckHasGoods, so neither the label
        // nor the red point is touched here.
        int taskRunBusinessDBKey = GetTaskRunBusinessDBKey(mInfo.mTaskID, mInfo.mState);
        int taskId = int.Parse(JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target);
        bool flag = Global.mInterClient.BagItemNumDic.ContainsKey(taskId) && Global.mInterClient.BagItemNumDic[taskId] >= JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target_num;
        bool hasPetItems = InterItemDef.GetPetItemNum(taskId) >= JsonDB.Get_taskRunBusinessDB(taskRunBusinessDBKey)._t_target_num;
        _hasItems = (flag || hasPetItems);
        // Without enough goods, the tip for the required item is shown and no request is sent.
        if (!_hasItems)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("typeid", taskId);
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, false);
            return;
        }
        // Request 103 carries the raw task id, not the packed table key.
        C_S_Shipment c_S_Shipment = new C_S_Shipment();
        c_S_Shipment.nTaskId = mInfo.mTaskID;
        Global.SendLuaMsg("TaskRunBusiness", 103, c_S_Shipment);
    }

    [XLua.DoNotGen]
    public void OnClickGetTipBtn()
    {
        // Only Box tasks have a target item whose tip can be shown.
        if (mTaskType == TaskTypeEnum.Box)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            int typeid = int.Parse(JsonDB.Get_taskRunBusinessDB(GetTaskRunBusinessDBKey(mInfo.mTaskID, mInfo.mState))._t_target);
            dictionary.Add("typeid", typeid);
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, false);
        }
    }

    [XLua.DoNotGen]
    public void FinishOnClick()
    {
        if (mInfo != null)
        {
            if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
            {
                Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SINGLEFINISHITIP"));
                return;
            }
            // Request 105 carries the raw task id.
            C_S_FinishTask c_S_FinishTask = new C_S_FinishTask();
            c_S_FinishTask.nTaskId = mInfo.mTaskID;
            Global.SendLuaMsg("TaskRunBusiness", 105, c_S_FinishTask);
        }
    }

    [XLua.DoNotGen]
    public void SeekHelpClick()
    {
        if (mInfo == null)
        {
            return;
        }
        if (mInfo.mState == 3 && mInfo.mParam_2 == 2)
        {
            Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SINGLEFINISHITIP"));
        }
        else if (seekHelpMaxNum > 0)
        {
            // Refuses once the panel's recorded help count reaches the limit read in Awake.
            if (openPanel.nHelpCnt >= seekHelpMaxNum)
            {
                Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SEEKHELPMAX"));
            }
            else if (TimeFormatHelper.ConvertDateTimeInt(DateTime.Now) - openPanel.nLastHelpTm >= 60)
            {
                TipParam tipParam = new TipParam();
                tipParam.Text = Global.GetTip("TIP_TASKRUNBUSINESS_HELPPANELTEXT1");
                tipParam.RButtonFont = Global.GetTip("R_B_T_P_8");
                // The right button leaves this panel for panel 1274 instead of sending a request.
                tipParam.RCallBack = delegate
                {
                    SystemOpenUtil.OpenPanel(1274, null, false, null, 0);
                    SystemOpenUtil.ClosePanel(1272);
                };
                tipParam.LButtonFont = Global.GetTip("R_B_T_P_7");
                tipParam.LCallBack = delegate
                {
                    // Unlike the other requests, request 101 carries the packed table key rather
                    // than the raw task id, and the success alert is shown right after sending.
                    C_S_ReqAid c_S_ReqAid = new C_S_ReqAid();
                    c_S_ReqAid.nTaskId = GetTaskRunBusinessDBKey(mInfo.mTaskID, mInfo.mState);
                    Global.SendLuaMsg("TaskRunBusiness", 101, c_S_ReqAid);
                    Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_HELPPANEL_SUCCESS"));
                };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
            }
            else
            {
                Global.Alert(Global.GetTip("TIP_TASKRUNBUSINESS_SEEKHELPTIMETIP"));
            }
        }
    }

    [XLua.DoNotGen]
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
