/*
 * Client-side pet state and rules: it keeps one PetData per configured pet, awakening state per
 * slave id, and comparison, equipment and red-point checks that read bag contents, character level
 * and config tables. Init rebuilds petDataDict from every pet_baseDB entry, and Dipsose clears
 * only that dictionary. InitPetAwakeState fills petAwakeStateDic, which CheckAwakeRedPoint and
 * GetSlaveAwakeLevel then read. The two Sorted functions are comparison delegates where a negative
 * result puts the left item first, and the message name constants are exposed as string keys for
 * dispatch.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
	public class PetSystemLogic : ModelBase
	{
		#region 委托模型

		public enum PetQuality
		{
			Blue = 1,
			Purple = 2,
			Orange = 3,
			Red = 4
		}

		#endregion

		#region 消息常量

		public const string UPDATE_PET_DATA = "PetSystemLogic_UPDATE_PET_DATA";
		public const string UPDATE_LEVEL_DATA = "PetSystemLogic_UPDATE_LEVEL_DATA";

		public const string UPDATE_TRAIN_DATA = "PetSystemLogic_UPDATE_TRAIN_DATA";
		public const string UPDATE_FOLLOW_STATUS = "PetSystemLogic_UPDATE_FOLLOW_STATUS";
		public const string UPDATE_EQUIP_HOLE_STATUS = "PetSystemLogic_UPDATE_EQUIP_HOLE_STATUS";
		public const string UPDATE_POWER_DATA = "PetSystemLogic_UPDATE_POWER_DATA";
		public const string UPDATE_SKILL_DATA = "PetSystemLogic_UPDATE_SKILL_DATA";
		public const string UPDATE_EQUIP_ATTRI_DATA = "PetSystemLogic_UPDATE_EQUIP_ATTRI_DATA";
		public const string UPDATE_FIGHT_STATUS = "PetSystemLogic_UPDATE_FIGHT_STATUS";
		public const string CLICK_INFO_ITEM = "PetSystemLogic_CLICK_INFO_ITEM";
		public const string CLICK_INFO_ITEM2 = "PetSystemLogic_CLICK_INFO_ITEM2";
		public const string CLICK_INFO_ITEM3 = "PetSystemLogic_CLICK_INFO_ITEM3";
		public const string CLICK_EQUIP_ITEM = "PetSystemLogic_CLICK_EQUIP_ITEM";
		public const string CLICK_EQUIP_ITEM2 = "PetSystemLogic_CLICK_EQUIP_ITEM2";
		public const string CLICK_EQUIP_ITEM3 = "PetSystemLogic_CLICK_EQUIP_ITEM3";
		public const string CLICK_BAG_ITEM = "PetSystemLogic_CLICK_BAG_ITEM";
		public const string CLICK_BAG_ITEM2 = "PetSystemLogic_CLICK_BAG_ITEM2";
		public const string CLICK_BAG_ITEM3 = "PetSystemLogic_CLICK_BAG_ITEM3";
		public const string DOUBLE_CLICK_BAG_ITEM = "PetSystemLogic_DOUBLE_CLICK_BAG_ITEM";
		public const string DOUBLE_CLICK_BAG_ITEM2 = "PetSystemLogic_DOUBLE_CLICK_BAG_ITEM2";
		public const string DOUBLE_CLICK_BAG_ITEM3 = "PetSystemLogic_DOUBLE_CLICK_BAG_ITEM3";
		public const string CLICK_BAG_TYP_ITEM = "PetSystemLogic_CLICK_BAG_TYP_ITEM";
		public const string CLICK_BAG_TYP_ITEM2 = "PetSystemLogic_CLICK_BAG_TYP_ITEM2";
		public const string CLICK_BAG_TYP_ITEM3 = "PetSystemLogic_CLICK_BAG_TYP_ITEM3";
		public const string CLICK_SKILL_ITEM = "PetSystemLogic_CLICK_SKILL_ITEM";
		public const string FRESH_SYSTEM_REDPOINT = "PetSystemLogic_FRESH_SYSTEM_REDPOINT";
		public const string SLAVEAWAKE_LEVEL_CHANGE = "PetSystemLogic_SlaveAwakeLevelChange";
		public const string SLAVEAWAKE_PANEL_DATA = "PetSystemLogic_SLAVEAWAKE_PANEL_DATA";
		public const string SLAVEAWAKE_WEAR_EQUIP_SUCC = "PetSystemLogic_SLAVEAWAKE_WEAR_EQUIP_SUCC";
		public const string INIT_PETFETTERDATA = "PetSystemLogic_INIT_PETFETTERDATA";
		public const string UPDATE_PETFETTERLV = "PetSystemLogic_UPDATE_PETFETTERLV";
		public const string UPDATE_PETALLATTRCHANGE = "PetSystemLogic_UPDATE_PETALLATTRCHANGE";
		public const string GUIDE_GuidePetEquipInClose_END = "PetSystemLogic_GUIDE_GuidePetEquipInClose_END";

		#endregion

		#region 属性

		/// <summary>
		/// Keyed by pet_baseDB._id and filled by Init; it is empty until Init runs and after
		/// Dipsose.
		/// </summary>
		public Dictionary<int, PetData> petDataDict;
		public Dictionary<int, int> playerSkillDict;

		#region 法宝觉醒

		/// <summary>
		/// Keyed by slave id; entries are created or overwritten by InitPetAwakeState and are kept
		/// across Dipsose.
		/// </summary>
		public Dictionary<int, PetAwakeState> petAwakeStateDic;

		#endregion

		#endregion

		#region 构造方法

		public PetSystemLogic()
		{
			petDataDict = new Dictionary<int, PetData>();
			playerSkillDict = new Dictionary<int, int>();

			#region 法宝觉醒

			petAwakeStateDic = new Dictionary<int, PetAwakeState>();

			#endregion
		}

		#endregion

		#region 方法

		/// <summary>
		/// 排序宠物列表
		/// </summary>
		public int SortedPetInfoFunc(PetData left, PetData right)
		{
			var sort = 0;

			//未召唤的蛋在后面
			if (left.sSlaveInfo == null && right.sSlaveInfo == null)
			{
				var has_left = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(left.pet_baseDB._egg_id, 1, false, false);
				var has_right = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(right.pet_baseDB._egg_id, 1, false, false);

				// Bool comparison where true sorts above false, so a pet whose egg is in the bag
				// comes before one whose egg is not.
				sort = has_right.CompareTo(has_left);

				if (sort == 0)
				{
					//根据star排序
					sort = right.pet_baseDB._quality.CompareTo(left.pet_baseDB._quality);

					if (sort == 0)
					{
						//根据蛋的数量排序
						var rightNum = InterItemDef.GetItemNumInBag(right.pet_baseDB._egg_id);
						sort = rightNum.CompareTo(InterItemDef.GetItemNumInBag(left.pet_baseDB._egg_id));

						if (sort == 0)
						{
							//根据petid排序
							sort = left.pet_baseDB._id.CompareTo(right.pet_baseDB._id);
						}
					}
				}
			}
			else
			{
				// Only one side has slave info here; the summoned one is placed first by returning
				// ±1, so the tie-break chain below runs only when both sides have slave info.
				if (left.sSlaveInfo == null)
				{
					sort = 1; //已召唤在前
				}
				else if (right.sSlaveInfo == null)
				{
					sort = -1;
				}
				else
				{
					sort = right.sSlaveInfo.slaveExtraDataList.nState.CompareTo(left.sSlaveInfo.slaveExtraDataList.nState);
				}

				// Each tie-break is descending (right compared to left) except the final id, which
				// is ascending so equal pets still get a stable order.
				if (sort == 0)
				{
					sort = right.sSlaveInfo.slaveExtraDataList.nState.CompareTo(left.sSlaveInfo.slaveExtraDataList.nState);
					if (sort == 0)
					{
						//按星级排序
						sort = right.pet_baseDB._quality.CompareTo(left.pet_baseDB._quality);

						if (sort == 0)
						{
							//按战斗力排序
							sort = right.sSlaveInfo.slaveExtraDataList.nCE.CompareTo(left.sSlaveInfo.slaveExtraDataList.nCE);

							if (sort == 0)
							{
								//按id排序
								sort = left.pet_baseDB._id.CompareTo(right.pet_baseDB._id);
							}
						}
					}
				}
			}
			return sort;
		}

		/// <summary>
		/// 排序宠物背包
		/// </summary>
		public int SortedPetBagFunc(InterItem left, InterItem right)
		{
			//先根据剩余次数
			var sort = right.mPetUpgradeCount.CompareTo(left.mPetUpgradeCount);
			// Higher upgrade count first, then higher quality, then higher sub_type.
			if (sort == 0)
			{
				//根据star排序
				sort = right._DB._quality.CompareTo(left._DB._quality);

				if (sort == 0)
				{
					//根据sub_type排序
					sort = right._DB._sub_type.CompareTo(left._DB._sub_type);
				}
			}

			return sort;
		}


		#region 装备逻辑

		/// <summary>
		/// 排序装备背包对比
		/// </summary>
		public bool CompareTwoEquipQuality(InterItem left, InterItem right)
		{
			// True only when both items exist, share a sub_type and the left one has strictly
			// lower quality; equal quality returns false.
			return left != null && right != null && left._DB._sub_type == right._DB._sub_type && left._DB._quality < right._DB._quality;
		}

		/// <summary>
		/// 查找最佳装备
		/// </summary>
		public InterItem CheckBetterEquip(int quality, int sub_type)
		{
			InterItem result = null;
			// Starts from the caller's quality so only strictly better items qualify; with
			// equal-quality candidates the first one met in the dictionary is kept, and null means
			// nothing beats the given quality.
			var max = quality;
			foreach (var pair in Global.mInterClient.PetItemDic)
			{
				if (sub_type == pair.Value._DB._sub_type && max < pair.Value._DB._quality)
				{
					result = pair.Value;
					max = pair.Value._DB._quality;
				}
			}

			return result;
		}

		/// <summary>
		/// 是否可更换装备
		/// </summary>
		public bool CheckLowEquip(int petID, InterItem bagItem)
		{
			var petBaseDB = JsonDB.Get_pet_baseDB(petID);
			if (petBaseDB == null)
			{
				LoggerHelper.Debug("PetSystemLogic.CheckLowEquip，petBaseDB为空，petID:" + petID);
				return false;
			}

			// Slot key is the pet's base position plus the last two digits of the sub_type, e.g.
			// base 500 and sub_type 203 give key 503.
			var equipPos = petBaseDB._pet_equip_pos + (bagItem._DB._sub_type % 100);
			if (!Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out var tmp))
			{
				// An empty slot means any bag item counts as an upgrade.
				return true;
			}

			var equipItem = tmp as InterItem;

			if (bagItem._DB._sub_type == equipItem._DB._sub_type)
			{
				// Phase outranks quality: phase 3 quality 1 beats phase 2 quality 4, and quality
				// only decides when phases match; a different sub_type always returns false.
				if (bagItem._DB._phase > equipItem._DB._phase || (bagItem._DB._phase == equipItem._DB._phase && bagItem._DB._quality > equipItem._DB._quality))
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// 获取宠物品级相应颜色
		/// </summary>
		public PanelColor GetPetQualityColor(int petQuality)
		{
			var quality = (PetQuality) petQuality;
			switch (quality)
			{
				case PetQuality.Blue: return PanelColor.blue_light_3;
				case PetQuality.Purple: return PanelColor.purple_dark_10;
				case PetQuality.Orange: return PanelColor.yellow_light_4;
				case PetQuality.Red: return PanelColor.red_6;
				// Any value outside 1–4 falls back to white.
				default: return PanelColor.white_middle_8;
			}
		}

		public bool CheckEquipOpenStatus()
		{
			var configDB = JsonDB.Get_global_configDB("PET_EQUIP_HOLE_OPEN_LEVEL");
			if (configDB != null)
			{
				// When the config row is missing the feature counts as open; otherwise the
				// character level must reach the configured value.
				if (Global.mInterClient.mMainCharacter.mLevel < configDB._var.AFToInt(0))
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region 宠物觉醒

		public void InitPetAwakeState(int slave_id, int level, string equip_state)
		{
			// An existing entry is updated in place so the same PetAwakeState object stays in the
			// dictionary.
			if (petAwakeStateDic.ContainsKey(slave_id))
			{
				petAwakeStateDic[slave_id].slaveID = slave_id;
				petAwakeStateDic[slave_id].awakeLevel = level;
				petAwakeStateDic[slave_id].equipState = equip_state;

				return;
			}

			petAwakeStateDic.Add(slave_id, new PetAwakeState(slave_id, level, equip_state));
		}

		/// <summary>
		/// 法宝觉醒-红点检测
		/// </summary>
		public bool CheckAwakeRedPoint(int key, PetData petData)
		{
			// Both system-open checks must pass before any pet state is read.
			if (!SystemOpenUtil.CheckSystemOpen(108701) || !SystemOpenUtil.CheckUIDOpen("108701"))
			{
				return false;
			}

			var result = false;
			if (petData.sSlaveInfo != null)
			{
				var equip_state = "";
				var awake_level = 0;
				var slave_id = 0;
				// With no stored state the defaults give slave id 0 and awake level 0.
				if (petAwakeStateDic.TryGetValue(key, out var petAwakeState))
				{
					equip_state = petAwakeState.equipState;
					awake_level = petAwakeState.awakeLevel;
					slave_id = petAwakeState.slaveID;
				}

				var equipArr = equip_state.Split('|');

				var equipDict = new Dictionary<string, int>();

				for (var i = 0; i < equipArr.Length; i++)
				{
					var dbstring = equipArr[i].Split(';');
					if (dbstring.Length > 1)
					{
						equipDict[dbstring[0]] = dbstring[1].AFToInt(0);
					}
				}

				var awakeData = Global.GetSlaveAwakeDBBySlaveIdAndLv(slave_id, awake_level);
				// Needs config for the current level and at least four '|'-separated equipment
				// segments in the stored state.
				if (awakeData != null && equipArr.Length >= 4)
				{
					// A _next_level of 0 means there is no next level, so no red point is shown.
					var nextAwakeData = awakeData._next_level == 0
						? null
						: Global.GetSlaveAwakeDBBySlaveIdAndLv(slave_id, awakeData._next_level);
					if (nextAwakeData != null && petData.sSlaveInfo != null && awakeData._slave_level <= petData.sSlaveInfo.slaveExtraDataList.nLevel)
					{
						// Cost format is "id;count|id;count", e.g. "1001;5|1002;3" checks five of
						// one and three of the other; segments with fewer than two fields are
						// skipped and the first shortfall ends the scan with false.
						string[] costArr = awakeData._cost.Split('|');
						var isEnough = true;
						for (var i = 0; i < costArr.Length; i++)
						{
							var cost = costArr[i].Split(';');
							if (cost.Length > 1)
							{
								if (!CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(cost[0].AFToInt(0), cost[1].AFToInt(0), false,false))
								{
									isEnough = false;
									break;
								}
							}
						}

						result = isEnough;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// 返回宠物觉醒等级
		/// </summary>
		public int GetSlaveAwakeLevel(int slave_id)
		{
			var result = 0;

			// Returns 0 for slave ids that have no awakening state.
			if (petAwakeStateDic.ContainsKey(slave_id))
			{
				result = petAwakeStateDic[slave_id].awakeLevel;
			}

			return result;
		}

		#endregion

		#endregion

		#region 初始化宠物数据

		public override void Init()
		{
			// Clearing first keeps a repeated Init from hitting Add's duplicate-key exception; two
			// config rows sharing an _id would still throw.
			petDataDict.Clear();

			var PetDBList = new List<pet_baseDB>(JsonDB.pet_baseDBDict.Values);
			for (var i = 0; i < PetDBList.Count; i++)
			{
				var petBaseDB = PetDBList[i];

				// Each entry starts with null slave info, which the sorting and red-point code
				// read as not yet summoned.
				var petData = new PetData(null, petBaseDB);
				petDataDict.Add(petBaseDB._id, petData);
			}
		}

		#endregion

		#region 清空宠物数据

		public override void Dipsose()
		{
			// Only pet data is cleared; skill and awakening dictionaries keep their contents.
			petDataDict.Clear();
		}

		#endregion
	}
}
