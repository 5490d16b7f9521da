/*
 * Drives a storyline fragment panel for one system type. Init picks the type and requests its
 * state list through a Lua message. The reply comes back through MsgDispatch id 219 to
 * CommonLuaMsg, which sets Info. A matching systemType rebuilds the view in CreatItem. CreatItem
 * sorts the states, shows finished fragments as effects and the rest as pooled list items, and may
 * start a tutorial step. The one-key button sends a bulk request for the same type. Closing
 * re-enables auto tasks, which Init switched off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using static GarteRel.StaticData;
using LogicLibrary;
using UnityEngine.UI;
using UnityEngine;
using AllaNor;

public class StorylineDebrisPanelData : CustomBehavior
{
	public UILabel oneKeybtn_lbl;

	public GameObject oneKey_redpoint_go;

	public UIButton oneKey_btn;

	public UIButton close_btn;

	public UILabel downTip_lbl;

	public UIScrollView debrisItem_sv;

	public Transform itemParent_tf;

	public GameObject debrisItem_go;

	/// <summary>
	/// Holds list items keyed by state key, so later refreshes reuse the existing widgets instead
	/// of adding new ones.
	/// </summary>
	private Dictionary<int, debrisItemData> itemDic = new Dictionary<int, debrisItemData>();

	private int mType;

	public List<GameObject> debrisList;

	public List<GameObject> debrisEffList;

	private TaskInfo.msg_s_c_task_systemOpen_info info;

	/// <summary>
	/// The setter does more than store the value: it rebuilds the view only when the incoming
	/// systemType equals mType. Replies for other types are kept but not drawn.
	/// </summary>
	private TaskInfo.msg_s_c_task_systemOpen_info Info
	{
		get
		{
			return this.info;
		}
		set
		{
			this.info = value;
			if (this.mType == this.info.systemType)
			{
				this.CreatItem();
			}
		}
	}

	/// <summary>
	/// Sends Lua message task/113 for the current mType. The server reply is handled only through
	/// the 219 listener.
	/// </summary>
	public void OneKeyClick()
	{
		TaskInfo.msg_c_s_task_systemOpen_inlay_fast msg_c_s_task_systemOpen_inlay_fast = new TaskInfo.msg_c_s_task_systemOpen_inlay_fast();
		msg_c_s_task_systemOpen_inlay_fast.systemType = this.mType;
		Global.SendLuaMsg<TaskInfo.msg_c_s_task_systemOpen_inlay_fast>("task", 113, msg_c_s_task_systemOpen_inlay_fast);
	}

	/// <summary>
	/// Restores the IsAutoTask flag that Init cleared, then resumes the main task.
	/// </summary>
	public void CloseClick()
	{
		DisplayMap.IsAutoTask = true;
		XmlDataParse.mInstance.StartToDoTask((int)TaskIdx.Task_Type_main);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// The effect loads only when the slot has no children, so repeated refreshes do not stack
	/// effects. For i = 0 the effect name is img_jhbaoyu1.
	/// </summary>
	private void CreatEff(int i)
	{
		if (this.debrisEffList[i].transform.childCount <= 0)
		{
			UIEffectParam uIEffectParam = new UIEffectParam();
			uIEffectParam.effectName = StringHelper.BuildString(new object[]
			{
				"img_jhbaoyu",
				i + 1
			});
			uIEffectParam.uiCenterSprite = this.debrisEffList[i].transform.GetComponent<UISprite>();
			uIEffectParam.parentTf = this.debrisEffList[i].transform;
			UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
		}
		this.debrisEffList[i].gameObject.AFShow();
	}

	/// <summary>
	/// A null param falls back to type 1. Otherwise Convert.ToInt32 parses it. Auto tasks stay off
	/// until CloseClick.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			this.mType = Convert.ToInt32(param);
		}
		else
		{
			this.mType = 1;
		}
		TaskInfo.msg_c_s_task_systemOpen_get_info msg_c_s_task_systemOpen_get_info = new TaskInfo.msg_c_s_task_systemOpen_get_info();
		msg_c_s_task_systemOpen_get_info.systemType = this.mType;
		DisplayMap.IsAutoTask = false;
		Global.SendLuaMsg<TaskInfo.msg_c_s_task_systemOpen_get_info>("task", 111, msg_c_s_task_systemOpen_get_info);
	}

	private void Awake()
	{
		MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
	}

	private void OnDestroy()
	{
		MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
	}

	/// <summary>
	/// Only window 1002, talk 22 is decoded. The cast and key lookups expect windowid, talkid and
	/// msg entries holding int and Stream values.
	/// </summary>
	private void CommonLuaMsg(object param)
	{
		Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
		int windowId = (int)dictionary["windowid"];
		int talkId = (int)dictionary["talkid"];
		if (windowId == 1002)
		{
			Stream stream = (Stream)dictionary["msg"];
			if (talkId == 22)
			{
				this.Info = Global.ProtoDeserialize<TaskInfo.msg_s_c_task_systemOpen_info>(stream);
			}
		}
	}

	/// <summary>
	/// Orders states by the ChangeState rank first, then by key.
	/// </summary>
	private int ComparedItem(TaskInfo.SystemOpenTaskState left, TaskInfo.SystemOpenTaskState right)
	{
		int result = 0;
		result = this.ChangeState(left.state).CompareTo(this.ChangeState(right.state));
		if (result == 0)
		{
			result = left.key.CompareTo(right.key);
		}
		return result;
	}

	/// <summary>
	/// Maps state 1 to rank 0, state 0 to rank 1 and any other state to rank 2. So states [2, 0, 1]
	/// sort as 1, 0, 2: actionable entries first and finished ones last.
	/// </summary>
	private int ChangeState(int state)
	{
		switch (state)
		{
		case 0:
			return 1;
		case 1:
			return 0;
		default:
			return 2;
		}
	}

	/// <summary>
	/// Indexes debrisList and debrisEffList by sorted position, so both lists need at least
	/// stateList.Count entries.
	/// </summary>
	public void CreatItem()
	{
		this.SetDownTup(this.Info.stateList.Count);
		this.Info.stateList.Sort(new Comparison<TaskInfo.SystemOpenTaskState>(this.ComparedItem));
		// The one-key button starts greyed with no red point. The first state-1 entry turns on the
		// red point and the button, and the activeSelf check stops later entries from repeating
		// this.
		this.oneKey_redpoint_go.SetActive(false);
		Global.SetGrey(this.oneKey_btn.GetComponent<UISprite>(), this.oneKeybtn_lbl, true, false, UILabel.Effect.None);
		for (int i = 0; i < this.Info.stateList.Count; i++)
		{
			this.debrisList[i].gameObject.SetActive(this.Info.stateList[i].state == 2);
			if (this.Info.stateList[i].state == 2)
			{
				this.CreatEff(i);
			}
			else if (this.Info.stateList[i].state == 1 && !this.oneKey_redpoint_go.activeSelf)
			{
				this.oneKey_redpoint_go.SetActive(true);
				Global.SetGrey(this.oneKey_btn.GetComponent<UISprite>(), this.oneKeybtn_lbl, false, false, UILabel.Effect.None);
			}
			// Reused items get 0 as their second SetData argument. Only new items get their
			// 1-based position.
			if (this.itemDic.ContainsKey(this.Info.stateList[i].key))
			{
				this.itemDic[this.Info.stateList[i].key].SetData(this.Info.stateList[i], 0);
			}
			else
			{
				debrisItemData debrisItemData = Global.AddWidget<debrisItemData>(this.itemParent_tf, this.debrisItem_go);
				debrisItemData.SetData(this.Info.stateList[i], i + 1);
				this.itemDic.Add(this.Info.stateList[i].key, debrisItemData);
			}
			// State-2 entries are shown as fragments above, so their list items are hidden here.
			this.itemDic[this.Info.stateList[i].key].gameObject.SetActive(this.Info.stateList[i].state != 2);
		}
		// Repositions the grid and resets the scroll view after items are shown or hidden, so the
		// layout has no gaps.
		this.itemParent_tf.GetComponent<UIGrid>().Reposition();
		this.debrisItem_sv.ResetPosition();
		this.InitGuide();
	}

	private void SetDownTup(int num)
	{
		this.downTip_lbl.text = Global.GetTip("DEBRIS_NUM", new object[]
		{
			num
		});
	}

	/// <summary>
	/// Does nothing unless the storyline-open guide is active or its last step opened panel 127.
	/// Otherwise it binds guide button 140001 to the one-key button and advances the guide.
	/// </summary>
	private void InitGuide()
	{
		GuideManagerLogic guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (!guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideStoryLineOpenPanel) && !guideLogic.CheckLastStepIsOpenPanel(127))
		{
			return;
		}
		guideLogic.AddGuideAllBtnDic(140001, this.oneKey_btn.transform, delegate
		{
			this.OneKeyClick();
			base.StartCoroutine(this.autoClose(guideLogic));
		}, false);
		guideLogic.DoNextGuideStep();
	}

	/// <summary>
	/// Waits the cached WaitForSeconds_1 delay so the one-key request goes out first. It then
	/// advances the guide and closes through CloseClick.
	/// </summary>
	private IEnumerator autoClose(GuideManagerLogic guideLogic)
	{
		yield return WaitForSecondsCache.WaitForSeconds_1;
		guideLogic.DoNextGuideStep();
		this.CloseClick();
	}

	/// <summary>
	/// Ends the guide with code 1 when any link from the window manager to the close button is
	/// missing. Otherwise it binds guide button 140002 to that button, whose press closes the menu
	/// and ends the guide with code 2.
	/// </summary>
	private void GuideClose(object param)
	{
		GuideManagerLogic guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
		if (!guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideStoryLineClose))
		{
			return;
		}
		if (AfWindowMgrView.Instance == null || AfWindowMgrView.Instance.curWindow == null || AfWindowMgrView.Instance.curWindow.afMenuBg == null || AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.close_go == null)
		{
			guideLogic.EndGuide(1, 0, false);
			return;
		}
		guideLogic.AddGuideAllBtnDic(140002, AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.close_go.transform, delegate
		{
			AfWindowMgrView.Instance.curWindow.afMenuBg.Close();
			guideLogic.EndGuide(2, 0, false);
		}, false);
		guideLogic.DoNextGuideStep();
	}
}
