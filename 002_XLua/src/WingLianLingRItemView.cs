/*
 * A scroll-list cell that shows one item: its item icon under rItem_tf and a row of star sprites
 * in xingX_grid. The scroll view calls DataConfig with a row index. DataConfig takes that entry
 * from the values of the panel logic's item dictionary and hands it to InitShow. InitShow stores
 * the data, the right-button flag and an optional click callback, then draws the icon and the
 * stars. A click on the icon background runs the callback if one was given, or else opens the tip
 * panel with the stored data.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class WingLianLingRItemView : NGUIScrollItemBase
{
	public UISprite bg_spr;

	public UIGrid xingX_grid;

	public Transform rItem_tf;

	/// <summary>
	/// starNum and pos are copied from the item data each time the stars are redrawn.
	/// </summary>
	public int starNum;

	public int pos;

	public const string xingXingName_1 = "img_lianling_xing1";

	public const string xingXingAtlas_1 = "YMFYL_Atlas1";

	public const string xingXingName_2 = "img_xing1";

	public const string xingXingAtlas_2 = "YMFYL_Atlas1";

	public int mPosition;

	private WingLianLingPanelLogic panelLogic;

	private LianLingItemData selfItemData;

	private InterMsg.InterItem selfInterItem;

	private bool showIsRightBtn;

	/// <summary>
	/// When set, this callback runs on an icon click instead of opening the default tip panel.
	/// </summary>
	private Action selfClickEvent;

	public int Index;

	public LianLingItemData GetSelfItemData
	{
		get
		{
			return selfItemData;
		}
		set
		{
			selfItemData = value;
		}
	}

	public InterMsg.InterItem GetInterItem
	{
		get
		{
			return selfInterItem;
		}
		set
		{
			selfInterItem = value;
		}
	}

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	/// <summary>
	/// index must be below the dictionary's count, because it indexes the list built from the
	/// dictionary's values.
	/// </summary>
	public override void DataConfig(int index)
	{
		Index = index;
		Dictionary<int, LianLingItemData> lianLingItemDataDic = GetPanelLogic().GetLianLingItemDataDic();
		// If the dictionary is null, the cell is not redrawn and keeps whatever it showed before.
		if (lianLingItemDataDic != null)
		{
			List<LianLingItemData> itemDataList = new List<LianLingItemData>(lianLingItemDataDic.Values);
			InitShow(itemDataList[Index]);
		}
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
	/// data must not be null, because its dataItem is read on the next lines.
	/// </summary>
	public void InitShow(LianLingItemData data = null, bool showRightBtn = true, Action clickEvent = null)
	{
		GetSelfItemData = data;
		selfInterItem = data.dataItem;
		showIsRightBtn = showRightBtn;
		selfClickEvent = clickEvent;
		mPosition = selfInterItem.mPosition;
		ShowItem();
		ShowXingXingInfo();
	}

	/// <summary>
	/// Builds the icon parameters with mZipNum 0 and ItemBgOnClick as the background click handler.
	/// Reading GetInterItem requires InitShow to have run first.
	/// </summary>
	private void ShowItem()
	{
		int mTypeID = GetInterItem.mTypeID;
		InterMsg.InterItemDef.GetItemNum(mTypeID);
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = rItem_tf;
		utilItemParam.mTypeID = mTypeID;
		utilItemParam.mZipNum = 0L;
		utilItemParam.BgClick = ItemBgOnClick;
		// A recycled cell reuses its existing first child and calls Create with the new
		// parameters, showing it if it is hidden. Only an empty rItem_tf asks, through
		// BUILDPUBLICITEM, for a new item to be built.
		if (rItem_tf.childCount > 0)
		{
			GameObject itemGo = rItem_tf.transform.GetChild(0).gameObject;
			if (itemGo != null)
			{
				itemGo.GetComponent<PubItemView>().Create(utilItemParam);
				if (!itemGo.activeSelf)
				{
					itemGo.AFShow();
				}
			}
		}
		else
		{
			MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
		}
	}

	/// <summary>
	/// Each child of xingX_grid is a star slot. The first nStar1 slots are shown and the rest are
	/// hidden. Example: nStar1 = 3 with 5 children shows slots 0 to 2 and hides slots 3 and 4.
	/// </summary>
	private void ShowXingXingInfo()
	{
		int childCount = xingX_grid.transform.childCount;
		starNum = GetSelfItemData.nStar1;
		pos = GetSelfItemData.dataItem.mPosition;
		for (int i = 0; i < childCount; i++)
		{
			UISprite starSprite = xingX_grid.transform.GetChild(i).GetComponent<UISprite>();
			if (i < GetSelfItemData.nStar1)
			{
				starSprite.atlas = Global.AtlasDic["YMFYL_Atlas1"];
				starSprite.spriteName = "img_lianling_xing1";
				// For positions that IsBaGuaItem accepts, slot i uses "img_xing1" only when
				// haveGuaIds[i] equals the item's own position. Example: position 5, haveGuaIds
				// [5, 2] and nStar1 = 3 give img_xing1, then img_lianling_xing1, then the default
				// sprite for slot 2, which lies past the list.
				if (InterMsg.InterItemDef.IsBaGuaItem(GetSelfItemData.dataItem.mPosition) && i < GetSelfItemData.haveGuaIds.Count)
				{
					if (GetSelfItemData.dataItem.mPosition == GetSelfItemData.haveGuaIds[i])
					{
						starSprite.atlas = Global.AtlasDic["YMFYL_Atlas1"];
						starSprite.spriteName = "img_xing1";
					}
					else
					{
						starSprite.atlas = Global.AtlasDic["YMFYL_Atlas1"];
						starSprite.spriteName = "img_lianling_xing1";
					}
				}
				GameObjectExpand.AFShow(starSprite.gameObject);
			}
			else
			{
				GameObjectExpand.AFHide(starSprite.gameObject);
			}
		}
	}

	/// <summary>
	/// Without a callback, the tip panel is opened with layer value 1000 and gets the item data and
	/// right-button flag.
	/// </summary>
	private void ItemBgOnClick(PubItemView view)
	{
		if (selfClickEvent == null)
		{
			LlingItemTipPanelData param = new LlingItemTipPanelData
			{
				showIsRightBtn = showIsRightBtn,
				itemData = GetSelfItemData
			};
			UIManager.GetInstance().Open("llingitemtippanel", param, 1000);
		}
		else
		{
			selfClickEvent();
		}
	}

	private WingLianLingPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
		}
		return panelLogic;
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
