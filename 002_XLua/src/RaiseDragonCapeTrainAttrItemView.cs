/*
 * Shows one training attribute row: it looks up the culture config record for a position and
 * level, then shows the attribute name and value, the level against the maximum, and a fill bar
 * with a marker at its end. A red point appears when the bag holds enough of the first consume
 * item and the row is below its maximum level. Clicking sends a message carrying this row.
 */
using UnityEngine;
using AllaNor;

public class RaiseDragonCapeTrainAttrItemView : MonoBehaviour
{
	public UILabel attr_lbl;

	public UILabel level_lbl;

	public UISprite progress_spr;

	public GameObject progressBar_go;

	public GameObject itemClick_go;

	public GameObject redPoint_go;

	public int posId;

	public int level;

	private int consumeId;

	private int needNum;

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

	public void InitData(int pos_id, int level, int max_lv, bool _show = true)
	{
		posId = pos_id;
		this.level = level;
		RaiseDragonsCultureDB raiseDragonsCultureDB = JsonDB.Get_RaiseDragonsCultureDB(InterMsg.InterItemDef.GetRaiseDragonCulturelDBId(pos_id, level));
		bool canUp = false;
		if (raiseDragonsCultureDB != null)
		{
			// The attribute string holds an attribute id and a value separated by ';'; with fewer
			// than two parts the labels and bar keep their previous contents.
			string[] array = raiseDragonsCultureDB._attr_1.Split(';');
			if (array.Length > 1)
			{
				int attrId = StringExpand.AFToInt(array[0], 0);
				int attrValue = StringExpand.AFToInt(array[1], 0);
				attr_lbl.text = Global.GetAttributeName(attrId) + ": " + Global.GetAttributeNum(attrId, attrValue);
				level_lbl.text = level + "/" + max_lv;
				// For example, level 3 of 10 gives a fill of 0.3, and the marker's x becomes 30%
				// of the sprite width.
				progress_spr.fillAmount = (float)level / (float)max_lv;
				TransformExpand.AFSetX(progressBar_go.transform, progress_spr.width * progress_spr.fillAmount);
			}
			if (raiseDragonsCultureDB._consume.Length > 0)
			{
				DBVector2 dBVector = raiseDragonsCultureDB._consume[0];
				consumeId = dBVector._key;
				needNum = dBVector._value;
				// Only the first consume entry decides whether the row can be upgraded.
				canUp = InterMsg.InterItemDef.GetItemNumInBag(consumeId) >= needNum;
			}
		}
		// With no config record, or no consume entry, canUp stays false and the red point is
		// hidden.
		redPoint_go.SetActive(canUp && level < max_lv && _show);
	}

	public void ItemClick(GameObject go)
	{
		MsgDispatch.SendMsg(DataLibrary.RaiseDragonViewData.SelectRaiseDragonCultureAttrItem, this);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
