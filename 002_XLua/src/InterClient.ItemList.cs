/*
 * Applies a server item list message to the client's item state. UpdateItemSystemDate deserializes
 * the list and, for each entry, passes whichever data blocks are present to the parse methods in a
 * fixed order. Base data comes first and creates, replaces or removes the InterItem at a position;
 * the strong, wash-pray, refine, purify and extra blocks then mostly amend that item. The bag type
 * picks the store: 1 uses mMainCharacter.mItems and 2 uses UnionDepotItemDic, and parseExtraData
 * also reaches consignment and ghost items. Rune data for bag types 1 and 3 and per-mail data for
 * bag type 5 are cached in separate dictionaries, and most changes are announced through
 * dispatchMsg or MsgDispatch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using InterMsg;
using item;
using UnityEngine;
using AllaNor;

public partial class InterClient : MonoBehaviour
{
	/// <summary>
	/// Static replacement delegates shared by every InterClient instance. Each matching method
	/// checks its delegate first. When one is set, the method passes this and its arguments to it
	/// and returns without running its own body, so the C# code below has no effect while a
	/// replacement is installed.
	/// </summary>
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateItemSystemDate;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseBaseData;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseExtraData;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parsePurifyData;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseRefineData;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseStrongData;
	private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseWashPrayData;

	/// <summary>
	/// Reads one s_c_item_list_res from cmd and applies its entries in list order. Within an entry
	/// the blocks run base, extAttr, strong, wash-pray, refine, purify, extra. The order matters
	/// because parseBaseData installs the item that parseStrongData, parseWashPrayData and
	/// parsePurifyData look up by position and type id, and those methods skip silently when no
	/// matching item is stored yet.
	/// </summary>
	public void UpdateItemSystemDate(Stream cmd)
	{
		if (InterClient.__Hotfix0_UpdateItemSystemDate != null)
		{
			InterClient.__Hotfix0_UpdateItemSystemDate(this, cmd);
			return;
		}
		GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法UpdateItemSystemDate 0开始");
		// An empty itemList changes no state; only the progress markers are printed.
		s_c_item_list_res s_c_item_list_res = Global.ProtoDeserialize<s_c_item_list_res>(cmd);
		GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法UpdateItemSystemDate 1");
		for (int j = 0; j < s_c_item_list_res.itemList.Count; j++)
		{
			if (s_c_item_list_res.itemList[j].baseData != null)
			{
				this.parseBaseData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].baseData);
			}
			if (s_c_item_list_res.itemList[j].extAttr != null)
			{
				this.parseExtraAttr(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extAttr);
			}
			if (s_c_item_list_res.itemList[j].strongData != null)
			{
				this.parseStrongData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].strongData);
			}
			if (s_c_item_list_res.itemList[j].wpData != null)
			{
				this.parseWashPrayData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].wpData);
			}
			if (s_c_item_list_res.itemList[j].refineData != null)
			{
				this.parseRefineData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].refineData);
			}
			if (s_c_item_list_res.itemList[j].purifyData != null)
			{
				this.parsePurifyData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].purifyData);
			}
			if (s_c_item_list_res.itemList[j].extData != null)
			{
				// Everything below in this branch runs only for entries that carry extData, after
				// parseExtraData has applied it to the item.
				this.parseExtraData(s_c_item_list_res.itemList[j].bagType, s_c_item_list_res.itemList[j].typeId, s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extData);
				// Bag type 5 files extData in a two-level map, first by mailIndex and then by
				// mailSubIndex. The inner dictionary is created the first time a mailIndex is
				// seen, and a repeated sub index replaces the earlier entry, so the last one in
				// the list wins. For example, two entries with mailIndex 7 and sub indices 0 and 1
				// leave one inner map holding two entries.
				if (s_c_item_list_res.itemList[j].bagType == 5)
				{
					Dictionary<int, ExtraData> dictionary = new Dictionary<int, ExtraData>();
					if (!this.EmailItemOtherInfos.ContainsKey(s_c_item_list_res.itemList[j].extData.mailIndex))
					{
						this.EmailItemOtherInfos.Add(s_c_item_list_res.itemList[j].extData.mailIndex, dictionary);
					}
					else
					{
						dictionary = this.EmailItemOtherInfos[s_c_item_list_res.itemList[j].extData.mailIndex];
					}
					if (dictionary.ContainsKey(s_c_item_list_res.itemList[j].extData.mailSubIndex))
					{
						dictionary[s_c_item_list_res.itemList[j].extData.mailSubIndex] = s_c_item_list_res.itemList[j].extData;
					}
					else
					{
						dictionary.Add(s_c_item_list_res.itemList[j].extData.mailSubIndex, s_c_item_list_res.itemList[j].extData);
					}
					this.EmailItemOtherInfos[s_c_item_list_res.itemList[j].extData.mailIndex] = dictionary;
				}
				LoggerHelper.Debug("bagType-->" + s_c_item_list_res.itemList[j].bagType + "==pos-->" + s_c_item_list_res.itemList[j].pos, null, false);
				// For bag type 1 the position decides which rune cache is written. LingFu and
				// BaGua positions go to LingFuItemAttrInfos and LingFuItemOtherInfos, ShenBing
				// positions go to the ShenBing_ pair, and other positions go to neither. Both
				// caches are keyed by position and overwritten on repeat, and extAttr is stored
				// even when it is null.
				if (s_c_item_list_res.itemList[j].bagType == 1)
				{
					if (InterItemDef.IsLingFuItem(s_c_item_list_res.itemList[j].pos) || InterItemDef.IsBaGuaItem(s_c_item_list_res.itemList[j].pos))
					{
						if (this.LingFuItemAttrInfos.ContainsKey(s_c_item_list_res.itemList[j].pos))
						{
							this.LingFuItemAttrInfos[s_c_item_list_res.itemList[j].pos] = s_c_item_list_res.itemList[j].extAttr;
						}
						else
						{
							this.LingFuItemAttrInfos.Add(s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extAttr);
						}
						if (this.LingFuItemOtherInfos.ContainsKey(s_c_item_list_res.itemList[j].pos))
						{
							this.LingFuItemOtherInfos[s_c_item_list_res.itemList[j].pos] = s_c_item_list_res.itemList[j].extData;
						}
						else
						{
							this.LingFuItemOtherInfos.Add(s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extData);
						}
					}
					else if (InterItemDef.ShenBing_IsLingFuItem(s_c_item_list_res.itemList[j].pos) || InterItemDef.ShenBing_IsBaGuaItem(s_c_item_list_res.itemList[j].pos))
					{
						if (this.ShenBing_LingFuItemAttrInfos.ContainsKey(s_c_item_list_res.itemList[j].pos))
						{
							this.ShenBing_LingFuItemAttrInfos[s_c_item_list_res.itemList[j].pos] = s_c_item_list_res.itemList[j].extAttr;
						}
						else
						{
							this.ShenBing_LingFuItemAttrInfos.Add(s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extAttr);
						}
						if (this.ShenBing_LingFuItemOtherInfos.ContainsKey(s_c_item_list_res.itemList[j].pos))
						{
							this.ShenBing_LingFuItemOtherInfos[s_c_item_list_res.itemList[j].pos] = s_c_item_list_res.itemList[j].extData;
						}
						else
						{
							this.ShenBing_LingFuItemOtherInfos.Add(s_c_item_list_res.itemList[j].pos, s_c_item_list_res.itemList[j].extData);
						}
					}
				}
				// Bag type 3 (the trading house) keys rune data by consignment id rather than by
				// position. The attribute part is stored under extAttr's id and the extra part
				// under extData's id, so both ids are expected to match. This block is skipped
				// when extAttr is null.
				if (s_c_item_list_res.itemList[j].bagType == 3 && s_c_item_list_res.itemList[j].extAttr != null)
				{
					// Only rune type ids are cached here. Whether the type id is plain or ShenBing
					// decides which table and entry type (LianLingItemData or
					// ShenBingLianLingItemData) is used, and that test is repeated at each step
					// below.
					if (InterItemDef.IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId) || InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
					{
						if (GameConfigManager.IS_AF_DEMO())
						{
							// Debug output of both consignment ids, emitted only when
							// GameConfigManager.IS_AF_DEMO() returns true.
							LoggerHelper.Debug("寄售行==灵符物品数据==" + s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId + "==" + s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId, null, false);
						}
						if (InterItemDef.IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							// Entries are created on demand, so the attribute half and the extra
							// half can fill the same entry in separate steps.
							if (!this.LingFuItemData_JiShouHang.ContainsKey(s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId))
							{
								this.LingFuItemData_JiShouHang.Add(s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId, new LianLingItemData());
							}
							this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].attrData = s_c_item_list_res.itemList[j].extAttr;
						}
						else if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							if (!this.ShenBing_LingFuItemData_JiShouHang.ContainsKey(s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId))
							{
								this.ShenBing_LingFuItemData_JiShouHang.Add(s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId, new ShenBingLianLingItemData());
							}
							this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].attrData = s_c_item_list_res.itemList[j].extAttr;
						}
						if (InterItemDef.IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							if (!this.LingFuItemData_JiShouHang.ContainsKey(s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId))
							{
								this.LingFuItemData_JiShouHang.Add(s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId, new LianLingItemData());
							}
							this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId].extraData = s_c_item_list_res.itemList[j].extData;
						}
						else if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							if (!this.ShenBing_LingFuItemData_JiShouHang.ContainsKey(s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId))
							{
								this.ShenBing_LingFuItemData_JiShouHang.Add(s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId, new ShenBingLianLingItemData());
							}
							this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extData.ullZipConsignmentItemId].extraData = s_c_item_list_res.itemList[j].extData;
						}
						// A placeholder InterItem carrying only the type id becomes dataItem, and
						// nStar2 is zeroed. Both happen only for plain rune type ids, never for
						// ShenBing ones.
						InterMsg.InterItem interItem = new InterMsg.InterItem();
						interItem.mTypeID = s_c_item_list_res.itemList[j].typeId;
						if (InterItemDef.IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].dataItem = interItem;
							this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nStar2 = 0;
						}
						// extraData is read back from the entry stored under extAttr's id, so the
						// key 13 and key 14 scan below works on whatever extra data that entry
						// holds.
						ExtraData extraData;
						if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							extraData = this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].extraData;
						}
						else
						{
							extraData = this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].extraData;
						}
						if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
						{
							this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nStar1 = 0;
						}
						else
						{
							this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nStar1 = 0;
						}
						// Walks the param list. Key 13 sets nCe, key 14 counts nStar1, and every
						// other key is ignored.
						for (int k = 0; k < extraData.paramInfoList.Count; k++)
						{
							if (extraData.paramInfoList[k].key == 13)
							{
								List<ParamKeyValue> kvList = extraData.paramInfoList[k].kvList;
								for (int l = 0; l < kvList.Count; l++)
								{
									// Only the first pair with sub key 1 is used, because the
									// break ends the scan even when its value does not parse. In
									// that case nCe keeps its previous value, since nCe is not
									// reset. For example, the pairs (1, "x") then (1, "40") leave
									// nCe unchanged.
									if (kvList[l].subKey == 1)
									{
										int ce;
										if (int.TryParse(kvList[l].value, out ce))
										{
											if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
											{
												this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nCe = ce;
											}
											else
											{
												this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nCe = ce;
											}
										}
										break;
									}
								}
							}
							else if (extraData.paramInfoList[k].key == 14)
							{
								// Key 14 counts stars. Every sub key except 101 and 102 whose
								// value parses as an integer adds one to nStar1, whatever the
								// number is. For example, sub keys 1, 2 and 101 with values "5",
								// "x" and "7" add one star. nStar1 is reset to zero before the list
								// is read, so repeated updates for the same id start from zero.
								for (int m = 0; m < extraData.paramInfoList[k].kvList.Count; m++)
								{
									ParamKeyValue paramKeyValue = extraData.paramInfoList[k].kvList[m];
									if (paramKeyValue.subKey != 101 && paramKeyValue.subKey != 102)
									{
										int parsedValue;
										if (int.TryParse(paramKeyValue.value, out parsedValue))
										{
											if (InterItemDef.ShenBing_IsLingFuItemTypeId(s_c_item_list_res.itemList[j].typeId))
											{
												this.ShenBing_LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nStar1++;
											}
											else
											{
												this.LingFuItemData_JiShouHang[s_c_item_list_res.itemList[j].extAttr.ullZipConsignmentItemId].nStar1++;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		GameTimeWatchLog.GameEnterMapWatchPrint("调用InterClient方法UpdateItemSystemDate 2结束");
	}

	/// <summary>
	/// Applies the base block for one slot. A type id of zero or less means the slot is now empty,
	/// and a positive id creates or refreshes the InterItem there. Only bag types 1 and 2 are
	/// handled; any other bag type returns with no change and no message.
	/// </summary>
	private void parseBaseData(int _bagType, int _typeId, int _pos, BaseData _msg)
	{
		if (InterClient.__Hotfix0_parseBaseData != null)
		{
			InterClient.__Hotfix0_parseBaseData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int mPosition = _pos;
		int mTypeID = _typeId;
		int durationMax = _msg.durationMax;
		int duration = _msg.durationMax;
		int validation = _msg.useValidate;
		int remainTime = _msg.remainTime;
		int mItemFlags = _msg.itemFlags;
		int show_flags = _msg.showFlags;
		int addPower = _msg.addPower;
		int addDefence = _msg.addDefence;
		int mZipNum = _msg.zipNum;
		long comat_ef = _msg.ce;
		int bagType = _bagType;
		switch (bagType)
		{
		case 1:
			// Removal: the old type id is read before the entry is dropped so that RemoveFromDic
			// can clear it. If the slot was already empty, 0 is passed.
			if (mTypeID <= 0)
			{
				int mTypeID2 = 0;
				object oldItem;
				if (this.mMainCharacter.mItems.TryGetValue(mPosition, out oldItem))
				{
					mTypeID2 = (oldItem as InterMsg.InterItem).mTypeID;
					this.mMainCharacter.mItems.Remove(mPosition);
				}
				this.RemoveFromDic(mPosition, mTypeID2);
			}
			else
			{
				InterMsg.InterItem interItem;
				object oldItem;
				// An existing InterItem is reused and updated in place, so anything holding the
				// same object sees the new values. Count bookkeeping subtracts the old stack and
				// adds the new one: replacing type 100 with a stack of 3 by type 100 with a stack
				// of 5 gives a net +2, and a type change moves the count from one id to the other.
				// Positions in [0, BagSize()) use the bag counters, card positions use the card
				// counters, and any other position changes no count.
				if (this.mMainCharacter.mItems.TryGetValue(mPosition, out oldItem))
				{
					interItem = (oldItem as InterMsg.InterItem);
					if (0 <= mPosition && mPosition < InterItemDef.BagSize())
					{
						this.BagItemNumReduce(interItem.mTypeID, interItem.mZipNum);
						this.BagItemNumAdd(mTypeID, mZipNum);
					}
					else if (InterItemDef.IsCardItem(mPosition))
					{
						this.CardItemNumReduce(interItem.mTypeID, interItem.mZipNum);
						this.CardItemNumAdd(mTypeID, mZipNum);
					}
				}
				else
				{
					// A slot that held no item only adds its new stack count.
					interItem = new InterMsg.InterItem();
					if (0 <= mPosition && mPosition < InterItemDef.BagSize())
					{
						this.BagItemNumAdd(mTypeID, mZipNum);
					}
					else if (InterItemDef.IsCardItem(mPosition))
					{
						this.CardItemNumAdd(mTypeID, mZipNum);
					}
				}
				interItem.mBagType = bagType;
				interItem.mPosition = mPosition;
				interItem.mTypeID = mTypeID;
				interItem.mDuraMax = durationMax;
				interItem.mDuration = duration;
				interItem.mValidation = validation;
				interItem.mRemainTime = remainTime;
				interItem.mItemFlags = mItemFlags;
				interItem.show_flags = show_flags;
				interItem.addPower = addPower;
				interItem.addDefence = addDefence;
				interItem.mZipNum = mZipNum;
				interItem.mComat_effectiveness = comat_ef;
				interItem.serverEquipCE = _msg.equipCE;
				interItem.mCreateTime = _msg.createTime;
				interItem._DB = JsonDB.Get_itemdefDB(interItem.mTypeID);
				// Any exception from the mItemDesp2 lookup is swallowed. mSubType then keeps its
				// previous value for a reused item, or the default for a new one.
				try
				{
					interItem.mSubType = InterClient.mItemDesp2[interItem.mTypeID]._DB._sub_type;
				}
				catch
				{
				}
				this.mMainCharacter.mItems[mPosition] = interItem;
				this.AddToDic(mPosition, interItem);
				// Changing an equipped or spirit-equipped slot also broadcasts
				// Msg_EquipListUpdate_update with "dressequip".
				if (EquipUtil.IsItemEquiping(mPosition) || EquipUtil.IsItemInSpiritEquip(mPosition))
				{
					MsgDispatch.SendMsg<string, bool>(MsgID.Msg_EquipListUpdate_update, "dressequip", true);
				}
			}
			// Item_Add is sent for removals as well as additions; a typeID of zero or less marks a
			// removal. clientmsg is always 0 here.
			Dictionary<string, int> dictionary = new Dictionary<string, int>
			{
				{
					"position",
					mPosition
				},
				{
					"show_flags",
					show_flags
				},
				{
					"typeID",
					mTypeID
				},
				{
					"bagType",
					bagType
				},
				{
					"clientmsg",
					0
				}
			};
			// Emptying a slot also drops any refine list cached for that position, so an item
			// placed there later does not inherit it.
			if (mTypeID <= 0 && this.mEquipRefineDataDic.ContainsKey((long)mPosition))
			{
				this.mEquipRefineDataDic.Remove((long)mPosition);
			}
			this.dispatchMsg(MessageID.Item_Add, dictionary, false);
			break;
		case 2:
		{
			// Union depot slots follow the same add, replace and remove rules, but keep no stack
			// counters, send no equip update and do not set serverEquipCE. Removing an absent
			// position is a no-op.
			if (mTypeID <= 0)
			{
				this.UnionDepotItemDic.Remove(mPosition);
			}
			else
			{
				InterMsg.InterItem interItem2;
				if (!this.UnionDepotItemDic.TryGetValue(mPosition, out interItem2))
				{
					interItem2 = new InterMsg.InterItem();
				}
				interItem2.mBagType = bagType;
				interItem2.mPosition = mPosition;
				interItem2.mTypeID = mTypeID;
				interItem2.mDuraMax = durationMax;
				interItem2.mDuration = duration;
				interItem2.mValidation = validation;
				interItem2.mRemainTime = remainTime;
				interItem2.mItemFlags = mItemFlags;
				interItem2.show_flags = show_flags;
				interItem2.addPower = addPower;
				interItem2.addDefence = addDefence;
				interItem2.mZipNum = mZipNum;
				interItem2.mComat_effectiveness = comat_ef;
				interItem2.mCreateTime = _msg.createTime;
				interItem2._DB = JsonDB.Get_itemdefDB(interItem2.mTypeID);
				try
				{
					interItem2.mSubType = InterClient.mItemDesp2[interItem2.mTypeID]._DB._sub_type;
				}
				catch
				{
				}
				this.UnionDepotItemDic[mPosition] = interItem2;
			}
			this.dispatchMsg(MessageID.Item_Add, new Dictionary<string, int>
			{
				{
					"position",
					mPosition
				},
				{
					"show_flags",
					show_flags
				},
				{
					"typeID",
					mTypeID
				},
				{
					"bagType",
					bagType
				},
				{
					"clientmsg",
					0
				}
			}, false);
			break;
		}
		}
	}

	/// <summary>
	/// Copies strengthening values onto the item already stored at the position. Nothing changes
	/// and no Item_Strong_Update is sent when the bag type is not 1 or 2, when the slot is empty,
	/// or when the stored type id differs from the message's, so the data is only applied to the
	/// item it was sent for.
	/// </summary>
	private void parseStrongData(int _bagType, int _typeId, int _pos, StrongData _msg)
	{
		if (InterClient.__Hotfix0_parseStrongData != null)
		{
			InterClient.__Hotfix0_parseStrongData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int mTypeID = _typeId;
		int mPosition = _pos;
		int mBagType = _bagType;
		int upgradeCount = _msg.upgradeCount;
		int subUpgradeCount = _msg.subUpgradeCount;
		long strongVitality = _msg.strongVitality;
		int strongDef = _msg.strongDef;
		int strongMDef = _msg.strongMDef;
		int strongPower = _msg.strongPower;
		int strongAccuracy = _msg.strongAccuracy;
		int strongDodge = _msg.strongDodge;
		int strongCritRate = _msg.strongCritRate;
		int strongAntiCritRate = _msg.strongAntiCritRate;
		int bagType = _bagType;
		if (bagType == 1)
		{
			if (this.mMainCharacter.mItems.ContainsKey(mPosition))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)this.mMainCharacter.mItems[mPosition];
				if (interItem.mTypeID == mTypeID)
				{
					interItem.mBagType = mBagType;
					interItem.mUpgradeCount = upgradeCount;
					interItem.mSubUpgradeCount = subUpgradeCount;
					interItem.mStrongVitality = strongVitality;
					interItem.mStrongDef = strongDef;
					interItem.mStrongMDef = strongMDef;
					interItem.mStrongPower = strongPower;
					interItem.mStrongAccuracy = strongAccuracy;
					interItem.mStrongDodge = strongDodge;
					interItem.mStrongCritRate = strongCritRate;
					interItem.mStrongAntiCritRate = strongAntiCritRate;
					this.dispatchMsg(MessageID.Item_Strong_Update, interItem, false);
					return;
				}
			}
		}
		else if (bagType == 2 && this.UnionDepotItemDic.ContainsKey(mPosition))
		{
			InterMsg.InterItem interItem2 = this.UnionDepotItemDic[mPosition];
			if (interItem2.mTypeID == mTypeID)
			{
				interItem2.mBagType = mBagType;
				interItem2.mUpgradeCount = upgradeCount;
				interItem2.mSubUpgradeCount = subUpgradeCount;
				interItem2.mStrongVitality = strongVitality;
				interItem2.mStrongDef = strongDef;
				interItem2.mStrongMDef = strongMDef;
				interItem2.mStrongPower = strongPower;
				interItem2.mStrongAccuracy = strongAccuracy;
				interItem2.mStrongDodge = strongDodge;
				interItem2.mStrongCritRate = strongCritRate;
				interItem2.mStrongAntiCritRate = strongAntiCritRate;
				this.dispatchMsg(MessageID.Item_Strong_Update, interItem2, false);
			}
		}
	}

	/// <summary>
	/// Uses the same lookup and type-id check as parseStrongData, then copies the six wash-pray
	/// value and flag pairs slot by slot and sends Item_WashPray_Update carrying the item itself.
	/// </summary>
	private void parseWashPrayData(int _bagType, int _typeId, int _pos, WashPrayData _msg)
	{
		if (InterClient.__Hotfix0_parseWashPrayData != null)
		{
			InterClient.__Hotfix0_parseWashPrayData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int mTypeID = _typeId;
		int mPosition = _pos;
		int mBagType = _bagType;
		int washPrayAdd = _msg.washPrayAdd1;
		int washPrayflags = _msg.washPrayflags1;
		int washPrayAdd2 = _msg.washPrayAdd2;
		int washPrayflags2 = _msg.washPrayflags2;
		int washPrayAdd3 = _msg.washPrayAdd3;
		int washPrayflags3 = _msg.washPrayflags3;
		int washPrayAdd4 = _msg.washPrayAdd4;
		int washPrayflags4 = _msg.washPrayflags4;
		int washPrayAdd5 = _msg.washPrayAdd5;
		int washPrayflags5 = _msg.washPrayflags5;
		int washPrayAdd6 = _msg.washPrayAdd6;
		int washPrayflags6 = _msg.washPrayflags6;
		int bagType = _bagType;
		if (bagType == 1)
		{
			if (this.mMainCharacter.mItems.ContainsKey(mPosition))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)this.mMainCharacter.mItems[mPosition];
				if (interItem.mTypeID == mTypeID)
				{
					interItem.mBagType = mBagType;
					interItem.mWashPrayAdd1 = washPrayAdd;
					interItem.mWashPrayflags1 = washPrayflags;
					interItem.mWashPrayAdd2 = washPrayAdd2;
					interItem.mWashPrayflags2 = washPrayflags2;
					interItem.mWashPrayAdd3 = washPrayAdd3;
					interItem.mWashPrayflags3 = washPrayflags3;
					interItem.mWashPrayAdd4 = washPrayAdd4;
					interItem.mWashPrayflags4 = washPrayflags4;
					interItem.mWashPrayAdd5 = washPrayAdd5;
					interItem.mWashPrayflags5 = washPrayflags5;
					interItem.mWashPrayAdd6 = washPrayAdd6;
					interItem.mWashPrayflags6 = washPrayflags6;
					this.dispatchMsg(MessageID.Item_WashPray_Update, interItem, false);
					return;
				}
			}
		}
		else if (bagType == 2 && this.UnionDepotItemDic.ContainsKey(mPosition))
		{
			InterMsg.InterItem interItem2 = this.UnionDepotItemDic[mPosition];
			if (interItem2.mTypeID == mTypeID)
			{
				interItem2.mBagType = mBagType;
				interItem2.mWashPrayAdd1 = washPrayAdd;
				interItem2.mWashPrayflags1 = washPrayflags;
				interItem2.mWashPrayAdd2 = washPrayAdd2;
				interItem2.mWashPrayflags2 = washPrayflags2;
				interItem2.mWashPrayAdd3 = washPrayAdd3;
				interItem2.mWashPrayflags3 = washPrayflags3;
				interItem2.mWashPrayAdd4 = washPrayAdd4;
				interItem2.mWashPrayflags4 = washPrayflags4;
				interItem2.mWashPrayAdd5 = washPrayAdd5;
				interItem2.mWashPrayflags5 = washPrayflags5;
				interItem2.mWashPrayAdd6 = washPrayAdd6;
				interItem2.mWashPrayflags6 = washPrayflags6;
				this.dispatchMsg(MessageID.Item_WashPray_Update, interItem2, false);
			}
		}
	}

	/// <summary>
	/// Keeps the refine id list for each position in mEquipRefineDataDic. The bag type and type id
	/// are ignored, so every bag type writes to the same position keys. A non-empty list replaces
	/// the cached one, and an empty list removes the entry; removing an absent key is a no-op. No
	/// message is sent.
	/// </summary>
	private void parseRefineData(int _bagType, int _typeId, int _pos, RefineData _msg)
	{
		if (InterClient.__Hotfix0_parseRefineData != null)
		{
			InterClient.__Hotfix0_parseRefineData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int posi = _pos;
		int count = _msg.refineIdList.Count;
		List<int> refineTypeIds = _msg.refineIdList;
		if (count > 0)
		{
			if (this.mEquipRefineDataDic.ContainsKey((long)posi))
			{
				this.mEquipRefineDataDic[(long)posi] = refineTypeIds;
			}
			else
			{
				this.mEquipRefineDataDic.Add((long)posi, refineTypeIds);
			}
		}
		else
		{
			this.mEquipRefineDataDic.Remove((long)posi);
		}
	}

	/// <summary>
	/// Sets mPurifyLevel on the matching item and sends Item_Purify_Update with the position, type
	/// id, bag type and level in a dictionary rather than the item. Unlike the strong and wash-pray
	/// handlers, it also skips a null entry stored at the position.
	/// </summary>
	private void parsePurifyData(int _bagType, int _typeId, int _pos, PurifyData _msg)
	{
		if (InterClient.__Hotfix0_parsePurifyData != null)
		{
			InterClient.__Hotfix0_parsePurifyData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int mTypeID = _typeId;
		int mPosition = _pos;
		int mBagType = _bagType;
		int purifyLevel = _msg.purifyLevel;
		int bagType = _bagType;
		if (bagType == 1)
		{
			if (this.mMainCharacter.mItems.ContainsKey(mPosition))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)this.mMainCharacter.mItems[mPosition];
				if (interItem != null && interItem.mTypeID == mTypeID)
				{
					interItem.mPurifyLevel = purifyLevel;
					this.dispatchMsg(MessageID.Item_Purify_Update, new Dictionary<string, int>
					{
						{
							"position",
							mPosition
						},
						{
							"typeID",
							mTypeID
						},
						{
							"bagType",
							mBagType
						},
						{
							"purifyLevel",
							purifyLevel
						}
					}, false);
				}
			}
		}
		else if (bagType == 2 && this.UnionDepotItemDic.ContainsKey(mPosition))
		{
			InterMsg.InterItem interItem2 = this.UnionDepotItemDic[mPosition];
			if (interItem2 != null && interItem2.mTypeID == mTypeID)
			{
				interItem2.mPurifyLevel = purifyLevel;
				this.dispatchMsg(MessageID.Item_Purify_Update, new Dictionary<string, int>
				{
					{
						"position",
						mPosition
					},
					{
						"typeID",
						mTypeID
					},
					{
						"bagType",
						mBagType
					},
					{
						"purifyLevel",
						purifyLevel
					}
				}, false);
			}
		}
	}

	/// <summary>
	/// Applies the key/value parameters of an ExtraData block to one item and sends a single
	/// Item_Extra_Update at the end. The bag type decides where the target is found: 1 in mItems, 2
	/// in the union depot, 3 in the consignment table on Global.mInterClient by consignment id, and
	/// 4 in the mini ghost identified by srcId. For any other bag type, or a missing item, the
	/// target stays null; the parameters are still walked but write nothing, and no message is
	/// sent.
	/// </summary>
	private void parseExtraData(int _bagType, int _typeId, int _pos, ExtraData _msg)
	{
		if (InterClient.__Hotfix0_parseExtraData != null)
		{
			InterClient.__Hotfix0_parseExtraData(this, _bagType, _typeId, _pos, _msg);
			return;
		}
		int posi = _pos;
		int bagType = _bagType;
		long consignItemId = _msg.ullZipConsignmentItemId;
		uint srcId = _msg.srcId;
		InterMsg.InterItem interItem = null;
		object storedItem;
		switch (bagType)
		{
		case 1:
			if (this.mMainCharacter.mItems.TryGetValue(posi, out storedItem))
			{
				interItem = (storedItem as InterMsg.InterItem);
			}
			break;
		case 2:
			this.UnionDepotItemDic.TryGetValue(posi, out interItem);
			break;
		case 3:
			// A consignment lookup needs a positive id and a non-null table; otherwise the target
			// stays null.
			if (consignItemId > 0L && Global.mInterClient.mConsignEquipInfoMsgTb != null && Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(consignItemId))
			{
				interItem = Global.mInterClient.mConsignEquipInfoMsgTb[consignItemId];
			}
			break;
		case 4:
		{
			InterMsg.InterGhost interGhost;
			object ghostItem;
			if (this.mMap.mMiniGhosts.TryGetValue(srcId, out interGhost) && interGhost.mInfoItems.TryGetValue(posi, out ghostItem))
			{
				interItem = (ghostItem as InterMsg.InterItem);
			}
			break;
		}
		}
		// These fields are reset before the parameters are read, so a field whose key is absent
		// from this block ends up zero or false instead of keeping an old value. mUpgradeCount,
		// mSubUpgradeCount, mLevel and mCapeDataParam are not reset and keep their values when
		// their keys are absent.
		if (interItem != null)
		{
			interItem.mSpiritLevel = 0;
			interItem.mPetExp = 0;
			interItem.mPetLockFlag = false;
			interItem.mPetUpgradeCount = 0;
			interItem.mPetMainAttributeKey = 0;
			interItem.mSuitFlag = 0;
			interItem.mExcellentStar = 0;
		}
		for (int i = 0; i < _msg.paramInfoList.Count; i++)
		{
			int paramKey = _msg.paramInfoList[i].key;
			int count = _msg.paramInfoList[i].kvList.Count;
			switch (paramKey)
			{
			// Key 2: sub key 101 sets mSpiritLevel, and when 101 repeats the last pair wins.
			case 2:
			{
				int j = 0;
				while (j < count)
				{
					int subKey = _msg.paramInfoList[i].kvList[j].subKey;
					string value = _msg.paramInfoList[i].kvList[j].value;
					if (subKey == 101 && interItem != null)
					{
						interItem.mSpiritLevel = value.AFToInt(0);
					}
					j++;
				}
				continue;
			}
			// Key 3 collects the pet values into locals first, so sub keys missing from the list
			// write 0 or false. The lock flag is true only when the value converts to exactly 1.
			case 3:
			{
				bool petLocked = false;
				int petUpgradeCount = 0;
				int petMainAttrKey = 0;
				int petExp = 0;
				for (int j = 0; j < count; j++)
				{
					int subKey = _msg.paramInfoList[i].kvList[j].subKey;
					string value = _msg.paramInfoList[i].kvList[j].value;
					switch (subKey)
					{
					case 101:
						petLocked = (value.AFToInt(0) == 1);
						break;
					case 102:
						petUpgradeCount = value.AFToInt(0);
						break;
					case 103:
						petMainAttrKey = value.AFToInt(0);
						break;
					case 104:
						petExp = value.AFToInt(0);
						break;
					}
				}
				if (interItem != null)
				{
					interItem.mPetLockFlag = petLocked;
					interItem.mPetUpgradeCount = petUpgradeCount;
					interItem.mPetMainAttributeKey = petMainAttrKey;
					interItem.mPetExp = petExp;
				}
				continue;
			}
			// Key 5: an empty list clears mSuitFlag. Otherwise sub key 100 sets mSuitFlag, 101
			// sets mUpgradeCount and 102 sets mSubUpgradeCount, and other sub keys are ignored.
			case 5:
				if (count == 0)
				{
					if (interItem != null)
					{
						interItem.mSuitFlag = 0;
					}
				}
				else
				{
					for (int j = 0; j < count; j++)
					{
						int subKey = _msg.paramInfoList[i].kvList[j].subKey;
						string value = _msg.paramInfoList[i].kvList[j].value;
						if (subKey != 100)
						{
							if (subKey != 101)
							{
								if (subKey == 102)
								{
									if (interItem != null)
									{
										interItem.mSubUpgradeCount = value.AFToInt(0);
									}
								}
							}
							else if (interItem != null)
							{
								interItem.mUpgradeCount = value.AFToInt(0);
							}
						}
						else if (interItem != null)
						{
							interItem.mSuitFlag = value.AFToInt(0);
						}
					}
				}
				continue;
			// Key 7: sub key 201 sets mExcellentStar; other sub keys are ignored.
			case 7:
			{
				for (int k = 0; k < count; k++)
				{
					int subKey = _msg.paramInfoList[i].kvList[k].subKey;
					string value = _msg.paramInfoList[i].kvList[k].value;
					if (subKey == 201 && interItem != null)
					{
						interItem.mExcellentStar = value.AFToInt(0);
					}
				}
				continue;
			}
			// Key 11 replaces mCapeDataParam with a fresh object each time it appears, so values
			// from an earlier block or an earlier key 11 entry are dropped. With no target item
			// the whole key is skipped.
			case 11:
			{
				if (interItem == null)
				{
					continue;
				}
				interItem.mCapeDataParam = new UtilCapeDataParam();
				for (int l = 0; l < count; l++)
				{
					int subKey = _msg.paramInfoList[i].kvList[l].subKey;
					string value = _msg.paramInfoList[i].kvList[l].value;
					switch (subKey)
					{
					case 1:
						interItem.mCapeDataParam.level = value.AFToInt(0);
						break;
					case 2:
						interItem.mCapeDataParam.exp = value.AFToInt(0);
						break;
					// Sub keys 3 and 5 hold entries separated by '|', each written
					// 'type;value;index' with an optional fourth field temp that defaults to 0.
					// Entries with fewer than three fields are skipped. For example,
					// "1;500;2|3;40;1;7|9" yields (1, 500, 2, 0) and (3, 40, 1, 7) and drops "9".
					case 3:
						interItem.mCapeDataParam.washDataList.Clear();
						if (!string.IsNullOrEmpty(value))
						{
							foreach (string input in value.Split(new char[]
							{
								'|'
							}))
							{
								string[] array = input.Split(new char[]
								{
									';'
								});
								if (array.Length > 2)
								{
									int type = array[0].AFToInt(0);
									long washValue = array[1].AFToInt64(0L);
									int index = array[2].AFToInt(0);
									int temp = 0;
									if (array.Length > 3)
									{
										temp = array[3].AFToInt(0);
									}
									UtilCapeWashDataParam item = new UtilCapeWashDataParam(type, washValue, index, temp);
									interItem.mCapeDataParam.washDataList.Add(item);
								}
							}
						}
						break;
					case 4:
						interItem.mCapeDataParam.washPower = value.AFToInt64(0L);
						break;
					case 5:
						interItem.mCapeDataParam.washDataTempList.Clear();
						if (!string.IsNullOrEmpty(value))
						{
							foreach (string input2 in value.Split(new char[]
							{
								'|'
							}))
							{
								string[] array2 = input2.Split(new char[]
								{
									';'
								});
								if (array2.Length > 2)
								{
									int type2 = array2[0].AFToInt(0);
									long washValue = array2[1].AFToInt64(0L);
									int index2 = array2[2].AFToInt(0);
									int temp2 = 0;
									if (array2.Length > 3)
									{
										temp2 = array2[3].AFToInt(0);
									}
									UtilCapeWashDataParam item2 = new UtilCapeWashDataParam(type2, washValue, index2, temp2);
									interItem.mCapeDataParam.washDataTempList.Add(item2);
								}
							}
						}
						break;
					case 6:
						interItem.mCapeDataParam.washTempPower = value.AFToInt64(0L);
						break;
					// Sub keys 101 to 104 append to capeAttrPosLevel in the order they arrive, so
					// a value's index in the list follows the pair order, not the sub key number.
					default:
						if (subKey == 101 || subKey == 102 || subKey == 103 || subKey == 104)
						{
							interItem.mCapeDataParam.capeAttrPosLevel.Add(value.AFToInt(0));
						}
						break;
					}
				}
				continue;
			}
			// Key 12 is the only case that leaves the switch with break and so reaches the mLevel
			// assignment below; every other case ends with continue.
			case 12:
				break;
			default:
				continue;
			}
			// mLevel comes from the first pair's value through Convert.ToInt32, whatever its sub
			// key. An empty kvList or a non-numeric value throws out of the method, and then no
			// Item_Extra_Update is sent for this block.
			if (interItem != null)
			{
				interItem.mLevel = Convert.ToInt32(_msg.paramInfoList[i].kvList[0].value);
			}
		}
		// Exactly one Item_Extra_Update is sent per block, after all keys have been applied.
		if (interItem != null)
		{
			this.dispatchMsg(MessageID.Item_Extra_Update, interItem, false);
		}
	}
}
