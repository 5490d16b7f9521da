/*
 * Runs a panel that lists task entries with a shared countdown and a reward row. Awake subscribes
 * to dispatcher message 219 and to a close event, then sends request 947 to "GameActivity". Each
 * reply tagged window 61, talk 59 is decoded into a task list and a remaining time. The countdown
 * and the reward icons are set up only on the first such reply. Every reply sorts the tasks and
 * refreshes the list rows.
 */
using UnityEngine;
using System.Collections;
using GameActivity2;
using System.Collections.Generic;
using System;
using CommonSpace;

public class CheerExpertPanelData : MonoBehaviour 
{
	public UIButton help_btn;
	public UIButton go_btn;
	public UILabel btnName_lbl;
	public UIScrollView reward_sv;
	public UIGrid reward_grid;
	public UIButton close_btn;
	public UILabel time_lbl;
	public UIScrollView item_sv;
	public UIGrid item_grid;
	public GameObject item_pref;

	/// <summary>
	/// Seconds left on the countdown, seeded from the first reply's remainTime and decremented by
	/// RefreshTime.
	/// </summary>
	private int time;

	/// <summary>
	/// Set when the countdown starts and never cleared, so later replies skip timer and reward
	/// setup.
	/// </summary>
	private Coroutine co;

	/// <summary>
	/// Head of the most recently sorted task list; GoClick acts on it.
	/// </summary>
	private TeamManNode  fristData;
	private List<GuildExpertItemData> itemList = new List<GuildExpertItemData>();

	public void HelpClick()
    {
		Global.ShowHelp(193);
	}

	/// <summary>
	/// Only a head task whose state is 0 opens its link; any other state makes the button do
	/// nothing.
	/// </summary>
	public void GoClick()
	{
		if (fristData.state == 0)
		{
			SystemOpenUtil.OpenPanel(fristData.link);
			
		}
	}

	public void CloseClick()
	{
		UIManager.GetInstance().Close("cheerexpertpanel");
	}

	/// <summary>
	/// Adapter that gives CloseClick the object-parameter signature the dispatcher expects.
	/// </summary>
	private void Close(object param)
	{
		CloseClick();
	}

	public void PlaySound()
    {
		Global.OpenCloseSound();
    }

	#region 消息监听
	private void Awake()
	{
		AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
		AllaNor.MsgDispatch.AddListener("ExperPanel_Close",Close);

		Global.mInterClient.LuaMsg("GameActivity", 947, "");
	}

	private void Start()
	{

	}

    /// <summary>
    /// Removes the same two listeners Awake added, so a destroyed panel gets no further callbacks.
    /// </summary>
    private void OnDestroy()
	{

		AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
		AllaNor.MsgDispatch.RemoveListener("ExperPanel_Close", Close);
	}

	private void CommonLuaMsg(object param)
	{
		Dictionary<object, object> dict = (Dictionary<object, object>)param;
		int windowId = (int)dict["windowid"];
		int talkId = (int)dict["talkid"];
		print("windowid----------->" + windowId + "talkid--------->" + talkId);
		// Other window and talk ids on the shared message 219 are ignored here.
		if (windowId == 61 && talkId == 59)
		{
			s_c_teamMan_base_data msgData = Global.ProtoDeserialize<s_c_teamMan_base_data>((System.IO.Stream)dict["msg"]);

			if (co == null)
			{
				time = msgData.remainTime;
				co = StartCoroutine(RefreshTime());
				CreatReward(msgData.disAwards);
			}

			// Sorted on every reply, so the head task used by GoClick is whichever sorts first
			// under ComparedReward.
			msgData.taskList.Sort(ComparedReward);

			StartCoroutine(RefreshInfo(msgData.taskList));
		}
    }

    #endregion


    #region 倒计时
	/// <summary>
	/// Redraws the label and then waits one cached interval before decrementing. The loop ends once
	/// time reaches 0, so a remaining time of 0 or less never updates the label.
	/// </summary>
	private IEnumerator RefreshTime()
    {
        while (time > 0)
        {
			time_lbl.text = StringHelper.BuildString("[F1F0D6]", Global.GetTip("P&C_E_P&1", StringHelper.BuildString("[-][2FE61F]", TimeFormatHelper.TimeToString(time), "[-]")));
			yield return WaitForSecondsCache.WaitForSeconds_1;
			time--;

		}

	}

    #endregion


    #region 奖励
	private void CreatReward(List<ItemNode> award)
    {
		SetAward(Global.ParseAwardMsg(award));
	}

	private void SetAward(List<CommonAwardInfo> awardList)
	{

		for (int i = 0; i < awardList.Count; i++)
		{
			UtilItemParam param = new UtilItemParam();
			param.mParent = reward_grid.transform;
			param.mTypeID = awardList[i].typeId;
			// A count of 0 or less leaves mZipNum at its default.
			if (awardList[i].num > 0)
			{
				param.mZipNum = awardList[i].num;
			}

			Global.uiMsgReceive.CreatPubItem(param);
		}

		reward_grid.repositionNow = true;
	}
	#endregion

	#region 生成列表
	/// <summary>
	/// Sorts by the ChangeStateNum rank, then by ascending id. Example: states (0, id 5), (1, id
	/// 9), (1, id 3) sort to id 3, id 9, id 5.
	/// </summary>
	private int ComparedReward(TeamManNode left, TeamManNode right)
	{
		int rnt = 0;

		var stateNumberLeft = ChangeStateNum(left.state);
		var stateNumberRight = ChangeStateNum(right.state);

		rnt = stateNumberLeft.CompareTo(stateNumberRight);

		if (rnt == 0)
		{
			int left_ID = left.id;
			rnt = left_ID.CompareTo(right.id);
		}

		return rnt;
	}

	/// <summary>
	/// Ranks state 1 first, state 0 second, and state 2 together with any unknown state last.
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
	/// Rows are created only on the first reply; later replies reuse the rows by index. Each row
	/// waits one cached interval, spreading the work across frames.
	/// </summary>
	private IEnumerator RefreshInfo(List<TeamManNode> dataList)
    {
		fristData = dataList[0];

		if (itemList.Count > 0)
		{
			for (int i = 0; i < dataList.Count; i++)
			{
				itemList[i].SetData(1, dataList[i]);
				yield return WaitForSecondsCache.WaitForSeconds_001;
			}
		}
		else
		{
			foreach (var item in dataList)
			{
				CreatItem(item);
				item_grid.repositionNow = true;
				yield return WaitForSecondsCache.WaitForSeconds_001;
			}
		}
	}

	private void CreatItem(TeamManNode data)
	{
		GuildExpertItemData item = Global.AddWidget<GuildExpertItemData>(item_grid.transform, item_pref);
		// Hands the row's drag area to the list's scroll view so that dragging a row scrolls the
		// list.
		item.dragBg_go.GetComponent<UIDragScrollView>().scrollView = item_sv;
		item.SetData(1, data);
		itemList.Add(item);
	}

	#endregion
}
