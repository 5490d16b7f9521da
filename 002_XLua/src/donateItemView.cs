/*
 * Shows one donation option row with an icon, a name, a cost and two reward attribute rows, and
 * sends a donation request when its pay button is clicked. One SetInfo overload takes a nation
 * donation table row and the other takes a guild upgrade row. Each one records the option id and
 * which system it belongs to, and PayClick uses both.
 */
using ProtoBuf;
using UnityEngine;
using AllaNor;

public class donateItemView : MonoBehaviour
{
	public UILabel name_lbl;
	public UISprite icon_spr;
	public GameObject pay_go;
	public UISprite pay_spr;
	public UILabel price_lbl;
	public Transform attri_tf;
	public GameObject baseAttributeItem_pref;
	/// <summary>
	/// Option id sent back to the server on payment.
	/// </summary>
	private int mType;
	private bool isNation;
	public GameObject bg_go;

	public void SetInfo(int type, country_donateDB dB, bool isN)
	{
		icon_spr.spriteName = dB._showIcon;
		name_lbl.text = dB._name;
		mType = type;
		isNation = isN;
		price_lbl.text = dB._cost_num.ToString();
		pay_spr.spriteName = dB._cost_item.ToString();
		// Attribute rows are built only while attri_tf has no children. Repeat calls therefore add
		// no duplicates, and the rows keep the values from the first call.
		if (attri_tf.childCount <= 0)
		{
			CreateItem(Global.GetTip("FEAT_N", ""), dB._award_num_1.ToString());
			CreateItem(Global.GetTip("TREASURY_N", ""), dB._award_num_2.ToString());
			attri_tf.GetComponent<UIGrid>().Reposition();
		}
	}

	public void SetInfo(int type, Guild_upgradeDB dB, bool isN)
	{
		icon_spr.spriteName = dB._showIcon;
		name_lbl.text = dB._name;
		mType = type;
		isNation = isN;
		price_lbl.text = dB._item_count.ToString();
		pay_spr.spriteName = dB._item_id.ToString();
		if (attri_tf.childCount <= 0)
		{
			CreateItem(Global.GetTip("GUILD_D_T", ""), dB._get_donation.ToString());
			CreateItem(Global.GetTip("TREASURY_N", ""), dB._get_money.ToString());
			attri_tf.GetComponent<UIGrid>().Reposition();
		}
		// Only the guild overload hides bg_go.
		GameObjectExpand.AFHide(bg_go);
	}

	private void CreateItem(string type, string value)
	{
		attributeItemData result = Global.AddWidget<attributeItemData>(attri_tf, baseAttributeItem_pref);
		result.SetColor(AFUtil.BuildColor(132f, 103f, 93f, 255f), true);
		result.SetSizeOrPos(16, 123);
		result.SetInfo(type, value, 0, 0);
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(pay_go).onClick = PayClick;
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

	public void PayClick(GameObject go)
	{
		// isNation decides which model receives mType: the nation donation or the guild donation.
		if (isNation)
		{
			ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_Donate(mType);
			return;
		}
		ModelManager.Instance.Get<DataLibrary.GuildSystemViewData>().Send_GuildDonation(mType);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
