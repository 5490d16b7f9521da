/*
 * Client logic for a guild skill panel. Panel data and skill updates arrive as protobuf streams
 * and are rebroadcast through MsgDispatch, and the panel message also stores nInteriorLevel for
 * GetInteriorLevel. SendMsg sends the panel request and skill-id requests under "guild_skill".
 * InitSaveGuildSkillDb must run before GetGuild_SkillDB, because that lookup reads only the cache
 * it builds. Buff trigger rows are found by a scan and formatted into tip strings, and the
 * red-point check combines the learn and research checks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AllaNor;
using GuildSkill;

namespace LogicLibrary
{
	public class BangPaiSkillPanelLogic : ModelBase
	{
		//调试
		public const string debugLogTitle = "帮派技能==";

		/// <summary>
		/// Cache of skill config rows keyed as "skillId_level", filled by InitSaveGuildSkillDb and
		/// read by GetGuild_SkillDB.
		/// </summary>
		public Dictionary<string, guild_skillDB> allGuildSkillDb = new Dictionary<string, guild_skillDB>();

		//公会内部等级
		private int nInteriorLevel = 0;
		public int GetInteriorLevel
        {
			get
            {
				return nInteriorLevel;
            }
        }

		//		界面数据
		public void GuildSkillPanel(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				MyDebugLog("界面数据==返回为空");
				return;
			}
			var data = Global.ProtoDeserialize<S_C_GuildSkillPanel>(cmd);
			// Kept so that GetInteriorLevel reflects the last panel message received.
			nInteriorLevel = data.nInteriorLevel;
			MsgDispatch.SendMsg("RefreshLeftPanelInfo", data);
		}
		//		更新公会技能
		public void UpdateGuildSkill(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				MyDebugLog("更新公会技能==返回为空");
				return;
			}
			MyDebugLog("更新公会技能");
			var data = Global.ProtoDeserialize<S_C_UpdateGuildSkill>(cmd);
			MsgDispatch.SendMsg("RefreshRightPanelInfo", data);
		}

		//		发送消息
		public void SendMsg(int id, object param1 = null, object param2 = null)
		{
			switch (id)
			{
				case 100:
                {
					MyDebugLog("请求界面数据");
					Global.SendLuaMsg("guild_skill", id, "");
					break;
                }
				case 101:
				{
						int skillId = 0;
						// The request is dropped when param1 is null or does not parse as an
						// integer, and case 102 below follows the same rule.
						if (param1 != null && int.TryParse(param1.ToString(), out skillId))
                        {
							MyDebugLog("请求研究公会技能==SkillID==" + skillId.ToString());
							var data = new C_S_GuildStudyGuildSkill();
							data.nSkillId = skillId;
							Global.SendLuaMsg("guild_skill", id, data);

						}
				}
					break;
				case 102:
				{
						int skillId = 0;
						if (param1 != null && int.TryParse(param1.ToString(), out skillId))
                        {
							MyDebugLog("请求学习公会技能==SkillId==" + skillId.ToString());
							var data = new C_S_PlayerLearnGuildSkill();
							data.nSkillId = skillId;
							Global.SendLuaMsg("guild_skill", id, data);
						}
						break;
				}
			}
		}

		public void InitSaveGuildSkillDb()
        {
			// The cache is filled only while it is empty, so later calls reuse the first load.
			if (allGuildSkillDb.Count <= 0)
            {
				foreach (var item in JsonDB.guild_skillDBDict.Values)
                {
					// Key is id and level joined with a separator; for a repeated pair the first
					// one met is kept.
					string key = item._skillId.ToString() + "_" + item._level.ToString();
					if (!allGuildSkillDb.ContainsKey(key))
                    {
						allGuildSkillDb.Add(key, item);
                    }
				}
            }
        }


		//		根据技能id 和等级 获得该技能的数据(guild_skillDB)
		public guild_skillDB GetGuild_SkillDB(int skillId, int skillLv)
		{
			guild_skillDB db = null;
			// The key must be built exactly as in InitSaveGuildSkillDb; a pair that is not cached
			// returns null.
			string key = skillId.ToString() + "_" + skillLv.ToString();
			guild_skillDB targetDb;
			if (allGuildSkillDb.TryGetValue(key, out targetDb))
            {
				db = targetDb;
            }
			return db;
		}

		//		根据技能id 获取技能研究标签描述数据(buffdef_descDB)
		public buffdef_descDB GetBuffdef_DescDB(int skillId)
		{
			return JsonDB.Get_buffdef_descDB(skillId);
		}

		//		根据技能id和技能等级 获取技能等级对应的buff属性数据(bufftriggerDB)
		public bufftriggerDB GetBufftriggerDB(int skillId, int skillLv)
		{
			bufftriggerDB db = null;
			// Scans every trigger row and returns the first one, in dictionary enumeration order,
			// that matches both buff type and level, or null.
			foreach (var item in JsonDB.bufftriggerDBDict.Values)
			{
				if (item._buff_type_id == skillId && item._buff_level == skillLv)
				{
					db = item;
					break;
				}
			}
			return db;
		}

		//		获取研究某个技能属性的数值
		public string GetYanJiuAttr(int skillId, int skillLv, bool curIs = true)
		{
			string tip = "";
			bufftriggerDB db = GetBufftriggerDB(skillId, skillLv);
			if (db != null)
			{
				// Only the first attribute column is shown in the tip; GetLearnAttr formats the
				// same data with effect tip keys instead of life keys.
				string att = Global.GetAttributeName(db._attributecolumn[0]._key, false, 0, false, false);
				string val = db._attributecolumn[0]._value.ToString();

				if (curIs)
				{
					tip = Global.GetTip("BpSkill_CurLife", att, val);
				}
				else
				{
					tip = Global.GetTip("BpSkill_NextLife", att, val);
				}
			}
			return tip;
		}

		//		获取学习某个技能属性的数值
		public string GetLearnAttr(int skillId, int skillLv, bool curIs = true)
		{
			string tip = "";
			bufftriggerDB db = GetBufftriggerDB(skillId, skillLv);
			if (db != null)
			{
				string att = Global.GetAttributeName(db._attributecolumn[0]._key, false, 0, false, false);
				string val = db._attributecolumn[0]._value.ToString();

				if (curIs)
				{
					tip = Global.GetTip("BpSkill_CurEffect", att, val);
				}
				else
				{
					tip = Global.GetTip("BpSkill_NextEffect", att, val);
				}
			}
			return tip;
		}

		//		获取某个技能的红点状态
		public bool GetRedPointState(GuildSkill.GuildSkillNode skillData)
		{
			//判断能否学习或者研究
			return SkillIsCanLearn(skillData) || SkillIsCanYanJiu(skillData);
		}
		//		是否可以学习
		public bool SkillIsCanLearn(GuildSkill.GuildSkillNode skillData)
		{
			bool isShow = false;
			// Learning is possible only below nSkillStudyLv, and the cost is read from the config
			// row at the player's current level.
			if (skillData.nMySkillLv < skillData.nSkillStudyLv)
			{
				guild_skillDB db = GetGuild_SkillDB(skillData.nSkillId, skillData.nMySkillLv);
				if (db != null)
				{
					if (!string.IsNullOrEmpty(db._plyLearnConsume))
					{
						// The cost string is "itemId;amount"; for example, "1001;5" needs at least
						// 5 of item 1001.
						string[] perArray = db._plyLearnConsume.Split(new char[] { ';' });
						if (perArray.Length >= 2)
						{
							int itemId = 0;
							if (int.TryParse(perArray[0], out itemId))
							{
								int count = 0;
								// Currency balances are checked first, and the bag item count is
								// used only when the id is not a tracked currency; for example,
								// owning 3 against a cost of 5 returns false.
								if (!Global.mInterClient.CurrencyNumDic.TryGetValue(itemId, out count))
								{
									count = ItemUtil.CountItemNumber(itemId);
								}
								int value = 0;
								if (int.TryParse(perArray[1], out value))
								{
									isShow = count >= value;
								}
							}
						}
					}
				}
			}
			return isShow;
		}
		//		是否可以研究
		public bool SkillIsCanYanJiu(GuildSkill.GuildSkillNode skillData)
		{
			bool isShow = false;
		
			return isShow;
		}
		/// <summary>
		/// Debug and error output both get the debugLogTitle prefix so these lines can be told
		/// apart in the log.
		/// </summary>
		public void MyDebugLog(string content = "")
        {
			LoggerHelper.Debug(debugLogTitle + content);
		}

		public void MyDebugError(string content = "")
		{
			LoggerHelper.Error(debugLogTitle + content);
		}
	}
}
