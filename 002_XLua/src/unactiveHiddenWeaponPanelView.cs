/*
 * Panel for a locked hidden weapon. Init takes a hiddenWeapon_baseDB, shows its name and icon, and
 * shows the first active_consume entry as the required item. canActive is decided from overall
 * power and bag count. The activate button always sends the request but closes the panel only when
 * canActive is set; a mask click simply closes it.
 */
using DataLibrary;
using InterMsg;
using UnityEngine;

public class unactiveHiddenWeaponPanelView : CustomBehavior
{
	private hiddenWeapon_baseDB DB;

	private PubItemView pubItemData;

	private bool canActive;

	public UISprite quaBg_spr;

	public UISprite icon_spr;

	public UILabel name_lbl;

	public Transform item_tf;

	public UILabel tip_lbl;

	public Transform needItem_tf;

	public UILabel condtion_lbl;

	public GameObject active_go;

	public GameObject mask_go;

	public override void Init(object param)
	{
		// param must be a hiddenWeapon_baseDB; otherwise the as-cast gives null and the lines that
		// follow throw.
		this.DB = (param as hiddenWeapon_baseDB);
		this.CreateItem();
		this.name_lbl.text = this.DB._name;
		this.icon_spr.spriteName = this.DB._icon;
		string text = "[87898F]";
		// Only the first consume entry counts, so _active_consume needs at least one entry.
		int key = this.DB._active_consume[0]._key;
		int value = this.DB._active_consume[0]._value;
		int itemNumInBag = InterItemDef.GetItemNumInBag(key);
		// Both conditions must hold. With a limit of 1000 and power 1200, but 3 of 5 items in the
		// bag, canActive is false. The label still turns green, because its colour checks power
		// alone.
		this.canActive = (HiddenWeaponSystemViewData.allPower >= this.DB._active_limit && itemNumInBag >= value);
		if (HiddenWeaponSystemViewData.allPower >= this.DB._active_limit)
		{
			text = "[33BF28]";
		}
		this.condtion_lbl.text = StringHelper.BuildString(new object[]
		{
			text,
			Global.GetTip("HWlimit_Tip", new object[]
			{
				this.DB._active_limit
			})
		});
		// Greying only shows the state; the button still receives clicks.
		Global.SetGreyRecursively(this.active_go, !this.canActive);
	}

	private void CreateItem()
	{
		UtilItemParam param = new UtilItemParam
		{
			mParent = this.needItem_tf,
			mTypeID = this.DB._active_consume[0]._key,
			mZipNum = this.DB._active_consume[0]._value,
			ShowNumInBag = true,
			freshNum = true
		};
		// The item widget is created once and then refilled on later Init calls.
		if (this.pubItemData == null)
		{
			this.pubItemData = Global.uiMsgReceive.CreatPubItem(param);
		}
		else
		{
			this.pubItemData.Create(param);
		}
	}

	private void AddUIListeners()
	{
		UIEventListener uieventListener = UIEventListener.Get(this.active_go);
		uieventListener.onClick = new UIEventListener.VoidDelegate(this.ActiveClick);
		UIEventListener uieventListener2 = UIEventListener.Get(this.mask_go);
		uieventListener2.onClick = new UIEventListener.VoidDelegate(this.MaskClick);
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void ActiveClick(GameObject go)
	{
		// The request goes out even when canActive is false; in that case the panel stays open.
		ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Send_Active(this.DB._id);
		if (this.canActive)
		{
			UIManager.GetInstance().Close("unactivehiddenweaponpanel");
		}
		this.PlaySound();
	}

	public void MaskClick(GameObject go)
	{
		UIManager.GetInstance().Close("unactivehiddenweaponpanel");
		this.PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
