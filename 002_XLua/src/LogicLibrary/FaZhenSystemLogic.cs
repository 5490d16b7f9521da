/*
 * Turns server protobuf messages for one player system into MsgDispatch broadcasts, each under its
 * own string key, and checks whether a skill can be upgraded or a layer broken through. Two
 * handlers also keep state that the checks read. UpdateSystemDate caches the PlayerSystemDef whose
 * grade CheckCanUpgrade compares against, and UpdateRightDate rebuilds attriDict from each
 * attribute notify. Until UpdateSystemDate has found a def, CheckCanUpgrade treats the grade as 0.
 * The checks combine config tables from JsonDB and DisplayGround with the current bag item counts.
 */
using System;
using System.Collections.Generic;

using InterMsg;
using AllaNor;
using System.IO;
using UnityEngine;

namespace LogicLibrary
{
    /// <summary>
    /// 法阵系统配置
    /// </summary>
    public class FaZhenSystemLogic : ModelBase
    {
        /// <summary>
        /// Each handler broadcasts under its own key, and listeners subscribe to MsgDispatch by
        /// these exact strings.
        /// </summary>
        public const string SYSTEM_DATE = "FaZhenSystemLogic_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = "FaZhenSystemLogic_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = "FaZhenSystemLogic_RIGHT_DATE";
        public const string AVATAR = "FaZhenSystemLogic_AVATAR";
        public const string UPDATE_TIME = "FaZhenSystemLogic_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = "FaZhenSystemLogic_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = "FaZhenSystemLogic_MEDICAL_RESULT";
        public const string UPDATE_SKILL_LIST = "FaZhenSystemLogic_UPDATE_SKILL_LIST";
        public const string UPDATE_PANEL_REDPOINT = "FaZhenSystemLogic_UPDATE_PANEL_REDPOINT";

        /// <summary>
        /// Attribute code mapped to value. It is empty until the first UpdateRightDate and is
        /// replaced whole by each one after that.
        /// </summary>
        public Dictionary<int, long> attriDict = new Dictionary<int, long>();

        /// <summary>
        /// Written only by UpdateSystemDate. Its grade is the level that CheckCanUpgrade tests
        /// against.
        /// </summary>
        public PlayerSystemDef fazhenPlayerSystemDef = null;

        public void UpdateSystemDate(Stream cmd)
        {
            funcsystem.funcsystem s = Global.ProtoDeserialize<funcsystem.funcsystem>(cmd);
            
            // Only the first window param is used as the lookup key. When the list is empty, the
            // previously cached def is kept.
            if (s.windowparam.Count > 0)
            {
                var dbID = s.windowparam[0];
                // TryGetValue writes null to the field on a miss, so an unknown ID clears the
                // cached def instead of keeping the old one.
                DisplayGround.playerSystemDefDic.TryGetValue(dbID, out fazhenPlayerSystemDef);
            }
            
            // Broadcast after the cache update, so listeners that call CheckCanUpgrade see the new
            // grade.
            AllaNor.MsgDispatch.SendMsg(SYSTEM_DATE, s);
        }

        public void UpdateMedicalInfo(Stream cmd)
        {
            funcsystem.SysMedicalInfo s= Global.ProtoDeserialize<funcsystem.SysMedicalInfo>(cmd);
           AllaNor.MsgDispatch.SendMsg(UPDATE_MEDICAL_INFO, s);
        }

		public void OnMedicalResult(Stream cmd)
		{
			funcsystem.SysMedicalResult s= Global.ProtoDeserialize<funcsystem.SysMedicalResult>(cmd);
			AllaNor.MsgDispatch.SendMsg(MEDICAL_RESULT, s);
		}

        public void UpdateAutoStatus(Stream cmd)
        {
            // The stream is not read, and listeners receive null as the payload.
            AllaNor.MsgDispatch.SendMsg(AUTO_JJ_STATUS, null);
        }

        public void UpdateRightDate(Stream cmd)
        {
            funcsystem.SystemAttNtfy s= Global.ProtoDeserialize<funcsystem.SystemAttNtfy>(cmd);
            // Cleared first because each notify is treated as a full snapshot, so codes missing
            // from it must not linger.
            attriDict.Clear();
            for (int i = 0; i < s.Size; i++)
            {
                funcsystem.singleAttribe andle = s.SystemAttr[i];
                // Dictionary.Add throws ArgumentException if two entries in one notify share an
                // attribeCode.
                attriDict.Add(andle.attribeCode, andle.attribeValue);
            }
            // Dispatched after the rebuild, so listeners can read attriDict directly.
            AllaNor.MsgDispatch.SendMsg(RIGHT_DATE, s);
        }

        public void UpdateAvatar(Stream cmd)
        {
            funcsystem.SysAvatar s= Global.ProtoDeserialize<funcsystem.SysAvatar>(cmd);
            AllaNor.MsgDispatch.SendMsg(AVATAR, s);
        }

        public void UpdateTime(Stream cmd)
        {
            // As with UpdateAutoStatus, there is no payload; the stream is ignored.
            AllaNor.MsgDispatch.SendMsg(UPDATE_TIME, null);
        }

        public void UpdateSkillList(Stream cmd)
        {
            funcsystem.S_C_SystemSkillInfo s= Global.ProtoDeserialize<funcsystem.S_C_SystemSkillInfo>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_SKILL_LIST, s);
        }

