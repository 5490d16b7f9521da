/*
 * Fills in a tip panel for a soul-chain talisman item and closes it on request. Init reads the
 * panel data and stores the item on the panel. It then calls ShowItemInfo, which runs the header,
 * the star row and ShowDescPanelInfo; that in turn fills the attribute grids, the gua-position
 * line, the goto buttons and the sell price. If the panel data asks for them, Init also builds the
 * right-hand action buttons, choosing the set by whether IsBaGuaItem accepts the item's position.
 * Every grid reuses its existing children: it hides them all, shows them again by index and
 * instantiates only the extra rows it needs. The panel closes through UIManager on a close click,
 * a mask click or the "ItemTipsViewData_CloseTips" message.
 */
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;

public class LLingItemTipPanelView : CustomBehavior
{
	public GameObject close_go;
	public UIGrid xingX_grid;
	public Transform descPanel_tf;
	public Transform itemIcon_tf;
	public UILabel itemName_lbl;
	public UILabel typeDesc_lbl;
	public UILabel hasNum_lbl;
	public UILabel condition_lbl;
	public GameObject bindTips_go;
	public UILabel rolename_lbl;
	public UIGrid eventUpBtn_grid;
	public UIGrid eventDownBtn_grid;
	public UILabel sellPrice_lbl;//出售价格信息框
	public UISprite sellIcon_spr;//出售价格的UISprite图标
	public UITexture sellIcon_tex;//出售价格的UITexture图标
	public UIScrollView itemDesc_sv;
	public GameObject desc_go;
	public GameObject baseAttrTitle_go;
	public UIGrid baseAttr_grid;
	public GameObject fuJiaAttrTitle_go;
	public UIGrid fuJiaAttr_grid;
	public GameObject attrTitle3_go;
	public UILabel guaDesc_lbl;
	public UISprite guaIcon_spr;
	public GameObject gotoBtnPanel_go;
	public UIGrid gotoBtn_grid;//获取按钮列表
	public GameObject maskClose_go;
	public GameObject ItemTipsEventBtnPref;
	public GameObject ItemTipsGotoBtnPref;
	public GameObject attrItemPre;
	//上下文
	public const string panelName = "llingitemtippanel";

