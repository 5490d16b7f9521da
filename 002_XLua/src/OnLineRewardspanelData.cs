/*
 * Builds the list of online-time reward rows from JsonDB.online_rewardDBDict and keeps each row's
 * button and countdown in step with the state the server sends. Start sends request 100 through
 * Global.mInterClient and then creates one row per table entry, keyed by table id in mObjs and
 * also listed in caCheItems. Replies arrive on listener 219; for window 56, talk 1 the payload is
 * deserialized, each row's state and button are refreshed, and the rows are sorted by display
 * state and id before the grid is repositioned. A row's button sends request 101 with its id, and
 * message 4 on "FuLiPanelData_Left_Click" asks for the data again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OnLineReward;
using UnityEngine;
using XLua;
using AllaNor;

public class OnLineRewardspanelData : MonoBehaviour
{
	public GameObject OnLineItemPrefab_pref;

	public Transform mDragPanel;

	public UIGrid m_Grid;

	/// <summary>
	/// Holds the same row components as mObjs; this is the list that is sorted to set the display
	/// order.
	/// </summary>
	private List<OnLineItemPrefabData> caCheItems = new List<OnLineItemPrefabData>();

	/// <summary>
	/// Maps table id to row transform; server entries are looked up here by nIndex, so an index
	/// with no row throws and is caught in CommonLuaMsg.
	/// </summary>
	private Dictionary<int, Transform> mObjs = new Dictionary<int, Transform>();

	private Msg_S2C_OnLine_SendOnLineRewardAllInfo info;

	private Coroutine UpdateTime;

	private float counttime;

	private int lefttime;

	private int hour;

	private int min;

	private int sec;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ClickLeft;

	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_CommonLuaMsg;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Start;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_CreateObjs;

	private static XLua.__XLua_Gen_Delegate56 __Hotfix0_CreateItems;

	private static XLua.__XLua_Gen_Delegate355 __Hotfix0_SendLuaMsg;

	private static XLua.__XLua_Gen_Delegate82 __Hotfix0_SetState;

	private static XLua.__XLua_Gen_Delegate388 __Hotfix0_FreshButton;

	private static XLua.__XLua_Gen_Delegate352 __Hotfix0_SetTime;

	private static XLua.__XLua_Gen_Delegate353 __Hotfix0_ComparedChllengItems;

	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ButtonSound;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public void PlaySound()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = OnLineRewardspanelData.__Hotfix0_PlaySound;
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound(this);
			return;
		}
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = OnLineRewardspanelData.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		// Listeners are added here and removed in OnDestroy with the same handler methods.
		MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
		MsgDispatch.AddListener("FuLiPanelData_Left_Click", new Action<object>(this.ClickLeft));
	}

	private void ClickLeft(object obj)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_ClickLeft = OnLineRewardspanelData.__Hotfix0_ClickLeft;
		if (__Hotfix0_ClickLeft != null)
		{
			__Hotfix0_ClickLeft(this, obj);
			return;
		}
		// The cast unboxes the payload, so it must be a boxed int; any other type throws.
		if ((int)obj == 4)
		{
			this.SendLuaMsg(100, "");
		}
	}

	private void CommonLuaMsg(object param)
	{
		XLua.__XLua_Gen_Delegate5 __Hotfix0_CommonLuaMsg = OnLineRewardspanelData.__Hotfix0_CommonLuaMsg;
		if (__Hotfix0_CommonLuaMsg != null)
		{
			__Hotfix0_CommonLuaMsg(this, param);
			return;
		}
		try
		{
			// A missing key, a wrong type or an unknown row index throws here or in the loop and
			// lands in the catch below, which only logs it.
			Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
			int windowId = (int)dictionary["windowid"];
			int talkId = (int)dictionary["talkid"];
			Stream data = (Stream)dictionary["msg"];
			if (windowId == 56)
			{
				if (talkId == 1)
				{
					this.info = Global.ProtoDeserialize<Msg_S2C_OnLine_SendOnLineRewardAllInfo>(data);
					for (int i = 0; i < this.info.OnLineRewardAllInfo.Count; i++)
					{
						// This sets the mapped state on the row whose table id matches the server
						// index. FreshButton then sets the same mapped state.
						this.mObjs[this.info.OnLineRewardAllInfo[i].nIndex].GetComponent<OnLineItemPrefabData>().m_State = this.SetState(this.info.OnLineRewardAllInfo[i].nState);
						this.FreshButton(this.info.OnLineRewardAllInfo[i].nIndex, this.info.OnLineRewardAllInfo[i].nState, this.info.OnLineRewardAllInfo[i].nCountTime);
					}
				}
				// The sort runs for every window-56 message, even when talkid is not 1 and no
				// state changed.
				this.caCheItems.Sort(new Comparison<OnLineItemPrefabData>(this.ComparedChllengItems));
				// Sibling order follows the sorted list so that Reposition lays the rows out in
				// that order.
				int siblingIndex = 0;
				foreach (OnLineItemPrefabData onLineItemPrefabData in this.caCheItems)
				{
					onLineItemPrefabData.transform.SetSiblingIndex(siblingIndex);
					siblingIndex++;
				}
				this.m_Grid.Reposition();
			}
		}
		catch (Exception ex)
		{
			LoggerHelper.Debug(ex.ToString(), null, false);
		}
	}

	private void Start()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_Start = OnLineRewardspanelData.__Hotfix0_Start;
		if (__Hotfix0_Start != null)
		{
			__Hotfix0_Start(this);
			return;
		}
		// The reply handler looks rows up in mObjs, which CreateObjs fills right after this
		// request is sent.
		this.SendLuaMsg(100, "");
		this.CreateObjs();
	}

	private void OnDestroy()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = OnLineRewardspanelData.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy(this);
			return;
		}
		MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
		MsgDispatch.RemoveListener("FuLiPanelData_Left_Click", new Action<object>(this.ClickLeft));
	}

	private void CreateObjs()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_CreateObjs = OnLineRewardspanelData.__Hotfix0_CreateObjs;
		if (__Hotfix0_CreateObjs != null)
		{
			__Hotfix0_CreateObjs(this);
			return;
		}
		// Destroys earlier rows and clears both collections first, so calling this again rebuilds
		// the list instead of adding duplicate keys.
		foreach (Transform transform in this.mObjs.Values)
		{
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		this.mObjs.Clear();
		this.caCheItems.Clear();
		int count = 0;
		foreach (online_rewardDB online_rewardDB in JsonDB.online_rewardDBDict.Values)
		{
			int id = online_rewardDB._id;
			this.mObjs.Add(id, UnityEngine.Object.Instantiate<GameObject>(this.OnLineItemPrefab_pref).transform);
			GameObjectExpand.AFShow(this.mObjs[id].gameObject);
			this.mObjs[id].parent = this.m_Grid.transform;
			this.mObjs[id].localScale = Vector3.one;
			OnLineItemPrefabData component = this.mObjs[id].GetComponent<OnLineItemPrefabData>();
			component.id = id;
			this.caCheItems.Add(component);
			this.mObjs[id].name = id.ToString();
			// The table time is in seconds and shown in whole minutes: 150 becomes 2.
			int minutes = online_rewardDB._time / 60;
			Global.GetComponentInChild<UILabel>(this.mObjs[id], "0_Level").text = Global.GetTip("O_L_R_D_11395", new object[]
			{
				minutes
			});
			// The lambda captures this iteration's id, so each button sends its own row id with
			// request 101.
			UIEventListener.Get(Global.GetComponentInChild<UIButton>(this.mObjs[id], "2_Button").gameObject).onClick = delegate(GameObject a)
			{
				this.ButtonSound();
				this.SendLuaMsg(101, id.ToString());
			};
			this.CreateItems(Global.GetComponentInChild<Transform>(this.mObjs[id], "1_ItemTran"), online_rewardDB._reward);
			count++;
		}
	}

	private void CreateItems(Transform parent, string rewards)
	{
		XLua.__XLua_Gen_Delegate56 __Hotfix0_CreateItems = OnLineRewardspanelData.__Hotfix0_CreateItems;
		if (__Hotfix0_CreateItems != null)
		{
			__Hotfix0_CreateItems(this, parent, rewards);
			return;
		}
		if (rewards == "")
		{
			return;
		}
		// Rewards are pipe-separated entries of the form type;count, e.g. "1001;5|1002;1" gives
		// two items. Empty entries are skipped and take no slot, so positions stay contiguous.
		string[] array = rewards.Split(new char[]
		{
			'|'
		});
		int itemIndex = 0;
		for (int i = 0; i < array.Length; i++)
		{
			if (!(array[i] == ""))
			{
				string[] array2 = array[i].Split(new char[]
				{
					';'
				});
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = parent;
				utilItemParam.mLocalScale = Vector3.one;
				// Items sit 84 units apart on x: the third built item (index 2) goes to x = 168.
				utilItemParam.mLocalPos = new Vector3((float)(0x54 * itemIndex), 0f);
				// Non-numeric parts parse as 0; an entry with no ';' has no second part and throws
				// at the next line.
				utilItemParam.mTypeID = AFUtil.ParseInt(array2[0], 0);
				utilItemParam.mZipNum = AFUtil.ParseInt(array2[1], 0);
				// The item itself is built by whatever handles BUILDPUBLICITEM; this method only
				// fills the parameter.
				MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, false);
				itemIndex++;
			}
		}
	}

	private void SendLuaMsg(int msgid, string data = "")
	{
		XLua.__XLua_Gen_Delegate355 __Hotfix0_SendLuaMsg = OnLineRewardspanelData.__Hotfix0_SendLuaMsg;
		if (__Hotfix0_SendLuaMsg != null)
		{
			__Hotfix0_SendLuaMsg(this, msgid, data);
			return;
		}
		Global.mInterClient.LuaMsg("OnLineReward", msgid, data);
	}

	/// <summary>
	/// Maps the server state to the display state used for sorting and FreshButton: 1 gives 0
	/// (button enabled), 3 gives 1 (timer shown), 2 gives 2 (button disabled), and any other value
	/// gives 0.
	/// </summary>
	private int SetState(int state)
	{
		XLua.__XLua_Gen_Delegate82 __Hotfix0_SetState = OnLineRewardspanelData.__Hotfix0_SetState;
		if (__Hotfix0_SetState != null)
		{
			return __Hotfix0_SetState(this, state);
		}
		int result = 0;
		if (state != 1)
		{
			if (state != 2)
			{
				if (state == 3)
				{
					result = 1;
				}
			}
			else
			{
				result = 2;
			}
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Looks the row up by id, so an unknown id throws; the state is mapped again and stored, then
	/// the children for that state are shown or hidden.
	/// </summary>
	private void FreshButton(int id, int state, int time)
	{
		XLua.__XLua_Gen_Delegate388 __Hotfix0_FreshButton = OnLineRewardspanelData.__Hotfix0_FreshButton;
		if (__Hotfix0_FreshButton != null)
		{
			__Hotfix0_FreshButton(this, id, state, time);
			return;
		}
		Transform go = this.mObjs[id];
		BoxCollider component = Global.GetComponentInChild<Transform>(go, "2_Button").GetComponent<BoxCollider>();
		UISprite componentInChild = Global.GetComponentInChild<UISprite>(go, "3_ButtonBG");
		UILabel componentInChild2 = Global.GetComponentInChild<UILabel>(go, "4_ButtonFont");
		UISprite componentInChild3 = Global.GetComponentInChild<UISprite>(go, "ylq_bg");
		UILabel componentInChild4 = Global.GetComponentInChild<UILabel>(go, "timer");
		UISprite componentInChild5 = Global.GetComponentInChild<UISprite>(go, "RedPoint");
		OnLineItemPrefabData component2 = go.GetComponent<OnLineItemPrefabData>();
		int itemState = this.SetState(state);
		component2.m_State = itemState;
		switch (itemState)
		{
		// State 0 re-enables the collider, removes grey from the background, sets the get label
		// and shows the red point.
		case 0:
			GameObjectExpand.AFHide(componentInChild4.gameObject);
			component.enabled = true;
			GameObjectExpand.AFShow(componentInChild.gameObject);
			GameObjectExpand.AFShow(componentInChild2.gameObject);
			Global.SetGrey(componentInChild, null, false, false, UILabel.Effect.None);
			componentInChild2.text = Global.GetTip("B_P_Get", new object[0]);
			GameObjectExpand.AFShow(componentInChild5.gameObject);
			break;
		// State 2 disables the collider so the row can no longer be pressed and shows the ylq_bg
		// sprite in place of the button background.
		case 2:
			GameObjectExpand.AFHide(componentInChild4.gameObject);
			component.enabled = false;
			GameObjectExpand.AFShow(componentInChild3.gameObject);
			GameObjectExpand.AFHide(componentInChild.gameObject);
			componentInChild2.text = "";
			GameObjectExpand.AFHide(componentInChild5.gameObject);
			break;
		// State 1 hides the button and red point and shows the timer but leaves the collider as it
		// was; the countdown starts only while the row is active in the hierarchy, and a running
		// one is stopped first so only one counts per row.
		case 1:
			GameObjectExpand.AFHide(componentInChild.gameObject);
			GameObjectExpand.AFHide(componentInChild2.gameObject);
			GameObjectExpand.AFHide(componentInChild5.gameObject);
			GameObjectExpand.AFShow(componentInChild4.gameObject);
			if (component2.gameObject.activeInHierarchy)
			{
				if (component2.coroutine == null)
				{
					component2.coroutine = component2.StartCoroutine(component2.SetTime(time));
				}
				else
				{
					component2.StopCoroutine(component2.coroutine);
					component2.coroutine = component2.StartCoroutine(component2.SetTime(time));
				}
			}
			break;
		}
	}

	private IEnumerator SetTime(UILabel label, int time)
	{
		XLua.__XLua_Gen_Delegate352 __Hotfix0_SetTime = OnLineRewardspanelData.__Hotfix0_SetTime;
		if (__Hotfix0_SetTime != null)
		{
			return __Hotfix0_SetTime(this, label, time);
		}
		return this.CountDown(label, time);
	}

	/// <summary>
	/// Adds Time.deltaTime each frame until the label is inactive; once elapsed seconds pass time,
	/// lefttime keeps its last value, so the display stops at 0. Example: time 90 after 30.4 s
	/// shows 60 s left.
	/// </summary>
	private IEnumerator CountDown(UILabel label, int time)
	{
		this.counttime = 0f;
		while (label.gameObject.activeSelf)
		{
			this.counttime += Time.deltaTime;
			if (time >= (int)this.counttime)
			{
				this.lefttime = time - (int)this.counttime;
			}
			this.min = this.lefttime % 3600 / 60;
			this.hour = this.lefttime / 3600;
			this.sec = this.lefttime % 60;
			string timeText = TimeFormatHelper.TimeToDisplay(this.hour, this.min, this.sec, true, true, true);
			label.text = timeText;
			yield return null;
		}
	}

	/// <summary>
	/// Orders by display state ascending, then id ascending, so state 0 rows come first and state 2
	/// last; e.g. (state 1, id 3) sorts before (state 2, id 1).
	/// </summary>
	private int ComparedChllengItems(OnLineItemPrefabData item1, OnLineItemPrefabData item2)
	{
		XLua.__XLua_Gen_Delegate353 __Hotfix0_ComparedChllengItems = OnLineRewardspanelData.__Hotfix0_ComparedChllengItems;
		if (__Hotfix0_ComparedChllengItems != null)
		{
			return __Hotfix0_ComparedChllengItems(this, item1, item2);
		}
		int m_State = item1.m_State;
		int m_State2 = item2.m_State;
		int id = item1.id;
		int id2 = item2.id;
		if (m_State < m_State2)
		{
			return -1;
		}
		if (m_State > m_State2)
		{
			return 1;
		}
		if (id < id2)
		{
			return -1;
		}
		if (id > id2)
		{
			return 1;
		}
		return 0;
	}

	private void ButtonSound()
	{
		XLua.__XLua_Gen_Delegate0 __Hotfix0_ButtonSound = OnLineRewardspanelData.__Hotfix0_ButtonSound;
		if (__Hotfix0_ButtonSound != null)
		{
			__Hotfix0_ButtonSound(this);
			return;
		}
		Global.OpenCloseSound();
	}

	public OnLineRewardspanelData()
	{
		XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = OnLineRewardspanelData._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
