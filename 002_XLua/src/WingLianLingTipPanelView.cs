/*
 * A tip panel that shows the totals from an S_C_RefineSpiritAllAttr message: two percentage labels
 * and a scrolling grid of attribute rows. Init passes the message to ShowPanelInfo. ShowPanelInfo
 * hides every existing row, builds row data sorted by each attribute's database sort value, and
 * fills rows in order, reusing existing children and instantiating new ones from attrItem when
 * more are needed. It also grows the background for each row up to a cap, then lays out the grid
 * and resets the scroll view. Clicking the mask closes the panel.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

public class WingLianLingTipPanelView : CustomBehavior
{
	public const string panelName = "winglianlingtippanel";

	public UIScrollView attr_sv;

	public GameObject maskClose_go;

	public UISprite bg_spr;

	public UILabel attr1_lbl;

	public UILabel attr2_lbl;

	public UIGrid attr3_grid;

	public GameObject attrItem;

	/// <summary>
	/// The background height starts at 220 and grows by 20 per shown row, up to 280.
	/// </summary>
	public const int bgInitHeigh = 220;

	public const int bgMaxHeigh = 280;

	public const int bgOffsetHeigh = 20;

	private WingLianLingPanelLogic panelLogic;

	private void ShowPanelInfo(object param = null)
	{
		// param must be this message type. Otherwise the as cast yields null and the field reads
		// below throw.
		Wing.S_C_RefineSpiritAllAttr allAttr = param as Wing.S_C_RefineSpiritAllAttr;
		attr1_lbl.text = GetPanelLogic().AttrValueGetPercent(allAttr.nGossipArrayAdd, 1);
		attr2_lbl.text = GetPanelLogic().AttrValueGetPercent(allAttr.nSoulChainAdd, 1);
		// Hiding every row first keeps rows from an earlier, longer list hidden when fewer
		// attributes arrive.
		int childCount = attr3_grid.transform.childCount;
		List<GameObject> itemList = new List<GameObject>();
		for (int i = 0; i < childCount; i++)
		{
			itemList.Add(attr3_grid.transform.GetChild(i).gameObject);
			GameObjectExpand.AFHide(attr3_grid.transform.GetChild(i).gameObject);
		}
		List<LlingItemTipAttrData> attrDataList = new List<LlingItemTipAttrData>();
		for (int j = 0; j < allAttr.attributeList.Count; j++)
		{
			LlingItemTipAttrData attrData = new LlingItemTipAttrData();
			attrData.attrId = allAttr.attributeList[j].key;
			attrData.attrValue = allAttr.attributeList[j].value;
			// Attributes with no database entry keep the default sortIndex. List.Sort is not
			// stable, so rows with equal keys may swap order.
			character_attributeDB attributeDB = JsonDB.Get_character_attributeDB(attrData.attrId);
			if (attributeDB != null)
			{
				attrData.sortIndex = attributeDB._sort;
			}
			attrDataList.Add(attrData);
		}
		attrDataList.Sort((LlingItemTipAttrData data1, LlingItemTipAttrData datat2) => data1.sortIndex.CompareTo(datat2.sortIndex));
		int shownCount = 0;
		for (int k = 0; k < attrDataList.Count; k++)
		{
			GameObject itemGo;
			if (k < itemList.Count)
			{
				itemGo = itemList[k];
				itemGo.AFShow();
			}
			else
			{
				// A new row is parented to the grid with its local layout kept. Because it stays a
				// child of the grid, later calls reuse it.
				itemGo = Instantiate(attrItem);
				itemGo.name = attrItem.name;
				itemGo.transform.SetParent(attr3_grid.transform, worldPositionStays: false);
			}
			itemGo.transform.GetComponent<WingLianLingTipAttrItemView>().InitShowInfo(attrDataList[k].attrId, attrDataList[k].attrValue);
			shownCount++;
			// Examples: 2 rows give 260 and 3 rows give 280; 5 rows would give 320, which is
			// capped at 280, and the scroll view shows the rest. With no attributes the loop never
			// runs and the height keeps its previous value.
			bg_spr.height = 220 + shownCount * 20;
			if (bg_spr.height > 280)
			{
				bg_spr.height = 280;
			}
		}
		// Lays out the rows only after all of them are filled. ResetPosition then moves the scroll
		// view back to its start for the new content.
		attr3_grid.Reposition();
		attr_sv.ResetPosition();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		Wing.S_C_RefineSpiritAllAttr allAttr = param as Wing.S_C_RefineSpiritAllAttr;
		ShowPanelInfo(allAttr);
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("winglianlingtippanel");
	}

	private WingLianLingPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
		}
		return panelLogic;
	}

	public void MaskCloseClick(GameObject go)
	{
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
