/*
 * Takes wing system server messages, deserializes each stream with Global.ProtoDeserialize and
 * rebroadcasts the result through MsgDispatch under one of the class constants. Two handlers also
 * cache state: UpdateSystemDate resolves wingPlayerSystemDef, and UpdateRightDate rebuilds
 * attriDict. CheckCanUpgrade combines the cached grade with skill config tables and bag counts to
 * decide whether a skill can level up. CheckCanBreak compares a layer count with a configured
 * threshold. PetData and PetAwakeState are plain holders for pet records.
 */
namespace LogicLibrary
{
	using System;
	using System.Collections.Generic;
	using AllaNor;
	using UnityEngine;
	using System.IO;

	public class WingSystemLogic : ModelBase
	{
		public const string SYSTEM_DATE = "WingSystemLogic_SYSTEM_DATE";
		public const string AUTO_JJ_STATUS = "WingSystemLogic_AUTO_JJ_STATUS";
		public const string RIGHT_DATE = "WingSystemLogic_RIGHT_DATE";
		public const string AVATAR = "WingSystemLogic_AVATAR";
		public const string UPDATE_TIME = "WingSystemLogic_UPDATE_TIME";
		public const string UPDATE_MEDICAL_INFO = "WingSystemLogic_UPDATE_MEDICAL_INFO";
		public const string MEDICAL_RESULT = "WingSystemLogic_MEDICAL_RESULT";
		public const string UPDATE_SKILL_LIST = "WingSystemLogic_UPDATE_SKILL_LIST";


		/// <summary>
		/// Attribute code to value, refilled from scratch by each UpdateRightDate.
		/// </summary>
		public Dictionary<int, long> attriDict = new Dictionary<int, long>();
		/// <summary>
		/// Source of the current grade in CheckCanUpgrade; it stays null until a system message
		/// with a window param resolves it.
		/// </summary>
		public PlayerSystemDef wingPlayerSystemDef;


		public void UpdateSystemDate(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.funcsystem>(cmd);

			///玩法注册表赋值
			if (resp.windowparam.Count > 0)
			{
				// Only the first window param is used as the lookup key; an empty list keeps the
				// previous definition.
				int dbKey = resp.windowparam[0];
				DisplayGround.playerSystemDefDic.TryGetValue(dbKey, out wingPlayerSystemDef);
			}

			MsgDispatch.SendMsg(SYSTEM_DATE, resp);
		}

		public void UpdateMedicalInfo(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.SysMedicalInfo>(cmd);
			
			MsgDispatch.SendMsg(UPDATE_MEDICAL_INFO, resp);
		}

		public void OnMedicalResult(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.SysMedicalResult>(cmd);
			
			MsgDispatch.SendMsg(MEDICAL_RESULT, resp);
		}

		public void UpdateAutoStatus(Stream cmd)
		{
			// UpdateAutoStatus and UpdateTime ignore the stream and only raise their notice.
			MsgDispatch.SendMsg(AUTO_JJ_STATUS);
		}

		public void UpdateRightDate(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.SystemAttNtfy>(cmd);
			// Cleared before refilling so attributes absent from the new message disappear;
			// Dictionary.Add throws if one message repeats a code.
			attriDict.Clear();

			for(int i = 0; i < resp.Size; ++i)
			{
				funcsystem.singleAttribe single = resp.SystemAttr[i];
				attriDict.Add(single.attribeCode,single.attribeValue);
			}
			MsgDispatch.SendMsg(RIGHT_DATE, resp);
		}

		public void UpdateAvatar(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.SysAvatar> (cmd);

			MsgDispatch.SendMsg(AVATAR, resp);
		}

		public void UpdateTime(Stream cmd)
		{
			MsgDispatch.SendMsg(UPDATE_TIME);
		}

		public void UpdateSkillList(Stream cmd)
		{
			/// Proto消息解析
			var resp = Global.ProtoDeserialize<funcsystem.S_C_SystemSkillInfo>(cmd);

			MsgDispatch.SendMsg(UPDATE_SKILL_LIST, resp);
		}

		public string DataSplit(string _str, int index)
		{
			// Pads missing fields with "0": "3;5" at index 1 gives "5", and at index 2 gives "0".
			string[] strs = _str.Split(';');

			if (index >= strs.Length)
			{
				int oldLength = strs.Length;
				Array.Resize(ref strs, index + 1);
				for (int i = oldLength; i <= index; ++i)
				{
					strs[i] = "0";
				}
			}

			return strs[index];
		}

