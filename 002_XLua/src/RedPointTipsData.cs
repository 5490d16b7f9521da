/*
 * Decides whether a red-point indicator id should be lit by walking a two-level id hierarchy from
 * configuration and then applying per-id rules to the client's character, bag and server flags.
 * HasRedPoint is the entry point: through InitDic it fills the static mainDic and subDic on first
 * use. CheckMain then sends each child of a main id through CheckSub, and CheckSub sends each of
 * its children through CheckRedPoint; at both levels the id's own rules are the fallback.
 * CheckRedPoint calls HasRedPoint again for icon entries, so the checks recurse. The equipment
 * helpers compare bag counts, level and gold against upgrade tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using InterMsg;
using LogicLibrary;
[XLua.Hotfix]
public class RedPointTipsData
{
	public const int R_VIP = 1229;
	/// <summary>
	/// Main id to child ids; CheckMain passes each child to CheckSub. Filled from config rows whose
	/// _type is 0.
	/// </summary>
	private static Dictionary<int, int[]> mainDic = new Dictionary<int, int[]>();
	/// <summary>
	/// Id to leaf ids that CheckRedPoint tests directly. Filled from _type 1 rows and from the two
	/// activity tables under keys 1093 and 1095.
	/// </summary>
	private static Dictionary<int, int[]> subDic = new Dictionary<int, int[]>();
	private static bool isInitRedPoint = false;
	private static void InitDic()
	{
		// LoadJsonInitDic ends by writing subDic keys 1093 and 1095 even when the config table has
		// no rows, so later calls skip the reload.
		if (mainDic.Count <= 0 && subDic.Count <= 0)
		{
			LoadJsonInitDic();
		}
		if (!isInitRedPoint)
		{
			isInitRedPoint = true;
		}
		LuaAddDic();
	}

	private static void RegisterClientRedPoint()
	{
	}

	private static void LoadJsonInitDic()
	{
		// Rows with an empty _value or another _type are skipped, and a later row with the same
		// _id replaces an earlier one.
		foreach (client_redPoint_configDB value in JsonDB.client_redPoint_configDBDict.Values)
		{
			if (value._type == 0)
			{
				if (value._value.Length != 0)
				{
					mainDic[value._id] = new int[value._value.Length];
					for (int j = 0; j < value._value.Length; j++)
					{
						mainDic[value._id][j] = value._value[j];
					}
				}
			}
			else if (value._type == 1 && value._value.Length != 0)
			{
				subDic[value._id] = new int[value._value.Length];
				for (int k = 0; k < value._value.Length; k++)
				{
					subDic[value._id][k] = value._value[k];
				}
			}
		}
		// These run after the loop, so they overwrite any config row that used id 1093 or 1095.
		InitDailyPageRedPointInfo();
		InitDailyTimelimitRedPointInfo();
	}

	private static void LuaAddDic()
	{
	}

	/// <summary>
	/// Example: with mainDic[5] = {7} and subDic[7] = {9}, the order is CheckRedPoint(9), then 7,
	/// then 5; CheckSub(5) then tests 5 again if all fail.
	/// </summary>
	public static bool HasRedPoint(int id)
	{
		InitDic();
		if (CheckMain(id))
		{
			return true;
		}
		return CheckSub(id);
	}

	private static bool CheckMain(int id)
	{
		if (mainDic.ContainsKey(id))
		{
			int[] array = mainDic[id];
			foreach (int id2 in array)
			{
				if (CheckSub(id2))
				{
					return true;
				}
			}
		}
		return CheckRedPoint(id);
	}

	private static bool CheckSub(int id)
	{
		if (subDic.ContainsKey(id))
		{
			int[] array = subDic[id];
			foreach (int id2 in array)
			{
				if (CheckRedPoint(id2))
				{
					return true;
				}
			}
		}
		return CheckRedPoint(id);
	}

	/// <summary>
	/// The rules are tried in order and the first matching branch returns. Ids 1051, 1052 and 1202
	/// fall through to the later checks when no slot qualifies, while 1130 and 1126 return false
	/// before mRedPointDic is read.
	/// </summary>
	private static bool CheckRedPoint(int id)
	{
		// For this id only the sub-icons with nPos 0 count, each through its own HasRedPoint;
		// mRedPointDic is never consulted.
		if (id == Global.mInterClient.HDUID)
		{
			foreach (int key in Global.mInterClient.mSubIcons.Keys)
			{
				if (Global.mInterClient.mSubIcons[key].nPos == 0 && HasRedPoint(key))
				{
					return true;
				}
			}
			return false;
		}
		// For an icon entry id, a child with nPanelAwardFlag 1 lights it, and so does a child
		// whose own HasRedPoint is true.
		if (Global.mInterClient.iconEnterIdDic.ContainsKey(id))
		{
			Dictionary<int, GameActivity.IconPic>.KeyCollection keys = Global.mInterClient.iconEnterIdDic[id].Keys;
			foreach (int item in keys)
			{
				if (Global.mInterClient.iconEnterIdDic[id][item].nPanelAwardFlag == 1)
				{
					return true;
				}
				if (HasRedPoint(item))
				{
					return true;
				}
			}
			return false;
		}
		// For any other id, it lights if the id appears as a child under some entry and carries
		// award flag 1 there.
		foreach (int key2 in Global.mInterClient.iconEnterIdDic.Keys)
		{
			if (Global.mInterClient.iconEnterIdDic[key2].ContainsKey(id) && Global.mInterClient.iconEnterIdDic[key2][id].nPanelAwardFlag == 1)
			{
				return true;
			}
		}
		if (id == 1130)
		{
			return false;
		}
		if (id == 1126)
		{
			return false;
		}
		if (id == 1051)
		{
			// These are mItems keys for the eight equipment slots. A missing key or failed cast
			// lands in the empty catch, and the loop moves to the next slot.
			int[] array = new int[8]
			{
				-4,
				-8,
				-6,
				-12,
				-10,
				-14,
				-18,
				-16
			};
			if (SystemOpenUtil.CheckUIDOpen("1051"))
			{
				foreach (int index in array)
				{
					try
					{
						InterItem it = (InterItem)Global.mInterClient.mMainCharacter.mItems[index];
						if (ShengJiePoint(it))
						{
							return true;
						}
					}
					catch
					{
					}
				}
			}
		}
		if (id == 1052 && SystemOpenUtil.CheckUIDOpen("1052"))
		{
			int[] array2 = new int[8]
			{
				-4,
				-8,
				-6,
				-12,
				-10,
				-14,
				-18,
				-16
			};
			foreach (int index2 in array2)
			{
				try
				{
					InterItem it2 = (InterItem)Global.mInterClient.mMainCharacter.mItems[index2];
					if (ShengPinPoint(it2))
					{
						return true;
					}
				}
				catch
				{
				}
			}
		}
		if ((id == 1235 && SystemOpenUtil.CheckUIDOpen("1235")) || (id == 123505 && SystemOpenUtil.CheckUIDOpen("123505")))
		{
			// A server flag of exactly 1 wins first; otherwise bag horse equipment is compared
			// against the equipped piece in the same position.
			if (Global.mInterClient.mRedPointDic.ContainsKey(id) && Global.mInterClient.mRedPointDic[id] == 1)
			{
				return true;
			}
			MountBasePanelViewData mountBasePanelViewData = ModelManager.Instance.Get<MountBasePanelViewData>();
			if (mountBasePanelViewData != null && mountBasePanelViewData.mountInfo != null)
			{
				int playerLvl = Global.mInterClient.mMainCharacter.mLevel;
				foreach (InterItem value in Global.mInterClient.BagItemDic.Values)
				{
					if (!InterItemDef.IsHorseEquip(value.mTypeID) || !EquipUtil.IsEnoughLevelToAuction(value._DB))
					{
						continue;
					}
					int positionInArray = InterItemDef.GetHorseEquipPosition(value.mTypeID);
					// An empty position with a qualifying bag item is enough.
					if (!Global.mInterClient.mMainCharacter.mItems.ContainsKey(positionInArray))
					{
						return true;
					}
					// Example: a bag item with serverEquipCE 0 and mComat_effectiveness 500 scores
					// 500; it beats an equipped piece with serverEquipCE 450.
					long itembag_CE = (value.serverEquipCE > 0) ? value.serverEquipCE : value.mComat_effectiveness;
					InterItem interItem = Global.mInterClient.mMainCharacter.mItems[positionInArray] as InterItem;
					long item_CE = (interItem.serverEquipCE > 0) ? interItem.serverEquipCE : interItem.mComat_effectiveness;
					if (itembag_CE > item_CE)
					{
						return true;
					}
				}
			}
			else
			{
				// Without mount data this id returns false, skipping the fashion and server-flag
				// checks.
				return false;
			}
		}
		if (id == 1202 && SystemOpenUtil.CheckUIDOpen("1202"))
		{
			int[] array3 = new int[8]
			{
				-4,
				-8,
				-6,
				-12,
				-10,
				-14,
				-18,
				-16
			};
			foreach (int index3 in array3)
			{
				try
				{
					InterItem it3 = (InterItem)Global.mInterClient.mMainCharacter.mItems[index3];
					if (RefinePoint(it3))
					{
						return true;
					}
				}
				catch
				{
				}
			}
		}
		if (id == 1047)
		{
			bool result = false;
			{
				foreach (KeyValuePair<int, InterItem> item2 in Global.mInterClient.BagItemDic)
				{
					// The check passes when the bag total for any listed material type reaches its
					// required number; this branch returns in either case.
					if (ModelManager.Instance.Get<MaterialSystemLogic>().materialTypeId_NeedNum.ContainsKey(item2.Value.mTypeID) && InterItemDef.GetItemNumInBag(item2.Value.mTypeID) >= ModelManager.Instance.Get<MaterialSystemLogic>().materialTypeId_NeedNum[item2.Value.mTypeID])
					{
						result = true;
						break;
					}
				}
				return result;
			}
		}
		if (id == 1301)
		{
			bool result2 = false;
			Dictionary<int, int> dictionary = new Dictionary<int, int>();
			foreach (KeyValuePair<int, InterItem> bagItem in Global.mInterClient.BagItemDic)
			{
				if (!InterItemDef.IsNormalEquip(bagItem.Value.mTypeID))
				{
					continue;
				}
				bool canMerge = false;
				foreach (KeyValuePair<int, List<int>> mergeType_Condition in ModelManager.Instance.Get<MaterialSystemLogic>().mergeType_Condition)
				{
					// Example: phase 2, quality 3 and star 1 give key 231.
					int mergeKey = bagItem.Value._DB._phase * 100 + bagItem.Value._DB._quality * 10 + bagItem.Value.mExcellentStar;
					if (mergeType_Condition.Value.Contains(mergeKey))
					{
						if (dictionary.ContainsKey(mergeKey))
						{
							// Stack sizes of bag equipment sharing a key are summed. Stacks of 1
							// and then 2 reach 3 on the second item, which ends both loops.
							dictionary[mergeKey] += bagItem.Value.mZipNum;
						}
						else
						{
							dictionary.Add(mergeKey, bagItem.Value.mZipNum);
						}
						if (dictionary[mergeKey] >= 3)
						{
							result2 = true;
							canMerge = true;
							break;
						}
					}
				}
				if (canMerge)
				{
					break;
				}
			}
			return result2;
		}
		// Fashion menu ids are decided by the fashion logic; everything else falls back to a
		// server flag above zero.
		FashionSurfacePanelLogic fashionSurfacePanelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
		if (fashionSurfacePanelLogic.IsMenuRedPoint(id))
		{
			return fashionSurfacePanelLogic.GetFashionMenuRedPointState(id);
		}
		if (Global.mInterClient.mRedPointDic.ContainsKey(id))
		{
			return Global.mInterClient.mRedPointDic[id] > 0;
		}
		return false;
	}

	/// <summary>
	/// Returns null when the id is not in the table, because the lookup exception is caught.
	/// </summary>
	private static PlayerSystemDef GetPlayerSystemMattri(int id)
	{
		PlayerSystemDef result;
		try
		{
			result = DisplayGround.playerSystemDefDic[id];
		}
		catch
		{
			result = null;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 when the type is absent.
	/// </summary>
	private static int GetPlayerSyatemID(int type)
	{
		int result;
		try
		{
			result = Global.mInterClient.mMainCharacter.mPlayerSystemDic[type];
		}
		catch
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns true as soon as any key from 2000 to 2119 exists in mItems and holds an InterItem;
	/// failed lookups are swallowed per key.
	/// </summary>
	public static bool BaoZangPoint()
	{
		try
		{
			for (int i = 2000; i < 2120; i++)
			{
				try
				{
					InterItem it = (InterItem)Global.mInterClient.mMainCharacter.mItems[i];
					return true;
				}
				catch
				{
				}
			}
			return false;
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// True when any bag item's definition matches the slot's material type and sub type 34, with a
	/// need level no higher than the character's and a refine price no higher than current gold.
	/// Exceptions are logged and give false.
	/// </summary>
	public static bool RefinePoint(InterItem it)
	{
		try
		{
			if (it != null)
			{
				int placeId = it.mPosition;
				int materialType = SelectCaiLiaoType(it);
				List<InterItem> list = new List<InterItem>(Global.mInterClient.BagItemDic.Values);
				int mLevel = Global.mInterClient.mMainCharacter.mLevel;
				int mGold = Global.mInterClient.mMainCharacter.mGold;
				for (int i = 0; i < list.Count; i++)
				{
					InterItemDef interItemDef = InterClient.mItemDesp2[list[i].mTypeID];
					if (interItemDef != null && interItemDef._DB._need_param == materialType && interItemDef._DB._sub_type == 34 && interItemDef._DB._need_level <= mLevel && interItemDef._DB._refine_price <= mGold)
					{
						return true;
					}
				}
				return false;
			}
			return false;
		}
		catch (Exception e)
		{
			LoggerHelper.Debug(e.ToString());
		}
		return false;
	}

	/// <summary>
	/// Positions outside these eight cases give 0.
	/// </summary>
	private static int SelectCaiLiaoType(InterItem it)
	{
		int result = 0;
		if (it != null)
		{
			switch (it.mPosition)
			{
			case -4:
				result = 2;
				break;
			case -8:
				result = 4;
				break;
			case -6:
				result = 3;
				break;
			case -10:
				result = 5;
				break;
			case -12:
				result = 6;
				break;
			case -14:
				result = 7;
				break;
			case -18:
				result = 9;
				break;
			case -16:
				result = 8;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the lowest polish value (each flag modulo 1000) across the first _pol_att_cnt wash
	/// flags, at most six. Example: _polished 50 with flags 12045 and 3060 gives 45 and 60, so the
	/// result is 45. It returns int.MaxValue when every value reaches _polished, when polishing
	/// does not apply, or when the item is null.
	/// </summary>
	public static int getPrayLevel(InterItem it, InterItemDef def)
	{
		int minPolish = int.MaxValue;
		bool allPolished = true;
		try
		{
			if (it != null)
			{
				if (def._DB._polished != 0 && def._DB._pol_att_cnt != 0)
				{
					int[] array = new int[6]
					{
						it.mWashPrayflags1,
						it.mWashPrayflags2,
						it.mWashPrayflags3,
						it.mWashPrayflags4,
						it.mWashPrayflags5,
						it.mWashPrayflags6
					};
					List<int> list = new List<int>();
					for (int i = 0; i < def._DB._pol_att_cnt; i++)
					{
						try
						{
							list.Add(array[i]);
						}
						catch
						{
						}
					}
					for (int j = 0; j < list.Count; j++)
					{
						int polish = list[j] % 1000;
						if (polish < def._DB._polished)
						{
							allPolished = false;
						}
						if (minPolish > polish)
						{
							minPolish = polish;
						}
					}
				}
			}
		}
		catch
		{
		}
		if (allPolished)
		{
			minPolish = int.MaxValue;
		}
		return minPolish;
	}

	/// <summary>
	/// Equipment upgrade readiness. Both requirement strings have the form "type;count", and empty
	/// or "0" means no requirement. Items not at a negative position pass once materials suffice.
	/// Equipped amulets compare the highest grade for the character's current avata, and other
	/// equipped items compare level against _need_level. The next item's _need_param is then
	/// checked against grade or rebirth level. Any exception gives false.
	/// </summary>
	public static bool ShengJiePoint(InterItem it, int systemtype = 0)
	{
		try
		{
			if (it != null)
			{
				InterItemDef interItemDef = InterClient.mItemDesp2[it.mTypeID];
				if (interItemDef._DB._can_up_l > 0 && (interItemDef._DB._need_job == 0 || interItemDef._DB._need_job == Global.mInterClient.mMainCharacter.mJob))
				{
					EquipUpgradeDB value = null;
					if (JsonDB.EquipUpgradeDBDict.TryGetValue(it.mTypeID, out value) && value._next_equip_id > 0)
					{
						bool enoughMat1 = false;
						string need_item = value._need_item;
						if (string.IsNullOrEmpty(need_item) || need_item == "0")
						{
							enoughMat1 = true;
						}
						else
						{
							// Example: "1001;3" requires three items of type 1001 besides this
							// one.
							string[] array = need_item.Split(';');
							int objtypeid = AFUtil.ParseInt(array[0]);
							int needNum = AFUtil.ParseInt(array[1]);
							enoughMat1 = (CountItemNum(objtypeid, it) >= needNum);
						}
						bool enoughMat2 = false;
						string need_equip = value._need_equip;
						if (string.IsNullOrEmpty(need_equip) || need_equip == "0")
						{
							enoughMat2 = true;
						}
						else
						{
							string[] array2 = need_equip.Split(';');
							int objtypeid2 = AFUtil.ParseInt(array2[0]);
							int needNum = AFUtil.ParseInt(array2[1]);
							enoughMat2 = (CountItemNum(objtypeid2, it) >= needNum);
						}
						if (enoughMat1 && enoughMat2)
						{
							int grade = 0;
							if (it.mPosition < 0)
							{
								if (InterItemDef.isAmulet(it.mTypeID))
								{
									int avata;
									if (Global.mInterClient.mMainCharacter.mPlayerSystem.TryGetValue(systemtype, out avata))
									{
										foreach (PlayerSystemDef systemDef in DisplayGround.playerSystemDefDic.Values)
										{
											if (systemDef.avata == avata && grade < systemDef.grade)
											{
												grade = systemDef.grade;
											}
										}
									}
								}
								else
								{
									grade = Global.mInterClient.mMainCharacter.mLevel;
								}
								if (grade < value._need_level)
								{
									return false;
								}
								return (!InterItemDef.isAmulet(it.mTypeID)) ? (Global.mInterClient.mMainCharacter.mRebornLevel >= InterClient.mItemDesp2[value._next_equip_id]._DB._need_param) : (grade >= InterClient.mItemDesp2[value._next_equip_id]._DB._need_param);
							}
							return true;
						}
					}
				}
			}
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Quality upgrade check using only _need_item; equipped items also need enough rebirth level
	/// for the next item.
	/// </summary>
	public static bool ShengPinPoint(InterItem it)
	{
		try
		{
			if (it != null && InterClient.mItemDesp2[it.mTypeID]._DB._can_up_q > 0)
			{
				EquipImproveDB value = null;
				if (JsonDB.EquipImproveDBDict.TryGetValue(it.mTypeID, out value))
				{
					string need_item = value._need_item;
					string[] array = need_item.Split(';');
					int objtypeid = AFUtil.ParseInt(array[0]);
					int validnum = AFUtil.ParseInt(array[1]);
					if (CountItemNum(objtypeid, it) >= validnum)
					{
						bool result;
						if (it.mPosition < 0)
						{
							result = (Global.mInterClient.mMainCharacter.mRebornLevel >= InterClient.mItemDesp2[value._next_equip_id]._DB._need_param);
						}
						else
						{
							result = true;
						}
						return result;
					}
				}
			}
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// True if the bag holds enough of the material for either make-config row 1 or row 2; a
	/// missing row ends in the catch and returns false.
	/// </summary>
	public static bool couldDaZao()
	{
		try
		{
			hjwq_make_configDB hjwq_make_configDB = JsonDB.Get_hjwq_make_configDB(1);
			hjwq_make_configDB hjwq_make_configDB2 = JsonDB.Get_hjwq_make_configDB(2);
			int itemNumInBag = InterItemDef.GetItemNumInBag(hjwq_make_configDB._need_item);
			return itemNumInBag >= hjwq_make_configDB._need_num || InterItemDef.GetItemNumInBag(hjwq_make_configDB2._need_item) >= hjwq_make_configDB2._need_num;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Example: a bag count of 5 for the type drops to 4 when the item itself is a stack of 1 in
	/// the bag, so an item is never counted as its own material.
	/// </summary>
	private static int CountItemNum(int typeid, InterItem it)
	{
		int count = 0;
		try
		{
			count = InterItemDef.GetItemNumInBag(typeid);
			if (it != null && InterItemDef.IsPosInBag(it.mPosition) && it.mTypeID == typeid)
			{
				count -= it.mZipNum;
			}
		}
		catch
		{
		}
		return count;
	}

	private static void InitDailyPageRedPointInfo()
	{
		int count = 0;
		List<int> list = new List<int>();
		foreach (ActivitywindowDB value in JsonDB.ActivitywindowDBDict.Values)
		{
			// Only activity window rows with an id from 100 to 299 contribute, in dictionary
			// enumeration order.
			if (100 <= value._id && value._id < 300)
			{
				count++;
				list.Add(value._RedUid);
			}
		}
		subDic[1093] = new int[count];
		for (int i = 0; i < subDic[1093].Length; i++)
		{
			subDic[1093][i] = list[i];
		}
	}

	private static void InitDailyTimelimitRedPointInfo()
	{
		int count = 0;
		List<int> list = new List<int>();
		foreach (bigdealDB value in JsonDB.bigdealDBDict.Values)
		{
			// Only rows whose _view is the string "1" contribute their _redPoint id.
			if (value._view == "1")
			{
				count++;
				list.Add(value._redPoint);
			}
		}
		subDic[1095] = new int[count];
		for (int i = 0; i < subDic[1095].Length; i++)
		{
			subDic[1095][i] = list[i];
		}
	}
}
