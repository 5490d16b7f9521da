/*
 * One selectable equipment row in a list. InitItem stores the bag item, fills the combat-power and
 * name labels and builds the item icon under item_tf. A click broadcasts that stored item on the
 * "EquipUpgradeViewData_EquipSelectItemClick" message, which EquipSelectPanelView listens for.
 */
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class EquipSelectItemView : MonoBehaviour
{
	public UILabel name_lbl;

	public GameObject itemClick_go;

	public Transform item_tf;

	public UILabel power_lbl;

	private InterMsg.InterItem itemIt;

	private PubItemView itemView;

	private void AddUIListeners()
	{
		UIEventListener.Get(itemClick_go).onClick = ItemClick;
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

	public void InitItem(InterMsg.InterItem it)
	{
		itemIt = it;
		power_lbl.text = Global.GetTip("CE_TEXT", it.mComat_effectiveness);
		UtilItemParam param = new UtilItemParam();
		param.mTypeID = it.mTypeID;
		param.mParent = item_tf;
		param.mItem = it;
		// The icon view is created on the first InitItem only; later calls rebuild the same view
		// with Create, so reusing a row does not stack icons.
		if (itemView == null)
		{
			itemView = Global.uiMsgReceive.CreatPubItem(param);
		}
		else
		{
			itemView.Create(param);
		}
		itemdefDB itemDb = JsonDB.Get_itemdefDB(it.mTypeID);
		// If the item has no definition, the name label keeps whatever text and color it had
		// before.
		if (itemDb != null)
		{
			name_lbl.text = itemDb._name;
			name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDb._quality, false, true);
		}
	}

	public void ItemClick(GameObject go)
	{
		// Sends the item from the last InitItem call, so a row that was never initialized sends
		// null.
		MsgDispatch.SendMsg("EquipUpgradeViewData_EquipSelectItemClick", itemIt, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
