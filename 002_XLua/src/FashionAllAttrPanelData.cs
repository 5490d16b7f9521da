/*
 * Drives the fashion total-attribute popup. Awake subscribes to the all-attribute response and
 * OnDestroy unsubscribes. Start shows the shared background frame, asks the panel logic for the
 * data with request 105, and adds the combat-power widget. When the response arrives,
 * ResFashionActAllAttr sets the power and builds a list of regular attributes sorted by table
 * order, followed by mount conversion rates. It then creates one row per entry under the grid,
 * shows enough background strips for the rows, and repositions the grid.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class FashionAllAttrPanelData : UnityEngine.MonoBehaviour
{
	[SerializeField]
	public Transform allPower_tf;

	[SerializeField]
	public Transform bg_tf;

	[SerializeField]
	public UIGrid allAttribute_grid;

	[SerializeField]
	public UILabel allTip_lbl;

	[SerializeField]
	public GameObject fashionAllAttrItem_pref;

	[SerializeField]
	public GameObject pubPower_pref;

	[SerializeField]
	public Transform attrBgParent;

	[SerializeField]
	public List<GameObject> attrBgList;

	private PubPowerData pubPowerData;

	private FashionSurfacePanelLogic panelLogic;

	private void Awake()
	{
		MsgDispatch.AddListener("FashionSurfacePanel_ResFashionActAllAttr", ResFashionActAllAttr);
	}

	private void OnDestroy()
	{
		MsgDispatch.RemoveListener("FashionSurfacePanel_ResFashionActAllAttr", ResFashionActAllAttr);
	}

	private void Start()
	{
		PubBgPrefabParam pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("L_C_1"), bg_tf, Close, PubBgPrefabType.BgType1, 710, 460);
		// Clicking the background shield also closes the popup, through the Close callback passed
		// above.
		pubBgPrefabParam.isBgShieldClosed = true;
		MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubBgPrefabParam, false);
		GetPanelLogic().SendMsg(105, null, null);
		pubPowerData = Global.AddWidget<PubPowerData>(allPower_tf, pubPower_pref);
	}

	private void ResFashionActAllAttr(object param)
	{
		List<FashionAllAttrData> list = new List<FashionAllAttrData>();
		// Any other payload type gives null, and the handler then does nothing.
		fashion.S_C_ResFashionActAllAttr s_C_ResFashionActAllAttr = param as fashion.S_C_ResFashionActAllAttr;
		if (s_C_ResFashionActAllAttr != null)
		{
			// The power widget is created at the end of Start, so a response handled before that
			// leaves the power unset.
			if (pubPowerData != null)
			{
				pubPowerData.SetPower(s_C_ResFashionActAllAttr.CE, false);
			}
			int num;
			int num2;
			for (num = 0; num < s_C_ResFashionActAllAttr.attrList.Count; num++)
			{
				num2 = s_C_ResFashionActAllAttr.attrList[num].nAttrCode;
				GetPanelLogic().MyDebugLog("总属性页面==属性ID==" + num2);
				character_attributeDB character_attributeDB = JsonDB.Get_character_attributeDB(s_C_ResFashionActAllAttr.attrList[num].nAttrCode);
				// Attribute codes with no attribute table row are dropped, so they never appear in
				// the list.
				if (character_attributeDB != null)
				{
					FashionAllAttrData item = new FashionAllAttrData
					{
						attrKey = s_C_ResFashionActAllAttr.attrList[num].nAttrCode,
						attrValue = s_C_ResFashionActAllAttr.attrList[num].nAttrValue,
						sortIndex = character_attributeDB._sort,
						sttrConvRateIs = false
					};
					list.Add(item);
				}
			}
			// Sorting happens before the conversion-rate entries are appended, so those always
			// follow the regular attributes, in response order.
			list.Sort((FashionAllAttrData data1, FashionAllAttrData data2) => data1.sortIndex.CompareTo(data2.sortIndex));
			for (num = 0; num < s_C_ResFashionActAllAttr.mountConvRate.Count; num++)
			{
				int attrCode = s_C_ResFashionActAllAttr.mountConvRate[num].nAttrCode;
				GetPanelLogic().MyDebugLog("总属性页面==坐骑转化率==属性ID==" + attrCode);
				FashionAllAttrData item2 = new FashionAllAttrData
				{
					attrKey = attrCode,
					attrValue = s_C_ResFashionActAllAttr.mountConvRate[num].nAttrValue,
					sttrConvRateIs = true
				};
				list.Add(item2);
			}
			int itemCount = 0;
			for (num = 0; num < list.Count; num++)
			{
				Global.AddWidget<FashionAllAttrItemData>(allAttribute_grid.transform, fashionAllAttrItem_pref).Init(list[num].attrKey, list[num].attrValue, list[num].sttrConvRateIs);
				itemCount++;
			}
			// One background per two rows, rounded up: 5 rows give 5/2+1 = 3, and 4 rows give 2.
			// Any further backgrounds in attrBgList are hidden.
			int bgCount = ((itemCount % 2 != 1) ? (itemCount / 2) : (itemCount / 2 + 1));
			for (num2 = 0; num2 < attrBgList.Count; num2++)
			{
				if (num2 < bgCount)
				{
					attrBgList[num2].AFShow();
				}
				else
				{
					attrBgList[num2].AFHide();
				}
			}
			allAttribute_grid.Reposition();
		}
	}

	private void Close()
	{
		UIManager.GetInstance().Close("fashionallattrpanel");
	}

	private FashionSurfacePanelLogic GetPanelLogic()
	{
		if (this.panelLogic == null)
		{
			this.panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
		}
		return this.panelLogic;
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
