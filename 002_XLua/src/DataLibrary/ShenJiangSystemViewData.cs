/*
 * Keeps a client-side cache of companion records and broadcasts server updates about them to
 * listeners by string event names. Init or InitAllPetData builds ShenJiangDataDict from the
 * pet_baseDB config table, pairing each config row with the server's record for that id, or with
 * null when the companion isn't owned. Each Stream handler deserializes one server message,
 * patches the cached record when its id is known, and then sends the message through MsgDispatch
 * under one of the constants. GetItemSkill indexes the skill config per companion. Formation
 * membership and awake state sit in separate dictionaries that the handlers fill.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XLua;
using AllaNor;

namespace DataLibrary
{
    [LuaCallCSharp]
    public class ShenJiangSystemViewData : ModelBase
    {
        /// <summary>
        /// Event names listeners subscribe to through MsgDispatch; within this class only
        /// ShenJiang_DouZhenOpenPanel and ShenJiang_PetFetterData are sent.
        /// </summary>
        public const string ShenJiang_ClickItem = "ShenJiang_ClickItem";
        public const string ShenJiang_ClickTagBtn = "ShenJiang_ClickTagBtn";
        public const string ShenJiang_ClickDouZhenItem = "ShenJiang_ClickDouZhenItem";
        public const string ShenJiang_DouZhenOpenPanel = "ShenJiang_DouZhenOpenPanel";
        public const string ShenJiang_PetFetterData = "ShenJiang_PetFetterData";
        public const string ShenJiang_ClickJiBanItem = "ShenJiang_ClickJiBanItem";
        /// <summary>
        /// Sent by the Stream handlers below after they patch the cache, so listeners read data
        /// that is already updated.
        /// </summary>
        public const string UPDATE_PET_DATA = "PetSystemLogic_UPDATE_PET_DATA";
        public const string UPDATE_FOLLOW_STATUS = "PetSystemLogic_UPDATE_FOLLOW_STATUS";
        public const string UPDATE_LEVEL_DATA = "PetSystemLogic_UPDATE_LEVEL_DATA";
        public const string UPDATE_PETALLATTRCHANGE = "PetSystemLogic_UPDATE_PETALLATTRCHANGE";
        public const string UPDATE_TRAIN_DATA = "PetSystemLogic_UPDATE_TRAIN_DATA";
        public const string UPDATE_JUEXING_DATA = "PetSystemLogic_UPDATE_JUEXING_DATA";
        public const string UPDATE_EMBATTLE_UP_LEVEL_DATA = "UPDATE_EMBATTLE_UP_LEVEL_DATA";
        public const string UPDATE_FORMATION_PETJOIN = "UPDATE_FORMATION_PETJOIN";//加入阵营
        public const string UPDATE_FORMATION_PETLeave = "UPDATE_FORMATION_PETLeave";//离开阵营
        public const string UPDATE_PETFETTERLV = "PetSystemLogic_UPDATE_PETFETTERLV";
        public const string UPDATE_PET_SKILL_CHANGE = "UPDATE_PET_SKILL_CHANGE";
        public const string CLICK_INFO_ITEM = "PetSystemLogic_CLICK_INFO_ITEM";
        /// <summary>
        /// Keyed by config _id. There is one entry per config row, and an unowned companion keeps a
        /// null sSlaveInfo.
        /// </summary>
        public Dictionary<int, ShenJiangData> ShenJiangDataDict = new Dictionary<int, ShenJiangData>();
        /// <summary>
        /// Maps a companion id to the skill id shown on the rotary; only UpdatePlayerSkill reads or
        /// writes it.
        /// </summary>
        public Dictionary<int, int> playerSkillDict = new Dictionary<int, int>();
        public Dictionary<int, PetAwakeState> petAwakeStateDic = new Dictionary<int, PetAwakeState>();
        /// <summary>
        /// Maps a companion id to the id of the formation holding it, or 0 for none. Entries are
        /// created only by DouZhenOpenPanel; the join and leave handlers only overwrite existing
        /// ones.
        /// </summary>
        public Dictionary<int, int> petDouZhenStateDict = new Dictionary<int, int>();
        /// <summary>
        /// Per companion, skills keyed by the string StringHelper builds from real skill id and
        /// level, so each level keeps its own row.
        /// </summary>
        public Dictionary<int, Dictionary<string, pet_skillDB>> itemSkill_dic = new Dictionary<int, Dictionary<string, pet_skillDB>>();
        /// <summary>
        /// Per companion, skills keyed by real skill id alone, so the row read last for a skill
        /// wins whatever its level.
        /// </summary>
        public Dictionary<int, Dictionary<int, pet_skillDB>> itemSkillNum_dic = new Dictionary<int, Dictionary<int, pet_skillDB>>();//key slaveID
        ///初始化数据结构
        public override void Init()    ///初始化数据结构
        {
            // Clearing first lets Init run again; Add below throws if two config rows share an
            // _id.
            ShenJiangDataDict.Clear(); 
            List<pet_baseDB> value = new List<pet_baseDB>(JsonDB.pet_baseDBDict.Values);

            for (int i = 0; i < value.Count; i++)
            {
                pet_baseDB petConfig = value[i];
                // Built with null server info, so every companion starts as unowned until
                // InitAllPetData or UpdatePetData supplies a record.
                ShenJiangData petData = new ShenJiangData(null, petConfig);

                ShenJiangDataDict.Add(petConfig._id, petData);
            }
            // The skill indexes are not cleared first, so a second Init overwrites matching keys
            // but keeps rows whose keys are no longer produced.
            GetItemSkill();
        }
        //获得技能
        public void GetItemSkill()
        {
            foreach (var item in JsonDB.pet_skillDBDict.Values)
            {
                // Upsert into the by-skill index. For example, two rows for companion 12 with real
                // skill 501 at levels 1 and 2 leave one entry under 501, holding whichever row
                // came second.
                if (itemSkillNum_dic.ContainsKey(item._belong_pet_id))
                {
                    if (itemSkillNum_dic[item._belong_pet_id].ContainsKey(item._real_skill_id))
                    {
                        itemSkillNum_dic[item._belong_pet_id][item._real_skill_id] = item;
                    }
                    else
                    {
                        itemSkillNum_dic[item._belong_pet_id].Add(item._real_skill_id, item);
                    }
                }
                else
                {
                    Dictionary<int, pet_skillDB> skill_dic = new Dictionary<int, pet_skillDB>();
                    skill_dic.Add(item._real_skill_id, item);
                    itemSkillNum_dic.Add(item._belong_pet_id, skill_dic);
                }

                // Upsert into the by-skill-and-level index, where the same two rows stay as two
                // entries.
                if (itemSkill_dic.ContainsKey(item._belong_pet_id))
                {
                    string key = StringHelper.BuildString(item._real_skill_id, item._level);
                    if (itemSkill_dic[item._belong_pet_id].ContainsKey(key))
                    {
                        itemSkill_dic[item._belong_pet_id][key] = item;
                    }
                    else
                    {
                        itemSkill_dic[item._belong_pet_id].Add(key, item);
                    }
                }
                else
                {
                    string key = StringHelper.BuildString(item._real_skill_id, item._level);
                    Dictionary<string, pet_skillDB> skill_dic = new Dictionary<string, pet_skillDB>();
                    skill_dic.Add(key, item);
                    itemSkill_dic.Add(item._belong_pet_id, skill_dic);
                }
            }
        }

        public override void Dipsose()
        {
            // Only the companion cache is cleared; the skill, formation, awake and rotary
            // dictionaries keep their contents.
            ShenJiangDataDict.Clear();
        }

        /// 更新等级数据  1073
        public void UpdateLevelData(Stream cmd)
        {
            Slave.S_C_ResSlaveUpLevelResult msg = Global.ProtoDeserialize<Slave.S_C_ResSlaveUpLevelResult>(cmd);
            ShenJiangData petData1;

            // Ids that aren't cached are not added, but the message is still broadcast below.
            if (ShenJiangDataDict.TryGetValue(msg.nSlaveID, out petData1))
            {
                // Only experience and level are patched; attribute totals arrive separately
                // through UpdatePetAllAttr.
                petData1.sSlaveInfo.slaveExtraDataList.nExp = msg.nCurExp;
                petData1.sSlaveInfo.slaveExtraDataList.nLevel = msg.nCurLevel;                
            }
            MsgDispatch.SendMsg(UPDATE_LEVEL_DATA, msg);
        }
        /// 更新突破数据 1108
        public void UpdateTrainData(Stream cmd)
        {
            Slave.S_C_ResSlaveFeedResult msg = Global.ProtoDeserialize<Slave.S_C_ResSlaveFeedResult>(cmd);
            ShenJiangData petData1;            

            // Star and star experience are patched in place; the rest of the record is unchanged.
            if (ShenJiangDataDict.TryGetValue(msg.nSlaveID, out petData1))
            {
                petData1.sSlaveInfo.slaveExtraDataList.nStar = msg.nStar;//培养信息
                petData1.sSlaveInfo.slaveExtraDataList.nStarExp = msg.nStarExp;
            }
            MsgDispatch.SendMsg(UPDATE_TRAIN_DATA, msg);
        }
        /// 加入阵型 1076
        public void UpdateSlaveJoinFormationInfo(Stream cmd)
        {
            Slave.S_C_Slave_Join_Formation_Succ msg = Global.ProtoDeserialize<Slave.S_C_Slave_Join_Formation_Succ>(cmd);            

            // Only companions already tracked by DouZhenOpenPanel are updated. An id not seen
            // there is ignored here, but listeners still get the message.
            for (int i = 0; i < msg.slaveList.Count; i++)
            {
                if (petDouZhenStateDict.ContainsKey(msg.slaveList[i].nSlaveId))
                {
                    petDouZhenStateDict[msg.slaveList[i].nSlaveId] = msg.slaveList[i].nFormationId;
                }
            }
            MsgDispatch.SendMsg(UPDATE_FORMATION_PETJOIN, msg);            
        }
        /// 离开阵型 1077
        public void UpdateSlaveLeaveFormationInfo(Stream cmd)
        {
            Slave.S_C_Slave_Leave_Formation_Succ msg = Global.ProtoDeserialize<Slave.S_C_Slave_Leave_Formation_Succ>(cmd);

            // Mirrors the join handler: each listed companion takes the nFormationId the server
            // sends, and only tracked ids are changed.
            for (int i = 0; i < msg.slaveList.Count; i++)
            {
                if (petDouZhenStateDict.ContainsKey(msg.slaveList[i].nSlaveId))
                {
                    petDouZhenStateDict[msg.slaveList[i].nSlaveId] = msg.slaveList[i].nFormationId;
                }
            }
            MsgDispatch.SendMsg(UPDATE_FORMATION_PETLeave, msg);
        }
        /// 更新觉醒数据 1102
        public void UpdateJueXingData(Stream cmd)
        {
            Slave.s_c_slave_awake_data msg = Global.ProtoDeserialize<Slave.s_c_slave_awake_data>(cmd);
            ShenJiangData petData1;

            // Writes the awake level onto the cached record only. petAwakeStateDic, which
            // GetSlaveAwakeLevel reads, is filled separately by InitPetAwakeState.
            if (ShenJiangDataDict.TryGetValue(msg.slaveId, out petData1))
            {
                petData1.sSlaveInfo.slaveExtraDataList.nAwakeLevel = msg.awakeLevel;                
            }

            MsgDispatch.SendMsg(UPDATE_JUEXING_DATA, msg);
        }
        /// 总属性1110
        /// S_C_SendSlaveAttrSum
        public void UpdatePetAllAttr(Stream cmd)
        {
            Slave.S_C_SendSlaveAttrSum msg = Global.ProtoDeserialize<Slave.S_C_SendSlaveAttrSum>(cmd);
            ShenJiangData petData1;

            if (ShenJiangDataDict.TryGetValue(msg.nSlaveID, out petData1))
            {
                // The three attribute lists are replaced in place, so code holding these list
                // objects sees the new contents.
                petData1.sSlaveInfo.slaveAttrAllList.Clear();                
                petData1.sSlaveInfo.slaveAttrAllList.AddRange(msg.slaveAttrAllList);

                petData1.sSlaveInfo.slaveNextLevelAttrAllList.Clear();
                petData1.sSlaveInfo.slaveNextLevelAttrAllList.AddRange(msg.slaveNextLevelAttrAllList);

                petData1.sSlaveInfo.slaveNextStarAttrAllList.Clear();
                petData1.sSlaveInfo.slaveNextStarAttrAllList.AddRange(msg.slaveNextStarAttrAllList);

                petData1.sSlaveInfo.slaveExtraDataList.nCE = msg.nCE;
            }
            MsgDispatch.SendMsg(UPDATE_PETALLATTRCHANGE, msg);
        }

        /// 更新跟随状态   1091
        public void UpdateFollowStatus(Stream cmd)
        {
            Slave.S_C_ResSlaveStateChange msg = Global.ProtoDeserialize<Slave.S_C_ResSlaveStateChange>(cmd);
            ShenJiangData petData1;            

            // nState also decides order in SortedPetInfoFunc, so a later sort may move this
            // companion.
            if (ShenJiangDataDict.TryGetValue(msg.nSlaveID, out petData1))
            {
                petData1.sSlaveInfo.slaveExtraDataList.nState = msg.nState;                
            }

            MsgDispatch.SendMsg(UPDATE_FOLLOW_STATUS, msg);
        }

        /// S_C_Slave_Embattle_Panel 1085
        public void DouZhenOpenPanel(Stream cmd)
        {
            Slave.S_C_Slave_Embattle_Panel msg = Global.ProtoDeserialize<Slave.S_C_Slave_Embattle_Panel>(cmd);

            // Sets each owned companion's formation to the first listed formation whose nSlaveId
            // list contains it, or to 0. For example, with formations 3 holding [7] and 5 holding
            // [9], companion 9 is added as 0 at the first formation, then set to 5 at the second.
            // Companion 7 gets 3, and companion 11 ends at 0.
            foreach (ShenJiangData var_ShenJiangData in ShenJiangDataDict.Values)
            {
                // Unowned companions get no formation entry at all.
                if (var_ShenJiangData.sSlaveInfo != null)
                {
                    for (int i = 0; i < msg.list.Count; i++)
                    {
                        if (petDouZhenStateDict.ContainsKey(var_ShenJiangData.sSlaveInfo.nSlaveID))
                        {
                            if (msg.list[i].nSlaveId.IndexOf(var_ShenJiangData.sSlaveInfo.nSlaveID) != -1)
                            {
                                petDouZhenStateDict[var_ShenJiangData.sSlaveInfo.nSlaveID] = msg.list[i].nId;
                                break;
                            }
                            // This 0 is provisional: a later formation in the list can still
                            // overwrite it before the loop ends.
                            petDouZhenStateDict[var_ShenJiangData.sSlaveInfo.nSlaveID] = 0;
                        }
                        else
                        {
                            if (msg.list[i].nSlaveId.IndexOf(var_ShenJiangData.sSlaveInfo.nSlaveID) != -1)
                            {
                                petDouZhenStateDict.Add(var_ShenJiangData.sSlaveInfo.nSlaveID, msg.list[i].nId);
                                break;
                            }
                            // After this Add the key exists, so the remaining formations take the
                            // ContainsKey branch instead of adding again.
                            petDouZhenStateDict.Add(var_ShenJiangData.sSlaveInfo.nSlaveID, 0);
                        }
                    }
                }
            }

            // If msg.list is empty, the inner loop never runs and every formation entry keeps its
            // previous value.
            MsgDispatch.SendMsg(ShenJiang_DouZhenOpenPanel, msg);
        }

        public void UpdateUpEmbattleLevelInfo(Stream cmd)
        {
            // The message is only forwarded; nothing in the cache changes.
            Slave.S_C_Slave_Up_Embattle_Level_Succ msg = Global.ProtoDeserialize<Slave.S_C_Slave_Up_Embattle_Level_Succ>(cmd);
            MsgDispatch.SendMsg(UPDATE_EMBATTLE_UP_LEVEL_DATA, msg);
        }
        /// S_C_Fetter_Race_Data_Res 7550 羁绊阵营数据
        public void InitPetFetterData(Stream cmd)
        {
            // Fetter data isn't cached; listeners get the decoded message as it arrives.
            Slave.S_C_Fetter_Race_Data_Res msg = Global.ProtoDeserialize<Slave.S_C_Fetter_Race_Data_Res>(cmd);            

            MsgDispatch.SendMsg(ShenJiang_PetFetterData, msg);
        }
        ///S_C_Fetter_Upgrade_Res	7552	羁绊-升级返回
        public void UpdatePetFetterLv(Stream cmd)
        {
            Slave.S_C_Fetter_Upgrade_Res msg = Global.ProtoDeserialize<Slave.S_C_Fetter_Upgrade_Res>(cmd);

            MsgDispatch.SendMsg(UPDATE_PETFETTERLV, msg);
        }

        /// 1071   S_C_SendActSlaveInfo
        /// 接收系统开启时候下发的灵宠信息
        public void InitAllPetData(Stream cmd)
        {
            // The cache is rebuilt from scratch, so any record patched earlier is dropped. The
            // skill indexes are left as they are.
            ShenJiangDataDict.Clear();
            Slave.S_C_SendActSlaveInfo msg = Global.ProtoDeserialize<Slave.S_C_SendActSlaveInfo>(cmd);

            List<pet_baseDB> value = new List<pet_baseDB>(JsonDB.pet_baseDBDict.Values);
            // Each config row gets a scan of the whole server list, with no break, so if an id
            // appears twice the last match is used. Server records without a config row are not
            // cached.
            for (int i = 0; i < value.Count; i++)
            {
                pet_baseDB petConfig = value[i];

                Slave.sSlaveInfo serverPetInfo = null;

                for (int j = 0; j < msg.slaveList.Count; j++)
                {
                    if (petConfig._id == msg.slaveList[j].nSlaveID)
                    {
                        serverPetInfo = msg.slaveList[j];
                    }
                }

                ShenJiangData petData = new ShenJiangData(serverPetInfo, petConfig);

                // No event is sent from here; listeners must read ShenJiangDataDict once this
                // returns.
                ShenJiangDataDict.Add(petConfig._id, petData);
                
            }

        }

        /// <summary>
        /// 灵宠排序   品质  灵动    战力
        /// </summary>
        public int SortedPetInfoFunc(ShenJiangData left, ShenJiangData right)
        {
            // Comparison delegate for List.Sort: a negative result puts left first. Owned
            // companions always sort before unowned ones.
            int result = 0;

            if (left.sSlaveInfo == null && right.sSlaveInfo == null)
            {
                bool leftEnough = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(left.pet_baseDB._egg_id, left.pet_baseDB._cost_egg_num, false);
                bool rightEnough = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(right.pet_baseDB._egg_id, right.pet_baseDB._cost_egg_num, false);

                // Because true sorts above false, reversing the operands puts first any companion
                // whose egg count covers _cost_egg_num. If left can afford it and right can't, the
                // result is false.CompareTo(true) = -1.
                result = rightEnough.CompareTo(leftEnough);

                if (result == 0)
                {
                    // Next come companions holding at least one egg.
                    leftEnough = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(left.pet_baseDB._egg_id, 1, false);
                    rightEnough = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(right.pet_baseDB._egg_id, 1, false);
                    result = rightEnough.CompareTo(leftEnough);

                    if (result == 0)
                    {
                        // Among unowned companions quality sorts ascending, unlike the descending
                        // order used for owned ones below.
                        result = left.pet_baseDB._quality.CompareTo(right.pet_baseDB._quality);

                        if (result == 0)
                        {
                            int total = InterMsg.InterItemDef.GetItemNumInBag(right.pet_baseDB._egg_id);
                            // More eggs in the bag sorts first, then the higher config id.
                            result = total.CompareTo(InterMsg.InterItemDef.GetItemNumInBag(left.pet_baseDB._egg_id));

                            if (result == 0)
                            {
                                result = right.pet_baseDB._id.CompareTo(left.pet_baseDB._id);
                            }
                        }
                    }
                }
            }
            else if (left.sSlaveInfo == null)
            {
                result = 1;
            }
            else if (right.sSlaveInfo == null)
            {
                result = -1;
            }
            else
            {
                // Both owned: the higher nState sorts first. The repeated nState check below gives
                // the same result, so the order goes on to quality, descending, then nCE,
                // descending.
                int leftCompareValue = right.sSlaveInfo.slaveExtraDataList.nState;
                int rightCompareValue = left.sSlaveInfo.slaveExtraDataList.nState;
                result = leftCompareValue.CompareTo(rightCompareValue);
                if (result == 0)
                {
                    leftCompareValue = right.sSlaveInfo.slaveExtraDataList.nState;
                    rightCompareValue = left.sSlaveInfo.slaveExtraDataList.nState;
                    result = leftCompareValue.CompareTo(rightCompareValue);
                    if (result == 0)
                    {
                        result = right.pet_baseDB._quality.CompareTo(left.pet_baseDB._quality);
                        if (result == 0)
                        {
                            long total = right.sSlaveInfo.slaveExtraDataList.nCE;
                            result = total.CompareTo(left.sSlaveInfo.slaveExtraDataList.nCE);
                            if (result == 0)
                            {
                                // Final tie-break on ascending config id keeps the order stable
                                // for equal companions.
                                result = left.pet_baseDB._id.CompareTo(right.pet_baseDB._id);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 跟新玩家灵宠技能
        /// </summary>
        /// <param name="petID"></param>
        /// <param name="skillID"></param>
        void UpdatePlayerSkill(int petID, int skillID)
        {
            // Keeps at most one rotary skill per companion. A tracked companion reacts only to
            // skillID 0, which clears its button. An untracked one reacts only to a nonzero
            // skillID, which adds a button.
            if (playerSkillDict.ContainsKey(petID))
            {
                //remove
                if (skillID == 0)
                {
                    int buttonPos = -1;

                    if (UIMsgReceive.instance.Rotary)
                    {
                        buttonPos = UIMsgReceive.instance.Rotary.GetTargetButtonPos(playerSkillDict[petID]);
                    }

                    // -1 means the rotary is missing or holds no button for the stored skill. The
                    // entry is still removed below.
                    if (buttonPos != -1)
                    {
                        Dictionary<string, int> updateInfo = new Dictionary<string, int>();

                        // The clear request reuses the add message with zeroed ids and IsShow 0 at
                        // the button's position.
                        updateInfo["Type_Id"] = 0;
                        updateInfo["Button_Type"] = 0;
                        updateInfo["IconID"] = 0;
                        updateInfo["Cover"] = 1;
                        updateInfo["Button_Pos"] = buttonPos;
                        updateInfo["IsShow"] = 0;

                        MsgDispatch.SendMsg(LocalMsgType.RIGHTROTARY_ADD, updateInfo);
                    }

                    playerSkillDict.Remove(petID);
                }
            }
            else if (skillID != 0)
            {
                int freePos = -1;

                if (UIMsgReceive.instance.Rotary)
                {
                    freePos = UIMsgReceive.instance.Rotary.GetEmptyButtonPos();
                }

                // When no free slot is found, no button is sent but the skill is still recorded. A
                // later call with the same companion and a nonzero skill then does nothing.
                if (freePos != -1)
                {
                    Dictionary<string, int> updateInfo = new Dictionary<string, int>();

                    updateInfo["Type_Id"] = skillID;
                    updateInfo["Button_Type"] = 100026;
                    updateInfo["IconID"] = 0;
                    updateInfo["Cover"] = 1;
                    updateInfo["Button_Pos"] = freePos;
                    updateInfo["IsShow"] = 1;

                    MsgDispatch.SendMsg(LocalMsgType.RIGHTROTARY_ADD, updateInfo);
                }

                playerSkillDict[petID] = skillID;
            }
        }

        public void UpdateSlaveAwakeData(Stream cmd)
        {
        }

        public void InitPetAwakeState(int slave_id, int level, string equip_state)
        {
            // Updates the existing object in place. PetAwakeState must be a class for these member
            // assignments to compile, so references held elsewhere see the new values.
            if (petAwakeStateDic.ContainsKey(slave_id))
            {
                petAwakeStateDic[slave_id].slaveID = slave_id;
                petAwakeStateDic[slave_id].awakeLevel = level;
                petAwakeStateDic[slave_id].equipState = equip_state;
            }
            else
            {
                petAwakeStateDic.Add(slave_id, new PetAwakeState(slave_id, level, equip_state));
            }
        }
        /// <summary>   获取灵宠觉醒阶数</summary>
        public int GetSlaveAwakeLevel(int slave_id)
        {
            // An unknown companion reads as awake level 0.
            int result = 0;

            if (petAwakeStateDic.ContainsKey(slave_id))
            {
                result = petAwakeStateDic[slave_id].awakeLevel;
            }

            return result;
        }

        /// S_C_SendSingleSlaveInfo 1069
        /// 收到灵宠信息   可能是激活或者其他操作需重发信息最终显示界面
        public void UpdatePetData(Stream cmd)
        {
            Slave.S_C_SendSingleSlaveInfo msg = Global.ProtoDeserialize<Slave.S_C_SendSingleSlaveInfo>(cmd);
            // Only the first entry of slaveList is used, and an empty list throws at index 0.
            int key = msg.slaveList[0].nSlaveID;
            ShenJiangData petData1;

            if (ShenJiangDataDict.TryGetValue(key, out petData1))
            {
                Slave.sSlaveInfo petInfo = msg.slaveList[0];
                // Must be worked out before the assignment below replaces sSlaveInfo, or every
                // update would count as not first.
                bool firstActivation = petData1.sSlaveInfo == null;
                // The whole server record replaces the cached one, turning an unowned companion
                // into an owned one.
                petData1.sSlaveInfo = petInfo;

                pet_baseDB petConfig = JsonDB.Get_pet_baseDB(petInfo.nSlaveID);
                // A companion with an unlock id opens the notice panel only on first activation.
                if (firstActivation && petConfig != null && petConfig._unlock_id != 0)
                {
                    UnlockParam arg = new UnlockParam();

                    arg.configID = petConfig._unlock_id;

                    SystemOpenUtil.OpenPanel(Systems.get_pet_notice, arg);
                }
            }
            MsgDispatch.SendMsg(UPDATE_PET_DATA, msg);
        }

        //S_C_SlaveSkillChange 1342
        public void UpdatePetSkillChange(Stream cmd)
        {
            Slave.S_C_SlaveSkillChange msg = Global.ProtoDeserialize<Slave.S_C_SlaveSkillChange>(cmd);
            int key = msg.nSlaveID;
            ShenJiangData petData1;

            // Ids that aren't cached, and unowned companions, keep no skills, but the event is
            // still sent.
            if (ShenJiangDataDict.TryGetValue(key, out petData1))
            {
                if (petData1.sSlaveInfo != null)
                {
                    // The list object is emptied and refilled in place instead of replaced.
                    petData1.sSlaveInfo.slaveSkillList.Clear();
                    for (int i = 0; i < msg.slaveSkillList.Count; i++)
                    {
                        petData1.sSlaveInfo.slaveSkillList.Add(msg.slaveSkillList[i]);
                    }
                }
            }

            MsgDispatch.SendMsg(UPDATE_PET_SKILL_CHANGE, msg);
        }
    }
    /// <summary>
    /// Holds only the event name for the shop panel's tag click and is visible to Lua scripts.
    /// </summary>
    [LuaCallCSharp]
    public class SuiShenShopPanelViewData
    {
        public const string ClickTagItem = "SuiShenShopPanelViewData_ClickTagItem";
    }
}
