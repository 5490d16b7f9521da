/*
 * Displays one hidden-weapon slot. Given info, it loads the base DB row for info.nId and fills the
 * name, suit level, quality background, suit tag, level and icon. Given null, it hides the tag and
 * greys the item as locked. Clicking the background broadcasts "HiddenWeapon_ClickLeftItem" with
 * this view as payload, and red-dot state comes from HiddenWeaponSystemViewData.rpDic, keyed by
 * weapon id and then system id.
 */
using DataLibrary;
using UnityEngine;

public class hiddenWeaponRefineItemView : MonoBehaviour
{
	public UISprite quaBg_spr;

	public UISprite icon_spr;

	public Transform quaEff_tf;

	public GameObject num_go;

	public UILabel num_lbl;

	public GameObject bg_go;

	public UISprite tag_spr;

	public UILabel lv_lbl;

	public UILabel name_lbl;

	public Transform item_tf;

	public GameObject rp_go;

	private hiddenWeapon_baseDB DB;

	private HiddenWeapon.HiddenWeaponInfo Info;

	/// <summary>
	/// Info is stored even when null. GetId and CheckRp read Info.nId, so they need a non-null
	/// info.
	/// </summary>
	public void SetInfo(HiddenWeapon.HiddenWeaponInfo info = null)
	{
		this.Info = info;
		if (info != null)
		{
			this.DB = JsonDB.Get_hiddenWeapon_baseDB(info.nId);
			this.SetUI();
		}
		else
		{
			this.SetLock();
		}
	}

	/// <summary>
	/// The red dot is left as it was when this weapon has no entry for systemId.
	/// </summary>
	public void CheckRp(int systemId)
	{
		if (!ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[this.Info.nId].ContainsKey(systemId))
		{
			return;
		}
		this.rp_go.SetActive(ModelManager.Instance.Get<HiddenWeaponSystemViewData>().rpDic[this.Info.nId][systemId]);
	}

	private void SetUI()
	{
		// Joins the quality colour code, a tip formatted with nQualityLv, and the DB name into one
		// label.
		this.name_lbl.text = StringHelper.BuildString(new object[]
		{
			ColorFormatHelper.GetHexColorByQuality(this.Info.nQuality, false, true),
			Global.GetTip("BaoQiPanel_Tip_25", new object[]
			{
				this.Info.nQualityLv
			}),
			this.DB._name
		});
		int nSuitLv = this.Info.nSuitLv;
		int nLevel = this.Info.nLevel;
		string levelText = string.Empty;
		// The suit-level text appears only when nSuitLv > 0. For example, 3 gives the tip text,
		// "+" and 3, while 0 leaves the label empty.
		if (nSuitLv > 0)
		{
			levelText = StringHelper.BuildString(new object[]
			{
				Global.GetTip("P&H_W_P&13", new object[0]),
				"+",
				nSuitLv
			});
		}
		this.lv_lbl.text = levelText;
		this.quaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(this.Info.nQuality);
		this.tag_spr.spriteName = ModelManager.Instance.Get<HiddenWeaponSystemViewData>().GetSuitType(this.Info.nSuitType);
		string numText = string.Empty;
		// The level always shows, even as "+0".
		numText = "+" + nLevel;
		this.num_lbl.text = numText;
		GameObjectExpand.AFShow(this.tag_spr.gameObject);
		this.icon_spr.spriteName = this.DB._icon;
		// Clears any grey left by SetLock, so a reused view is shown as unlocked.
		Global.SetGreyRecursively(this.item_tf.gameObject, false);
	}

	/// <summary>
	/// Changes only the tag sprite; the other labels stay as SetInfo left them.
	/// </summary>
	public void RefreshSuit(int typeId)
	{
		this.tag_spr.spriteName = ModelManager.Instance.Get<HiddenWeaponSystemViewData>().GetSuitType(typeId);
	}

	private void SetLock()
	{
		GameObjectExpand.AFHide(this.tag_spr.gameObject);
		Global.SetGreyRecursively(this.item_tf.gameObject, true);
	}

	private void SetRp(bool isShow)
	{
		this.rp_go.SetActive(isShow);
	}

	public HiddenWeapon.HiddenWeaponInfo GetInfo()
	{
		return this.Info;
	}

	public hiddenWeapon_baseDB GetDB()
	{
		return this.DB;
	}

	public int GetId()
	{
		return this.Info.nId;
	}

	private void AddUIListeners()
	{
		UIEventListener uieventListener = UIEventListener.Get(this.bg_go);
		uieventListener.onClick = new UIEventListener.VoidDelegate(this.BgClick);
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	/// <summary>
	/// The click listener is wired in Awake, so bg_go must already be assigned in the prefab.
	/// </summary>
	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void BgClick(GameObject go)
	{
		AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickLeftItem", this, false);
		this.PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
