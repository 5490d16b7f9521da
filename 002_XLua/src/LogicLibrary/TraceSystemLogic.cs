/*
 * Receives the trace system's server messages, deserializes each into its protobuf type and
 * rebroadcasts it under a class-prefixed MsgDispatch key. UpdateSystemDate also caches the player
 * system definition named by the first window parameter in tracePlayerSystemDef, and
 * UpdateRightDate keeps the latest attributes in attriDict. CheckCanUpgrade reads that cached
 * definition's grade, so its answer depends on the last system update received, and compares it
 * with a skill's level requirement and bag item cost taken from the skill tables. GetBreakItem and
 * GetMaxBless use a two-step lookup from a player system record to a collect_fairyism record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AllaNor;
using InterMsg;
using UnityEngine;
using funcsystem;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    public class TraceSystemLogic : ModelBase
    {
        public const string SYSTEM_DATE = nameof(TraceSystemLogic) + "_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = nameof(TraceSystemLogic) + "_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = nameof(TraceSystemLogic) + "_RIGHT_DATE";
        public const string AVATAR = nameof(TraceSystemLogic) + "_AVATAR";
        public const string UPDATE_TIME = nameof(TraceSystemLogic) + "_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = nameof(TraceSystemLogic) + "_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = nameof(TraceSystemLogic) + "_MEDICAL_RESULT";
        public const string UPDATE_SKILL_LIST = nameof(TraceSystemLogic) + "_UPDATE_SKILL_LIST";

        public Dictionary<int, long> attriDict = new Dictionary<int, long>();
        public PlayerSystemDef tracePlayerSystemDef;
        public const int traceZeroID = 40100000;

        /// <summary>
        /// 更新玩家当前系统信息
        /// </summary>
        /// <param name="cmd">Command.</param>
        public void UpdateSystemDate(Stream cmd)
        {
            funcsystem.funcsystem data = Global.ProtoDeserialize<funcsystem.funcsystem>(cmd);
            // With an empty windowparam list the previously cached definition is kept; with a
            // value missing from playerSystemDefDic, TryGetValue sets tracePlayerSystemDef to null
            // and CheckCanUpgrade then uses grade 0.
            if (data.windowparam.Count > 0)
            {
                var value = data.windowparam[0];
                DisplayGround.playerSystemDefDic.TryGetValue(value, out tracePlayerSystemDef);
            }
            MsgDispatch.SendMsg(SYSTEM_DATE, data);
        }

        public void UpdateMedicalInfo(Stream cmd)
        {
            funcsystem.SysMedicalInfo data = Global.ProtoDeserialize<funcsystem.SysMedicalInfo>(cmd);
            MsgDispatch.SendMsg(UPDATE_MEDICAL_INFO, data);
        }

        public void OnMedicalResult(Stream cmd)
        {
            funcsystem.SysMedicalResult data = Global.ProtoDeserialize<funcsystem.SysMedicalResult>(cmd);
            MsgDispatch.SendMsg(MEDICAL_RESULT, data);
        }

        public void UpdateAutoStatus(Stream cmd)
        {
            // Only the key is sent; the stream is not read.
            MsgDispatch.SendMsg(AUTO_JJ_STATUS);
        }

        public void UpdateRightDate(Stream cmd)
        {
            funcsystem.SystemAttNtfy data = Global.ProtoDeserialize<funcsystem.SystemAttNtfy>(cmd);
            // Cleared before refilling so only the latest notification's attributes remain; a code
            // repeated in one message makes Dictionary.Add throw before RIGHT_DATE is sent.
            attriDict.Clear();
            for (int i = 0; i < data.Size; i++)
            {
                funcsystem.singleAttribe item = data.SystemAttr[i];
                attriDict.Add(item.attribeCode, item.attribeValue);
            }

            MsgDispatch.SendMsg(RIGHT_DATE, data);
        }

        public void UpdateAvatar(Stream cmd)
        {
            funcsystem.SysAvatar data = Global.ProtoDeserialize<funcsystem.SysAvatar>(cmd);
            MsgDispatch.SendMsg(AVATAR, data);
        }

        public void UpdateTime(Stream cmd)
        {
            MsgDispatch.SendMsg(UPDATE_TIME);
        }

        public void UpdateSkillList(Stream cmd)
        {
            funcsystem.S_C_SystemSkillInfo data = Global.ProtoDeserialize<funcsystem.S_C_SystemSkillInfo>(cmd);
            MsgDispatch.SendMsg(UPDATE_SKILL_LIST, data);
        }

        //拆分list
        public string DataSplit(string _str, int index)
        {
            // Fields past the end read as "0": "3;5" with index 3 is resized to four slots, padded
            // to "3", "5", "0", "0", and "0" is returned.
            var array = _str.Split(';');
            if (index >= array.Length)
            {
                var length = array.Length;
                Array.Resize(ref array, index + 1);
                for (int i = length; i <= index; i++)
                {
                    array[i] = "0";
                }
            }

            return array[index];
        }

        //是否可以升级
        public bool CheckCanUpgrade(int skillID, int skillLevel, InterSkill.ESkillType skillType)
        {
            var levelCondition = 0;
            var upgradeCost = new DBVector2(0, 0);
            // At level 0 the requirement and cost come from the first active condition and first
            // active consume of matching playerSystemSkillDBDict entries; if several entries share
            // the skill ID, the last one enumerated wins.
            if (skillLevel == 0)
            {
                foreach (var item in JsonDB.playerSystemSkillDBDict)
                {
                    if (item.Value._skill_id == skillID)
                    {
                        if (item.Value._active_condition.Length >= 1)
                        {
                            levelCondition = item.Value._active_condition[0]._value;
                        }

                        if (item.Value._active_consume.Length >= 1)
                        {
                            upgradeCost = item.Value._active_consume[0];
                        }
                    }
                }
            }
            else
            {
                // For active skills only the level requirement is read, from the first ';' field
                // of _t_upgrade_limit, so upgradeCost stays (0, 0); a non-numeric field makes
                // int.Parse throw.
                if (skillType == InterSkill.ESkillType.Active)
                {
                    var info = SkillUtil.GetDefByIDAndLevel(skillID, skillLevel);
                    if (info != null)
                    {
                        levelCondition = int.Parse(DataSplit(info._t_upgrade_limit, 0));
                    }
                }
                else
                {
                    var info = DisplayGround.GetBufftriggerDB(skillID, skillLevel);
                    if (info != null)
                    {
                        // A _next_level of 0 returns false at once, whatever the grade and bag
                        // hold.
                        if (info._next_level == 0)
                        {
                            return false;
                        }

                        var levelConditions = Global.SplitItemConfig(info._limit_cond);
                        if (levelConditions.Count >= 1)
                        {
                            // The y of the first pair parsed from _limit_cond becomes the level
                            // requirement.
                            levelCondition = (int) levelConditions[0].y;
                        }

                        if (info._consume.Length >= 1)
                        {
                            upgradeCost = info._consume[0];
                        }
                    }
                }
            }

            var traceLv = 0;
            if (tracePlayerSystemDef != null)
            {
                traceLv = tracePlayerSystemDef.grade;
            }

            // When the cost item has no definition, both haveNum and need stay unchanged at 0, so the
            // material check passes and a missing item counts as no cost.
            var haveNum = 0;
            var need = 0;
            if (InterClient.mItemDesp2.TryGetValue(upgradeCost._key, out var info2))
            {
                need = upgradeCost._value;
                haveNum = InterItemDef.GetItemNumInBag(upgradeCost._key);
            }

            // Both tests must pass: a requirement of 5 with grade 6 passes the level test, but
            // needing 10 of the cost item while holding 8 still returns false.
            return traceLv >= levelCondition && haveNum >= need;
        }

        public Vector2 GetBreakItem(int dbKey)
        {
            // Goes from dbKey through GetCollectFairyismID to a collect_fairyism record and
            // returns the first pair parsed from its _consume, or Vector2.zero when the record is
            // missing or _consume yields no pair.
            var info = JsonDB.Get_collect_fairyismDB(GetCollectFairyismID(dbKey));
            if (info != null)
            {
                var list = Global.SplitItemConfig(info._consume);
                if (list.Count >= 1)
                {
                    return list[0];
                }
            }

            return Vector2.zero;
        }

        public int GetMaxBless(int dbKey)
        {
            var info = JsonDB.Get_collect_fairyismDB(GetCollectFairyismID(dbKey));
            if (info != null)
            {
                return info._max_bless;
            }

            // 0 when the lookup finds no collect_fairyism record.
            return 0;
        }

        private int GetCollectFairyismID(int dbKey)
        {
            // Stays 0 when the player system record is missing or its _upgrade_lv_condition parses
            // to no pairs; otherwise the y of the first pair is used as the collect_fairyism ID.
            var collectID = 0;
            var info = JsonDB.Get_playersystem_lua_jsonDB(dbKey);
            if (info != null)
            {
                var list = Global.SplitItemConfig(info._upgrade_lv_condition);
                if (list.Count >= 1)
                {
                    collectID = (int) list[0].y;
                }
            }

            return collectID;
        }
    }
}
