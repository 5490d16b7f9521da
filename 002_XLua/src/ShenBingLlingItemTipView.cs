/*
 * Fills an item tooltip for a spirit-symbol item in a god-weapon feature and lays out its
 * attribute rows. InitInfoShow stores the panel data in fields, then ShowItemInfo fills the header
 * and runs ShowDescPanelInfo. That method calls its steps in a fixed order: extra parameters are
 * split into lists, attribute rows are built from them and sorted, and the total gua count is
 * summed. ShowBaseAttribute then hands its row count to ShowFuJiaAttribute, which does the same
 * for ShowAddAttribute, so each section title is placed below the one before it. The methods share
 * state only through fields, so the selected item must be set before any of them run.
 */
using DG.Tweening;
using item;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// None of the public UI fields below is assigned in this class; the methods only read them and
/// fill them with content.
/// </summary>
public class ShenBingLLingItemTipView : MonoBehaviour
{
	/// <summary>
	/// Forwards to the shared open/close sound helper.
	/// </summary>
	public void PlaySound()
	{
		global::Global.OpenCloseSound();
	}

	/// <summary>
	/// Listeners added here are paired with RemoveListeners in OnDestroy.
	/// </summary>
	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void Start()
	{
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	/// <summary>
	/// Defaults to true (see the field initializer). AttributeSort reads it during InitInfoShow, so
	/// it must be set before that call to change the base-row order.
	/// </summary>
	public bool GetBaseAttributeIsSort
	{
		get
		{
			return this.baseAttributeIsSort;
		}
		set
		{
			this.baseAttributeIsSort = value;
		}
	}

	/// <summary>
	/// Same as the base flag but for the extra rows; it also defaults to true and is read during
	/// InitInfoShow.
	/// </summary>
	public bool GetFuJiaAttributeIsSort
	{
		get
		{
			return this.fuJiaAttributeIsSort;
		}
		set
		{
			this.fuJiaAttributeIsSort = value;
		}
	}

	/// <summary>
	/// Total of guaNum over all extra rows. InitAttributeOtherData resets it to 0 and AttributeSort
	/// recomputes it. ShowAddAttribute uses it to pick the number icon and the bonus-tier text.
	/// </summary>
	public int GetGuaNum
	{
		get
		{
			return this.guaNum;
		}
		set
		{
			this.guaNum = value;
		}
	}

	/// <summary>
	/// Lazily fetches the logic model from ModelManager on first access and reuses it afterwards;
	/// if the fetch returns null, the next access tries again.
	/// </summary>
	public ShenBingPracticeSpiritPanelLogic GetPanelLogic
	{
		get
		{
			bool notCached = this.panelLogic == null;
			if (notCached)
			{
				this.panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
			}
			return this.panelLogic;
		}
	}

	private void ShowItemInfo(int typeId = 0, long nCe = 0L)
	{
		// Hidden on every call; nothing in this class shows it again.
		this.bindTips_go.AFHide<GameObject>();
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(typeId);
		// When the item definition is missing, the header labels keep whatever they showed before,
		// but the description pipeline below still runs.
		bool hasItemDef = itemdefDB != null;
		if (hasItemDef)
		{
			UtilItemParam para = new UtilItemParam();
			para.mTypeID = typeId;
			para.mParent = this.itemIcon_tf;
			para.CanClick = false;
			para.mZipNum = 0L;
			// Reuses the icon view already under itemIcon_tf and re-creates it with the new
			// parameters. Only when the holder is empty is a new icon requested, with itemIcon_tf
			// passed as its parent.
			bool hasIcon = this.itemIcon_tf.childCount > 0;
			if (hasIcon)
			{
				GameObject gameObject = this.itemIcon_tf.GetChild(0).gameObject;
				bool hasIconObject = gameObject != null;
				if (hasIconObject)
				{
					gameObject.GetComponent<PubItemView>().Create(para);
					bool isHidden = !gameObject.activeSelf;
					if (isHidden)
					{
						gameObject.AFShow<GameObject>();
					}
				}
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(para);
			}
			// Prepends the quality colour code from ColorFormatHelper to the item name.
			this.itemName_lbl.text = ColorFormatHelper.GetHexColorByQuality(itemdefDB._quality, false, true) + itemdefDB._name;
			this.typeDesc_lbl.text = itemdefDB._type_desp;
			this.hasNum_lbl.text = Global.GetTip("LlItemTip_7", new object[]
			{
				InterMsg.InterItemDef.GetItemNum(typeId)
			});
			this.hasNum_lbl.text = "";
			this.condition_lbl.text = Global.GetTip("LlItemTip_2", new object[]
			{
				itemdefDB._need_level
			});
		}
		this.ShowXingXingInfo();
		// Passes selfItemData rather than data derived from typeId, so InitInfoShow must have set
		// it first.
		this.ShowDescPanelInfo(typeId, this.selfItemData);
	}

	/// <summary>
	/// Rebuilds every parameter list from the current item's extraData on each call, so nothing
	/// from a previously shown item is carried over. Entries with key 13 feed the base groups and
	/// entries with key 14 feed the extra groups; any other key is ignored. Within a group, subKeys
	/// 101 and 102 go to the add-value list and all other subKeys go to the gua list. selfItemData
	/// and its extraData must be non-null, because the method reads selfItemData rather than its
	/// arguments.
	/// </summary>
	private void InitAttributeOtherData(int typeId = 0, ShenBingLianLingItemData itemData = null)
	{
		this.GetGuaNum = 0;
		this.otherData = this.selfItemData.extraData;
		this.tempList = new List<ParamKeyValue>();
		this.fuJiaAttrGuaData = new List<ParamKeyValue>();
		this.fuJiaAttrAddValue = new List<ParamKeyValue>();
		this.baseAttrGuaData = new List<ParamKeyValue>();
		this.baseAttrAddValue = new List<ParamKeyValue>();
		for (int i = 0; i < this.otherData.paramInfoList.Count; i++)
		{
			bool isBaseAttr = this.otherData.paramInfoList[i].key == 13;
			if (isBaseAttr)
			{
				// tempList holds the key-13 kvList itself, not a copy. If several key-13 entries
				// exist, the last one wins; if there are none, tempList stays the fresh empty
				// list. ShowAddAttribute later scans it for role name and gua id.
				this.tempList = this.otherData.paramInfoList[i].kvList;
				for (int j = 0; j < this.otherData.paramInfoList[i].kvList.Count; j++)
				{
					ParamKeyValue item = this.otherData.paramInfoList[i].kvList[j];
					bool isAddValue = item.subKey == 101 || item.subKey == 102;
					if (isAddValue)
					{
						this.GetPanelLogic.MyDebugLog("基础属性增加值==222==" + item.subKey.ToString() + "==" + item.value);
						this.baseAttrAddValue.Add(item);
					}
					else
					{
						this.baseAttrGuaData.Add(item);
					}
				}
			}
			else
			{
				bool isFuJiaAttr = this.otherData.paramInfoList[i].key == 14;
				if (isFuJiaAttr)
				{
					for (int k = 0; k < this.otherData.paramInfoList[i].kvList.Count; k++)
					{
						ParamKeyValue item2 = this.otherData.paramInfoList[i].kvList[k];
						bool isAddValue = item2.subKey == 101 || item2.subKey == 102;
						if (isAddValue)
						{
							this.fuJiaAttrAddValue.Add(item2);
						}
						else
						{
							this.fuJiaAttrGuaData.Add(item2);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns attrData into display rows. The three counters persist across the outer loop, so rows
	/// are numbered in order across all attrInfo entries of the same key. The Nth base row
	/// (counting from 0) is matched to the add-value entry whose subKey is 101+N. Since only
	/// subKeys 101 and 102 are collected, at most the first two base rows can receive a bonus.
	/// </summary>
	private void InitAttributeData(int typeId = 0, ShenBingLianLingItemData itemData = null)
	{
		this.fuJiaAttrGuaDataIndex = 1;
		this.fuJiaAttrAddValueIndex = 101;
		this.baseAttrAddValueIndex = 101;
		ExtraAttr attrData = this.selfItemData.attrData;
		this.baseAttrInfos = new List<ShenBingLlingItemTipAttrData>();
		this.fuJiaAttrInfos = new List<ShenBingLlingItemTipAttrData>();
		for (int i = 0; i < attrData.attrInfoList.Count; i++)
		{
			AttrInfo attrInfo = attrData.attrInfoList[i];
			for (int j = 0; j < attrInfo.kvList.Count; j++)
			{
				// The key is tested inside the kv loop, so every kv of a key-13 entry becomes one
				// base row, and every kv of a key-14 entry becomes one extra row.
				bool isBaseAttr = attrInfo.key == 13;
				if (isBaseAttr)
				{
					ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData = new ShenBingLlingItemTipAttrData();
					shenBingLlingItemTipAttrData.attrId = attrInfo.kvList[j].subKey;
					shenBingLlingItemTipAttrData.attrValue = attrInfo.kvList[j].value;
					// sortIndex comes from the attribute table's _sort. If the attribute is not in
					// the table, it stays at its default value.
					character_attributeDB character_attributeDB = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData.attrId);
					bool hasAttrDef = character_attributeDB != null;
					if (hasAttrDef)
					{
						shenBingLlingItemTipAttrData.sortIndex = character_attributeDB._sort;
					}
					for (int k = 0; k < this.baseAttrAddValue.Count; k++)
					{
						ParamKeyValue paramKeyValue = this.baseAttrAddValue[k];
						bool isMatch = paramKeyValue.subKey == this.baseAttrAddValueIndex;
						if (isMatch)
						{
							float addValue = 0f;
							// An unparsable bonus stops the search, and the row keeps its raw
							// value.
							bool parseFailed = !float.TryParse(paramKeyValue.value, out addValue);
							if (parseFailed)
							{
								break;
							}
							this.GetPanelLogic.MyDebugLog(string.Concat(new string[]
							{
								"基础属性增加值==attrId-->",
								shenBingLlingItemTipAttrData.attrId.ToString(),
								"==attrValue-->",
								shenBingLlingItemTipAttrData.attrValue.ToString(),
								"==addAttrValueTmp-->",
								addValue.ToString()
							}));
							// The bonus is rounded to a whole number through the "f0" format
							// before it is added. For example, a base value of 120 with a bonus of
							// "35.6" becomes 120 + 36 = 156.
							shenBingLlingItemTipAttrData.attrValue += long.Parse(addValue.ToString("f0"));
							break;
						}
					}
					// Advances once per base row whether or not a bonus matched, which keeps row N
					// paired with subKey 101+N.
					this.baseAttrAddValueIndex++;
					this.baseAttrInfos.Add(shenBingLlingItemTipAttrData);
				}
				else
				{
					bool isFuJiaAttr = attrInfo.key == 14;
					if (isFuJiaAttr)
					{
						ShenBingLlingItemTipAttrData shenBingLlingItemTipAttrData2 = new ShenBingLlingItemTipAttrData();
						shenBingLlingItemTipAttrData2.attrId = attrInfo.kvList[j].subKey;
						shenBingLlingItemTipAttrData2.attrValue = attrInfo.kvList[j].value;
						character_attributeDB character_attributeDB2 = JsonDB.Get_character_attributeDB(shenBingLlingItemTipAttrData2.attrId);
						bool hasAttrDef = character_attributeDB2 != null;
						if (hasAttrDef)
						{
							shenBingLlingItemTipAttrData2.sortIndex = character_attributeDB2._sort;
						}
						// The Nth extra row (counting from 0) takes its guaNum from the gua entry
						// whose subKey is N+1. For example, the third extra row reads subKey 3. If
						// no entry matches, guaNum keeps its default.
						for (int l = 0; l < this.fuJiaAttrGuaData.Count; l++)
						{
							ParamKeyValue paramKeyValue2 = this.fuJiaAttrGuaData[l];
							bool isMatch = paramKeyValue2.subKey == this.fuJiaAttrGuaDataIndex;
							if (isMatch)
							{
								shenBingLlingItemTipAttrData2.guaNum = AFUtil.ParseInt(paramKeyValue2.value, 0);
								break;
							}
						}
						this.fuJiaAttrGuaDataIndex++;
						for (int m = 0; m < this.fuJiaAttrAddValue.Count; m++)
						{
							ParamKeyValue paramKeyValue3 = this.fuJiaAttrAddValue[m];
							bool isMatch = paramKeyValue3.subKey == this.fuJiaAttrAddValueIndex;
							if (isMatch)
							{
								int addValue = 0;
								bool parseFailed = !int.TryParse(paramKeyValue3.value, out addValue);
								if (parseFailed)
								{
									break;
								}
								break;
							}
						}
						this.fuJiaAttrAddValueIndex++;
						this.fuJiaAttrInfos.Add(shenBingLlingItemTipAttrData2);
					}
				}
			}
		}
	}

	/// <summary>
	/// Sorts each row list by sortIndex when its flag is set. List.Sort is not stable, so rows with
	/// equal sortIndex may swap places. The gua total is then summed over the extra rows; the order
	/// does not affect it. For example, extra rows with guaNum 2, 0 and 3 give 5.
	/// </summary>
	private void AttributeSort()
	{
		bool getBaseAttributeIsSort = this.GetBaseAttributeIsSort;
		if (getBaseAttributeIsSort)
		{
			this.baseAttrInfos.Sort((ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData data2) => data1.sortIndex.CompareTo(data2.sortIndex));
		}
		bool getFuJiaAttributeIsSort = this.GetFuJiaAttributeIsSort;
		if (getFuJiaAttributeIsSort)
		{
			this.fuJiaAttrInfos.Sort((ShenBingLlingItemTipAttrData data1, ShenBingLlingItemTipAttrData data2) => data1.sortIndex.CompareTo(data2.sortIndex));
		}
		this.GetGuaNum = 0;
		for (int i = 0; i < this.fuJiaAttrInfos.Count; i++)
		{
			this.GetGuaNum += this.fuJiaAttrInfos[i].guaNum;
		}
		this.GetPanelLogic.MyDebugLog("卦象总数量==guaNum-->" + this.GetGuaNum.ToString());
	}

	/// <summary>
	/// Reuses the grid's existing children as a pool. All of them are hidden first, the first N are
	/// shown again for N rows, and a row is instantiated from attrItemPre only when the pool runs
	/// out. Surplus children stay hidden. SetParent with false keeps the prefab's local layout
	/// under the grid. Base rows pass empty strings for the gua and item-type fields.
	/// </summary>
	private void ShowBaseAttribute(ShenBingLianLingItemData itemData = null)
	{
		this.baseAttrTitle_go.AFShow<GameObject>();
		List<GameObject> list = new List<GameObject>();
		int childCount = this.baseAttr_grid.transform.childCount;
		int shownCount = 0;
		for (int i = 0; i < childCount; i++)
		{
			GameObject gameObject = this.baseAttr_grid.transform.GetChild(i).gameObject;
			gameObject.AFHide<GameObject>();
			list.Add(gameObject);
		}
		for (int j = 0; j < this.baseAttrInfos.Count; j++)
		{
			GameObject gameObject2;
			bool hasPooled = j < list.Count;
			if (hasPooled)
			{
				gameObject2 = list[j];
				gameObject2.AFShow<GameObject>();
			}
			else
			{
				gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.attrItemPre);
				gameObject2.name = this.attrItemPre.name;
				gameObject2.transform.SetParent(this.baseAttr_grid.transform, false);
			}
			shownCount++;
			gameObject2.transform.GetComponent<ShenBingLlItemTipAttrItemView>().InitInfoShow(this.baseAttrInfos[j].attrId, this.baseAttrInfos[j].attrValue, "", "");
		}
		// shownCount equals baseAttrInfos.Count; it positions the extra-attribute title below the
		// base rows.
		this.ShowFuJiaAttribute(shownCount, itemData);
	}

	/// <summary>
	/// Places the extra-attribute title relative to PosY1 (6): 60 units below for the first base
	/// row and 22 more for each further row. With 0 rows y = 6, with 1 row y = -54, and with 3 rows
	/// y = 6 - 60 - 44 = -98. x is fixed at -14.
	/// </summary>
	private void ShowFuJiaAttribute(int attrNum = 0, ShenBingLianLingItemData itemData = null)
	{
		bool oneAttr = attrNum == 1;
		int posY;
		if (oneAttr)
		{
			posY = this.PosY1 - 60;
		}
		else
		{
			bool severalAttrs = attrNum > 1;
			if (severalAttrs)
			{
				posY = this.PosY1 - 60 - (attrNum - 1) * 22;
			}
			else
			{
				posY = this.PosY1;
			}
		}
		this.fuJiaAttrTitle_go.transform.localPosition = new Vector2(-14f, (float)posY);
		this.fuJiaAttrTitle_go.AFShow<GameObject>();
		List<GameObject> list = new List<GameObject>();
		int childCount = this.fuJiaAttr_grid.transform.childCount;
		int shownCount = 0;
		for (int i = 0; i < childCount; i++)
		{
			GameObject gameObject = this.fuJiaAttr_grid.transform.GetChild(i).gameObject;
			gameObject.AFHide<GameObject>();
			list.Add(gameObject);
		}
		for (int j = 0; j < this.fuJiaAttrInfos.Count; j++)
		{
			GameObject gameObject2;
			bool hasPooled = j < list.Count;
			if (hasPooled)
			{
				gameObject2 = list[j];
				gameObject2.AFShow<GameObject>();
			}
			else
			{
				gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.attrItemPre);
				gameObject2.name = this.attrItemPre.name;
				gameObject2.transform.SetParent(this.fuJiaAttr_grid.transform, false);
			}
			shownCount++;
			// Extra rows also carry their gua count and the item type id as strings; this reads
			// selfItemInfo, which InitInfoShow sets.
			gameObject2.transform.GetComponent<ShenBingLlItemTipAttrItemView>().InitInfoShow(this.fuJiaAttrInfos[j].attrId, this.fuJiaAttrInfos[j].attrValue, this.fuJiaAttrInfos[j].guaNum.ToString(), this.selfItemInfo.mTypeID.ToString());
		}
		this.ShowAddAttribute(posY, shownCount, itemData);
	}

	/// <summary>
	/// Uses the same offset rule as the extra title, starting from that title's y. For example,
	/// posY -54 with 2 extra rows puts this title at -54 - 60 - 22 = -136.
	/// </summary>
	private void ShowAddAttribute(int posY, int attrNum = 0, ShenBingLianLingItemData itemData = null)
	{
		int titleY = posY;
		bool oneAttr = attrNum == 1;
		if (oneAttr)
		{
			titleY -= 60;
		}
		else
		{
			bool severalAttrs = attrNum > 1;
			if (severalAttrs)
			{
				titleY = titleY - 60 - (attrNum - 1) * 22;
			}
		}
		this.attrTitle3_go.transform.localPosition = new Vector2(-14f, (float)titleY);
		this.attrTitle3_go.AFShow<GameObject>();
		string iconName = "";
		string weaponName = "";
		string attrPercent = "";
		for (int i = 0; i < this.tempList.Count; i++)
		{
			ParamKeyValue paramKeyValue = this.tempList[i];
			// subKey 2 holds a gua id. The lookup id is guaId * 1000 plus the initial gua level,
			// so gua 5 at level 1 gives 5001. The icon is the third ';'-separated field of
			// _stateIcon, so that field must have at least three parts.
			bool isGuaKey = paramKeyValue.subKey == 2;
			if (isGuaKey)
			{
				int guaId = 0;
				bool parsed = int.TryParse(paramKeyValue.value, out guaId);
				if (parsed)
				{
					this.GetPanelLogic.MyDebugLog("Item==卦位Id==" + guaId.ToString());
					int id = guaId * 1000 + this.GetPanelLogic.GetGuaItemInitLv;
					godWeapon_gossipArrayDB gossipArrayDB = this.GetPanelLogic.GetGossipArrayDB(id);
					bool hasGossipDB = gossipArrayDB != null;
					if (hasGossipDB)
					{
						string name = gossipArrayDB._name;
						iconName = gossipArrayDB._stateIcon.Split(new char[]
						{
							';'
						})[2];
					}
				}
			}
			else
			{
				bool flag6 = paramKeyValue.subKey == 3;
				if (flag6)
				{
				}
				else
				{
					// subKey 1 carries the role name shown through tip LlItemTip_1.
					bool isRoleNameKey = paramKeyValue.subKey == 1;
					if (isRoleNameKey)
					{
						this.rolename_lbl.text = Global.GetTip("LlItemTip_1", new object[]
						{
							paramKeyValue.value
						});
					}
				}
			}
		}
		// When a symbol entry exists for the item type, its small icon replaces any icon taken
		// from the gua table, and the weapon name comes from the base entry for the symbol's type.
		godWeapon_spiritSymbolDB symbolDB = this.GetPanelLogic.GetSymbolDB(this.selfItemData.dataItem.mTypeID);
		bool hasSymbolDB = symbolDB != null;
		if (hasSymbolDB)
		{
			iconName = symbolDB._smallIconName;
			godWeapon_baseDB gGodWeaponBaseDB = this.GetPanelLogic.GetgGodWeaponBaseDB(symbolDB._type);
			bool hasWeaponDB = gGodWeaponBaseDB != null;
			if (hasWeaponDB)
			{
				weaponName = gGodWeaponBaseDB._name;
			}
		}
		this.smallNumIcon_spr.spriteName = this.GetPanelLogic.GuaNumIconName(this.GetGuaNum);
		this.smallNumIcon_spr.MakePixelPerfect();
		this.guaNum_lbl.text = "";
		this.guaNum_lbl.gameObject.AFShow<GameObject>();
		bool attrActive = false;
		// When isJiShouHang is true, the activity lookup is skipped and the bonus is treated as
		// inactive.
		bool notConsigned = !this.isJiShouHang;
		if (notConsigned)
		{
			attrActive = this.GetPanelLogic.LingFuAttributeIsActive(this.selfItemData.mPosition);
		}
		// The bonus string is a list of '|'-separated tiers, each "count;value". Tier 0 is the
		// current bonus and tier 1 the next. For example, "3;500|5;800" gives count 3 with 500 as
		// the current tier and count 5 with 800 as the next. Each used tier needs both fields, or
		// the index into the split array throws.
		string addGodweaponAttr = this.GetPanelLogic.GetAddGodweaponAttr(this.GetGuaNum);
		bool notActive = !attrActive;
		// Inactive case: the large gua icon is hidden, the first line shows a fixed tip, and the
		// current tier is written to the second line with tip 6.
		if (notActive)
		{
			bool hasAddAttr = !string.IsNullOrEmpty(addGodweaponAttr);
			if (hasAddAttr)
			{
				this.guaIcon_spr.gameObject.AFHide<GameObject>();
				this.guaIcon_spr.spriteName = iconName;
				this.guaDesc_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_12", Array.Empty<object>());
				this.samllIcon_spr.spriteName = iconName;
				this.samllIcon_spr.gameObject.AFShow<GameObject>();
				this.samllIcon_spr.MakePixelPerfect();
				string[] array = addGodweaponAttr.Split(new char[]
				{
					'|'
				})[0].Split(new char[]
				{
					';'
				});
				int count = AFUtil.ParseInt(array[0], 0);
				attrPercent = this.GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(array[1], 0), 1, 100f);
				this.GetPanelLogic.MyDebugLog("属性激活==111==addAttr-->" + addGodweaponAttr + "==guaNum-->" + this.GetGuaNum.ToString());
				this.guaDesc_1_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_6", new object[]
				{
					count,
					weaponName,
					attrPercent
				});
			}
			this.guaIcon_1_spr.spriteName = iconName;
			this.guaIcon_1_spr.MakePixelPerfect();
			this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 1f;
		}
		else
		{
			// Active case: the first line shows the current tier with tip 5. The second line shows
			// the next tier only when a second segment exists and GuaNumIsMax is false for the
			// current total.
			bool hasAddAttr = !string.IsNullOrEmpty(addGodweaponAttr);
			if (hasAddAttr)
			{
				this.guaIcon_spr.gameObject.AFShow<GameObject>();
				this.guaNum_lbl.text = "";
				this.smallNumIcon_spr.spriteName = this.GetPanelLogic.GuaNumIconName(this.GetGuaNum);
				this.smallNumIcon_spr.MakePixelPerfect();
				this.guaNum_lbl.gameObject.AFShow<GameObject>();
				this.guaIcon_spr.spriteName = iconName;
				this.guaIcon_spr.MakePixelPerfect();
				this.samllIcon_spr.spriteName = iconName;
				this.samllIcon_spr.gameObject.AFShow<GameObject>();
				this.samllIcon_spr.MakePixelPerfect();
				string[] array2 = addGodweaponAttr.Split(new char[]
				{
					'|'
				});
				string[] array3 = array2[0].Split(new char[]
				{
					';'
				});
				int count = AFUtil.ParseInt(array3[0], 0);
				this.GetPanelLogic.MyDebugLog("属性激活==222==addAttr-->" + addGodweaponAttr);
				attrPercent = this.GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(array3[1], 0), 1, 100f);
				this.guaDesc_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_5", new object[]
				{
					count,
					weaponName,
					attrPercent
				});
				bool hasNextLevel = array2.Length > 1 && !this.GetPanelLogic.GuaNumIsMax(this.GetGuaNum);
				if (hasNextLevel)
				{
					string[] array4 = array2[1].Split(new char[]
					{
						';'
					});
					int nextCount = AFUtil.ParseInt(array4[0], 0);
					string nextAttrPercent = this.GetPanelLogic.AttrValueGetPercent(AFUtil.ParseInt(array4[1], 0), 1, 100f);
					this.guaDesc_1_lbl.text = Global.GetTip("ShenBingLianLingPanel_Tip_6", new object[]
					{
						nextCount,
						weaponName,
						nextAttrPercent
					});
					this.guaIcon_1_spr.spriteName = iconName;
					this.guaIcon_1_spr.MakePixelPerfect();
					this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 1f;
				}
				else
				{
					// Setting alpha to 0 hides the next-tier line visually while its GameObject
					// stays active.
					this.guaDesc1_go.transform.GetComponent<UIWidget>().alpha = 0f;
				}
			}
		}
	}

