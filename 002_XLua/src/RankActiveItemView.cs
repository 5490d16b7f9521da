/*
 * Fills one rank row for either a fashion (type 1) or a house pet (type 2). InitInfo or
 * InitLevelInfo first records the entry and its type, then writes the star label (and the level
 * label for pets). It then builds an item icon under activeItem_tf, taking the icon's type id from
 * the entry's JsonDB config row. Clicking that icon looks the same config row up again and opens
 * the item tips for that id.
 */
using UnityEngine;
using System;
using XLua;
using fashion;
using HousePet;

[Hotfix]
public class RankActiveItemView : MonoBehaviour
{
	public GameObject level_go;
	public UILabel level_lbl;
	public Transform activeItem_tf;
	public UILabel xinNum_lbl;
	/// <summary>
	/// Created by the first CreatItem or CreatItem_HousePet call and reused after that. Later calls
	/// rebuild it in place with Create instead of adding another item under activeItem_tf.
	/// </summary>
	private PubItemView awardItem;
	
	//设置参数：1时装2精灵
	public int GetSelfType
	{
		get {
			return this.selfType;
		}
		set {
			this.selfType = value;
		}
	}
	public FashionInfo GetSelfFashionInfo
	{
		get {
			return this.selfFashionInfo;
		}
		set {
			this.selfFashionInfo = value;
		}
	}
	public housePetNode GetSelfHousePetData
	{
		get {
			return this.selfHousePetData;
		}
		set {
			this.selfHousePetData = value;
		}
	}
	/// <summary>
	/// Stays 0 until an Init method runs. The properties above only read or write these fields and
	/// do not rebuild the item, so a new value shows only after the next Init call.
	/// </summary>
	private int selfType = 0;
	private FashionInfo selfFashionInfo = null;
	private housePetNode selfHousePetData = null;

	private void AddUIListeners()
	{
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

	/// <summary>
	/// Stores the fashion before CreatItem runs, because CreatItem and its click handler both read
	/// its nFashionID. The level row is hidden because fashion entries show only stars.
	/// </summary>
	public void InitInfo(FashionInfo fashionInfo)
	{
		selfType = 1;
		selfFashionInfo = fashionInfo;
		
		xinNum_lbl.text = selfFashionInfo.nStar.ToString();
		CreatItem();
		level_go.SetActive(false);
	}
				
	/// <summary>
	/// Pet version of InitInfo. It stores the pet first so CreatItem_HousePet and its click handler
	/// can read nId, then shows the level row with the pet's level.
	/// </summary>
	public void InitLevelInfo(housePetNode housePetData)
	{
		selfType = 2;
		selfHousePetData = housePetData;
		
		xinNum_lbl.text = selfHousePetData.nStar.ToString();
		level_lbl.text = selfHousePetData.nLevel.ToString();
		level_go.SetActive(true);
		
		CreatItem_HousePet();
	}

	void CreatItem_HousePet()
	{
		UtilItemParam param = new UtilItemParam ();

		param.BgClick = (go) =>
		{
			this.ActiveHousePetItemBgClick(go);
		};
		param.mParent = activeItem_tf;
		housePet_baseDB xx = JsonDB.Get_housePet_baseDB(selfHousePetData.nId);
		if (xx != null)
		{
			// The item type is the first ';'-separated field of _active_cost, so "1001;3" yields
			// 1001. When there is no config row, mTypeID keeps its default and the item is still
			// created.
			param.mTypeID = AFUtil.ParseInt(xx._active_cost.Split(';')[0], 0);
			param.IconName = (xx._h_id);
		}
		param.mLocalScale = Vector3.one;
		if (awardItem != null)
			awardItem.Create (param);
		else
			awardItem = Global.uiMsgReceive.CreatPubItem (param);
		
		if (xx != null)
		{
			this.SetIcon(xx._h_id);
		}
	}
	
	void SetIcon(string name)
	{
	}

	void ActiveHousePetItemBgClick(PubItemView pubItem)
	{
		// Looks the config up again at click time, so the tip uses the same first field of
		// _active_cost as the shown item.
		housePet_baseDB xx = JsonDB.Get_housePet_baseDB(selfHousePetData.nId);
		if (xx != null)
		{
			Global.ShowItemTips(AFUtil.ParseInt(xx._active_cost.Split(';')[0], 0));
		}
	}
		
	void CreatItem()
	{
		UtilItemParam param = new UtilItemParam ();

		param.BgClick = (go) =>
		{
			this.ActiveWingItemBgClick(go);
		};
		param.mParent = activeItem_tf;
		fashionsystemDB xx = JsonDB.Get_fashionsystemDB(selfFashionInfo.nFashionID);
		if (xx != null)
		{
			// The shown item is the material key from the fashion's config row.
			param.mTypeID = xx._material_id._key;
			LoggerHelper.Debug ("查看数据==material_id-->"+xx._material_id._key+"==nFashionID-->"+selfFashionInfo.nFashionID);
		}
		param.mLocalScale = Vector3.one;
		if (awardItem != null)
			awardItem.Create (param);
		else
			awardItem = Global.uiMsgReceive.CreatPubItem (param);
	}

	private void ActiveWingItemBgClick(PubItemView pubItem)
	{
		fashionsystemDB xx = JsonDB.Get_fashionsystemDB(selfFashionInfo.nFashionID);
		if (xx != null)
		{
			Global.ShowItemTips(xx._material_id._key);
		}
	}

	
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