        /// <summary>
        /// 功能界面红点消息
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdatePanelRedPointState(Stream cmd)
        {
            funcsystem.S_C_PanelRedPoint s= Global.ProtoDeserialize<funcsystem.S_C_PanelRedPoint>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_PANEL_REDPOINT, s);
        }

        // 从json分割数据
        public string DataSplit(string _str, int index)
        {
            string[] arr = _str.Split(';');
            if (index >= arr.Length)
            {
                return "0";
            }
            return arr[index];
        }

        /// <summary>
        /// Returns true only when the cached grade reaches the level limit and the bag holds enough
        /// of the consume item. The limit and item come from one of three sources: activation
        /// config at level 0, the skill def for active skills, or the buff trigger config
        /// otherwise.
        /// </summary>
        public bool CheckCanUpgrade(int skillID, int skillLevel, InterSkill.ESkillType skillType)
        {
            int limitAL = 0;
            DBVector2 consumeItem = new DBVector2(0, 0);
            if (skillLevel == 0)
            {
                // Every row is scanned, and each match overwrites the previous one, so if several
                // rows share skillID the last one visited wins.
                foreach (var kv in JsonDB.playerSystemSkillDBDict)
                {
                    if (kv.Value._skill_id == skillID)
                    {
                        if (kv.Value._active_condition.Length >= 1)
                            limitAL = kv.Value._active_condition[0]._value;
                        if (kv.Value._active_consume.Length >= 1)
                            consumeItem = kv.Value._active_consume[0];
                    }
                }
            }
            else if(skillType == InterSkill.ESkillType.Active)
            {
                var skillInfo = SkillUtil.GetDefByIDAndLevel(skillID, skillLevel);
                if (skillInfo != null)
                {
                    // Takes the first field of the limit string, so "30;x" gives a limit of 30.
                    limitAL = int.Parse(DataSplit(skillInfo._t_upgrade_limit, 0));
                }
            }
            else
            {
                var buffInfo = DisplayGround.GetBufftriggerDB(skillID, skillLevel);
                if (buffInfo != null)
                {
                    // A next level of 0 returns false at once, whatever the grade or item count.
                    if (buffInfo._next_level == 0)
                        return false;
                    // The limit is the y of the first parsed pair from _limit_cond.
                    var limitAlList = Global.SplitItemConfig(buffInfo._limit_cond);
                    if (limitAlList.Count >= 1)
                        limitAL = (int)limitAlList[0].y;
                    if (buffInfo._consume.Length >= 1)
                        consumeItem = buffInfo._consume[0];
                }
            }
            // With no cached def the grade is 0, so any positive limit fails.
            int fazhenAL = 0;
            if (fazhenPlayerSystemDef != null)
            {
                fazhenAL = fazhenPlayerSystemDef.grade;
            }
            // Starting at 0 means an item ID that is not found gives need 0 against have 0. That
            // passes, because 0 < 0 is false, so a missing item counts as no cost.
            int itemNum = 0;
            int itemNeedNum = 0;
            InterItemDef itemDef;
            // The cost is counted only when the consume key exists in mItemDesp2.
            if (InterClient.mItemDesp2.TryGetValue(consumeItem._key, out itemDef))
            {
                itemNeedNum = consumeItem._value;
                itemNum = InterItemDef.GetItemNumInBag(consumeItem._key);
            }
            // Worked example: limit 30 and grade 25 gives false. Grade 30, need 5 and have 3 gives
            // false. Grade 30, need 5 and have 5 gives true.
            return !(fazhenAL < limitAL || itemNum < itemNeedNum);
        }

        /// <summary>
        /// None means both break checks passed; the other two values name the first check that
        /// failed.
        /// </summary>
        public enum EBreakFailType
        {
            None,
            DupNumFail,
            ItemNumFail
        }

        /// <summary>
        /// The layer check runs before the item check, so a player short on both gets DupNumFail.
        /// For example, a requirement of 3 against layerNum 2 gives DupNumFail.
        /// </summary>
        public EBreakFailType CheckCanBreak(int layerNum, int dbKey)
        {
            var brean00 = GetBreakLayerNum(dbKey);
            if (layerNum < brean00)
            {
                return EBreakFailType.DupNumFail;
            }
            var breakItem = GetBreakItem(dbKey);
            // With no config row, GetBreakItem gives Vector2.zero, so the requirement becomes 0 of
            // item 0.
            if (InterItemDef.GetItemNumInBag((int)breakItem.x) < (int)breakItem.y)
            {
                return EBreakFailType.ItemNumFail;
            }
            return EBreakFailType.None;
        }

        /// <summary>
        /// Uses the first pair from _upgrade_lv_material. CheckCanBreak casts x to the item ID and
        /// y to the count.
        /// </summary>
        public Vector2 GetBreakItem(int dbKey)
        {
            var playerSystemLuaDB = JsonDB.Get_playersystem_lua_jsonDB(dbKey);
            if (playerSystemLuaDB != null)
            {
                var breakItemList = Global.SplitItemConfig(playerSystemLuaDB._upgrade_lv_material);
                if (breakItemList.Count >= 1)
                {
                    return breakItemList[0];
                }
            }
            return Vector2.zero;
        }

        /// <summary>
        /// The required layer is the y of the first pair in _upgrade_lv_condition. It is 0 when
        /// there is no row or no pair, so any layerNum of 0 or more passes.
        /// </summary>
        public int GetBreakLayerNum(int dbKey)
        {
            var iMaxNum = 0;
            var playerSystemLuaDB = JsonDB.Get_playersystem_lua_jsonDB(dbKey);
            if (playerSystemLuaDB != null)
            {
                var bKList = Global.SplitItemConfig(playerSystemLuaDB._upgrade_lv_condition);
                if (bKList.Count >= 1)
                {
                    iMaxNum = (int)bKList[0].y;
                }
            }
            return iMaxNum;
        }
    }
}