	/// <summary>
	/// The order is required. The parameter lists must exist before the rows are built, the rows
	/// must be sorted and the gua total summed before ShowBaseAttribute starts the layout chain,
	/// which ends in ShowAddAttribute using that total. ResetPosition runs after the rows are laid
	/// out so the scroll view matches the new content.
	/// </summary>
	private void ShowDescPanelInfo(int typeId = 0, ShenBingLianLingItemData itemData = null)
	{
		this.InitAttributeOtherData(typeId, itemData);
		this.InitAttributeData(typeId, itemData);
		this.AttributeSort();
		this.ShowBaseAttribute(itemData);
		this.ShowGoToPanelInfo(typeId);
		this.itemDesc_sv.ResetPosition();
		this.ShowOtherInfo(typeId);
	}

	/// <summary>
	/// Returns 150 plus 18 per character beyond two: a length of 2 gives 150 and a length of 4
	/// gives 186.
	/// </summary>
	private int GetGuaIconPosX(int guaNameLength = 0)
	{
		return 150 + (guaNameLength - 2) * 18;
	}

	/// <summary>
	/// Builds one go-to button per '|'-separated entry of _button_name, reusing hidden grid
	/// children first and adding a widget from ItemTipsGotoBtnPref only when they run out. An empty
	/// _button_name hides the button panel. A missing item definition leaves the panel's visibility
	/// unchanged.
	/// </summary>
	private void ShowGoToPanelInfo(int typeId = 0)
	{
		List<GameObject> list = new List<GameObject>();
		int childCount = this.gotoBtn_grid.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject gameObject = this.gotoBtn_grid.transform.GetChild(i).gameObject;
			gameObject.AFHide<GameObject>();
			list.Add(gameObject);
		}
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(typeId);
		bool hasItemDef = itemdefDB != null;
		if (hasItemDef)
		{
			bool hasButtons = !string.IsNullOrEmpty(itemdefDB._button_name);
			if (hasButtons)
			{
				this.SetGoToBtnPanelShowState(true);
				string[] array = itemdefDB._button_name.Split(new char[]
				{
					'|'
				});
				for (int j = 0; j < array.Length; j++)
				{
					ItemTipsGotoBtnView itemTipsGotoBtnView;
					bool hasPooled = j < list.Count;
					if (hasPooled)
					{
						itemTipsGotoBtnView = list[j].transform.GetComponent<ItemTipsGotoBtnView>();
						itemTipsGotoBtnView.gameObject.AFShow<GameObject>();
					}
					else
					{
						itemTipsGotoBtnView = global::Global.AddWidget<ItemTipsGotoBtnView>(this.gotoBtn_grid.transform, this.ItemTipsGotoBtnPref);
					}
					itemTipsGotoBtnView.InitData(array[j], itemdefDB._item_id);
				}
				this.gotoBtn_grid.Reposition();
			}
			else
			{
				this.SetGoToBtnPanelShowState(false);
			}
		}
	}

	private void SetGoToBtnPanelShowState(bool showState = false)
	{
		if (showState)
		{
			this.gotoBtnPanel_go.AFShow<GameObject>();
		}
		else
		{
			this.gotoBtnPanel_go.AFHide<GameObject>();
		}
	}

	/// <summary>
	/// Shows a price line only for the first decompose entry whose first field is a resource item.
	/// Entries are '|'-separated "id;count" pairs, entries without ';' are skipped, and an empty
	/// value or "-1" means there is none. For example, with "5;20|7;3", if item 5 is a resource,
	/// icon "5" is shown with amount "20".
	/// </summary>
	private void ShowOtherInfo(int typeId = 0)
	{
		this.sellPrice_lbl.gameObject.AFHide<GameObject>();
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(typeId);
		bool canDecompose = itemdefDB != null && !string.IsNullOrEmpty(itemdefDB._decompose) && !itemdefDB._decompose.Equals("-1");
		if (canDecompose)
		{
			string[] array = itemdefDB._decompose.Split(new char[]
			{
				'|'
			});
			for (int i = 0; i < array.Length; i++)
			{
				bool hasCount = array[i].Contains(";");
				if (hasCount)
				{
					string[] array2 = array[i].Split(new char[]
					{
						';'
					});
					bool isResource = InterMsg.InterItemDef.IsResourcesItem(StringExpand.AFToInt(array2[0], 0));
					if (isResource)
					{
						this.sellPrice_lbl.gameObject.AFShow<GameObject>();
						string iconName = array2[0];
						// The id string doubles as the icon name. It uses the atlas sprite when
						// the atlas has one, and otherwise loads a texture from the goods icon
						// path; the unused widget is hidden.
						bool hasSprite = this.sellIcon_spr.atlas != null && this.sellIcon_spr.atlas.GetSprite(iconName) != null;
						if (hasSprite)
						{
							this.sellIcon_spr.spriteName = iconName;
							this.sellIcon_spr.gameObject.AFShow<GameObject>();
							this.sellIcon_tex.gameObject.AFHide<GameObject>();
						}
						else
						{
							UITextureParam uitextureParam = new UITextureParam(this.sellIcon_tex.gameObject);
							uitextureParam.texturePath = AssetsManager.data_GoodIconPath + iconName;
							uitextureParam.texture = this.sellIcon_tex;
							UITextureManager.Instance.LoadTexture(uitextureParam, true);
							this.sellIcon_tex.gameObject.AFShow<GameObject>();
							this.sellIcon_spr.spriteName = "";
							this.sellIcon_spr.gameObject.AFHide<GameObject>();
						}
						this.sellPrice_lbl.text = Global.GetTip("LlItemTip_6", new object[]
						{
							array2[1]
						});
						break;
					}
				}
			}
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
	/// Entry point. param must be a ShenBingLlingItemTipPanelData; any other type makes the as-cast
	/// yield null, and the next line then throws. The scroll panel takes the parent UIPanel's
	/// depth, so the parent must have one. All fields are set before ShowItemInfo because the whole
	/// pipeline reads them.
	/// </summary>
	public void InitInfoShow(object param)
	{
		this.itemDesc_sv.transform.GetComponent<UIPanel>().depth = base.transform.parent.GetComponent<UIPanel>().depth;
		this.selfPanelData = (param as ShenBingLlingItemTipPanelData);
		this.selfItemData = this.selfPanelData.itemData;
		this.selfItemInfo = this.selfItemData.dataItem;
		this.isJiShouHang = this.selfPanelData.isJiShouHang;
		this.ShowItemInfo(this.selfItemInfo.mTypeID, 0L);
	}

	private void ShowXingXingInfo()
	{
	}

	/// <summary>
	/// Closes by the same name as the panelName constant.
	/// </summary>
	private void ClosePanel(object param = null)
	{
		UIManager.GetInstance().Close("shenbingllingitemtippanel");
	}

	/// <summary>
	/// Its sprite name comes from GuaNumIconName for the current gua total.
	/// </summary>
	public UISprite smallNumIcon_spr;

	/// <summary>
	/// Shows the same icon name chosen in ShowAddAttribute as the gua icons.
	/// </summary>
	public UISprite samllIcon_spr;

	public UILabel guaNum_lbl;

	public Transform itemIcon_tf;

	public UIGrid xingX_grid;

	public UILabel itemName_lbl;

	public UILabel typeDesc_lbl;

	public UILabel hasNum_lbl;

	public UILabel condition_lbl;

	public GameObject bindTips_go;

	public UILabel rolename_lbl;

	public UILabel sellPrice_lbl;

	public UISprite sellIcon_spr;

	public UITexture sellIcon_tex;

	public UIScrollView itemDesc_sv;

	public GameObject desc_go;

	public GameObject baseAttrTitle_go;

	public UIGrid baseAttr_grid;

	public GameObject fuJiaAttrTitle_go;

	public UIGrid fuJiaAttr_grid;

	public GameObject attrTitle3_go;

	public UILabel guaDesc_lbl;

	public UISprite guaIcon_spr;

	public GameObject guaDesc1_go;

	public UISprite guaIcon_1_spr;

	public UILabel guaDesc_1_lbl;

	public GameObject gotoBtnPanel_go;

	public UIGrid gotoBtn_grid;

	public GameObject ItemTipsEventBtnPref;

	public GameObject ItemTipsGotoBtnPref;

	public GameObject attrItemPre;

	public const string panelName = "shenbingllingitemtippanel";

	/// <summary>
	/// Backing cache for GetPanelLogic.
	/// </summary>
	private ShenBingPracticeSpiritPanelLogic panelLogic;

	private bool baseAttributeIsSort = true;

	private bool fuJiaAttributeIsSort = true;

	private InterMsg.InterItem selfItemInfo;

	private ShenBingLianLingItemData selfItemData;

	private ShenBingLlingItemTipPanelData selfPanelData;

	/// <summary>
	/// Copied from the panel data in InitInfoShow; when true, ShowAddAttribute skips the activity
	/// lookup.
	/// </summary>
	private bool isJiShouHang;

	private int guaNum;

	/// <summary>
	/// extraData of the current item, set in InitAttributeOtherData.
	/// </summary>
	private ExtraData otherData;

	/// <summary>
	/// Holds the kvList of the key-13 extra entry; ShowAddAttribute reads role name and gua id from
	/// it.
	/// </summary>
	private List<ParamKeyValue> tempList = new List<ParamKeyValue>();

	/// <summary>
	/// Gua entries from key 14; InitAttributeData matches row N to subKey N+1.
	/// </summary>
	private List<ParamKeyValue> fuJiaAttrGuaData = new List<ParamKeyValue>();

	/// <summary>
	/// Entries with subKey 101 or 102 from key 14.
	/// </summary>
	private List<ParamKeyValue> fuJiaAttrAddValue = new List<ParamKeyValue>();

	private List<ParamKeyValue> baseAttrGuaData = new List<ParamKeyValue>();

	/// <summary>
	/// Entries with subKey 101 or 102 from key 13; InitAttributeData matches base row N to subKey
	/// 101+N.
	/// </summary>
	private List<ParamKeyValue> baseAttrAddValue = new List<ParamKeyValue>();

	/// <summary>
	/// Display rows built in InitAttributeData, sorted in AttributeSort and drawn by
	/// ShowBaseAttribute.
	/// </summary>
	private List<ShenBingLlingItemTipAttrData> baseAttrInfos = new List<ShenBingLlingItemTipAttrData>();

	private List<ShenBingLlingItemTipAttrData> fuJiaAttrInfos = new List<ShenBingLlingItemTipAttrData>();

	/// <summary>
	/// Running subKey counters for matching rows to parameters; each is reset at the start of
	/// InitAttributeData.
	/// </summary>
	private int fuJiaAttrGuaDataIndex = 1;

	private int fuJiaAttrAddValueIndex = 101;

	private int baseAttrAddValueIndex = 101;

	/// <summary>
	/// Base y for the extra-attribute title; every later title's y is derived from it.
	/// </summary>
	private int PosY1 = 6;
}