	/// <summary>
	/// Fetched lazily and cached by GetPanelLogic; use that method rather than this field directly.
	/// </summary>
	WingLianLingPanelLogic panelLogic;
	/// <summary>
	/// The three item fields are set in Init and must be in place before any Show method runs,
	/// because ShowDescPanelInfo and ShowXingXingInfo read them without null checks.
	/// </summary>
	InterMsg.InterItem selfItemInfo;
	LianLingItemData selfItemData;
	LlingItemTipPanelData selfPanelData;
	/// <summary>
	/// When true, ShowDescPanelInfo skips the ownership condition check, so the gua description
	/// always uses the LlItemTip_5 wording.
	/// </summary>
	bool isJiShouHang;
	/// <summary>
	/// Reuses the first child under itemIcon_tf as the icon if one exists; otherwise it asks
	/// uiMsgReceive to create one with itemIcon_tf as the parent, so repeated calls never stack
	/// icons.
	/// </summary>
	private void ShowItemInfo(int typeId = 0, long nCe = 0)
	{
		GameObjectExpand.AFHide(bindTips_go);
		itemdefDB itemDef = JsonDB.Get_itemdefDB(typeId);
		if (itemDef != null)
		{
			UtilItemParam data = new UtilItemParam();
			data.mTypeID = typeId;
			data.mParent = itemIcon_tf;
			data.CanClick = false;
			data.mZipNum = 0;
			if (itemIcon_tf.childCount > 0)
			{
				GameObject iconObj = itemIcon_tf.transform.GetChild(0).gameObject;
				if (iconObj != null)
				{
					iconObj.GetComponent<PubItemView>().Create(data);
					if (iconObj.activeSelf == false)
					{
						GameObjectExpand.AFShow(iconObj);
					}
				}
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(data);
			}
			itemName_lbl.text = ColorFormatHelper.GetHexColorByQuality(itemDef._quality, false, true) + itemDef._name;
			typeDesc_lbl.text = itemDef._type_desp;
			hasNum_lbl.text = Global.GetTip("LlItemTip_7",InterMsg.InterItemDef.GetItemNum(typeId));
			hasNum_lbl.text = "";
			condition_lbl.text = Global.GetTip("LlItemTip_2",itemDef._need_level);
		}
		// These run even when typeId has no itemdef row, so the stars and the description panel
		// are still refreshed in that case.
		ShowXingXingInfo();
		ShowDescPanelInfo(typeId);
	}
	private void ShowDescPanelInfo(int typeId = 0)
	{
		//卦位灵符基础信息:基础值+卦位位置+灵符类型+灵符huizhi选择
		//基础灵性值得表。存放各种道具的一些基础显示数据（道具类型区分，基础值，附加描述-已经枚举数值匹配）
		refineSpirit_publicDB refineSpiritPublicDB = GetPanelLogic().GetRefineSpirit_PublicDB(1);
		// Starting local y for the vertical layout below; each section title is pushed down from
		// here according to how many rows the section above it shows.
		int uiPos = 6;
		//基础属性[图标类型加属性名+基础数值（基础数值二选一）]
		GameObjectExpand.AFShow(baseAttrTitle_go);
		// Old rows are hidden first and kept for reuse by index, so rows left over from a larger
		// item stay hidden.
		List<GameObject> oldBaseAttrItems = new List<GameObject>();
		int childCountBase = baseAttr_grid.transform.childCount;
		int baseAttrCount = 0;
		for (int i = 0; i < childCountBase; i++)
		{
			GameObject go = baseAttr_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(go);
			oldBaseAttrItems.Add(go);
		}
		//获取道具基础属性
		item.ExtraData extraData = selfItemData.extraData;
		List<item.ParamKeyValue> guaPosList = new List<item.ParamKeyValue>();
		List<item.ParamKeyValue> guaTypeList = new List<item.ParamKeyValue>();
		List<item.ParamKeyValue> guaTypeAttrList = new List<item.ParamKeyValue>();
		// Splits the item's extra params: the position list is the kvList of the last BaGuaWeiZhi
		// entry, and BaGuaLingFuLv entries are divided into bonus values (GuaFuAttrAdd1/2) and
		// type values.
		for (int i = 0; i < extraData.paramInfoList.Count; i++)
		{
			if (extraData.paramInfoList[i].key == InterMsg.ItemExtern.BaGuaWeiZhi.GetHashCode())
			{
				guaPosList = extraData.paramInfoList[i].kvList;
			}
			else if (extraData.paramInfoList[i].key == InterMsg.ItemExtern.BaGuaLingFuLv.GetHashCode())
			{
				for (int j = 0; j < extraData.paramInfoList[i].kvList.Count; j++)
				{
					item.ParamKeyValue tempData = extraData.paramInfoList[i].kvList[j];
					if (tempData.subKey == InterMsg.BaGuaLingFuLvAttr.GuaFuAttrAdd1.GetHashCode() || tempData.subKey == InterMsg.BaGuaLingFuLvAttr.GuaFuAttrAdd2.GetHashCode())
					{
						guaTypeAttrList.Add(tempData);
					}
					else
					{
						guaTypeList.Add(tempData);
					}
				}
			}
		}
		// The n-th BaGuaLingFuShuXing attribute pairs with the type entry whose subKey is n and
		// the bonus entry whose subKey is 100 + n; for example, the second such attribute looks up
		// subKeys 2 and 102. Both counters advance per attribute even when nothing matches.
		int guaTypeIndex = 1;
		int guaTypeAttrIndex = 101;
		//item基础属性数值
		item.ExtraAttr itemAttr = selfItemData.attrData;
		//灵符基础
		List<LlingItemTipAttrData> guaAttr = new List<LlingItemTipAttrData>();
		//灵符附加
		List<LlingItemTipAttrData> guaFuJiaAttr = new List<LlingItemTipAttrData>();
		for(int i = 0; i < itemAttr.attrInfoList.Count; i++)
		{
			item.AttrInfo tempAttr = itemAttr.attrInfoList[i];
			for (int j = 0; j < tempAttr.kvList.Count; j++)
			{
				// Only two attribute keys are used: position attributes fill the base grid,
				// talisman attributes fill the additional grid.
				if (tempAttr.key == InterMsg.ItemAttrType.BaGuaWeiFuShuXing.GetHashCode())
				{
					LlingItemTipAttrData data = new LlingItemTipAttrData();
					data.attrId = tempAttr.kvList[j].subKey;
					data.attrValue = tempAttr.kvList[j].value;
					character_attributeDB character_AttributeDB = JsonDB.Get_character_attributeDB(data.attrId);
					if (character_AttributeDB != null)
					{
						data.sortIndex = character_AttributeDB._sort;
					}
					guaAttr.Add(data);
				}
				else if (tempAttr.key == InterMsg.ItemAttrType.BaGuaLingFuShuXing.GetHashCode())
				{
					LlingItemTipAttrData data = new LlingItemTipAttrData();
					data.attrId = tempAttr.kvList[j].subKey;
					data.attrValue = tempAttr.kvList[j].value;
					character_attributeDB character_AttributeDB = JsonDB.Get_character_attributeDB(data.attrId);
					if (character_AttributeDB != null)
					{
						data.sortIndex = character_AttributeDB._sort;
					}
					for (int k = 0; k < guaTypeList.Count; k++)
					{
						item.ParamKeyValue tempKV = guaTypeList[k];
						if (tempKV.subKey == guaTypeIndex)
						{
							data.guaId = tempKV.value;
							break;
						}
					}
					guaTypeIndex++;

					for (int k = 0; k < guaTypeAttrList.Count; k++)
					{
						item.ParamKeyValue tempKV = guaTypeAttrList[k];
						if (tempKV.subKey == guaTypeAttrIndex)
						{
							int tempValue = 0;
							// A bonus value that does not parse as an int is skipped and leaves
							// attrValue unchanged.
							if (int.TryParse(tempKV.value, out tempValue) == false)
							{
								break;
							}
							data.attrValue += tempValue;
							break;
						}
					}
					guaTypeAttrIndex++;
					guaFuJiaAttr.Add(data);
				}
			}
		}
		// Both lists are ordered ascending by the _sort column of character_attribute; rows
		// without a table entry keep whatever sortIndex they started with.
		guaAttr.Sort((LlingItemTipAttrData data1,  LlingItemTipAttrData data2) => {
			return data1.sortIndex.CompareTo(data2.sortIndex);
		});
		guaFuJiaAttr.Sort((LlingItemTipAttrData data1, LlingItemTipAttrData data2) => {
			return data1.sortIndex.CompareTo(data2.sortIndex);
		});
		for (int i = 0; i < guaAttr.Count; i++)
		{
			GameObject attrItemObj = null;
			if (i < oldBaseAttrItems.Count)
			{
				attrItemObj = oldBaseAttrItems[i];
				GameObjectExpand.AFShow(attrItemObj);
			}
			else
			{
				attrItemObj = Object.Instantiate(attrItemPre);
				attrItemObj.name = attrItemPre.name;
				attrItemObj.transform.SetParent(baseAttr_grid.transform, false);
			}
			baseAttrCount++;
			attrItemObj.transform.GetComponent<LlItemTipAttrItemView>().InitInfoShow(guaAttr[i].attrId, guaAttr[i].attrValue, "");
		}
		// The additional-section title moves down 60 for the first base row and 22 for each
		// further row; with 3 base rows, 6 - 60 - 2*22 = -98, and with none it stays at 6.
		int uiPosy = uiPos;
		if (baseAttrCount == 1)
		{
			uiPosy -= 60;
		}
		else if (baseAttrCount > 1)
		{
			uiPosy = uiPosy - 60 - (baseAttrCount - 1) * 22;
		}
		//卦位附加属性[图标类型加属性名+附加数值]
		fuJiaAttrTitle_go.transform.localPosition = new Vector2(-14, uiPosy);
		GameObjectExpand.AFShow(fuJiaAttrTitle_go);
		List<GameObject> oldFuJiaAttrItems = new List<GameObject>();
		int childCountFuJia = fuJiaAttr_grid.transform.childCount;
		int fuJiaAttrCount = 0;
		for (int i = 0; i < childCountFuJia; i++)
		{
			GameObject go = fuJiaAttr_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(go);
			oldFuJiaAttrItems.Add(go);
		}
		for (int i = 0; i < guaFuJiaAttr.Count; i++)
		{
			GameObject attrItemObj = null;
			if (i < oldFuJiaAttrItems.Count)
			{
				attrItemObj = oldFuJiaAttrItems[i];
				GameObjectExpand.AFShow(attrItemObj);
			}
			else
			{
				attrItemObj = Object.Instantiate(attrItemPre);
				attrItemObj.name = attrItemPre.name;
				attrItemObj.transform.SetParent(fuJiaAttr_grid.transform, false);
			}
			fuJiaAttrCount++;
			attrItemObj.transform.GetComponent<LlItemTipAttrItemView>().InitInfoShow(guaFuJiaAttr[i].attrId, guaFuJiaAttr[i].attrValue, guaFuJiaAttr[i].guaId);
		}
		// The third title is offset from the additional title's y by the same 60 +
		// 22-per-extra-row rule, using the additional row count.
		int UIPosGua = uiPosy;
		bool isHave = false;
		if (fuJiaAttrCount == 1)
		{
			UIPosGua -= 60;
		}
		else if (fuJiaAttrCount > 1)
		{
			UIPosGua = UIPosGua - 60 - (fuJiaAttrCount - 1) * 22;
		}
		//卦位来自***
		attrTitle3_go.transform.localPosition = new Vector2(-14, UIPosGua);
		GameObjectExpand.AFShow(attrTitle3_go);
		string gouName = "";
		int gouCan = 0;
		string gouIcon = "";
		string leiXingName = "";
		string guaCan = "";
		//item表要显示的品级
		itemdefDB itemDef = JsonDB.Get_itemdefDB(selfItemInfo.mTypeID);
		if (itemDef != null)
		{
			int quality = itemDef._quality;
			//魂链卦位基础值归属品阶
			refineSpirit_publicDB refineSpiritPublicDB1 = refineSpiritPublicDB;
			string[] soul_chain_attrs = refineSpiritPublicDB1._soul_chain_attr.Split('|');
			foreach (string soulAttr in soul_chain_attrs)
			{
				string[] attr = soulAttr.Split(';');
				int tempQuality = 0;
				int tempAttrValue = 0;
				if (int.TryParse(attr[0], out tempQuality) && int.TryParse(attr[1], out tempAttrValue) && quality == tempQuality)
				{
					guaCan = GetPanelLogic().AttrValueGetPercent(tempAttrValue, 1, 100f);
					break;
				}
			}
		}
		// gouCan is set by a position entry and read by a later type entry, so if the type entry
		// comes first in this list, the condition check receives 0.
		for (int i = 0; i < guaPosList.Count; i++)
		{
			item.ParamKeyValue tempKv = guaPosList[i];
			if (tempKv.subKey == InterMsg.BaGuaWeiZhiKey.BaGuaWeiZhiPos.GetHashCode())
			{
				int gouPosNum = 0;
				if(int.TryParse(tempKv.value, out gouPosNum) == true)
				{
					GetPanelLogic().MyDebugLog("Item==卦位Id==" + gouPosNum.ToString());
					// The gossipArray id is the position times 1000 plus 1; position 3 gives 3001.
					int gouId = gouPosNum * 1000 + 1;
					//根据卦位查找 卦位表：gossipArray
					GossipArrayDB gossipArrayDB = GetPanelLogic().GetGossipArrayDB(gouId);
					if(gossipArrayDB != null)
					{
						gouName = gossipArrayDB._name;
						gouCan = gossipArrayDB._posId;
						// The icon is the third ';'-separated field of _stateIcon.
						gouIcon = gossipArrayDB._stateIcon.Split(';')[2];
					}
				}
			}
			else if(tempKv.subKey == InterMsg.BaGuaWeiZhiKey.BaGuaLingFuLeiXing.GetHashCode())
			{
				int leiXingId = 0;
				if(int.TryParse(tempKv.value, out leiXingId) == true)
				{
					if (string.IsNullOrEmpty(refineSpiritPublicDB._fuTypeName) == false)
					{
						GetPanelLogic().MyDebugLog("Item==灵符类型==" + leiXingId.ToString() + "==" + refineSpiritPublicDB._fuTypeName);
						string[] leiXingDBList = refineSpiritPublicDB._fuTypeName.Split(';');
						int leiXingItemId = 0;
						// leiXingId is 1-based into the ';'-separated _fuTypeName list; type 2
						// reads the second entry, and ids above the list length leave the type
						// name empty.
						if (leiXingDBList.Length >= leiXingId && int.TryParse(leiXingDBList[leiXingId - 1], out leiXingItemId) == true)
						{
							itemdefDB leiXingItemDef = JsonDB.Get_itemdefDB(leiXingItemId);
							if (leiXingItemDef != null)
							{
								leiXingName = leiXingItemDef._name;
							}
						}
					}
					if (isJiShouHang == false)
					{
						isHave = GetPanelLogic().GuaItemIsGetToCondition(leiXingId, gouCan);
					}
				}
			}
			else if (tempKv.subKey == InterMsg.BaGuaWeiZhiKey.OwnerRole.GetHashCode())
			{
				rolename_lbl.text = Global.GetTip("LlItemTip_1",tempKv.value);
			}
		}
		// The icon x follows the name length so it sits after the text: a 4-character name gives
		// 150 + 2*18 = 186.
		guaIcon_spr.spriteName = gouIcon;
		Vector3 v = guaIcon_spr.transform.localPosition;
		v.x = GetGuaIconPosX(gouName.Length);
		guaIcon_spr.transform.localPosition = v;
		// LlItemTip_4 is used only when the condition check ran and passed; otherwise LlItemTip_5
		// is used.
		if (isHave == false)
		{
			GetPanelLogic().MyDebugLog(gouName + "==" + leiXingName + "==" + guaCan + "==111");
			guaDesc_lbl.text = Global.GetTip("LlItemTip_5", gouName, leiXingName, guaCan);
		}
		else
		{
			GetPanelLogic().MyDebugLog(gouName + "==" + leiXingName + "==" + guaCan + "==222");
			guaDesc_lbl.text = Global.GetTip("LlItemTip_4", gouName, leiXingName, guaCan);
		}
		ShowGoToPanelInfo(typeId);
		// ResetPosition runs after the rows and buttons change so the scroll view fits the new
		// content.
		itemDesc_sv.ResetPosition();
		ShowOtherInfo(typeId);
	}

