/*
 * Drives one equipment slot in the awakening UI. SetData stores the slot position and hides the
 * add, tick and red-dot markers. SetEquipData caches the item and looks up its definition. It then
 * fills in the quality frame, icon and phase label, and turns on the markers according to the
 * item's state and bag count. Message 1000003 reruns SetEquipData with the cached data. A click
 * either shows item tips or sends the slot position on.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class JueXingEquipItemView : MonoBehaviour
{
	/// <summary>
	/// Maps a quality index to a sprite-name suffix: quality 0 gives "img_wupinlan6" and quality 2
	/// gives "img_wupinlan3". A quality outside 0–4 makes the indexer throw.
	/// </summary>
	private List<int> qua = new List<int>{ 6, 2, 3, 1, 5 };
	public GameObject grey_go;
	public UISprite equipQua_spr;
	public UISprite equipIcon_tex;
	public GameObject redPoint_go;
	public GameObject equipDressAdd_go;
	public GameObject equipDressTick_go;
	public UILabel phase_lbl;
	public int equipPos;
	/// <summary>
	/// Holds the last data passed to SetEquipData. While it is null, OnItemChange and
	/// ClickEquipItem do nothing.
	/// </summary>
	public JueXingEquipData cacheInfo;
	#region function

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
		// Only listener added; RemoveListeners unregisters it on destroy, and OnItemChange checks
		// cacheInfo and activeSelf before refreshing.
		MsgDispatch.AddListener(1000003, OnItemChange);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1000003, OnItemChange);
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

	public void SetData(int pos)
	{
		equipPos = pos;
		GameObjectExpand.AFHide(equipDressAdd_go);
		GameObjectExpand.AFHide(equipDressTick_go);
		GameObjectExpand.AFHide(redPoint_go);
	}

	public void SetEquipData(JueXingEquipData _data)
	{
		cacheInfo = _data;
		InterMsg.InterItemDef mItemDesp = null;
		// With no definition for the type id the whole slot is hidden. Because OnItemChange checks
		// activeSelf, that slot is not refreshed again until SetEquipData is called directly.
		if (!InterClient.mItemDesp2.TryGetValue (cacheInfo.typeID, out mItemDesp)) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		// Every state except 1 is drawn greyed.
		Global.SetGreyRecursively (grey_go, cacheInfo.state == 1 ? false : true);
		equipQua_spr.spriteName = "img_wupinlan" + qua [mItemDesp._DB._quality];
		DynamicIconAtlasManager._instance.SetSprite(mItemDesp._DB._icon_id.ToString(), equipIcon_tex);
		phase_lbl.text = Global.GetTip ("G_S_P_D_11459", mItemDesp._DB._phase);
		equipDressTick_go.SetActive (cacheInfo.state == 1 ? true : false);
		// The add marker and red dot share one condition: state 0 and at least one of the item
		// available. With state 0 and none available, both stay hidden.
		bool flag = cacheInfo.state == 0 && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough (cacheInfo.typeID, 1, false, false);
		equipDressAdd_go.SetActive (flag);
		redPoint_go.SetActive (flag);
	}

	private void OnItemChange(object param)
	{
		if (cacheInfo == null || gameObject.activeSelf == false)
			return;
		SetEquipData(cacheInfo);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void ClickEquipItem()
	{
		// equipPos is still 0 until SetData is called, so clicks are ignored until then.
		if(equipPos == 0 || cacheInfo == null)
			return;
		if(cacheInfo.state == 1)
		{
			Global.ShowItemTips(cacheInfo.typeID);
		}else
		{
			// For a state-0 item that is not available, the click shows tips instead of sending
			// the equip request.
			if(!CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(cacheInfo.typeID, 1, false,false))
			{
				Global.ShowItemTips(cacheInfo.typeID);
			}else
			{
				MsgDispatch.SendMsg("OnSlaveAwakeEquipClick", equipPos, true);
			}
		}				
	}

	#endregion

	#region callback

	#endregion
}
