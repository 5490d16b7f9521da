/*
 * Shows a panel for picking one reward out of an optional-award message. Init sets the title from
 * the box's item definition, fills the grid with one row per award entry, and wires the buttons
 * and the row-click listener. Rows report clicks through the "SelectItemPanelItemData_ClickItem"
 * message. OnClickItem stores the clicked row in curItemData and broadcasts it so that every row
 * updates its highlight. Confirm sends the chosen row's index as a Lua message and closes the
 * panel, while close, cancel and the mask only close it.
 */
using System.Collections.Generic;
using CommonSpace;
using DisItem;
using UnityEngine;

public class SelectItemPanelData : CustomBehavior
{
	public const string panelName = "selectitempanel";

	public GameObject close_go;

	public UILabel tip_lbl;

	public GameObject confirm_go;

	public GameObject cancel_go;

	public GameObject maskClose_go;

	public UIScrollView scrollView_sv;

	public UIGrid itemParent_grid;

	public GameObject Go_Item;

	/// <summary>
	/// Rows that Init reuses by position: award i goes to cacheItems[i] when that many entries
	/// exist, otherwise a new row is built from Go_Item under the grid.
	/// </summary>
	private List<SelectItemPanelItemData> cacheItems = new List<SelectItemPanelItemData>();

	/// <summary>
	/// Row last clicked; while it is null, confirm shows a tip instead of sending anything.
	/// </summary>
	private SelectItemPanelItemData curItemData;

	private void Awake()
	{
	}

	/// <summary>
	/// Any param that is not the award message skips building rows, but the listeners are still
	/// attached.
	/// </summary>
	public override void Init(object param)
	{
		Msg_S2C_DisItem_Optional_Award msg_S2C_DisItem_Optional_Award = param as Msg_S2C_DisItem_Optional_Award;
		if (msg_S2C_DisItem_Optional_Award != null)
		{
			LoadBg(msg_S2C_DisItem_Optional_Award.TreasureBoxId);
			// Reused rows receive index i and newly created rows receive i + 1; that stored index
			// is the value ClickOperate sends.
			for (int i = 0; i < msg_S2C_DisItem_Optional_Award.awardList.Count; i++)
			{
				if (cacheItems.Count > i)
				{
					cacheItems[i].SetInfo(msg_S2C_DisItem_Optional_Award.awardList[i], i, scrollView_sv);
					if (!cacheItems[i].gameObject.activeSelf)
					{
						cacheItems[i].gameObject.AFShow();
					}
				}
				else
				{
					Global.AddWidget<SelectItemPanelItemData>(itemParent_grid.transform, Go_Item).SetInfo(msg_S2C_DisItem_Optional_Award.awardList[i], i + 1, scrollView_sv);
				}
			}
			// Reposition lays out the rows after they are added or updated, and ResetPosition then
			// scrolls the view back to its start.
			itemParent_grid.Reposition();
			scrollView_sv.ResetPosition();
		}
		AddListeners();
		AddUIListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(confirm_go).onClick = ConfirmClick;
		UIEventListener.Get(cancel_go).onClick = CancelClick;
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener("SelectItemPanelItemData_ClickItem", OnClickItem);
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener("SelectItemPanelItemData_ClickItem", OnClickItem);
	}

	private void LoadBg(int itemId)
	{
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(itemId);
		if (itemdefDB != null)
		{
			tip_lbl.text = itemdefDB._name;
		}
	}

	public void CloseClick(GameObject go)
	{
		PlaySound();
		ClickClose();
	}

	public void ConfirmClick(GameObject go)
	{
		PlaySound();
		ClickOperate();
	}

	public void CancelClick(GameObject go)
	{
		PlaySound();
		ClickClose();
	}

	public void MaskCloseClick(GameObject go)
	{
		ClickClose();
	}

	/// <summary>
	/// The panel stays open unless a send happens; an index of -1, the row default before SetInfo,
	/// only logs an error.
	/// </summary>
	public void ClickOperate()
	{
		if (curItemData != null)
		{
			if (curItemData.mIndex != -1)
			{
				Msg_C2S_DisItem_Optional_Choice msg_C2S_DisItem_Optional_Choice = new Msg_C2S_DisItem_Optional_Choice();
				msg_C2S_DisItem_Optional_Choice.nIndex = curItemData.mIndex;
				Global.SendLuaMsg("DisItem", 100, msg_C2S_DisItem_Optional_Choice);
				ClickClose();
			}
			else
			{
				LoggerHelper.Error("!!!! SelectItemPanelData Error: ---> selectItem index == -1 !!!");
			}
		}
		else
		{
			Global.Alert(Global.GetTip("TIP_SELECTITEMPANELBTNTIP"));
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void OnClickItem(object param)
	{
		SelectItemPanelItemData selectItemPanelItemData = param as SelectItemPanelItemData;
		// Clicking the row that is already chosen does nothing; otherwise the new row is
		// broadcast, and each row compares it with itself.
		if (selectItemPanelItemData != null && curItemData != selectItemPanelItemData)
		{
			curItemData = selectItemPanelItemData;
			AllaNor.MsgDispatch.SendMsg("SelectItemPanelItemData_RefreshSelectState", curItemData, false);
		}
	}

	private void ClickClose()
	{
		// Uses the same name as the panelName constant.
		UIManager.GetInstance().Close("selectitempanel");
	}
}