	/// <summary>
	/// Linear in name length, 18 per character around a 2-character base of 150; an empty name
	/// gives 114.
	/// </summary>
	int GetGuaIconPosX(int guaNameLength = 0)
	{
		return 150 + (guaNameLength - 2) * 18;
	}

	/// <summary>
	/// One goto button per '|'-separated entry of _button_name, each passed the entry text and the
	/// item id; with no entries, old buttons stay hidden and the grid is not repositioned.
	/// </summary>
	private void ShowGoToPanelInfo(int typeId = 0)
	{
		List<GameObject> oldItems = new List<GameObject>();
		int childCount = gotoBtn_grid.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject go = gotoBtn_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(go);
			oldItems.Add(go);
		}
		itemdefDB itemDef = JsonDB.Get_itemdefDB(typeId);
		if (itemDef != null && string.IsNullOrEmpty(itemDef._button_name) == false)
		{
			string[] buttonInfo = itemDef._button_name.Split('|');
			for (int i = 0; i < buttonInfo.Length; i++)
			{
				ItemTipsGotoBtnView btnView = null;
				if (i < oldItems.Count)
				{
					btnView = oldItems[i].transform.GetComponent<ItemTipsGotoBtnView>();
					GameObjectExpand.AFShow(btnView.gameObject);
				}
				else
				{
					btnView = Global.AddWidget<ItemTipsGotoBtnView>(gotoBtn_grid.transform, ItemTipsGotoBtnPref);
				}
				btnView.InitData(buttonInfo[i], itemDef._item_id);
			}
			gotoBtn_grid.Reposition();
		}
	}

	/// <summary>
	/// Fills the upper and lower event-button grids with the same hide-then-reuse pattern,
	/// repositioning each grid even when its list is empty.
	/// </summary>
	private void ShowRightButtonInfo(List<UtilButtonParam> upBtnDatas, List<UtilButtonParam> downBtnDatas)
	{
		List<GameObject> oldItems = new List<GameObject>();
		int childCount = eventUpBtn_grid.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject go = eventUpBtn_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(go);
			oldItems.Add(go);
		}
		for (int i = 0; i < upBtnDatas.Count; i++)
		{
			GameObject btnView = null;
			if (i < oldItems.Count)
			{
				btnView = oldItems[i];
				GameObjectExpand.AFShow(btnView);
			}
			else
			{
				// New buttons come from ItemTipsEventBtnPref and are parented without keeping
				// world position, so they take the grid's local layout.
				btnView = GameObject.Instantiate(ItemTipsEventBtnPref);
				btnView.transform.SetParent(eventUpBtn_grid.transform, false);
			}
			btnView.transform.GetComponent<ItemTipsEventBtnView>().InitData(upBtnDatas[i]);
		}
		eventUpBtn_grid.Reposition();

		List<GameObject> oldItems2 = new List<GameObject>();
		int childCount2 = eventDownBtn_grid.transform.childCount;
		for (int i = 0; i < childCount2; i++)
		{
			GameObject go = eventDownBtn_grid.transform.GetChild(i).gameObject;
			GameObjectExpand.AFHide(go);
			oldItems2.Add(go);
		}
		for (int i = 0; i < downBtnDatas.Count; i++)
		{
			GameObject btnView = null;
			if (i < oldItems2.Count)
			{
				btnView = oldItems2[i];
				GameObjectExpand.AFShow(btnView);
			}
			else
			{
				btnView = GameObject.Instantiate(ItemTipsEventBtnPref);
				btnView.transform.SetParent(eventDownBtn_grid.transform, false);
			}
			btnView.transform.GetComponent<ItemTipsEventBtnView>().InitData(downBtnDatas[i]);
		}
		eventDownBtn_grid.Reposition();
	}

	//出售物品 出售物品的数量
	void ShowOtherInfo(int typeId = 0)
	{
		GameObjectExpand.AFHide(sellPrice_lbl.gameObject);
		itemdefDB itemDef = JsonDB.Get_itemdefDB(typeId);
		if(itemDef != null && string.IsNullOrEmpty(itemDef._decompose) == false && itemDef._decompose.Equals("-1") == false)
		{
			string[] decomposeStrList = itemDef._decompose.Split('|');
			for (int i = 0; i < decomposeStrList.Length; i++)
			{
				if (decomposeStrList[i].Contains(";") == true)
				{
					string[] decomposeStr = decomposeStrList[i].Split(';');
					//找到金币或元宝。显示出售金额
					if(InterMsg.InterItemDef.IsResourcesItem(StringExpand.AFToInt(decomposeStr[0], 0)) == true)
					{
						GameObjectExpand.AFShow(sellPrice_lbl.gameObject);
						// The resource id doubles as the icon name: an atlas sprite is used if one
						// exists, otherwise a texture is loaded from the goods icon path, and the
						// unused widget is hidden.
						string iconName = decomposeStr[0];
						//图集查找图标，找不到的，按路径加载图片
						if (sellIcon_spr.atlas != null && sellIcon_spr.atlas.GetSprite(iconName) != null)
						{
							sellIcon_spr.spriteName = iconName;
							GameObjectExpand.AFShow(sellIcon_spr.gameObject);
							GameObjectExpand.AFHide(sellIcon_tex.gameObject);
						}
						else
						{
							UITextureParam iconParam = new UITextureParam(sellIcon_tex.gameObject);
							iconParam.texturePath = AssetsManager.data_GoodIconPath + iconName;
							iconParam.texture = sellIcon_tex;
							UITextureManager.Instance.LoadTexture(iconParam, true);
							GameObjectExpand.AFShow(sellIcon_tex.gameObject);
							sellIcon_spr.spriteName = "";
							GameObjectExpand.AFHide(sellIcon_spr.gameObject);
						}
						sellPrice_lbl.text = Global.GetTip("LlItemTip_6",decomposeStr[1]);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 添加界面监听事件
	/// </summary>
	private void AddUIListeners()
	{
		// The mask closes silently, while the close button also plays a sound.
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
		UIEventListener.Get(close_go).onClick = CloseClick;
	}
	/// <summary>
	///  添加界面消息监听
	/// </summary>
	private void AddListeners()
	{
		// Registered in Awake and removed in OnDestroy, so the message closes this panel for the
		// whole lifetime of the component.
		AllaNor.MsgDispatch.AddListener("ItemTipsViewData_CloseTips", ClosePanel);
	}
	/// <summary>
	///  移除界面消息监听
	/// </summary>
	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener("ItemTipsViewData_CloseTips", ClosePanel);
	}
	//----------界面面板激活隐藏销毁 Unity自带 脚本附件时+生命周期阶段1-------//
	/// <summary>
	/// 开启事件触发 只会执行一次
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}
	/// <summary>
	/// 销毁事件触发 只会执行一次
	/// </summary>
	private void OnDestroy()
	{
		RemoveListeners();
	}
	//----------界面面板激活隐藏销毁 Spt自带 xlua 生命周期阶段1-------//
	public override void Init(object param)
	{
		// param must be a LlingItemTipPanelData; the as-cast yields null for anything else, and
		// the next line then throws.
		selfPanelData = param as LlingItemTipPanelData;
		selfItemData = selfPanelData.itemData;
		selfItemInfo = selfItemData.dataItem;
		isJiShouHang = selfPanelData.isJiShouHang;
		//根据道具的typeid和ce值显示对应道具信息
		ShowItemInfo(selfItemInfo.mTypeID, 0);
		if (selfPanelData.showIsRightBtn == true)
		{
			//显示界面
			List<UtilButtonParam> upBtnDatas = new List<UtilButtonParam>();
			List<UtilButtonParam> downBtnDatas = new List<UtilButtonParam>();
			// An item whose position IsBaGuaItem accepts gets two upper buttons plus an unequip
			// button; any other item gets equip and the same two panel buttons above, plus a
			// decompose button below. Each callback closes this panel before acting.
			if (InterMsg.InterItemDef.IsBaGuaItem(selfItemInfo.mPosition) == true)
			{
				UtilButtonParam data = new UtilButtonParam();
				data.ButtonFont = Global.GetTip("WingLianLing_Tip_16");
				data.CallBack = delegate ()
				{
					ClosePanel();
					UIManager.GetInstance().Open("winglingfurhpanel", selfItemInfo);
				};
				upBtnDatas.Add(data);
				UtilButtonParam data1 = new UtilButtonParam();
				data1.ButtonFont = Global.GetTip("WingLianLing_Tip_17");
				data1.CallBack = delegate ()
				{
					ClosePanel();
					UIManager.GetInstance().Open("winglingfugzpanel", selfItemInfo.mPosition);
				};
				upBtnDatas.Add(data1);

				//卸下道具
				UtilButtonParam data2 = new UtilButtonParam();
				data2.ButtonFont = Global.GetTip("WingLianLing_Tip_19");
				data2.CallBack = delegate ()
				{
					ClosePanel();
					GetPanelLogic().MyDebugLog("卸下灵符");
					// The unequip request sends the item's position with a target slot of 0.
					SendMsg(InterMsg.MsgDef.MSG_SOUL_CHAIN_REQ, (int)InterMsg.MsgDef.MSG_SOUL_CHAIN_OPER.MSG_SOUL_CHAIN_OPER_UNEQUIP_REQ, selfItemInfo.mPosition, 0);
				};
				downBtnDatas.Add(data2);
			}
			else
			{
				//装备道具
				UtilButtonParam data = new UtilButtonParam();
				data.ButtonFont = Global.GetTip("WingLianLing_Tip_15");
				data.CallBack = delegate ()
				{
					ClosePanel();
					GetPanelLogic().MyDebugLog("装备灵符");
					//获取可装备的卦位，有空闲卦位时装上道具
					int gouposition = GetPanelLogic().GetWearGuaItemPosition(true);
					if(gouposition > 0)
					{
						SendMsg(InterMsg.MsgDef.MSG_SOUL_CHAIN_REQ, (int)InterMsg.MsgDef.MSG_SOUL_CHAIN_OPER.MSG_SOUL_CHAIN_OPER_EQUIP_REQ, selfItemInfo.mPosition, gouposition);
					}
				};
				upBtnDatas.Add(data);
				UtilButtonParam data1 = new UtilButtonParam();
				data1.ButtonFont = Global.GetTip("WingLianLing_Tip_16");
				data1.CallBack = delegate ()
				{
					ClosePanel();
					UIManager.GetInstance().Open("winglingfurhpanel", selfItemInfo);
				};
				upBtnDatas.Add(data1);
				UtilButtonParam data2 = new UtilButtonParam();
				data2.ButtonFont = Global.GetTip("WingLianLing_Tip_17");
				data2.CallBack = delegate ()
				{
					ClosePanel();
					UIManager.GetInstance().Open("winglingfugzpanel", selfItemInfo.mPosition);
				};
				upBtnDatas.Add(data2);
				//分解道具
				UtilButtonParam data3 = new UtilButtonParam();
				data3.ButtonFont = Global.GetTip("WingLianLing_Tip_18");
				data3.CallBack = delegate ()
				{
					ClosePanel();
					GetPanelLogic().MyDebugLog("分解灵符");
					UIManager.GetInstance().Open("wingfenjiepanel", selfItemInfo.mPosition, 0);
				};
				downBtnDatas.Add(data3);
			}
			ShowRightButtonInfo(upBtnDatas, downBtnDatas);
		}
	}

	/// <summary>
	/// Lights the first nStar2 stars; for example, nStar2 = 2 with 5 star children gives two
	/// img_xing1 sprites and three img_lianling_xing1 sprites.
	/// </summary>
	private void ShowXingXingInfo()
	{
		int roundCount = xingX_grid.transform.childCount;
		for (int i = 0; i< roundCount; i++)
		{
			UISprite widget = xingX_grid.transform.GetChild(i).GetComponent<UISprite>();
			if(i < selfItemData.nStar2)
			{
				widget.spriteName = "img_xing1";
			}
			else
			{
				widget.spriteName = "img_lianling_xing1";
			}
		}
	}

	/// <summary>
	/// The optional param lets this method serve directly as the message-dispatch callback.
	/// </summary>
	void ClosePanel(object param = null)
	{
		UIManager.GetInstance().Close(panelName);
	}

	/// <summary>
	/// Looks up the shared WingLianLingPanelLogic model once and reuses it afterwards.
	/// </summary>
	LogicLibrary.WingLianLingPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<LogicLibrary.WingLianLingPanelLogic>();
		}
		return panelLogic;
	}

	/// <summary>
	/// Forwards the arguments unchanged; the callers pass a message id, an operation, the item
	/// position and a target slot.
	/// </summary>
	void SendMsg(params object[] param)
	{
		GetPanelLogic().SendMsg(param);
	}

	public void CloseClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void MaskCloseClick(GameObject go)
	{
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
