/*
 * Runs a three-tab panel (ids 131601 find, 131602 lair and bag, 131603 shop) over the shared
 * DragonVienSystemViewData model. Awake loads the hole and misc config into that model once,
 * builds the power widget, the bag page and the lair slots, then registers click handlers and
 * MsgDispatch listeners; OnDestroy removes the listeners. Server replies arrive as dispatched
 * messages: item changes rebuild the bag and lair, find results drive the cube and door animation
 * that ends in the result panel, and shop messages fill or patch the shop list. The static
 * isCanFind flag gates tab switching and bag refreshes, and typeNumDic, filled by CreateLairItem,
 * holds worn counts per bead type for the equip checks.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DragonPulse;
using InterMsg;
using shopsystem;
using UnityEngine;
using DataLibrary;
using AllaNor;

public class DragonVienSystemPanelView : CustomBehavior
{

	#region UIOject
	public GameObject MoneyInfo_pref;

	public override void Init(object param)
	{
		FRESH_RED_POINT();

		// The param is converted to an int; 1316 is mapped to 131601 so that the button whose name
		// is 131601 is the one marked selected.
		int index = System.Convert.ToInt32(param);
		if (index == 1316)
		{
			index = 131601; 
		}
		ChanageShowPanel(index);
		//设置被选中的按钮
		for (int i = 0; i < itemParent_tf.childCount; i++)
		{
			var item = itemParent_tf.GetChild(i).gameObject;
			if (System.Convert.ToInt32(item.name) == index)
			{
				selectBtnGo = item;
				var spr = selectBtnGo.transform.Find("btnSpr").GetComponent<UISprite>();
				if (spr != null)
				{
					spr.spriteName = selectBtnStr;
				}
			}
		}
	}
	#endregion

	#region DefindExpression
	DragonGetItemPanelView getItemView;
	DragonPulse.S_C_RetFindDragon findInfo;
	/// <summary>
	/// Holds a "sprite;price" string for the chosen find type, passed on to the result panel.
	/// </summary>
	private string priceIconStr; //自己输入的钱显示的图标
	private int findType;
	System.Action fun;

	/// <summary>
	/// The current bag page, counted from 1 and clamped by SetPage to the range 1..maxPage.
	/// </summary>
	private int pageNum = 1;
	private int showIndex = 0;
	/// <summary>
	/// The number of bead slots on one bag page; CreateBagItem shows the list indices from
	/// (pageNum-1)*showNum up to pageNum*showNum.
	/// </summary>
	private int showNum = 16;
	private int maxPage = 0;
	private int maxIndex = 0;
	private string selectBtnStr = "img_lw_yqd2";
	private string unSelectBtnStr = "img_lw_yqd1";
	private GameObject selectBtnGo;

	private Coroutine co;

	public Color selectCol;
	public Color unSelectCol;
	public Color selectEffCol;
	public Color unSelectEffCol;

	public GameObject dragonBagItem_pref;
	public GameObject dragonLairItem_pref;
	public GameObject dragonShopItem_pref;
	public GameObject PubPower_pref;

	private NGUIInfiniteScroll scroll;
	private bool mIsInitBgWorldPos;
	private Vector3[] mDepotBgWorldV3;
	private Vector3[] mBagBgWorldV3;
	private Vector3 mDragStartPos;
	private PubPowerData mPubPowerData;

	#endregion

	private void SetIconName(UITexture icon, string id)
	{
		UITextureManager.Instance.ClearTexture(icon);
		UITextureParam param = new UITextureParam(icon.gameObject);
		param.texturePath = AssetsManager.data_GoodIconPath + id;
		param.texture = icon;
		UITextureManager.Instance.LoadTexture(param);
	}

	private void InitBtnFun()
	{
		for (int i = 0; i < itemParent_tf.childCount; i++)
		{
			UIEventListener.Get(this.itemParent_tf.GetChild(i).gameObject).onClick = OnClickTypeBtn;
		}
	}
	//创建玩家战力
	private void CreatePower()
	{
		if (this.power_tf.childCount > 0) return;
		this.mPubPowerData = Global.AddWidget<PubPowerData>(this.power_tf, this.PubPower_pref);
	}
	//创建龙穴内的珠子
	private List<dragonLairItemView> lairList = new List<dragonLairItemView>();
	/// <summary>
	/// The position of the first empty unlocked-or-locked lair slot found by CreateLairItem, or 0
	/// when every slot is filled; OnClickEquip uses it as the target.
	/// </summary>
	int nullBeadPos = 0;
	/// <summary>
	/// Maps a bead type to how many beads of that type are equipped; it is rebuilt by each
	/// CreateLairItem call and read by CheckCanEquip and BeadDragEnd.
	/// </summary>
	Dictionary<int, int> typeNumDic = new Dictionary<int, int>();
	private void CreateLairItem()
	{
		nullBeadPos = 0;
		typeNumDic.Clear();
		// Each '|' entry of _hold_needLv describes one slot, and its second ';' field is the level
		// needed; the number of entries decides the number of slots.
		string[] levelLock = viewData.miscDB._hold_needLv.Split('|');
		for (int i = 0; i < levelLock.Length; i++)
		{
			dragonLairItemView item;
			// Existing slot views are reused, and new ones are added under child i of lairItem_tf,
			// so lairItem_tf needs at least as many children as there are entries.
			if (i < lairList.Count)
			{
				 item = lairList[i];
			}
			else
			{
				item = Global.AddWidget<dragonLairItemView>(this.lairItem_tf.GetChild(i), this.dragonLairItem_pref);
				lairList.Add(item);
			}
			int needLv = System.Convert.ToInt32(levelLock[i].Split(';')[1]);
			// Slot positions run from 22900 up, so the third entry (i = 2) is position 22902; this
			// is the key into the equipped-bead dictionary.
			int pos = 22900 + i;
			item.SetLock(needLv, pos);

			if (InterItemDef.GetEquipDragonBeadDic().ContainsKey(pos))
			{
				var info = InterItemDef.GetEquipDragonBeadDic()[pos];
				// The config id is type id * 1000 + level, so a type 5 bead at level 3 looks up
				// 5003; a bead with no config row is neither shown nor counted.
				DragonBallCfgDB dbInfo = JsonDB.Get_DragonBallCfgDB(info.mTypeID * 1000 + info.mLevel);
				if (dbInfo != null)
				{
					item.SetPosItem(info, dbInfo);
					if (typeNumDic.ContainsKey(dbInfo._type))
					{
						typeNumDic[dbInfo._type] = typeNumDic[dbInfo._type] + 1;
					}
					else
					{
						typeNumDic.Add(dbInfo._type, 1);
					}
				}
			}
			else
			{
				if (nullBeadPos == 0)
				{
					nullBeadPos = pos;
				}
			}
		}
		// The bag list must already be filled here; Awake and Process_Item_Change start
		// CreateBagItem first, and the coroutine runs up to its first yield (after bagList is
		// filled) before this call.
		bool isCanEquip = CheckCanEquip();
		for (int i = 0; i < lairList.Count; i++)
		{
			lairList[i].SetCanEquip(isCanEquip);
		}
	}
	//设置探寻的价格
	private void SetFindUIPrice()
	{
		// The consume strings have the form "sprite;price". The ten-times find shows the ordinary
		// price multiplied by 10, so a price of 100 is shown as 1000.
		string[] r1 = viewData.holeDB._ordinary_consume.Split(';');
		type1Price_spr.spriteName = r1[0];
		type1Price_lbl.text = r1[1];
	    
		type2Price_spr.spriteName = r1[0];
		type2Price_lbl.text = (System.Convert.ToInt32(r1[1]) * 10).ToString();

		string[] r2 = viewData.holeDB._high_consume.Split(';');
		type3Price_spr.spriteName = r2[0];
		type3Price_lbl.text = r2[1];
	}

	/// <summary>
	/// Returns true as soon as any bag bead's type is worn fewer times than its maximum in
	/// maxTypeNumDic. Each bead type with a config row must have an entry there, or the indexer
	/// throws.
	/// </summary>
	private bool CheckCanEquip()
	{
		for (int i = 0; i < viewData.bagList.Count; i++)
		{
			var info = viewData.bagList[i];
			DragonBallCfgDB dbInfo = JsonDB.Get_DragonBallCfgDB(info.mTypeID * 1000 + info.mLevel);
			if (dbInfo != null)
			{
				int type = dbInfo._type;
				int wornCount = 0;
				if (typeNumDic.ContainsKey(type))
				{
					wornCount = typeNumDic[type];
				}
				if (wornCount < viewData.maxTypeNumDic[type])
				{
					return true;
				}
			}
		}

		return false;
	}
	//列表排序
	private int CompareBagItem(InterItem left, InterItem right)
	{
		// Sorts by quality from high to low, then by type id from low to high, and on a tie puts
		// the newer creation time first.
		int result = -left._DB._quality.CompareTo(right._DB._quality);
		if (result == 0)
		{
			result = left.mTypeID.CompareTo(right.mTypeID);
			if (result == 0)
			{
				result = -left.mCreateTime.CompareTo(right.mCreateTime);
			}
		}
		return result;
	}

	private void SetPage()
	{
		// For example, 33 beads over 16 per page give Ceiling(2.06) = 3 pages; an empty bag still
		// gets one page.
		this.maxPage = System.Convert.ToInt32(System.Math.Ceiling((float)this.bagDic.Count / (float)this.showNum));
		if (this.maxPage == 0) { this.maxPage = 1; }
		if (this.pageNum > this.maxPage)
		{
			this.pageNum = this.maxPage;
		}
		// Only the first maxPage page labels are shown and numbered from 1; labels past that are
		// hidden.
		for (int i = 0; i < bagNum_tf.childCount; i++)
		{
			GameObject pageObj = bagNum_tf.GetChild(i).gameObject;
			if (i < maxPage)
			{
				pageObj.SetActive(true);
				pageObj.GetComponent<UILabel>().text = (i + 1).ToString();
			}
			else
			{
				pageObj.SetActive(false);
			}
		}
		bagNum_tf.GetComponent<UIGrid>().Reposition();
		SetSelectPageNum();
	}

	private void SetPageNum()
	{
		for (int i = 0; i < bagNum_tf.childCount; i++)
		{
			GameObject pageObj = bagNum_tf.GetChild(i).gameObject;
			// This is used when pageNum is past the number of labels, and it renumbers them so the
			// last label shows pageNum; with 5 labels and page 7 they read 3, 4, 5, 6, 7.
			int pageNumber = this.pageNum - (bagNum_tf.childCount - (1 + i));
			pageObj.GetComponent<UILabel>().text = pageNumber.ToString();
		}
	}
	//设置选中的页数
	private void SetSelectPageNum()
	{
		// The selection marker is parented to the label for the current page. Pages past the label
		// count use the last label after renumbering, and values of 0 or less use the first label.
		int childIndex = this.pageNum;
		if (this.pageNum > bagNum_tf.childCount)
		{
			childIndex = bagNum_tf.childCount;
			SetPageNum(); //设置第一页的数字
		}
		else if (this.pageNum <= 0)
		{
			childIndex = 1;
		}
		this.selectPage_tf.SetParent(bagNum_tf.GetChild(childIndex - 1));
		this.selectPage_tf.AFReset();
	}
    //创建背包中为镶嵌的珠子
    IEnumerator CreateBagItem()
	{
		// The dictionaries are fetched again on each run so that a page change or item change
		// shows current data; 200 is the capacity shown next to the count.
		this.bagDic = InterItemDef.GetDragonBeadDic();
		this.equipDic = InterItemDef.GetEquipDragonBeadDic();
		bagNum_lbl.text = StringHelper.BuildString(bagDic.Count, "/", 200);
		SetPage();
		viewData.bagList.Clear();
		none_go.SetActive(this.bagDic == null || this.bagDic.Count == 0);
		if (this.bagDic != null)
		{
			foreach (var item in bagDic)
			{
				viewData.bagList.Add(item.Value);
			}
			// The sort runs before the wait, so the bag item views, which get only an index
			// through DataConfig, read the sorted order of the shared bagList.
			viewData.bagList.Sort(CompareBagItem);
			yield return WaitForSecondsCache.WaitForSeconds_02;
			// For example, page 2 with 20 beads gives maxIndex 32 and showIndex 16, and maxIndex
			// is then clamped to 20, so four views are shown.
			maxIndex = pageNum * showNum;
			int bagItemIndex = 0;
			showIndex = this.maxIndex - this.showNum;
			if (maxIndex > this.bagDic.Count) { maxIndex = this.bagDic.Count; }
			for (int i = showIndex; i < maxIndex; i++)
			{
				// Views are pooled in bagItemList; a new one is created only when the page needs
				// more than exist, and the unused ones are hidden after the loop.
				if (bagItemIndex >= bagItemList.Count)
				{
					dragonBagItemView itemView = Global.AddWidget<dragonBagItemView>(this.item_tf, this.dragonBagItem_pref);
					bagItemList.Add(itemView);
				}
				bagItemList[bagItemIndex].gameObject.AFShow();
				if (i < ModelManager.Instance.Get<DragonVienSystemViewData>().bagList.Count)
				{
					bagItemList[bagItemIndex].DataConfig(i);
					bagItemIndex++;
				}
			}
			for (int i = bagItemIndex; i < bagItemList.Count; i++)
			{
				bagItemList[i].gameObject.AFHide();
			}
			item_tf.GetComponent<UIGrid>().Reposition();
		}
	}

	List<dragonShopItemView> shopList = new List<dragonShopItemView>();
	int shopType = 22;
	private void CreateShopItem(shopsystem.shopitem Info)
	{
		// Only shop id 22 belongs to this panel; replies for other shops are ignored.
		if (Info.shopid != shopType) return;

		for (int i = 0; i < Info.listInfo.Count; i++)
		{
			if (i < shopList.Count)
			{
				shopList[i].SetInfo(Info.listInfo[i]);
			}
			else
			{
				dragonShopItemView item = Global.AddWidget<dragonShopItemView>(shopItem_tf, dragonShopItem_pref);
				item.SetInfo(Info.listInfo[i]);
				shopList.Add(item);
			}

		}

		shopItem_tf.GetComponent<UIGrid>().Reposition();
	}
	//分解按钮
	private void OnClickResolveBtn()
	{
		// isCanFind is set to true before the resolve panel opens, so item-change messages sent
		// while it is open still rebuild the bag and lair.
		DragonVienSystemViewData.isCanFind = true;
		UIManager.GetInstance().Open("dragonresolvepanel", null);
	}
	//退出面板
	private void OnClickCloseBtn()
	{
		UIManager.GetInstance().Close("dragonviensystempanel");
	}
	//关闭背包
	private void OnClickCloseBag()
	{
		dragonBag_go.SetActive(false);
		dragonLair_go.SetActive(true);
	}
	//打开背包
	private void OnClickBagBtn()
	{
		dragonBag_go.SetActive(true);
		dragonLair_go.SetActive(false);
	}

	private void BeadDragEnd(object param)
	{
		// The param is a dictionary with "pos" (drop point in world space), "info" (the dragged
		// item) and, for bag beads, "type".
		if (param == null) return;
		if (!mIsInitBgWorldPos)
		{
			mIsInitBgWorldPos = true;
		}
		Dictionary<string, object> dic = (Dictionary<string, object>)param;
		Vector3 pos = (Vector3)dic["pos"];
		InterItem info = (InterItem)dic["info"];
		//拖动的是背包里的珠子
		if (InterItemDef.IsDragonBeadType(info.mPosition))
		{
			int type = (int)dic["type"];
			int wornCount = 0;
			if (typeNumDic.ContainsKey(type))
			{
				wornCount = typeNumDic[type];
			}
			if (wornCount >= viewData.maxTypeNumDic[type])
			{
				Global.Alert(Global.GetTip("UN_EQUIP_BEAD", wornCount), false);
				return;
			}
			for (int i = 0; i < lairList.Count; i++)
			{
				var dis = lairList[i].kuang_spr.worldCorners;
				// worldCorners of an NGUI widget holds bottom-left at index 0 and top-right at
				// index 2, so this checks that the drop point lies strictly inside the slot frame.
				if (pos.x > dis[0].x && pos.y > dis[0].y && pos.x < dis[2].x && pos.y < dis[2].y)
				{
					if (this.lairList[i].isLock)
					{
						Global.Alert(Global.GetTip("P&T_B_P&10"), false);
					}
					else
					{
						// Operation 2 is not sent when the slot already holds a bead at the same
						// position as the dragged one.
						if (!this.lairList[i].IsHaveBeadInfo() || (this.lairList[i].mPosition != info.mPosition))
						{
							viewData.Send_HandleBead(2, info.mPosition, lairList[i].mPosition);
						}
					}
				}
			}
		}
		//从神龙系统中拖出来的
		else
		{
			// An equipped bead dropped on a free slot is sent with operation 2 to move it there;
			// dropped on the bag sprite, it is sent with operation 3 and target 0.
			for (int i = 0; i < lairList.Count; i++)
			{
				var dis = lairList[i].kuang_spr.worldCorners;
				if (pos.x > dis[0].x && pos.y > dis[0].y && pos.x < dis[2].x && pos.y < dis[2].y)
				{
					if (this.lairList[i].isLock)
					{
						Global.Alert(Global.GetTip("P&T_B_P&10"), false);
					}
					else
					{
						viewData.Send_HandleBead(2, info.mPosition, lairList[i].mPosition);
					}
				}
			}
			var disBag = bag_spr.worldCorners;
			if (pos.x > disBag[0].x && pos.y > disBag[0].y && pos.x < disBag[2].x && pos.y < disBag[2].y)
			{
				viewData.Send_HandleBead(3, info.mPosition, 0);
			}
		}

	}

	/// <summary>
	/// Tab child i uses red point id rpArr[i], so the tab parent must have no more than three
	/// children.
	/// </summary>
	int[] rpArr = new int[] { 131601, 131602, 131603 };
	private void FRESH_RED_POINT(object param = null)
	{
		for (int i = 0; i < itemParent_tf.childCount; i++)
		{
			var redPoint = itemParent_tf.GetChild(i).transform.Find("redPoint").gameObject;
			if (redPoint != null)
			{
				redPoint.SetActive(RedPointTipsData.HasRedPoint(this.rpArr[i]));
			}
		}
	}

	private void Result_BuyInfo(object param)
	{
		var info = param as shopitem;
		// Only a reply with exactly one entry is handled; the first shop view with the same
		// itemkey is updated and the others stay unchanged.
		if (info.listInfo.Count != 1)
		{
			return;
		}

		for (int i = 0; i < this.shopList.Count; i++)
		{
			if (shopList[i].Node.itemkey == info.listInfo[0].itemkey)
			{
				shopList[i].SetInfo(info.listInfo[0]);
				return;
			}
		}
	}
	private void Update_PowerInfo(object param)
	{
		var info = param as S_C_Dragon_data;
		// Power updates for other characters are ignored; only the main character's total changes
		// the widget.
		if (info.nUiId == Global.mInterClient.mMainCharacter.mID)
		{
			this.mPubPowerData.SetPower(info.nAllCe, false);
		}
	}

	/// <summary>
	/// After a short wait the result panel is opened and given the find reply, the repeat delegate,
	/// the price string and the find type; the doors are then set back to x = -22.
	/// </summary>
	IEnumerator ShowGetItemPanel()
	{
		yield return WaitForSecondsCache.WaitForSeconds_03;
		UIManager.GetInstance().Open("dragongetitempanel", null, 0, null, (GameObject go, object p) =>
		{
			getItemView = go.GetComponent<DragonGetItemPanelView>();
			getItemView.InitInfo(findInfo, fun, priceIconStr,findType);
		});
		this.leftDoor_go.transform.AFSetX(-22f);
		this.rightDoor_go.transform.AFSetX(-22f);
	}
	//结束定位动画
	Coroutine animCo;
	/// <summary>
	/// Ends the find animation chain: PlayAnim shakes the cube for one second, EndCubeAnim shows
	/// the effect and moves the doors over half a second, and this then starts the delayed result
	/// panel.
	/// </summary>
	private void EndAnim()
	{
		if (this.animCo != null) StopCoroutine(this.animCo);
		StartCoroutine(ShowGetItemPanel());
	}

	Coroutine cudeCo;
	//关闭宝箱动画
	private void EndCubeAnim()
	{
		this.findEff_spr.gameObject.AFHideShow();
		this.leftDoor_go.transform.DOLocalMoveX(-102, 0.5f);
		this.rightDoor_go.transform.DOLocalMoveX(58, 0.5f).SetEase(Ease.OutSine).OnComplete(this.EndAnim);
	}
	//播放动画
	private void PlayAnim()
	{
		this.cube_go.transform.DOShakePosition(1, new Vector3(3, 3, 0), 10, 90, false, true).OnComplete(this.EndCubeAnim);
	}
	//播放分解动画,和分解后的结果
	private void Result_decomposeSucc(object param)
	{
		var info = param as DragonPulse.S_C_Decompose;
		// Only a successful reply changes anything: type 4 also plays the resolve effect, and the
		// power shown always takes the new total.
		if (info.nResult == 1)
		{
			if (info.nType == 4)
			{
				this.resolveEff_spr.gameObject.AFHideShow();
			}
			this.mPubPowerData.SetPower(info.nAllCe);
		}

	}
	//寻龙的数据
	private void Result_FindInfo(object param)
	{
		findInfo = param as S_C_RetFindDragon;
		// On failure isCanFind is set back to true and no animation plays; when the gouGO_go
		// toggle is active, the animation is skipped and the result panel opens directly.
		if (!findInfo.nResult)
		{
			DragonVienSystemViewData.isCanFind = true;
			return;
		}
		if (this.gouGO_go.activeInHierarchy)
		{
			EndAnim();
		}
		else
		{
			this.PlayAnim();
		}

	}
	//龙吸收商店面板刷新
	private void Update_ShopOpenInfo(object param)
	{
		var info = param as shopitem;
		CreateShopItem(info);
	}
	//更新面板
	private void Process_Item_Change(object param)
	{
		// While isCanFind is false, item changes are not shown; the "Dragon_CloseGetAward"
		// message, which calls this again, rebuilds the bag and lair later.
		if (!DragonVienSystemViewData.isCanFind)
		{
			return;
		}
		// Any running bag rebuild is stopped first so that two runs never fill bagItemList and
		// bagList at the same time.
		if (co != null)
		{
			StopCoroutine(co);
		}
		this.co = StartCoroutine(CreateBagItem());
		this.CreateLairItem();
	}
	private void GameMoneyChange(object param = null)
	{
		haveMoney_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDragonSuol);
		shopMoney_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDragonCrystal);
	}

	private void OnClickTypeBtn(GameObject go)
	{
		PlaySound();
		// Tab switching is ignored while isCanFind is false, and a click on the tab that is
		// already active does nothing.
		if (!DragonVienSystemViewData.isCanFind)
		{
			return;
		}
		int name = System.Convert.ToInt32(go.name);
		if (DragonVienSystemViewData.btnType == name)
		{
			return;
		}
		//改变上一个按钮的状态
		if (selectBtnGo != null)
		{
			var spr = selectBtnGo.transform.Find("btnSpr").GetComponent<UISprite>();
			if (spr != null)
			{
				spr.spriteName = unSelectBtnStr;
			}
		}
		//当前按钮的状态
		selectBtnGo = go;
		var curGo = selectBtnGo.transform.Find("btnSpr").GetComponent<UISprite>();
		if (curGo != null)
		{
			curGo.spriteName = selectBtnStr;
		}
		ChanageShowPanel(name);
	}

	private void ChanageShowPanel(int type)
	{
		// Both effects are hidden on every tab change so that an effect from the earlier tab is
		// not left showing.
		this.findEff_spr.gameObject.AFHide();
		this.resolveEff_spr.gameObject.AFHide();

		switch (type)
		{
			case 1316:
			case 131601:
				DragonVienSystemViewData.isCanFind = true;
				dragonPanel_go.SetActive(true);
				dragonShopPanel_go.SetActive(false);
				findDragon_go.SetActive(true);
				dragonLair_go.SetActive(false);
				dragonBag_go.SetActive(false);
				DragonVienSystemViewData.btnType = 131601;
				break;
			case 131602:
				dragonPanel_go.SetActive(true);
				dragonShopPanel_go.SetActive(false);
				findDragon_go.SetActive(false);
				dragonLair_go.SetActive(true);
				dragonBag_go.SetActive(false);
				DragonVienSystemViewData.btnType = 131602;
				break;
			// The shop tab only swaps the top-level panels and asks the server for shop 22; the
			// list is filled when "Dragon_ShopInfo" arrives.
			case 131603://商店
				dragonPanel_go.SetActive(false);
				dragonShopPanel_go.SetActive(true);
				DragonVienSystemViewData.btnType = 131603;
				viewData.Send_ShopOpenPanel(shopType);
				break;

		}
	}
	//神龙背包中的点击穿戴
	private void OnClickEquip(object param)
	{
		// The param is the bag position of the bead; it is sent to the first empty slot found by
		// the last CreateLairItem call, or to 0 when there was none.
		int index = System.Convert.ToInt32(param);
		viewData.Send_HandleBead(2, index, nullBeadPos);
	}
	//添加点击
	private void AddUIListeners()
	{
		UIEventListener.Get(this.close_go).onClick = CloseClick;
		UIEventListener.Get(this.help_go).onClick = HelpClick;
		UIEventListener.Get(this.get_go).onClick = GetClick;
		UIEventListener.Get(this.autoResolve_go).onClick = AutoResolveClick;
		UIEventListener.Get(this.pickup_go).onClick = PickupClick;

		UIEventListener.Get(this.gou_go).onClick = GouClick;
		UIEventListener.Get(this.type3_go).onClick = Type3Click;
		UIEventListener.Get(this.type2_go).onClick = Type2Click;
		UIEventListener.Get(this.type1_go).onClick = Type1Click;

		UIEventListener.Get(this.bag_go).onClick = BagClick;
		UIEventListener.Get(this.bagL_go).onClick = BagLClick;
		UIEventListener.Get(this.resolve_go).onClick = ResolveClick;
		UIEventListener.Get(this.closeBag_go).onClick = CloseBagClick;
		UIEventListener.Get(this.next_go).onClick = NextClick;
		UIEventListener.Get(this.last_go).onClick = LastClick;

		InitBtnFun();
	}

	private void AddListeners()
	{
		// Each registration here has a matching removal in RemoveListeners; a handler added to one
		// list must be added to the other, or it stays registered after OnDestroy.
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
		MsgDispatch.AddListener(1000003, this.Process_Item_Change);
		MsgDispatch.AddListener("Dragon_CloseGetAward", this.Process_Item_Change);

		MsgDispatch.AddListener(175, this.GameMoneyChange);
		MsgDispatch.AddListener("Dragon_EquipBead", this.OnClickEquip);
		MsgDispatch.AddListener("Dragon_DragEnd", this.BeadDragEnd);
		MsgDispatch.AddListener("Dragon_ShopInfo", Update_ShopOpenInfo);
		MsgDispatch.AddListener("Dragon_BuyInfo", this.Result_BuyInfo);
		MsgDispatch.AddListener("Dragon_Power", this.Update_PowerInfo);
		MsgDispatch.AddListener("Dragon_Find", this.Result_FindInfo);
		MsgDispatch.AddListener("Dragon_ResolveSucc", this.Result_decomposeSucc);

	}
	//移除监听
	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
		MsgDispatch.RemoveListener(1000003, this.Process_Item_Change);
		MsgDispatch.RemoveListener("Dragon_CloseGetAward", this.Process_Item_Change);

		MsgDispatch.RemoveListener(175, this.GameMoneyChange);
		MsgDispatch.RemoveListener("Dragon_EquipBead", this.OnClickEquip);
		MsgDispatch.RemoveListener("Dragon_DragEnd", this.BeadDragEnd);
		MsgDispatch.RemoveListener("Dragon_ShopInfo", Update_ShopOpenInfo);
		MsgDispatch.RemoveListener("Dragon_BuyInfo", this.Result_BuyInfo);
		MsgDispatch.RemoveListener("Dragon_Power", this.Update_PowerInfo);
		MsgDispatch.RemoveListener("Dragon_Find", this.Result_FindInfo);
		MsgDispatch.RemoveListener("Dragon_ResolveSucc", this.Result_decomposeSucc);

	}

	public UISprite mainEffect_spr;
	public UILabel tongqian_lbl;
	public GameObject tongqian_go;
	public UISprite tongqianIcon_spr;
	public UILabel yinbi_lbl;
	public GameObject yinbi_go;
	public UISprite yinbiIcon_spr;
	public UILabel jintiao_lbl;
	public GameObject jintiao_go;
	public UISprite jintiaoIcon_spr;
	public UILabel yuanbao_lbl;
	public GameObject yuanbao_go;
	public UISprite yuanbaoIcon_spr;
	public UILabel none_lbl;
	public Transform bagNum_tf;

	public GameObject next_go;
	public GameObject last_go;
	public GameObject none_go;

	public UISprite resolveEff_spr;
	public UILabel bagNum_lbl;
	public UISprite findEff_spr;
	public GameObject rightDoor_go;
	public GameObject leftDoor_go;
	public GameObject cube_go;
	public UISprite bag_spr;
	public UITexture haveMoney_tex;
	public UITexture moneyIcon_tex;
	public UILabel shopMoney_lbl;
	public Transform dragPanel_tf;
	public UIScrollView bag_sv;
	public GameObject resolve_go;
	public GameObject dragonShopPanel_go;
	public GameObject get_go;
	public UISprite haveMoney_spr;
	public UIScrollView shopItem_sv;
	public Transform shopItem_tf;

	//面板 穴
	public GameObject dragonPanel_go;
	public GameObject findDragon_go;
	public GameObject autoResolve_go;
	public GameObject auto_go;
	public GameObject pickup_go;
	public UILabel tip_lbl;
	public UILabel haveMoney_lbl;
	public UISprite moneyIcon_spr;
	public GameObject gou_go;
	public GameObject gouGO_go;
	public UILabel type3Price_lbl;
	public UISprite type3Price_spr;
	public GameObject type3_go;
	public GameObject type3Rp_go;
	public UILabel type2Price_lbl;
	public UISprite type2Price_spr;
	public GameObject type2_go;
	public UILabel type1Price_lbl;
	public UISprite type1Price_spr;
	public GameObject type1_go;
	public GameObject type1Rp_go;

	public GameObject dragonLair_go;
	public GameObject bag_go;
	public Transform lairItem_tf;

	public Transform power_tf;

	public GameObject dragonBag_go;
	public UILabel bagPage_lbl;
	public GameObject bagL_go;
	public GameObject bagR_go;
	public Transform bag_tf;
	public GameObject closeBag_go;
	public Transform item_tf;

	public GameObject close_go;
	public UISprite title_spr;
	public Transform moneyParent_tf;
	public GameObject moveDirIcon_go;
	public GameObject panel_go;
	public Transform itemParent_tf;
	public Transform panel_tf;
	public Transform selectPage_tf;
	public GameObject help_go;
	private DataLibrary.DragonVienSystemViewData viewData;
	Dictionary<int, InterItem> equipDic;
	Dictionary<int, InterItem> bagDic;

	#region 创建物品
	List<dragonBagItemView> bagItemList = new List<dragonBagItemView>();
	#endregion

	private void Awake()
	{
		none_go.SetActive(false);
		this.findEff_spr.gameObject.AFHide();
		Global.LoadEffect("yanglong_choujiang_effect", findEff_spr);
		Global.LoadEffect("yanglong_tunshi_effect", resolveEff_spr);
		Global.LoadEffect("shenwen_effect", mainEffect_spr);
		none_lbl.text = Global.GetTip("P&D_V_S_P&3");
		CreatePower();
		SetIconName(haveMoney_tex, (19039).ToString());
		SetIconName(moneyIcon_tex, (19038).ToString());
		GameMoneyChange();

		viewData = ModelManager.Instance.Get<DragonVienSystemViewData>();
        // The model is shared, so the config and the per-type limits are loaded only while holeDB
        // is still null, and panels opened later reuse them.
        viewData.Send_GetPowerInfo();
        if (viewData.holeDB == null)
		{
			viewData.holeDB = JsonDB.Get_DragonHoleCfgDB(1);
			viewData.miscDB = JsonDB.Get_DragonPulseCfgDB(1);

			viewData.maxTypeNumDic = new Dictionary<int, int>();
			// _canWearTypeNum holds "type;max" pairs joined by '|', so "1;2|2;1" gives type 1 a
			// maximum of 2 and type 2 a maximum of 1; a repeated type makes Add throw.
			string[] typesList = viewData.miscDB._canWearTypeNum.Split('|');
			for (int i = 0; i < typesList.Length; i++)
			{
				var parts = typesList[i].Split(';');
				var type = System.Convert.ToInt32(parts[0]);
				var maxNum = System.Convert.ToInt32(parts[1]);
				viewData.maxTypeNumDic.Add(type, maxNum);
			}
		}
		SetFindUIPrice();
		// The drag parent is stored on the shared model for use outside this view.
		viewData.mDragPanel = this.dragPanel_tf;

		if (co != null)
		{
			StopCoroutine(co);
		}
		// The bag rebuild is started before CreateLairItem so that bagList is filled when
		// CheckCanEquip runs; listeners are added last, after the first build.
		this.co = StartCoroutine(CreateBagItem());
		this.CreateLairItem();
		AddUIListeners();
		AddListeners();
	}

	
	private void OnDestroy()
	{
		RemoveListeners();
	}

	#region 剩余的点击属性
	#region 上面的属性显示
	public void TongqianClick(GameObject go)
	{

	}
	public void YinbiClick(GameObject go)
	{

	}
	public void JintiaoClick(GameObject go)
	{

	}
	public void YuanbaoClick(GameObject go)
	{

	}
	#endregion
	public void NextClick(GameObject go)
	{
		PlaySound();
		// The page number stays within 1..maxPage. The marker moves at once, and the restarted
		// CreateBagItem redraws the page, clamping pageNum again if the bead count has changed.
		if (this.pageNum == this.maxPage)
		{
			return;
		}
		this.pageNum++;
		this.SetSelectPageNum();
		if (co != null)
		{
			StopCoroutine(co);
		}
		this.co = StartCoroutine(CreateBagItem());

	}
	public void LastClick(GameObject go)
	{
		PlaySound();
		if (this.pageNum == 1)
		{
			return;
		}
		this.pageNum--;
		this.SetSelectPageNum();
		if (co != null)
		{
			StopCoroutine(co);
		}
		this.co = StartCoroutine(CreateBagItem());

	}
	public void ResolveClick(GameObject go)
	{
		PlaySound();
		this.OnClickResolveBtn();
	}
	public void GetClick(GameObject go)
	{
		// Acts as a click on the first tab button, so it follows the same isCanFind and same-tab
		// checks.
		this.OnClickTypeBtn(itemParent_tf.GetChild(0).gameObject);
	}
	public void AutoResolveClick(GameObject go)
	{
		PlaySound();
	}
	public void PickupClick(GameObject go)
	{
		PlaySound();
	}
	public void GouClick(GameObject go)
	{
		PlaySound();
		// Toggles the option that Result_FindInfo reads to skip the find animation.
		this.gouGO_go.SetActive(!this.gouGO_go.activeSelf);
	}
	public void Type3Click(GameObject go)
	{
		PlaySound();
		// Each find button stores its type, price string and a delegate that repeats the same
		// request; the result panel gets these through ShowGetItemPanel.
		this.findType = 3;
		this.priceIconStr = viewData.holeDB._high_consume;
		this.fun = delegate ()
		{
			viewData.Send_FindDragon(3);
		};
		viewData.Send_FindDragon(3);
	}
	public void Type2Click(GameObject go)
	{
		PlaySound();
		var consume = viewData.holeDB._ordinary_consume.Split(';');
		// The price for the ten-times find is built as the ordinary sprite name, ";" and ten times
		// the ordinary price, which matches the price shown by SetFindUIPrice.
		this.priceIconStr = StringHelper.BuildString(consume[0], ";", System.Convert.ToInt32(consume[1]) * 10);
		this.findType = 2;
		this.fun = delegate ()
		{
			viewData.Send_FindDragon(2);
		};
		viewData.Send_FindDragon(2);
	}
	public void Type1Click(GameObject go)
	{
		PlaySound();
		this.findType = 1;
		this.priceIconStr = viewData.holeDB._ordinary_consume;
		this.fun = delegate ()
		{
			viewData.Send_FindDragon(1);
		};
		viewData.Send_FindDragon(1);
	}
	public void LeftClick(GameObject go)
	{
		PlaySound();
	}
	public void RightClick(GameObject go)
	{
		PlaySound();
	}
	public void BagClick(GameObject go)
	{
		this.OnClickBagBtn();
		PlaySound();
	}
	public void BagLClick(GameObject go)
	{
		PlaySound();
	}
	public void BagRClick(GameObject go)
	{
		PlaySound();
	}
	public void CloseBagClick(GameObject go)
	{
		PlaySound();
		this.OnClickCloseBag();
	}
	public void CloseClick(GameObject go)
	{
		PlaySound();
		this.OnClickCloseBtn();
	}
	public void HelpClick(GameObject go)
	{
		PlaySound();
		 Global.ShowHelp(245);
	}
	#endregion

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