		public bool CheckCanUpgrade(int skillID, int skillLevel, InterMsg.InterSkill.ESkillType skillType)
		{
			int limtLevel = 0;
			DBVector2 needItem = new DBVector2(0, 0);
			// Level 0 means unlocking: every config row with this skill id is scanned, and the
			// last match sets the grade limit and the cost.
			if(skillLevel == 0)
			{
				foreach(KeyValuePair<int, playerSystemSkillDB> pair in JsonDB.playerSystemSkillDBDict)
				{
					if(pair.Value._skill_id == skillID)
					{
						if( pair.Value._active_condition.Length >= 1)
						{
							limtLevel = pair.Value._active_condition[0]._value;
						}
						if (pair.Value._active_consume.Length >= 1)
						{
							needItem = pair.Value._active_consume[0];
						}
					}
				}
			}
			else if(skillType == InterMsg.InterSkill.ESkillType.Active)
			{
				// Active skills set only a grade limit here; needItem stays (0,0), so the bag
				// check below does not constrain them.
				skilldefDB skillDB = SkillUtil.GetDefByIDAndLevel (skillID, skillLevel);
				if (skillDB != null)
				{
					limtLevel = int.Parse(DataSplit(skillDB._t_upgrade_limit, 0));
				}
			}
			else
			{
				bufftriggerDB skillDB = DisplayGround.GetBufftriggerDB(skillID, skillLevel);
				if (skillDB != null)
				{
					// A zero next level means no further level exists, so upgrading is refused at
					// once.
					if (skillDB._next_level == 0) { return false; }

					List<Vector2> config = Global.SplitItemConfig(skillDB._limit_cond);

					if (config.Count >= 1)
					{
						// The limit is the y component of the first parsed limit pair.
						limtLevel = (int)config[0].y;
					}
					if (skillDB._consume.Length >= 1)
					{
						needItem = skillDB._consume[0];
					}
				}
			}

			int curGrade = 0;
			if (wingPlayerSystemDef != null) { curGrade = wingPlayerSystemDef.grade; }

			int need = 0;
			int neednum = 0;
			// The item check applies only when the cost item is a known item definition; otherwise
			// need and neednum stay 0 and it passes.
			if (InterClient.mItemDesp2.TryGetValue(needItem._key, out InterMsg.InterItemDef value))
            {
                neednum = needItem._value;
                need = InterMsg.InterItemDef.GetItemNumInBag(needItem._key);
            }
			
			// Example: grade 5, limit 6 gives false; grade 6 with 3 items held and 2 needed gives
			// true.
			return curGrade >= limtLevel && need >= neednum;
		}

		public bool CheckCanBreak(int layerNum, int dbKey)
		{
			int limtLayerNum = GetBreakLayerNum(dbKey);

			return layerNum >= limtLayerNum;
		}

		public int GetBreakLayerNum(int dbKey)
		{
			// 0 when the row or its condition list is missing, so CheckCanBreak then accepts any
			// non-negative layer count.
			int limtLayerNum = 0;
			playersystem_lua_jsonDB pluginDb = JsonDB.Get_playersystem_lua_jsonDB(dbKey);
			if (pluginDb != null)
			{
				List<Vector2> config = Global.SplitItemConfig(pluginDb._upgrade_lv_condition);

				if (config.Count >= 1)
				{
					limtLayerNum = (int)config[0].y;
				}
			}
			return limtLayerNum;
		}
	}
	/// <summary>
	/// Pairs a pet's server info with its base config row.
	/// </summary>
	public  class PetData
	{
		public Slave.sSlaveInfo sSlaveInfo;
		public pet_baseDB pet_baseDB;

		public PetData(Slave.sSlaveInfo sSlaveInfo, pet_baseDB pet_baseDB)
		{
			this.sSlaveInfo = sSlaveInfo;
			this.pet_baseDB = pet_baseDB;
		}
	}
	/// <summary>
	/// Holds a pet's awake level and equip state string, keyed by slave id.
	/// </summary>
	public class PetAwakeState
    {
        public int slaveID;

        public int awakeLevel;

        public string equipState = "";

        public PetAwakeState(int slave_id, int level, string equip_state)
        {
            slaveID = slave_id;
            awakeLevel = level;
            equipState = equip_state;
        }
    }
}
