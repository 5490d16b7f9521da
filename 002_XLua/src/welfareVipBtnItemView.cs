/*
 * Drives one VIP shop tab button. SetBtn stores the shop id and locks the button when the player's
 * VIP level is below the required level. When locked it shows the lock sprite and passes an x of
 * 10 instead of 0 for the label. Awake caches the background sprite that SetSelectUI and
 * SetUnSelectUI swap. A click sends this view itself as the payload of "Blue_ClickShopVipBtn".
 */
using DataLibrary;
using UnityEngine;
using XLua;
using AllaNor;

[LuaCallCSharp]
public class welfareVipBtnItemView : MonoBehaviour
{
	public GameObject bg_go;

	public UISprite lock_spr;

	public UILabel btnName_lbl;

	public GameObject rp_go;

	private bool isLock = true;

	public int shopId;

	private string selectBgName = "img_dzfl_fjal1";

	private string unSelectBgName = "img_dzfl_fjal";

	private UISprite bgSpr;

	public void SetBtn(ElreFenShopDB DB)
	{
		shopId = DB._shopId;
		int vipLevel = Global.mInterClient.mMainCharacter.mVipLevel;
		// A player at level 3 needing 5 is locked, and an equal level unlocks.
		isLock = vipLevel < DB._needVipLevel;
		lock_spr.gameObject.SetActive(isLock);
		btnName_lbl.text = Global.GetTip("VIP_12", DB._needVipLevel);
		if (isLock)
		{
			TransformExpand.AFSetX(btnName_lbl.transform, 10f);
			return;
		}
		TransformExpand.AFSetX(btnName_lbl.transform, 0f);
	}

	public void SetSelectUI()
	{
		// bgSpr is only set in Awake, so this must not run before Awake.
		bgSpr.spriteName = selectBgName;
	}

	public void SetUnSelectUI()
	{
		bgSpr.spriteName = unSelectBgName;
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
		bgSpr = bg_go.GetComponent<UISprite>();
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void BgClick(GameObject go)
	{
		PlaySound();
		MsgDispatch.SendMsg("Blue_ClickShopVipBtn", this, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
