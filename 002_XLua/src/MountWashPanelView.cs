/*
 * Drives the mount attribute washing panel. Awake registers click and message listeners, asks the
 * model to open the wash panel, and loads the washing config whose consume string lists the usable
 * items. Server replies arrive through MsgDispatch handlers. They rebuild the attribute bars from
 * the saved node list and an optional wash preview, switch between the wash button and the
 * save/cancel pair, and refresh power, red point and price. The mount data held by
 * MountBasePanelViewData is the baseline for power comparison. lockList holds the locked attribute
 * types, which set the lock price and go with each wash request, and upItemIndex tracks the
 * selected consumable.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using AllaNor;
using XLua;

public class MountWashPanelView : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject washItemGo;

	//当前需要的进阶道具的ID
	private int upTypeId;

	//需要的数量
	private int needNum;

	private int dbId;

	public UnityEngine.Transform itemSelect_tf;

	//进阶道具列表
	private List<PubItemView> itemViewList = new List<PubItemView>();

	//私有的库
	private MountAdvancedCfgDB advacedDB;

	//坐骑属性显示
	private PubMountShowView mountShow;

	//坐骑信息
	private Mount.S_C_MountData MountInfo = null;

	public UISprite arrowSpr_spr = null;

	public UITexture priceIcon_tex = null;

	public UILabel blood_lbl = null;

	public UILabel bloodType_lbl;

	public UILabel power_lbl = null;

	public UnityEngine.GameObject addPower_go;

	public UILabel addPower_lbl = null;

	public UILabel powerType_lbl = null;

	public UnityEngine.GameObject star_go;

	public UILabel starType_lbl = null;

	public UnityEngine.Transform starDi_tf;

	public UnityEngine.Transform star_tf;

	public UnityEngine.GameObject needPrice_go = null;

	public UILabel price_lbl = null;

	public UISprite priceIcon_spr = null;

	public UnityEngine.GameObject help_go = null;

	public UnityEngine.GameObject upGo_go = null;

	public UnityEngine.GameObject saveGo_go = null;

	public UnityEngine.GameObject cancel_go = null;

	public UILabel cancel_lbl = null;

	public UnityEngine.GameObject cancelRp_go = null;

	public UnityEngine.GameObject save_go;

	public UnityEngine.GameObject saveRp_go = null;

	public UILabel save_lbl = null;

	public UnityEngine.GameObject up_go;

	public UnityEngine.GameObject upRp_go = null;

	public UILabel up_lbl = null;

	public UnityEngine.GameObject gou_go;

	public UnityEngine.GameObject gouSpr_go;

	public UnityEngine.GameObject r_go;

	public UnityEngine.GameObject l_go;

	public UnityEngine.Transform item_tf;

	public UILabel autoTip_lbl;

	private MountWashingMarrowCfgDB DB;

	/// <summary>
	/// Holds nAttrType values of locked bars; BarItemClickLock keeps it at four entries or fewer
	/// and sends it with every wash request.
	/// </summary>
	private List<int> lockList = new List<int>();
	/// <summary>
	/// Entries of the washing config's _consume split on '|', each in the form "id;count"; indexed
	/// by upItemIndex.
	/// </summary>
	private string[] strArr;
	private List<mountBarItemView> itemList = new List<mountBarItemView>();
	/// <summary>
	/// Currently saved attributes, sorted by ComparedItem; used as the left side of every bar
	/// refresh.
	/// </summary>
	private List<Mount.WashingMarrowNode> myNodeList = new List<Mount.WashingMarrowNode>();
	/// <summary>
	/// Toggled between 0 and 1 by OnClickGou and passed as-is to Send_WashBtn.
	/// </summary>
	private int isAutoBuy = 0;
	/// <summary>
	/// Index into both strArr and itemViewList for the selected consumable; CheckRedPoint may
	/// overwrite it.
	/// </summary>
	private int upItemIndex = 0;

	public UnityEngine.Transform barParent_tf;

	/// <summary>
	/// Creates the shared mount display and takes the mount data from the model, which later power
	/// and star calculations depend on. The bloodline config key joins attribute type and quality
	/// with BuildString, so type 2 and quality 5 would look up key 25.
	/// </summary>
	void CreatPubShow()
	{
		PubMountShowParam pubParam = new PubMountShowParam(transform, 0, "", 0, null, 0, true, true, true);
		mountShow = Global.uiMsgReceive.ShowPubMountShowPrefab(pubParam);
		MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
		SetPower(MountInfo.nCE);
		if (MountInfo.mainBlooblineInfo == null)
		{
			SetName(null);
		}
		else
		{
			SetName(JsonDB.Get_MountBloodlineCfgDB(int.Parse(StringHelper.BuildString(MountInfo.mainBlooblineInfo.nAttrType, MountInfo.mainBlooblineInfo.nQuality))));
		}
		SetRate();
	}

	/// <summary>
	/// Sort order for attribute nodes: ascending by nAttrType, then ascending by nMax when types
	/// are equal.
	/// </summary>
	int ComparedItem(Mount.WashingMarrowNode left, Mount.WashingMarrowNode right)
	{
		int result = 0;
		int lId = left.nAttrType;
		int rId = right.nAttrType;

		result = lId.CompareTo(rId);
		if (result == 0)
		{
			int lMax = left.nMax;
			result = lMax.CompareTo(right.nMax);
		}
		return result;

	}

	/// <summary>
	/// Builds the display only once, then looks up the advanced config keyed by grade*1000+star, so
	/// grade 3 star 7 gives 3007; a missing entry is logged and leaves advacedDB null.
	/// </summary>
	void UpdateInfo()
	{
		if (mountShow == null)
		{
			CreatPubShow();
		}
		if (MountInfo != null)
		{
			dbId = MountInfo.nGrade * 1000 + MountInfo.nStar;
			advacedDB = JsonDB.Get_MountAdvancedCfgDB(dbId);
			if (advacedDB == null)
			{
				LoggerHelper.Info("advacedDB  不存在 key :" + dbId);
				return;
			}
		}
	}


	//显示保存界面
	void CanSave(bool isCanShow)
	{
		if (isCanShow)
		{
			GameObjectExpand.AFHide(up_go);
			GameObjectExpand.AFShow(saveGo_go);
			GameObjectExpand.AFHide(help_go);
		}
		else
		{
			GameObjectExpand.AFHide(saveGo_go);
			GameObjectExpand.AFShow(up_go);
			GameObjectExpand.AFShow(help_go);
		}
	}

	/// <summary>
	/// 放弃保存
	/// </summary>
	void OnClickCancel()
	{
		GameObjectExpand.AFHide(saveGo_go);
		GameObjectExpand.AFShow(up_go);
		GameObjectExpand.AFShow(help_go);

		CreatItem(myNodeList);
		GameObjectExpand.AFHide(addPower_go);
	}

	//发送洗练操作
	void OnClickUp()
	{
		ModelManager.Instance.Get<MountBasePanelViewData>().Send_WashBtn(upTypeId, lockList, isAutoBuy);
	}

	void OnClickSaveBtn()
	{
		CanSave(false);
		ModelManager.Instance.Get<MountBasePanelViewData>().Send_WashSaveBtn();
	}

	void OnClickGou()
	{
		isAutoBuy = 1 - isAutoBuy;
		gouSpr_go.SetActive(isAutoBuy == 1);
	}

	/// <summary>
	/// Stops at the first entry; strArr must already be loaded.
	/// </summary>
	void OnClickL()
	{
		if (upItemIndex == 0)
		{
			return;
		}

		upItemIndex -= 1;
		SetUpInfo(strArr[upItemIndex]);
	}

	/// <summary>
	/// Stops at the last entry of strArr.
	/// </summary>
	void OnClickR()
	{
		if (upItemIndex == strArr.Length - 1)
		{
			return;
		}
		upItemIndex += 1;
		SetUpInfo(strArr[upItemIndex]);
	}

	/// <summary>
	/// 根据数据动态的刷新进阶道具栏位的数量
	/// </summary>
	/// <param name="itemList">Item list.</param>
	void CreateNeedItem(string[] itemList)
	{

		int nItemId = 0;
		int nItemNum = 0;
		for (int i = 0; i < itemList.Length; i++)
		{
			string[] subArr = itemList[i].Split(';');
			nItemId = int.Parse(subArr[0]);
			nItemNum = int.Parse(subArr[1]);
			// After the loop this holds the count of the last entry.
			needNum = nItemNum;
			UtilItemParam itemParam = new UtilItemParam();
			itemParam.mParent = item_tf;
			itemParam.mLocalScale = UnityEngine.Vector3.one;
			itemParam.mLocalPos = UnityEngine.Vector3.zero;
			itemParam.mTypeID = nItemId;
			itemParam.mZipNum = nItemNum;
			itemParam.freshNum = true;
			itemParam.ShowNumInBag = true;
			itemParam.mAlwaysShowNum=true;
			itemParam.BgClick = new UtilItemParam.OnClickBg(ClickItem);
			if (i < itemViewList.Count)
			{
				itemViewList[i].Create(itemParam);
				GameObjectExpand.AFShow(itemViewList[i].gameObject);
			}
			else
			{
				itemViewList.Add(Global.uiMsgReceive.CreatPubItem(itemParam));
				itemViewList[i].gameObject.name = i.ToString();
			}
			if (upItemIndex == i)
			{
				itemSelect_tf.SetParent(itemViewList[i].transform);
				TransformExpand.AFReset(itemSelect_tf);
				GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
				upTypeId = nItemId;
			}
		}

		for (int i = itemList.Length; i < itemViewList.Count; i++)
		{
			GameObjectExpand.AFHide(itemViewList[i].gameObject);
		}
		item_tf.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// Parses the index back from the view's name, which CreateNeedItem set, then moves the
	/// selection marker under the clicked view.
	/// </summary>
	void ClickItem(PubItemView view)
	{
		Global.ShowItemTips(view.itemParam.mTypeID);
		upItemIndex = Convert.ToInt32(view.transform.name);
		upTypeId = Convert.ToInt32(view.itemParam.mTypeID);
		itemSelect_tf.SetParent(view.transform);
		TransformExpand.AFReset(itemSelect_tf);
		GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
	}

	//向ui中显示一个坐骑的进阶道具
	void SetUpInfo(string str)
	{
		int nItemId;
		int nItemNum;
		string[] subArr = str.Split(';');
		nItemId = int.Parse(subArr[0]);
		upTypeId = nItemId;
		nItemNum = int.Parse(subArr[1]);
		needNum = nItemNum;
		UtilItemParam itemParam = new UtilItemParam();
		itemParam.mParent = item_tf;
		itemParam.mLocalScale = UnityEngine.Vector3.one;
		itemParam.mLocalPos = UnityEngine.Vector3.zero;
		itemParam.mTypeID = nItemId;
		itemParam.mZipNum = nItemNum;
		itemParam.freshNum = true;
		itemParam.ShowNumInBag = true;
		if (upItemIndex < itemViewList.Count)
		{
			itemSelect_tf.SetParent(itemViewList[upItemIndex].transform);
			TransformExpand.AFReset(itemSelect_tf);
			GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
		}
		else
		{
			Global.uiMsgReceive.CreatPubItem(itemParam);
		}

	}


	// 添加提示
	private void CheckRedPoint(object param = null)
	{
		bool bEnough = false;
		int nNum = 0;
		int quality = 0;

		for (int i = 0; i < strArr.Length; i++)
		{
			int id = int.Parse(strArr[i].Split(';')[0]);
			int needNum = InterMsg.InterItemDef.GetItemNumInBag(id);
			if (!bEnough)
			{
				if (needNum >= 5)
				{
					bEnough = true;
				}
			}
			if (needNum > 0)
			{
				itemdefDB DB = JsonDB.Get_itemdefDB(id);
				if (DB != null && DB._quality >= quality)
				{
					if (DB._quality > quality)
					{
						upItemIndex = i;
						quality = DB._quality;
						nNum = needNum;
					}
					else if (nNum < needNum)
					{
						upItemIndex = i;
						quality = DB._quality;
						nNum = needNum;
					}

				}

			}
		}
		upRp_go.SetActive(bEnough && RedPointTipsData.HasRedPoint(EnumRedPointType.MountUpItem));
	}

	/// <summary>
	/// Listeners are registered before the open request is sent so the reply handler is in place.
	/// DB and strArr loaded here are read by the reply handlers and by SetMoney.
	/// </summary>
	void Awake()
	{
		AddUIListeners();
		AddListeners();
		UpdateInfo();
		ModelManager.Instance.Get<MountBasePanelViewData>().Send_WashOpenPanel();
		DB = JsonDB.Get_MountWashingMarrowCfgDB(1);
		strArr = DB._consume.Split('|');
	}
	void OnDestroy()
	{
		RemoveListeners();
	}
	// 打开坐骑洗练面板
	void UpdateOpenInfo(object param)
	{
		Mount.S_C_WashingMarrowPanel TPM = param as Mount.S_C_WashingMarrowPanel;
		CheckRedPoint();
		myNodeList = TPM.list;
		myNodeList.Sort(ComparedItem);
		if (TPM.lastWashResult.Count > 0)

		{
			CanSave(true);
		}
		else
		{
			CanSave(false);
		}
		CreatItem(myNodeList, TPM.lastWashResult);
		if (TPM.nCE > 0)
		{
			SetPower(TPM.nCE);
		}
		CreateNeedItem(strArr);
		SetMoney(0);
	}

	// 操作返回
	void ResultWashInfo(object param)
	{
		Mount.S_C_WashingMarrow TPM = param as Mount.S_C_WashingMarrow;
		CheckRedPoint();
		SetPower(TPM.nCE);
		TPM.list.Sort(ComparedItem);
		CreatItem(myNodeList, TPM.list);
		CanSave(true);

	}


	void Result_CancelSave(object param)
	{
		Mount.S_C_CancelWashingMarrowResult TPM = param as Mount.S_C_CancelWashingMarrowResult;
		if (TPM.nSucc == 1)
		{
			OnClickCancel();
		}
	}


	// 保存后返回
	void ResultSaveInfo(object param)
	{
		Mount.S_C_SaveWashingMarrowResult TPM = param as Mount.S_C_SaveWashingMarrowResult;
		MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
		myNodeList = TPM.list;
		myNodeList.Sort(ComparedItem);
		CreatItem(myNodeList);
		GameObjectExpand.AFHide(addPower_go);

		SetPower(TPM.nCE);
		SetRate();

	}

	/// <summary>
	/// Toggles the lock on a bar's attribute type. Adding a fifth lock is refused with an alert and
	/// the bar state is left unchanged, and the lock price is updated from the new count.
	/// </summary>
	void BarItemClickLock(object param)
	{
		mountBarItemView itemView = param as mountBarItemView;
		bool isExist = false;
		for (int i = 0; i < lockList.Count; i++)
		{
			if (itemView.Node.nAttrType == lockList[i])
			{
				isExist = true;
				break;
			}
		}
		if (isExist)
		{
			lockList.Remove(itemView.Node.nAttrType);
		}
		else
		{
			if (lockList.Count == 4)
			{
				Global.Alert(Global.GetTip("MAX_LOCK"));
				return;
			}
			else
			{
				lockList.Add(itemView.Node.nAttrType);
			}

		}
		itemView.IsLock = !itemView.IsLock;

		SetMoney(lockList.Count);
	}


	/// <summary>
	/// Compares nCe with the baseline MountInfo.nCE: higher shows a green arrow and value, lower
	/// shows a flipped red arrow and value, equal hides the indicator. The main label always shows
	/// the baseline.
	/// </summary>
	void SetPower(long nCe)
	{
		UISprite powerSpr = addPower_go.GetComponent<UISprite>();
		if (MountInfo.nCE < nCe)
		{
			powerSpr.spriteName = "img_jaintou4";
			arrowSpr_spr.spriteName = "img_jaintou4";
			arrowSpr_spr.flip=UIBasicSprite.Flip.Nothing;

			addPower_lbl.text = ColorFormatHelper.ChangeSingleUIColor(nCe.ToString(), UtilUIColor.Green);
			GameObjectExpand.AFShow(addPower_go);
		}
		else if (MountInfo.nCE > nCe)
		{
			arrowSpr_spr.flip=UIBasicSprite.Flip.Horizontally;
			powerSpr.spriteName = "img_jiantou4_hong";
			arrowSpr_spr.spriteName = "img_jiantou4_hong";
			addPower_lbl.text = ColorFormatHelper.ChangeSingleUIColor(nCe.ToString(), UtilUIColor.Red);
			GameObjectExpand.AFShow(addPower_go);
		}
		else
		{
			GameObjectExpand.AFHide(addPower_go);
		}
		power_lbl.text = MountInfo.nCE.ToString();

	}

	/// <summary>
	/// Reuses existing bar views and adds new ones as needed. When next is non-empty, next[i] is
	/// paired with list[i], so next must have at least as many entries as list.
	/// </summary>
	void CreatItem(List<Mount.WashingMarrowNode> list, List<Mount.WashingMarrowNode> next = null)
	{
		for (int i = 0; i < list.Count; i++)
		{
			mountBarItemView item = null;
			if (itemList.Count > i)
			{
				item = itemList[i];
			}
			else
			{

				item = Global.AddWidget<mountBarItemView>(barParent_tf, washItemGo);
				itemList.Add(item);
			}
			if (next != null && next.Count > 0)
			{
				item.SetInfo(list[i], next[i]);
			}
			else
			{
				item.SetInfo(list[i]);
			}
		}
		barParent_tf.GetComponent<UIGrid>().Reposition();
	}


	void SetName(MountBloodlineCfgDB DB = null)
	{
		if (DB == null)
		{
			blood_lbl.text = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("F_A_P_L_10957"), UtilUIColor.Brown_Light);
		}
		else
		{
			string titleString = "";
			string color = "";
			color = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(DB._quality), Global.GetTip("MOUNT_Q_" + DB._quality));
			titleString = StringHelper.BuildString(color, "·", DB._name);
			blood_lbl.text = titleString;
		}
	}

	/// <summary>
	/// Sums all conversion rates and turns the total into a star index. Children with an index up
	/// to that value are shown, so an index of 2 lights three stars.
	/// </summary>
	void SetRate()
	{
		long rate = 0;
		for (int i = 0; i < MountInfo.conversionRateList.Count; i++)
		{
			rate += MountInfo.conversionRateList[i].nValue;
		}
		int a = Global.SetMountRateStar(rate);
		for (int i = 0; i < star_tf.childCount; i++)
		{
			star_tf.GetChild(i).gameObject.SetActive(i <= a);
		}

	}
	/// <summary>
	/// Picks the lock cost tier num-1, clamped to the last tier. With three tiers and four locks,
	/// index 3 clamps to 2. Field 1 of the tier is the price type, and field 2 is the amount, which
	/// is replaced by "0" when nothing is locked.
	/// </summary>
	void SetMoney(int num)
	{
		if (DB != null)
		{
			string money = "";
			int a = 0;
			if (num <= 0)
			{
				a = 0;
			}
			else
			{
				a = num - 1;
			}
			string[] arr = DB._lockConsume.Split('|');
			if (a >= arr.Length)
			{
				a = arr.Length - 1;
			}
			string[] c = arr[a].Split(';');

			string needstrArr = c[1];
			if (num <= 0)
			{
				money = "0";
			}
			else
			{
				money = c[2];
			}

			Global.SetPrice(needstrArr, money, priceIcon_spr, priceIcon_tex, price_lbl);
		}

	}

	void SetTextureIcon(UITexture tex, string name)
	{
		UITextureParam texParam = new UITextureParam(tex.gameObject);
		texParam.texture = tex;
		texParam.texturePath = AssetsManager.data_GoodIconPath + name;
		UITextureManager.Instance.LoadTexture(texParam);
	}
	void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = HelpClick;
		UIEventListener.Get(cancel_go).onClick = CancelClick;
		UIEventListener.Get(save_go).onClick = SaveClick;
		UIEventListener.Get(up_go).onClick = UpClick;
		UIEventListener.Get(gou_go).onClick = GouClick;
		UIEventListener.Get(r_go).onClick = RClick;
		UIEventListener.Get(l_go).onClick = LClick;
	}

	void AddListeners()
	{
		MsgDispatch.AddListener("MountWash_OpenInfo", UpdateOpenInfo);
		MsgDispatch.AddListener("MountWash_WashResult", ResultWashInfo);
		MsgDispatch.AddListener("MountWash_SaveResult", ResultSaveInfo);
		MsgDispatch.AddListener("MountWash_Locktem", BarItemClickLock);
		MsgDispatch.AddListener("MountWash_CancelSave", Result_CancelSave);
		MsgDispatch.AddListener(EventKey.MountWashPanelViewRefreshRedPoint, CheckRedPoint);
	}

	void RemoveListeners()
	{
		MsgDispatch.RemoveListener("MountWash_OpenInfo", UpdateOpenInfo);
		MsgDispatch.RemoveListener("MountWash_WashResult", ResultWashInfo);
		MsgDispatch.RemoveListener("MountWash_SaveResult", ResultSaveInfo);
		MsgDispatch.RemoveListener("MountWash_Locktem", BarItemClickLock);
		MsgDispatch.RemoveListener("MountWash_CancelSave", Result_CancelSave);
		MsgDispatch.RemoveListener(EventKey.MountWashPanelViewRefreshRedPoint, CheckRedPoint);
	}

	//帮助点击
	public void HelpClick(UnityEngine.GameObject go)
	{
		Global.ShowHelp(231);
		PlaySound();

	}

	//取消点击
	public void CancelClick(UnityEngine.GameObject go)
	{
		PlaySound();
		ModelManager.Instance.Get<MountBasePanelViewData>().Send_CancelWashSave();
	}

	//保存点击
	public void SaveClick(UnityEngine.GameObject go)
	{
		OnClickSaveBtn();
		PlaySound();
	}

	//升阶点击
	public void UpClick(UnityEngine.GameObject go)
	{
		OnClickUp();
		PlaySound();
	}

	//勾点击
	public void GouClick(UnityEngine.GameObject go)
	{
		OnClickGou();
		PlaySound();
	}

	//R 点击
	public void RClick(UnityEngine.GameObject go)
	{
		OnClickR();
		PlaySound();
	}

	//L
	public void LClick(UnityEngine.GameObject go)
	{
		OnClickL();
		PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
