/*
 * Shows a ranked list of flower records for one role, drawing rows either from packed text in a
 * dictionary or from a server reply. Init stores the panel type, record type and dictionary, then
 * sets the header labels. For the local player's own role it sends a request and returns; the
 * reply reaches ReRecordInfo through MsgDispatch, and that listener is registered in Awake and
 * removed in OnDestroy. For any other role it parses the dictionary at once. Both render paths
 * reuse pooled RecordItemView rows and show a tip object instead when there are no records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FlowerSystem;
using LogicLibrary;
using MessageLibrary;
using UnityEngine;
using AllaNor;

public class FlowerRecordPanelView : MonoBehaviour
{
	private void Awake()
	{
		AddListeners();
		AddUIListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(Ranking3DPanelLogic.Ranking3DPanelLogic_Flower_JiLuPanel, ReRecordInfo);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(Ranking3DPanelLogic.Ranking3DPanelLogic_Flower_JiLuPanel, ReRecordInfo);
	}

	/// <summary>
	/// The tip object is created under noTipTf on the first call only and reused afterwards; hiding
	/// it also clears its text, and showing sets the given text.
	/// </summary>
	private void SettingNoneTip(string tipStr = "", bool showState = false)
	{
		if (None_go == null)
		{
			None_go = UIMsgReceive.instance.AddNotEnoughTips(tipStr, noTipTf, "");
		}
		NotEnoughTipsData component = None_go.transform.GetComponent<NotEnoughTipsData>();
		if (!showState)
		{
			if (component != null)
			{
				component.SetTips("", "");
			}
		}
		else if (component != null)
		{
			component.SetTips(tipStr, "");
		}
		None_go.SetActive(showState);
	}

	/// <summary>
	/// The dictionary must hold DDRoleID and DDName, and also DDSzParam when the role is not the
	/// local player's. The fields are assigned before ChangePanelType because it reads all three.
	/// </summary>
	public void Init(Dictionary<object, object> dic, int _type, int _record)
	{
		panelType = _type;
		recordType = _record;
		this.dic = dic;
		ChangePanelType();
		if (int.Parse(dic["DDRoleID"].ToString()) == Global.mInterClient.mMainCharacter.roleID)
		{
			C_S_SendAndRecevieRecord c_S_SendAndRecevieRecord = new C_S_SendAndRecevieRecord();
			// The request numbers types from one, so panelType 0 is sent as nType 1; ReRecordInfo
			// matches replies with the same offset.
			c_S_SendAndRecevieRecord.nType = panelType + 1;
			c_S_SendAndRecevieRecord.nSubType = recordType;
			Global.SendLuaMsg<C_S_SendAndRecevieRecord>("flower", 107, c_S_SendAndRecevieRecord);
			return;
		}
		CreateItems(dic);
	}

	/// <summary>
	/// Replies whose type or subtype differ from this panel's current settings are dropped, so only
	/// the matching record list is drawn.
	/// </summary>
	public void ReRecordInfo(object param)
	{
		if (param != null)
		{
			S_C_SendAndRecevieRecord s_C_SendAndRecevieRecord = param as S_C_SendAndRecevieRecord;
			if (s_C_SendAndRecevieRecord.nType == panelType + 1 && s_C_SendAndRecevieRecord.nSubType == recordType)
			{
				CreateItems2(s_C_SendAndRecevieRecord.list);
			}
		}
	}

	/// <summary>
	/// panelType 0 or 1 picks a set of tip keys, and recordType 1, 2 or 3 picks the title within
	/// it. Any other recordType leaves the title as it was but still sets both column headers. Any
	/// other panelType changes no label.
	/// </summary>
	public void ChangePanelType()
	{
		if (panelType == 0)
		{
			int num = recordType;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num == 3)
					{
						recordName_lbl.text = Global.GetTip("Guardian_13", new object[]
						{
							StringHelper.GetShortName(dic["DDName"].ToString())
						});
					}
				}
				else
				{
					recordName_lbl.text = Global.GetTip("Guardian_12", new object[]
					{
						StringHelper.GetShortName(dic["DDName"].ToString())
					});
				}
			}
			else
			{
				recordName_lbl.text = Global.GetTip("Guardian_6", new object[]
				{
					StringHelper.GetShortName(dic["DDName"].ToString())
				});
			}
			nameRecord_lbl.text = Global.GetTip("P&F_P&21", new object[0]);
			numRecord_lbl.text = Global.GetTip("Guardian_8", new object[0]);
			return;
		}
		if (panelType == 1)
		{
			int num = recordType;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num == 3)
					{
						recordName_lbl.text = Global.GetTip("Guardian_11", new object[]
						{
							StringHelper.GetShortName(dic["DDName"].ToString())
						});
					}
				}
				else
				{
					recordName_lbl.text = Global.GetTip("Guardian_10", new object[]
					{
						StringHelper.GetShortName(dic["DDName"].ToString())
					});
				}
			}
			else
			{
				recordName_lbl.text = Global.GetTip("Guardian_5", new object[]
				{
					StringHelper.GetShortName(dic["DDName"].ToString())
				});
			}
			nameRecord_lbl.text = Global.GetTip("P&F_P&21", new object[0]);
			numRecord_lbl.text = Global.GetTip("Guardian_7", new object[0]);
		}
	}

	/// <summary>
	/// Only the first byte array is read, decoded as UTF-8. Records are separated by '|' and fields
	/// by ';' as name;value;country. For example "A;5;2|B;7" gives row 1 A with 5 and country 2,
	/// and row 2 B with 7 and the default country 1. A missing or non-numeric value keeps 0, and a
	/// missing or non-numeric country keeps 1.
	/// </summary>
	public void CreateItems(Dictionary<object, object> dicList)
	{
		List<byte[]> list = (List<byte[]>)dicList["DDSzParam"];
		// Every pooled row is hidden first, so rows beyond the new record count stay hidden.
		for (int i = 0; i < recordLists.Count; i++)
		{
			GameObjectExpand.AFHide(recordLists[i].gameObject);
		}
		if (list.Count > 0)
		{
			string @string = Encoding.UTF8.GetString(list[0]);
			string[] array;
			if (@string.Contains("|"))
			{
				array = @string.Split(new char[]
				{
					'|'
				});
			}
			else if (!string.IsNullOrEmpty(@string))
			{
				array = new string[]
				{
					@string
				};
			}
			else
			{
				// An empty first entry is treated like an empty list. Panel type 1 shows one
				// empty-state tip and every other type shows the other.
				if (panelType == 1)
				{
					SettingNoneTip(Global.GetTip("Ranking_FlowerTip_1", new object[0]), true);
					return;
				}
				SettingNoneTip(Global.GetTip("Ranking_FlowerTip_2", new object[0]), true);
				return;
			}
			SettingNoneTip("", false);
			if (array != null)
			{
				for (int j = 0; j < array.Length; j++)
				{
					string[] array2 = array[j].Split(new char[]
					{
						';'
					});
					string name = "";
					int value = 0;
					int country = 1;
					if (array2.Length != 0)
					{
						name = array2[0];
					}
					int parsedValue;
					if (array2.Length >= 2 && int.TryParse(array2[1], out parsedValue))
					{
						value = parsedValue;
					}
					int parsedCountry;
					if (array2.Length >= 3 && int.TryParse(array2[2], out parsedCountry))
					{
						country = parsedCountry;
					}
					// Existing rows are reused by index, and a new widget is created and appended
					// only when the pool is too short. Each row receives its one-based rank j + 1.
					if (j < recordLists.Count)
					{
						GameObjectExpand.AFShow(recordLists[j].gameObject);
						recordLists[j].Init(name, value, country, recordsv_sv, j + 1);
					}
					else
					{
						RecordItemView recordItemView = Global.AddWidget<RecordItemView>(recordGrid_grid.transform, recordItem_pre);
						recordItemView.Init(name, value, country, recordsv_sv, j + 1);
						recordLists.Add(recordItemView);
					}
				}
				// The grid is flagged for relayout and the scroll view is reset so the list starts
				// at its top after rows change.
				recordGrid_grid.repositionNow = true;
				recordsv_sv.ResetPosition();
				return;
			}
		}
		else
		{
			if (panelType == 1)
			{
				SettingNoneTip(Global.GetTip("Ranking_FlowerTip_1", new object[0]), true);
				return;
			}
			SettingNoneTip(Global.GetTip("Ranking_FlowerTip_2", new object[0]), true);
		}
	}

	/// <summary>
	/// Same pooling and empty-tip rules as CreateItems, but the fields come straight from the
	/// server nodes with no text parsing.
	/// </summary>
	public void CreateItems2(List<SendAndRecevieRecordNode> _list)
	{
		for (int i = 0; i < recordLists.Count; i++)
		{
			GameObjectExpand.AFHide(recordLists[i].gameObject);
		}
		if (_list.Count <= 0)
		{
			if (panelType == 1)
			{
				SettingNoneTip(Global.GetTip("Ranking_FlowerTip_1", new object[0]), true);
				return;
			}
			SettingNoneTip(Global.GetTip("Ranking_FlowerTip_2", new object[0]), true);
			return;
		}
		else
		{
			SettingNoneTip("", false);
			for (int j = 0; j < _list.Count; j++)
			{
				if (j < recordLists.Count)
				{
					GameObjectExpand.AFShow(recordLists[j].gameObject);
					recordLists[j].Init(_list[j].sName, _list[j].nNum, _list[j].nCountry, recordsv_sv, j + 1);
				}
				else
				{
					RecordItemView recordItemView = Global.AddWidget<RecordItemView>(recordGrid_grid.transform, recordItem_pre);
					recordItemView.Init(_list[j].sName, _list[j].nNum, _list[j].nCountry, recordsv_sv, j + 1);
					recordLists.Add(recordItemView);
				}
			}
			recordGrid_grid.repositionNow = true;
			recordsv_sv.ResetPosition();
			return;
		}
	}

	public void CloseClick(GameObject go)
	{
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// The panel is only hidden, not destroyed, so its listener and row pool stay in place for the
	/// next Init.
	/// </summary>
	public void ClosePanel()
	{
		GameObjectExpand.AFHide(base.gameObject);
	}

	public FlowerRecordPanelView()
	{
	}

	public GameObject close_go;

	public UILabel recordName_lbl;

	public UIScrollView recordsv_sv;

	public UIGrid recordGrid_grid;

	public UILabel numRecord_lbl;

	public UILabel nameRecord_lbl;

	public Transform noTipTf;

	private GameObject None_go;

	public int panelType;

	public int roleId;

	public string roleName;

	/// <summary>
	/// Row pool shared by both render paths; it only grows, and it is never shrunk here.
	/// </summary>
	public List<RecordItemView> recordLists = new List<RecordItemView>();

	public Dictionary<object, object> dic = new Dictionary<object, object>();

	public GameObject recordItem_pre;

	/// <summary>
	/// Defaults to 1, which selects the first title variant in ChangePanelType.
	/// </summary>
	public int recordType = 1;

	public Dictionary<string, string> JiLuItems = new Dictionary<string, string>();
}
