/*
 * Shows one shop goods row and sends a purchase message when its background is clicked. SetInfo
 * stores the node and loads the goods table row by nGoodsId. If that row exists, it fills the
 * quality-colored name, an item view, the cost icon and amount, a tag and a remaining-purchases
 * counter. If the row is missing, none of the widgets change. BgClick builds a dictionary from
 * that row and the node, sends it as LocalMsgType.BUYSELLITEM, then plays a sound.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[LuaCallCSharp]
public class welfareShopItemView : MonoBehaviour
{
	private ElreFenShopGoodsDB dB;

	private ElreFen.ShopGoodsNode Node;

	public GameObject buyNum_go;

	public UILabel buyNum_lbl;

	public GameObject tag_go;

	public UILabel tag_lbl;

	public UILabel name_lbl;

	public UISprite icon_spr;

	public UILabel num_lbl;

	public Transform item_tf;

	public GameObject bg_go;

	public int GetGoodsId()
	{
		return Node.nGoodsId;
	}

	public void SetInfo(ElreFen.ShopGoodsNode node)
	{
		Node = node;
		dB = JsonDB.Get_ElreFenShopGoodsDB(node.nGoodsId);
		if (dB != null)
		{
			itemdefDB itemDB = JsonDB.Get_itemdefDB(dB._itemID);
			if (itemDB != null)
			{
				// The name is wrapped in the quality color tag returned by EquipUtil and closed
				// with "[-]".
				name_lbl.text = EquipUtil.GetEffectLabelColor(itemDB._quality) + itemDB._name + "[-]";
				CreateItem(dB._itemID);
			}
			DynamicIconAtlasManager._instance.SetSprite(dB._useItemID.ToString(), icon_spr);
			num_lbl.text = dB._useItemNum.ToString();
			SetTagUI(dB._type);
			// An nCanBuyTimes of -1 hides the counter, so -1 stands for a row with no purchase
			// limit.
			buyNum_go.SetActive(Node.nCanBuyTimes != -1);
			// A positive count uses the first color tag and zero or less the second, e.g. 2 of 5
			// gives the first tag then "2[-]/5".
			buyNum_lbl.text = StringHelper.BuildString(Node.nCanBuyTimes > 0 ? "[0eac00]" : "[d32f1d]", Node.nCanBuyTimes, "[-]/", dB._canBuyTimes);
		}
	}

	private void SetTagUI(int state)
	{
		// A nonzero state not handled by the switch shows the tag with its previous text
		// unchanged.
		tag_go.SetActive(state != 0);
		switch (state)
		{
		case 0:
			tag_lbl.text = "";
			break;
		case 1:
			tag_lbl.text = Global.GetTip("C_W_B_1");
			break;
		case 2:
			tag_lbl.text = Global.GetTip("C_W_B_2");
			break;
		case 3:
			tag_lbl.text = Global.GetTip("C_W_B_3");
			break;
		}
	}

	private void CreateItem(int typeId)
	{
		UtilItemParam param = new UtilItemParam();
		param.mTypeID = typeId;
		param.mParent = item_tf;
		// Only the first child is reused, and one is created when item_tf is empty.
		if (item_tf.childCount > 0)
		{
			item_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
			return;
		}
		Global.uiMsgReceive.CreatPubItem(param);
	}

	private void BuyGodPowerItem()
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("goodsId", dB._goodsId);
		data.Add("itemID", dB._itemID);
		data.Add("useItemNum", dB._useItemNum);
		data.Add("useItemID", dB._useItemID);
		data.Add("nCanBuyTimes", Node.nCanBuyTimes);
		MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, data, true);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(bg_go).onClick = BgClick;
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

	public void BgClick(GameObject go)
	{
		BuyGodPowerItem();
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
