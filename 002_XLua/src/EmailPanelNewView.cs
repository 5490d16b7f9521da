/*
 * Drives a mail panel that lists mails, shows the selected mail's text and items, and sends claim
 * and delete requests through Global.mInterClient. Start asks the client to open mail. A list
 * arriving as message 1005 is sorted and stored in mEmailDataList, and one title request is sent
 * per mail; each title reply handled by GetTitle adds an EmailItemView row. The public ShowData
 * and ShowFuJian overloads pack their arguments and go through MsgDispatch to the private handlers
 * that fill the labels and item slots. The Change*Msg handlers cache item details per mail and
 * item position; ShowFuJian reads that cache, and the handlers redraw a slot when its mail is the
 * one on screen.
 */
using LogicLibrary;
using MessageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class EmailPanelNewView : MonoBehaviour
{
	/// <summary>
	/// Grid that is repositioned each time lingQu_go is shown or hidden, so the remaining buttons
	/// are laid out again.
	/// </summary>
	public UIGrid rightDownBtn_grid;

	public UIScrollView emailsScrollView_sv;

	/// <summary>
	/// Parent of one EmailItemView row per mail; RefeshEmailNumShow counts its active children, so
	/// rows that are hidden rather than destroyed are not counted.
	/// </summary>
	public UIGrid emailsItem_grid;

	public GameObject lingQu_go;

	public GameObject delete_go;

	public UILabel emailsNums_lbl;

	public UILabel emailTitle_lbl;

	public UILabel sendName_lbl;

	public UIScrollView fuJianScrollView_sv;

	/// <summary>
	/// Its children are reused as item slots by position: ShowFuJian fills child i with item i of
	/// the shown mail, and the Change*Msg handlers rebuild child subItemIndex directly on that
	/// basis.
	/// </summary>
	public UIGrid fuJian_grid;

	public UILabel emailsContent_lbl;

	public GameObject yiJianDelete_go;

	public GameObject yiJianGet_go;

	/// <summary>
	/// Shown when no mail is listed and hidden otherwise; Start also passes it to UIMsgReceive
	/// together with the no-mail tip text.
	/// </summary>
	public Transform none_tf;

	public GameObject emailsItemPrefab;

	/// <summary>
	/// Rows in the order their title replies arrived; DeleteEmail removes entries and destroys
	/// their objects, and after a delete the first remaining entry is selected.
	/// </summary>
	[HideInInspector]
	public List<EmailItemView> ItemList = new List<EmailItemView>();

	/// <summary>
	/// Mail index used by Get_FuJian and the single-delete paths. It starts at -999 and changes
	/// only through GetNowEmail_Index; the one-key handlers pass -1 instead of reading this field.
	/// </summary>
	private int mNowEmail_Index = -999;

	/// <summary>
	/// Mail whose details are on screen, written by the SetCurIndex message. ShowFuJian and the
	/// Change*Msg handlers key their lookups on it, so it must be set before ShowFuJian runs for
	/// the cached item details to be applied.
	/// </summary>
	private int mCurShowEmailIndex;

	/// <summary>
	/// Mail data keyed by server index, filled by ReqTitle. GetTitle looks entries up here, which
	/// works because ReqTitle adds each mail before it requests that mail's title.
	/// </summary>
	private Dictionary<int, EmailData> mEmailDataList = new Dictionary<int, EmailData>();

	private List<Dictionary<string, object>> mEmail_Title = new List<Dictionary<string, object>>();

	/// <summary>
	/// Item details per mail index, then per item position within that mail. Each handler reuses an
	/// existing entry, so several messages can fill different fields of the same InterItem.
	/// </summary>
	private Dictionary<int, Dictionary<int, InterMsg.InterItem>> mEmailItemMsgDic = new Dictionary<int, Dictionary<int, InterMsg.InterItem>>();

	/// <summary>
	/// Latest attrTb list per mail and item position; ChangeRefineMsg is the only code that writes
	/// to it.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<int>>> mEmailRefineMsgDic = new Dictionary<int, Dictionary<int, List<int>>>();

	private FriendPanelLogic panelLogic;

	/// <summary>
	/// String message keys registered in AddListeners. ShowFuJian_Str and ShowData_Str are also
	/// sent by the public overloads, so those calls reach this object through MsgDispatch rather
	/// than by a direct call.
	/// </summary>
	public const string SetCurIndex_Str = "SetCurIndex";

	public const string ShowFuJian_Str = "ShowFuJian";

	public const string DeleteAllEmailMsg_Str = "DeleteAllEmail_Msg";

	public const string GetAllFuJian_Str = "GetAll_FuJian";

	public const string GetFuJian_Str = "Get_FuJian";

	public const string ShowData_Str = "ShowData";

	public const string DeleteEmailMsg_Str = "DeleteEmail_Msg";

	public const string LingquSucess_Str = "LingquSucess";

	public const string GetTitle_Str = "GetTitle";

	public const string DeleteEmail_Str = "DeleteEmail";

	public const string OnEmailChangePack_Str = "OnEmailChangePack";

	public const string ChangeStrongMsg_Str = "ChangeStrongMsg";

	public const string ChangeWashPrayMsg_Str = "ChangeWashPrayMsg";

	public const string ChangeRefineMsg_Str = "ChangeRefineMsg";

	public const string ChangePurifyMsg_Str = "ChangePurifyMsg";

	public const string ChangeCommonMsg_Str = "ChangeCommonMsg";

	public const string ChangeAttrMsg_Str = "ChangeAttrMsg";

	/// <summary>
	/// Plain accessor with no validation; whatever value is stored is passed unchanged to
	/// DeletEmail and GetMailItem.
	/// </summary>
	public int GetNowEmail_Index
	{
		get
		{
			return this.mNowEmail_Index;
		}
		set
		{
			this.mNowEmail_Index = value;
		}
	}

	/// <summary>
	/// Accessor for mCurShowEmailIndex; the SetCurIndex message handler writes through it.
	/// </summary>
	public int GetCurShowEmailIndex
	{
		get
		{
			return this.mCurShowEmailIndex;
		}
		set
		{
			this.mCurShowEmailIndex = value;
		}
	}

	/// <summary>
	/// Assigning onClick replaces any handler the listener already held, so each of the four
	/// buttons runs exactly the one handler set here.
	/// </summary>
	private void AddUIListeners()
	{
		UIEventListener.Get(lingQu_go).onClick = LingQuClick;
		UIEventListener.Get(delete_go).onClick = DeleteClick;
		UIEventListener.Get(yiJianDelete_go).onClick = YiJianDeleteClick;
		UIEventListener.Get(yiJianGet_go).onClick = YiJianGetClick;
	}

	/// <summary>
	/// 1003 and DeleteEmail_Str both go to DeleteEmail, and 1012 and OnEmailChangePack_Str both go
	/// to OnEmailChangePack, so the numeric and string routes are handled the same way.
	/// </summary>
	private void AddListeners()
	{
		MsgDispatch.AddListener(1005, new Action<object>(LoadEmail));
		MsgDispatch.AddListener(1007, new Action<object>(GetTitle));
		MsgDispatch.AddListener(1003, new Action<object>(DeleteEmail));
		MsgDispatch.AddListener(1012, new Action<object>(OnEmailChangePack));
		MsgDispatch.AddListener(SetCurIndex_Str, new Action<object>(SetCurIndex));
		MsgDispatch.AddListener(ShowFuJian_Str, new Action<object>(ShowFuJian));
		MsgDispatch.AddListener(ShowData_Str, new Action<object>(ShowData));
		MsgDispatch.AddListener(LingquSucess_Str, new Action<object>(LingquSucess));
		MsgDispatch.AddListener(DeleteEmail_Str, new Action<object>(DeleteEmail));
		MsgDispatch.AddListener(OnEmailChangePack_Str, new Action<object>(OnEmailChangePack));
		MsgDispatch.AddListener(ChangeStrongMsg_Str, new Action<object>(ChangeStrongMsg));
		MsgDispatch.AddListener(ChangeWashPrayMsg_Str, new Action<object>(ChangeWashPrayMsg));
		MsgDispatch.AddListener(ChangeRefineMsg_Str, new Action<object>(ChangeRefineMsg));
		MsgDispatch.AddListener(ChangePurifyMsg_Str, new Action<object>(ChangePurifyMsg));
		MsgDispatch.AddListener(ChangeCommonMsg_Str, new Action<object>(ChangeCommonMsg));
		MsgDispatch.AddListener(ChangeAttrMsg_Str, new Action<object>(ChangeAttrMsg));
	}

	/// <summary>
	/// Keep this entry for entry in step with AddListeners; a listener left registered would still
	/// point at this component after it is destroyed.
	/// </summary>
	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1005, new Action<object>(LoadEmail));
		MsgDispatch.RemoveListener(1007, new Action<object>(GetTitle));
		MsgDispatch.RemoveListener(1003, new Action<object>(DeleteEmail));
		MsgDispatch.RemoveListener(1012, new Action<object>(OnEmailChangePack));
		MsgDispatch.RemoveListener(SetCurIndex_Str, new Action<object>(SetCurIndex));
		MsgDispatch.RemoveListener(ShowFuJian_Str, new Action<object>(ShowFuJian));
		MsgDispatch.RemoveListener(ShowData_Str, new Action<object>(ShowData));
		MsgDispatch.RemoveListener(LingquSucess_Str, new Action<object>(LingquSucess));
		MsgDispatch.RemoveListener(DeleteEmail_Str, new Action<object>(DeleteEmail));
		MsgDispatch.RemoveListener(OnEmailChangePack_Str, new Action<object>(OnEmailChangePack));
		MsgDispatch.RemoveListener(ChangeStrongMsg_Str, new Action<object>(ChangeStrongMsg));
		MsgDispatch.RemoveListener(ChangeWashPrayMsg_Str, new Action<object>(ChangeWashPrayMsg));
		MsgDispatch.RemoveListener(ChangeRefineMsg_Str, new Action<object>(ChangeRefineMsg));
		MsgDispatch.RemoveListener(ChangePurifyMsg_Str, new Action<object>(ChangePurifyMsg));
		MsgDispatch.RemoveListener(ChangeCommonMsg_Str, new Action<object>(ChangeCommonMsg));
		MsgDispatch.RemoveListener(ChangeAttrMsg_Str, new Action<object>(ChangeAttrMsg));
	}

	/// <summary>
	/// Registering in Awake, which runs before Start sends OpenMail, means the handlers are already
	/// in place whenever the resulting messages arrive.
	/// </summary>
	private void Awake()
	{
		AddListeners();
	}

	private void Start()
	{
		Global.mInterClient.OpenMail();
		UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("E_P_current_no_mail"), none_tf, "");
		// Shows the count of active rows that exist at this point; GetTitle and the reposition
		// coroutine refresh it as rows are added or removed.
		RefeshEmailNumShow();
		AddUIListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// Throws InvalidCastException unless the message carries a boxed int.
	/// </summary>
	private void SetCurIndex(object param)
	{
		GetCurShowEmailIndex = (int)param;
	}

	/// <summary>
	/// Counts by activeSelf. Destroy takes effect only at the end of the frame, which is why
	/// DeleteEmail recounts through the coroutine after a one-frame wait.
	/// </summary>
	private void RefeshEmailNumShow()
	{
		int activeCount = 0;
		Transform gridTf = emailsItem_grid.transform;
		for (int i = 0; i < gridTf.childCount; i++)
		{
			if (gridTf.GetChild(i).gameObject.activeSelf)
			{
				activeCount++;
			}
		}
		GetPanelLogic().MyDebugLog("刷新邮件数量显示===" + activeCount.ToString());
		emailsNums_lbl.text = Global.GetTip("TIP_YOUJIAN", activeCount);
	}

	/// <summary>
	/// Packs the arguments into a dictionary and sends them as ShowFuJian_Str, so the slots are
	/// drawn by the object overload below.
	/// </summary>
	public void ShowFuJian(int istate, List<Dictionary<string, int>> items = null)
	{
		Dictionary<string, object> param = new Dictionary<string, object>();
		param.Add("this", this);
		param.Add("items", items);
		param.Add("istate", istate);
		MsgDispatch.SendMsg(ShowFuJian_Str, param, true);
	}

	/// <summary>
	/// Every slot is hidden first, then slot i is refilled for item i; slots beyond the item count
	/// stay hidden, and extra slots are requested through BUILDPUBLICITEM when the grid has too
	/// few. A null items list leaves all slots hidden and returns before istate is read, so a
	/// caller that only clears may leave istate out.
	/// </summary>
	public void ShowFuJian(object param1)
	{
		Dictionary<string, object> param = (Dictionary<string, object>)param1;
		List<Dictionary<string, int>> items = (List<Dictionary<string, int>>)param["items"];
		List<GameObject> itemObjs = new List<GameObject>();
		foreach (Transform child in fuJian_grid.transform)
		{
			GameObjectExpand.AFHide(child.gameObject);
			itemObjs.Add(child.gameObject);
		}
		if (items == null)
		{
			return;
		}
		int state = (int)param["istate"];
		for (int i = 0; i < items.Count; i++)
		{
			// Each item dictionary must contain both type_id and num, or the indexer throws.
			int typeId = items[i]["type_id"];
			int count = items[i]["num"];
			GetPanelLogic().MyDebugLog("邮件==附件==Item ID==" + typeId.ToString());
			// A type missing from mItemDesp2 is skipped but i still advances, so later items keep
			// their own slot positions and the skipped slot stays hidden.
			if (!InterClient.mItemDesp2.ContainsKey(typeId))
			{
				continue;
			}
			UtilItemParam itemParam = new UtilItemParam();
			itemParam.mParent = fuJian_grid.transform;
			itemParam.mTypeID = typeId;
			itemParam.mZipNum = count;
			// 1000000 or more sets shortNum; 999999 does not.
			itemParam.shortNum = itemParam.mZipNum >= 1000000;
			// istate 2 greys the slot, the same value that makes OnEmailChangePack call
			// LingquSucess.
			if (state == 2)
			{
				itemParam.IsSetGrey = true;
			}
			InterMsg.InterItem interItem = null;
			// Cached details from the Change*Msg handlers take priority, and the cached object's
			// mTypeID is overwritten in place with the type from the list.
			if (mEmailItemMsgDic.ContainsKey(GetCurShowEmailIndex) && mEmailItemMsgDic[GetCurShowEmailIndex].ContainsKey(i))
			{
				interItem = mEmailItemMsgDic[GetCurShowEmailIndex][i];
				interItem.mTypeID = typeId;
				itemParam.mItem = interItem;
			}
			// Without cached details a new InterItem is made. The spirit-equip branch also sets
			// mPurifyLevel to 0, while the following branch sets only mTypeID.
			if (interItem == null && InterMsg.InterItemDef.IsSpiritEquip(typeId))
			{
				interItem = new InterMsg.InterItem();
				interItem.mTypeID = typeId;
				interItem.mPurifyLevel = 0;
				itemParam.mItem = interItem;
			}
			if (interItem == null)
			{
				interItem = new InterMsg.InterItem();
				interItem.mTypeID = typeId;
				itemParam.mItem = interItem;
			}
			// Extra attributes are matched to item i through mailSubIndex. Only the first
			// attrInfoList entry's pairs are copied, and a key that already exists is overwritten.
			if (Global.mInterClient.EmailItemAttrInfos.ContainsKey(GetCurShowEmailIndex))
			{
				List<item.ExtraAttr> attrs = new List<item.ExtraAttr>(Global.mInterClient.EmailItemAttrInfos[GetCurShowEmailIndex].Values);
				for (int j = 0; j < attrs.Count; j++)
				{
					if (attrs[j].mailSubIndex != i)
					{
						continue;
					}
					if (attrs[j].attrInfoList.Count > 0)
					{
						for (int k = 0; k < attrs[j].attrInfoList[0].kvList.Count; k++)
						{
							item.AttrKeyValue kv = attrs[j].attrInfoList[0].kvList[k];
							if (!interItem.mEquipExtraAttrDic.ContainsKey(kv.subKey))
							{
								interItem.mEquipExtraAttrDic.Add(kv.subKey, kv.value);
							}
							else
							{
								interItem.mEquipExtraAttrDic[kv.subKey] = kv.value;
							}
						}
					}
					// The first entry for this position ends the search, even when its
					// attrInfoList is empty.
					break;
				}
			}
			// An existing slot is reused when there is one; otherwise a build request is sent with
			// mParent set to the grid.
			if (i < itemObjs.Count)
			{
				itemObjs[i].GetComponent<PubItemView>().Create(itemParam);
				GameObjectExpand.AFShow(itemObjs[i]);
			}
			else
			{
				MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
			}
		}
		// Layout runs one frame later in Reposition_FuJian, after the slots shown in this call are
		// active.
		base.StartCoroutine(Reposition_FuJian());
	}

	/// <summary>
	/// Yielding null resumes on the next frame; the grid is then laid out and the scroll view
	/// returned to its start.
	/// </summary>
	private IEnumerator Reposition_FuJian()
	{
		yield return null;
		fuJian_grid.repositionNow = true;
		fuJianScrollView_sv.ResetPosition();
	}

	/// <summary>
	/// Sorts the incoming list, then starts adding mails and requesting their titles before
	/// deciding between the empty state and the filled state.
	/// </summary>
	private void LoadEmail(object param)
	{
		List<Dictionary<string, int>> emails = (List<Dictionary<string, int>>)param;
		emails = SortEmail(emails);
		base.StartCoroutine(ReqTitle(emails));
		// StartCoroutine runs ReqTitle synchronously up to its first yield, so mails are already
		// in the map here. With 3 mails all 3 are added before this check; with 20, the first 8 (i
		// = 0 to 7) are. An empty list on the first load leaves the map empty, and the no-mail
		// state is shown.
		if (mEmailDataList.Count == 0)
		{
			GameObjectExpand.AFShow(none_tf.gameObject);
			sendName_lbl.text = "";
			emailTitle_lbl.text = "";
			GameObjectExpand.AFHide(lingQu_go);
			rightDownBtn_grid.Reposition();
			return;
		}
		GameObjectExpand.AFHide(none_tf.gameObject);
		sendName_lbl.text = Global.GetTip("C_system");
	}

	/// <summary>
	/// Adds each mail and requests its title, pausing one frame after i = 7, 14, 21 and so on; the
	/// first batch is therefore 8 mails and each later batch 7. GetTitle builds the rows.
	/// </summary>
	private IEnumerator ReqTitle(List<Dictionary<string, int>> emailDic)
	{
		for (int i = 0; i < emailDic.Count; i++)
		{
			EmailData data = new EmailData();
			data.Index = emailDic[i]["index"];
			data.Time = emailDic[i]["mailtime"];
			data.Type = emailDic[i]["content_type"];
			data.State = emailDic[i]["istate"];
			mEmailDataList.Add(data.Index, data);
			Global.mInterClient.GetMailTitle(data.Index);
			if (i != 0 && i % 7 == 0)
			{
				yield return 1;
			}
		}
	}

	/// <summary>
	/// Sorts in place by swapping and returns the same list: ascending istate, and newer mailtime
	/// first within a state. Example: (istate 1, time 50), (0, 10), (0, 30) becomes (0, 30), (0,
	/// 10), (1, 50). Entries with equal state and time are not guaranteed to keep their input
	/// order.
	/// </summary>
	private List<Dictionary<string, int>> SortEmail(List<Dictionary<string, int>> param)
	{
		for (int i = 0; i < param.Count - 1; i++)
		{
			for (int j = i + 1; j < param.Count; j++)
			{
				if (param[i]["istate"] > param[j]["istate"] || (param[i]["istate"] == param[j]["istate"] && param[i]["mailtime"] < param[j]["mailtime"]))
				{
					Dictionary<string, int> temp = param[i];
					param[i] = param[j];
					param[j] = temp;
				}
			}
		}
		return param;
	}

	/// <summary>
	/// Sends -1 in place of a mail index, with no confirmation dialog.
	/// </summary>
	public void DeleteAllEmail_Msg()
	{
		Global.mInterClient.DeletEmail(-1);
	}

	/// <summary>
	/// Looks for the row matching mNowEmail_Index. A row with mContent_type 1 and mState other than
	/// 2 triggers an alert and the confirm dialog, whose confirm button deletes through MakeSure;
	/// any other matching row is deleted at once. If no row matches, nothing is sent.
	/// </summary>
	private void DeleteEmail_Msg()
	{
		foreach (EmailItemView itemView in ItemList)
		{
			if (itemView.mIndex == mNowEmail_Index)
			{
				if (itemView.mContent_type == 1 && itemView.mState != 2)
				{
					Global.Alert(Global.GetTip("E_P_L_10788"), false);
					OpenTips(0);
				}
				else
				{
					Global.mInterClient.DeletEmail(mNowEmail_Index);
					return;
				}
			}
		}
	}

	/// <summary>
	/// type 0 wires the confirm button to MakeSure, and type 1 to MakeSure1, which sends -1; any
	/// other type leaves RCallBack unset.
	/// </summary>
	private void OpenTips(int type)
	{
		TipParam tipParam = new TipParam();
		tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
		tipParam.Text = Global.GetTip("E_P_L_10789");
		tipParam.LButtonFont = Global.GetTip("C_cancel2");
		tipParam.RButtonFont = Global.GetTip("Sure_tip2");
		if (type == 0)
		{
			tipParam.RCallBack = MakeSure;
		}
		else if (type == 1)
		{
			tipParam.RCallBack = MakeSure1;
		}
		MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
	}

	/// <summary>
	/// Reads mNowEmail_Index when the button is pressed, not when the dialog opened.
	/// </summary>
	private void MakeSure()
	{
		Global.mInterClient.DeletEmail(mNowEmail_Index);
	}

	private void MakeSure1()
	{
		Global.mInterClient.DeletEmail(-1);
	}

	/// <summary>
	/// The payload must carry an index list of mail indexes. For each index, only the first
	/// matching row is removed. Example: rows with indexes [4, 7, 9] and a payload of [7] leave [4,
	/// 9], and Select_Click then runs on row 4.
	/// </summary>
	private void DeleteEmail(object param)
	{
		if (param == null)
		{
			return;
		}
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		if (dic == null)
		{
			return;
		}
		List<int> indexes = (List<int>)dic["index"];
		bool removed = false;
		if (indexes != null && indexes.Count > 0)
		{
			for (int i = 0; i < indexes.Count; i++)
			{
				for (int j = 0; j < ItemList.Count; j++)
				{
					if (indexes[i] != ItemList[j].mIndex)
					{
						continue;
					}
					UnityEngine.Object.Destroy(ItemList[j].gameObject);
					// Each matching mail is removed. The next item is then selected so the detail
					// side never shows a deleted mail.
					ItemList.RemoveAt(j);
					if (ItemList.Count > 0)
					{
						ItemList[0].Select_Click(null);
					}
					else
					{
						emailTitle_lbl.text = "";
						emailsContent_lbl.text = "";
						Dictionary<string, object> emptyParam = new Dictionary<string, object>();
						emptyParam.Add("items", null);
						// The cast to object selects the dispatcher overload directly, so the
						// slots are hidden within this call rather than through a message.
						ShowFuJian((object)emptyParam);
						GameObjectExpand.AFShow(none_tf.gameObject);
						sendName_lbl.text = "";
						GameObjectExpand.AFHide(lingQu_go.gameObject);
						TransformExpand.AFSetX(delete_go.transform, 372f);
					}
					// Reposition recounts rows a frame later, after the destroyed row is gone.
					Reposition();
					removed = true;
					// Stops scanning rows for this index; the outer loop continues with the next
					// index.
					break;
				}
			}
		}
		// When nothing was removed, the count can be refreshed right away.
		if (!removed)
		{
			RefeshEmailNumShow();
		}
	}

	/// <summary>
	/// Marks the grid for layout and, one frame later, resets the scroll view and recounts the
	/// rows.
	/// </summary>
	private void Reposition()
	{
		emailsItem_grid.repositionNow = true;
		base.StartCoroutine(ItemGrid2RePosition());
	}

	private IEnumerator ItemGrid2RePosition()
	{
		yield return 1;
		emailsScrollView_sv.ResetPosition();
		RefeshEmailNumShow();
	}

	/// <summary>
	/// The payload maps a mail index to a new state value. Each matching row redraws through
	/// ShowInitData, and a value of 2 also calls LingquSucess, which greys lingQu_go and every slot
	/// whether or not that mail is the one shown. Indexes without a row are ignored.
	/// </summary>
	private void OnEmailChangePack(object param)
	{
		Dictionary<int, int> states = (Dictionary<int, int>)param;
		if (states.Count == 0)
		{
			return;
		}
		foreach (KeyValuePair<int, int> pair in states)
		{
			foreach (EmailItemView itemView in ItemList)
			{
				if (pair.Key == itemView.mIndex)
				{
					itemView.ShowInitData(pair.Value);
					if (pair.Value == 2)
					{
						LingquSucess(null);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sends -1 in place of a mail index.
	/// </summary>
	public void GetAll_FuJian()
	{
		Global.mInterClient.GetMailItem(-1);
	}

	/// <summary>
	/// Sends mNowEmail_Index as it stands, so the initial -999 is sent if the index was never set.
	/// </summary>
	public void Get_FuJian()
	{
		Global.mInterClient.GetMailItem(mNowEmail_Index);
	}

	/// <summary>
	/// Wraps the arguments and sends ShowData_Str, so the labels are filled by the private
	/// overload.
	/// </summary>
	public void ShowData(string title, string content, int istate, int type)
	{
		Dictionary<string, object> param = new Dictionary<string, object>();
		param.Add("this", this);
		param.Add("title", title);
		param.Add("content", content);
		param.Add("istate", istate);
		param.Add("type", type);
		MsgDispatch.SendMsg(ShowData_Str, param, true);
	}

	/// <summary>
	/// type 0 hides lingQu_go; any other type shows it, greyed when istate is 2. The button grid is
	/// repositioned in both cases so the layout follows lingQu_go's visibility.
	/// </summary>
	private void ShowData(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		string title = (string)dic["title"];
		string content = (string)dic["content"];
		int state = (int)dic["istate"];
		int type = (int)dic["type"];
		emailTitle_lbl.text = title;
		SetContent(content);
		if (type == 0)
		{
			GameObjectExpand.AFHide(lingQu_go);
		}
		else
		{
			GameObjectExpand.AFShow(lingQu_go);
			Global.SetGreyRecursively(lingQu_go, state == 2);
		}
		rightDownBtn_grid.Reposition();
	}

	/// <summary>
	/// Replaces the four listed tags, each in all-upper or all-lower case, with one tag and puts
	/// that tag at the front of the text. Any other tags, or those tags in mixed case, are left
	/// unchanged.
	/// </summary>
	private void SetContent(string content)
	{
		emailsContent_lbl.text = StringHelper.BuildString(new object[]
		{
			"[927A71]",
			content.Replace("[DDDDDD]", "[927A71]").Replace("[dddddd]", "[927A71]").Replace("[FFFFFF]", "[927A71]").Replace("[ffffff]", "[927A71]")
		});
	}

	/// <summary>
	/// The payload needs an index already added by ReqTitle and a strTitle entry. Each reply
	/// appends a row to the end of ItemList, so rows follow the order in which replies arrive, not
	/// the sorted order.
	/// </summary>
	private void GetTitle(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		EmailData data = mEmailDataList[(int)dic["index"]];
		EmailItemView itemView = Global.AddWidget<EmailItemView>(emailsItem_grid.transform, emailsItemPrefab);
		ItemList.Add(itemView);
		itemView.SetData(emailsScrollView_sv, this, data, dic["strTitle"].ToString());
		emailsItem_grid.Reposition();
		RefeshEmailNumShow();
	}

	/// <summary>
	/// Greys lingQu_go and the icon and quality background of every slot in fuJian_grid, hidden
	/// slots included; param is not read, so OnEmailChangePack passes null.
	/// </summary>
	private void LingquSucess(object param)
	{
		Global.SetGreyRecursively(lingQu_go, true);
		foreach (Transform child in fuJian_grid.transform)
		{
			PubItemView itemView = child.GetComponent<PubItemView>();
			if (itemView != null)
			{
				Global.SetGrey(itemView.icon_sprite, true);
				Global.SetGrey(itemView.quaBg_spr, true);
			}
		}
	}

	/// <summary>
	/// Gets or creates the cached InterItem for (mailIndex, subItemIndex) and copies in the strong
	/// fields. strongVitality must be boxed as a long and the other values as ints, or the unboxing
	/// casts throw.
	/// </summary>
	private void ChangeStrongMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		InterMsg.InterItem interItem = null;
		if (mEmailItemMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailItemMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				interItem = mEmailItemMsgDic[mailIndex][subItemIndex];
			}
			else
			{
				interItem = new InterMsg.InterItem();
				mEmailItemMsgDic[mailIndex].Add(subItemIndex, interItem);
			}
		}
		else
		{
			interItem = new InterMsg.InterItem();
			Dictionary<int, InterMsg.InterItem> subDic = new Dictionary<int, InterMsg.InterItem>();
			subDic.Add(subItemIndex, interItem);
			mEmailItemMsgDic.Add(mailIndex, subDic);
		}
		interItem.mTypeID = (int)dic["itemTypeId"];
		interItem.mUpgradeCount = (int)dic["upgrade_count"];
		interItem.mSubUpgradeCount = (int)dic["sub_upgrade_count"];
		interItem.mStrongVitality = (long)dic["strongVitality"];
		interItem.mStrongDef = (int)dic["strongDef"];
		interItem.mStrongMDef = (int)dic["strongMDef"];
		interItem.mStrongPower = (int)dic["strongPower"];
		interItem.mStrongAccuracy = (int)dic["strongAccuracy"];
		interItem.mStrongDodge = (int)dic["strongDodge"];
		interItem.mStrongCritRate = (int)dic["strongCritRate"];
		interItem.mStrongAntiCritRate = (int)dic["strongAntiCritRate"];
		// Slot position matches item position because ShowFuJian fills slot i with item i. The
		// slot's existing itemParam is reused, so its count and grey state are kept.
		if (mCurShowEmailIndex == mailIndex && subItemIndex < fuJian_grid.transform.childCount)
		{
			PubItemView itemView = fuJian_grid.transform.GetChild(subItemIndex).GetComponent<PubItemView>();
			UtilItemParam itemParam = itemView.itemParam;
			itemParam.mItem = interItem;
			itemView.Create(itemParam);
		}
		mEmailItemMsgDic[mailIndex][subItemIndex] = interItem;
	}

	/// <summary>
	/// Same get-or-create and slot redraw as ChangeStrongMsg, but it overwrites the six add/flag
	/// pairs and leaves mTypeID unchanged; ShowFuJian sets mTypeID from the item list when it next
	/// draws.
	/// </summary>
	private void ChangeWashPrayMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		InterMsg.InterItem interItem = null;
		if (mEmailItemMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailItemMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				interItem = mEmailItemMsgDic[mailIndex][subItemIndex];
			}
			else
			{
				interItem = new InterMsg.InterItem();
				mEmailItemMsgDic[mailIndex].Add(subItemIndex, interItem);
			}
		}
		else
		{
			interItem = new InterMsg.InterItem();
			Dictionary<int, InterMsg.InterItem> subDic = new Dictionary<int, InterMsg.InterItem>();
			subDic.Add(subItemIndex, interItem);
			mEmailItemMsgDic.Add(mailIndex, subDic);
		}
		interItem.mWashPrayAdd1 = (int)dic["WashPrayAdd1"];
		interItem.mWashPrayflags1 = (int)dic["WashPrayflags1"];
		interItem.mWashPrayAdd2 = (int)dic["WashPrayAdd2"];
		interItem.mWashPrayflags2 = (int)dic["WashPrayflags2"];
		interItem.mWashPrayAdd3 = (int)dic["WashPrayAdd3"];
		interItem.mWashPrayflags3 = (int)dic["WashPrayflags3"];
		interItem.mWashPrayAdd4 = (int)dic["WashPrayAdd4"];
		interItem.mWashPrayflags4 = (int)dic["WashPrayflags4"];
		interItem.mWashPrayAdd5 = (int)dic["WashPrayAdd5"];
		interItem.mWashPrayflags5 = (int)dic["WashPrayflags5"];
		interItem.mWashPrayAdd6 = (int)dic["WashPrayAdd6"];
		interItem.mWashPrayflags6 = (int)dic["WashPrayflags6"];
		if (mCurShowEmailIndex == mailIndex && subItemIndex < fuJian_grid.transform.childCount)
		{
			PubItemView itemView = fuJian_grid.transform.GetChild(subItemIndex).GetComponent<PubItemView>();
			UtilItemParam itemParam = itemView.itemParam;
			itemParam.mItem = interItem;
			itemView.Create(itemParam);
		}
		mEmailItemMsgDic[mailIndex][subItemIndex] = interItem;
	}

	/// <summary>
	/// Stores attrTb by mail and position, replacing any earlier list. Unlike the other Change
	/// handlers, it neither touches mEmailItemMsgDic nor redraws a slot.
	/// </summary>
	private void ChangeRefineMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		List<int> attrTb = (List<int>)dic["attrTb"];
		if (mEmailRefineMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailRefineMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				mEmailRefineMsgDic[mailIndex][subItemIndex] = attrTb;
				return;
			}
			mEmailRefineMsgDic[mailIndex].Add(subItemIndex, attrTb);
			return;
		}
		Dictionary<int, List<int>> subDic = new Dictionary<int, List<int>>();
		subDic.Add(subItemIndex, attrTb);
		mEmailRefineMsgDic.Add(mailIndex, subDic);
	}

	/// <summary>
	/// This handler reads ItemTypeId with a capital I, where the other handlers read itemTypeId, so
	/// each sender must use the matching key.
	/// </summary>
	private void ChangePurifyMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		InterMsg.InterItem interItem = null;
		if (mEmailItemMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailItemMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				interItem = mEmailItemMsgDic[mailIndex][subItemIndex];
			}
			else
			{
				interItem = new InterMsg.InterItem();
				mEmailItemMsgDic[mailIndex].Add(subItemIndex, interItem);
			}
		}
		else
		{
			interItem = new InterMsg.InterItem();
			Dictionary<int, InterMsg.InterItem> subDic = new Dictionary<int, InterMsg.InterItem>();
			subDic.Add(subItemIndex, interItem);
			mEmailItemMsgDic.Add(mailIndex, subDic);
		}
		interItem.mTypeID = (int)dic["ItemTypeId"];
		interItem.mPurifyLevel = (int)dic["PurifyLevel"];
		if (mCurShowEmailIndex == mailIndex && subItemIndex < fuJian_grid.transform.childCount)
		{
			PubItemView itemView = fuJian_grid.transform.GetChild(subItemIndex).GetComponent<PubItemView>();
			UtilItemParam itemParam = itemView.itemParam;
			itemParam.mItem = interItem;
			itemView.Create(itemParam);
		}
		mEmailItemMsgDic[mailIndex][subItemIndex] = interItem;
	}

	/// <summary>
	/// type 3 sets the mPet fields, 5 sets mSuitFlag and 7 sets mExcellentStar; any other type
	/// updates only mTypeID before the slot redraw.
	/// </summary>
	private void ChangeCommonMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int type = (int)dic["type"];
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		InterMsg.InterItem interItem = null;
		if (mEmailItemMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailItemMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				interItem = mEmailItemMsgDic[mailIndex][subItemIndex];
			}
			else
			{
				interItem = new InterMsg.InterItem();
				mEmailItemMsgDic[mailIndex].Add(subItemIndex, interItem);
			}
		}
		else
		{
			interItem = new InterMsg.InterItem();
			Dictionary<int, InterMsg.InterItem> subDic = new Dictionary<int, InterMsg.InterItem>();
			subDic.Add(subItemIndex, interItem);
			mEmailItemMsgDic.Add(mailIndex, subDic);
		}
		interItem.mTypeID = (int)dic["itemTypeId"];
		if (type == 3)
		{
			interItem.mPetLockFlag = (bool)dic["petLockFlag"];
			interItem.mPetUpgradeCount = (int)dic["petUpgradeCount"];
			interItem.mPetMainAttributeKey = (int)dic["petMainAttributeKey"];
			interItem.mPetExp = (int)dic["petExp"];
		}
		else if (type == 5)
		{
			interItem.mSuitFlag = (int)dic["sysEqpState"];
		}
		else if (type == 7)
		{
			interItem.mExcellentStar = (int)dic["excellentStar"];
		}
		if (mCurShowEmailIndex == mailIndex && subItemIndex < fuJian_grid.transform.childCount)
		{
			PubItemView itemView = fuJian_grid.transform.GetChild(subItemIndex).GetComponent<PubItemView>();
			UtilItemParam itemParam = itemView.itemParam;
			itemParam.mItem = interItem;
			itemView.Create(itemParam);
		}
		mEmailItemMsgDic[mailIndex][subItemIndex] = interItem;
	}

	/// <summary>
	/// Uses the same type switch as ChangeCommonMsg, but each branch clears and refills a key list
	/// from propIDList (ints) and a value list from propValList (longs). A later message therefore
	/// replaces the earlier lists instead of merging with them, and keys and values are paired by
	/// position.
	/// </summary>
	private void ChangeAttrMsg(object param)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		int type = (int)dic["type"];
		int mailIndex = (int)dic["mailIndex"];
		int subItemIndex = (int)dic["subItemIndex"];
		InterMsg.InterItem interItem = null;
		if (mEmailItemMsgDic.ContainsKey(mailIndex))
		{
			if (mEmailItemMsgDic[mailIndex].ContainsKey(subItemIndex))
			{
				interItem = mEmailItemMsgDic[mailIndex][subItemIndex];
			}
			else
			{
				interItem = new InterMsg.InterItem();
				mEmailItemMsgDic[mailIndex].Add(subItemIndex, interItem);
			}
		}
		else
		{
			interItem = new InterMsg.InterItem();
			Dictionary<int, InterMsg.InterItem> subDic = new Dictionary<int, InterMsg.InterItem>();
			subDic.Add(subItemIndex, interItem);
			mEmailItemMsgDic.Add(mailIndex, subDic);
		}
		interItem.mTypeID = (int)dic["itemTypeId"];
		if (type == 3)
		{
			interItem.mPetExtraAttributeKeyList.Clear();
			interItem.mPetExtraAttributeKeyList.AddRange((List<int>)dic["propIDList"]);
			interItem.mPetExtraAttributeValList.Clear();
			interItem.mPetExtraAttributeValList.AddRange((List<long>)dic["propValList"]);
		}
		else if (type == 5)
		{
			interItem.mFourSystemEquipAttributeKeyList.Clear();
			interItem.mFourSystemEquipAttributeKeyList.AddRange((List<int>)dic["propIDList"]);
			interItem.mFourSystemEquipAttributeValueList.Clear();
			interItem.mFourSystemEquipAttributeValueList.AddRange((List<long>)dic["propValList"]);
		}
		else if (type == 7)
		{
			interItem.mExcellentAttriKeyList.Clear();
			interItem.mExcellentAttriKeyList.AddRange((List<int>)dic["propIDList"]);
			interItem.mExcellentAttriValList.Clear();
			interItem.mExcellentAttriValList.AddRange((List<long>)dic["propValList"]);
		}
		if (mCurShowEmailIndex == mailIndex && subItemIndex < fuJian_grid.transform.childCount)
		{
			PubItemView itemView = fuJian_grid.transform.GetChild(subItemIndex).GetComponent<PubItemView>();
			UtilItemParam itemParam = itemView.itemParam;
			itemParam.mItem = interItem;
			itemView.Create(itemParam);
		}
		mEmailItemMsgDic[mailIndex][subItemIndex] = interItem;
	}

	/// <summary>
	/// Fetched from ModelManager on first use and cached; this class uses it only for debug
	/// logging.
	/// </summary>
	private FriendPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<FriendPanelLogic>();
		}
		return panelLogic;
	}

	public void LingQuClick(GameObject go)
	{
		Get_FuJian();
		PlaySound();
	}

	/// <summary>
	/// May open the confirm dialog instead of deleting; the sound plays in either case.
	/// </summary>
	public void DeleteClick(GameObject go)
	{
		DeleteEmail_Msg();
		PlaySound();
	}

	public void YiJianDeleteClick(GameObject go)
	{
		LoggerHelper.Debug("按钮事件===一键删除", null, false);
		DeleteAllEmail_Msg();
		PlaySound();
	}

	public void YiJianGetClick(GameObject go)
	{
		LoggerHelper.Debug("按钮事件===一键领取", null, false);
		GetAll_FuJian();
		PlaySound();
	}

	/// <summary>
	/// Every button handler here ends by calling this.
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
