/*
 * Converts horse-system server packets into client events and answers equipment questions for the
 * horse UI. Each handler deserializes its stream with Global.ProtoDeserialize and broadcasts the
 * result through MsgDispatch under one of the class's string keys. The auto-status and time
 * handlers ignore their stream. UpdateRightDate also rebuilds attriDict before it announces the
 * data. The helpers read the main character's equipped slots, the bag and the item definition
 * table to pick better gear, build star codes and check slots and strengthening caps.
 */
using funcsystem;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;


namespace LogicLibrary
{
    public class HorseSystemLogic : ModelBase
    {
        /// <summary>
        /// Keys passed to MsgDispatch.SendMsg, so listeners must subscribe with these exact
        /// strings; the class-name prefix separates them from the same-named keys in other system
        /// classes.
        /// </summary>
        public const string SYSTEM_DATE = "HorseSystemLogic_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = "HorseSystemLogic_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = "HorseSystemLogic_RIGHT_DATE";
        public const string AVATAR = "HorseSystemLogic_AVATAR";
        public const string UPDATE_TIME = "HorseSystemLogic_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = "HorseSystemLogic_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = "HorseSystemLogic_MEDICAL_RESULT";
        public const string UPGRADE_EQUIP_RESULT = "HorseSystemLogic_UPGRADE_EQUIP_RESULT";

        public const string CLICK_EQUIP_ITEM = "HorseSystemLogic_CLICK_EQUIP_ITEM";

        /// <summary>
        /// Maps attribute code to value for this system; it holds only the set from the latest
        /// UpdateRightDate call.
        /// </summary>
        public Dictionary<int, long> attriDict = new Dictionary<int, long>();

        /// <summary>
        /// 更新系统信息
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateSystemDate(System.IO.Stream cmd)
        {
            funcsystem.funcsystem systemInfo = Global.ProtoDeserialize<funcsystem.funcsystem>(cmd);
            MsgDispatch.SendMsg(SYSTEM_DATE, systemInfo);
        }

        /// <summary>
        /// 更新医馆信息回调
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateMedicalInfo(System.IO.Stream cmd)
        {
            SysMedicalInfo sysMedicalInfo = Global.ProtoDeserialize<SysMedicalInfo>(cmd);
            MsgDispatch.SendMsg(UPDATE_MEDICAL_INFO, sysMedicalInfo);
        }

        /// <summary>
        /// 医馆治疗结果
        /// </summary>
        /// <param name="cmd"></param>
        public void OnMedicalResult(System.IO.Stream cmd)
        {
            SysMedicalResult medicalResult = Global.ProtoDeserialize<SysMedicalResult>(cmd);
            MsgDispatch.SendMsg(MEDICAL_RESULT, medicalResult);
        }

        /// <summary>
        /// 更新自动战斗状态信息
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateAutoStatus(System.IO.Stream cmd)
        {
            // The stream is never read, so listeners receive the key with no payload.
            MsgDispatch.SendMsg(AUTO_JJ_STATUS);
        }

        /// <summary>
        ///系统属性
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateRightDate(System.IO.Stream cmd)
        {
            SystemAttNtfy systemAttNtfy = Global.ProtoDeserialize<SystemAttNtfy>(cmd);
            // Clearing first makes the map mirror exactly the latest packet; Dictionary.Add throws
            // if one packet repeats an attribeCode. The event is sent only after filling, so
            // listeners reading attriDict see the new values.
            attriDict.Clear();
            for (int index = 0; index < systemAttNtfy.Size; index++)
            {
                singleAttribe singleAttribe = systemAttNtfy.SystemAttr[index];
                attriDict.Add(singleAttribe.attribeCode, singleAttribe.attribeValue);
            }
            MsgDispatch.SendMsg(RIGHT_DATE, systemAttNtfy);
        }

        /// <summary>
        /// 更新社系统式形象信息
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateAvatar(System.IO.Stream cmd)
        {
            SysAvatar sysAvatar = Global.ProtoDeserialize<SysAvatar>(cmd);
            MsgDispatch.SendMsg(AVATAR, sysAvatar);
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public void UpdateTime(System.IO.Stream cmd)
        {
            MsgDispatch.SendMsg(UPDATE_TIME);
        }

        /// <summary>
        /// 升级装备
        /// </summary>
        /// <param name="stream"></param>
        public void OnUpgradeEquipResult(System.IO.Stream stream)
        {
            upgrade.upgraderesult upgraderesult = Global.ProtoDeserialize<upgrade.upgraderesult>(stream);
            AllaNor.MsgDispatch.SendMsg(UPGRADE_EQUIP_RESULT, upgraderesult);
        }

        /// <summary>
        /// 当前部位是否有更优的装备
        /// </summary>
        public InterMsg.InterItem CheckBetterEquip(int equipPos)
        {
            // Starting at -1 means that, with an empty slot, any bag item with combat
            // effectiveness of 0 or more counts as better.
            long equipValue = -1;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out System.Object item) && item is InterMsg.InterItem equipItem)
            {
                // A non-InterItem value in the slot is treated like an empty slot.
                equipValue = equipItem._DB._combat_effectiveness;
            }
            InterMsg.InterItem highestEquip = null;
            // Maps the slot to an item category: for equipPos -84, 84 % 10 = 4 and 4 / 2 = 2,
            // giving 32, which matches bag items whose mTypeID / 10000 is 32, such as 320105.
            int displayType = 30 + (Mathf.Abs(equipPos)) % 10 / 2;
            // Iterates over a copied list rather than the live dictionary values; the strict >
            // means an item equal to the equipped one is never returned and the first of tied
            // items wins; null means nothing better.
            foreach (var tmpItem in new List<InterMsg.InterItem>(Global.mInterClient.BagItemDic.Values))
            {
                if (tmpItem.mTypeID / 10000 == displayType)
                {
                    long tmpEquipValue = tmpItem._DB._combat_effectiveness;
                    if (tmpEquipValue > equipValue)
                    {
                        equipValue = tmpEquipValue;
                        highestEquip = tmpItem;
                    }
                }
            }
            return highestEquip;
        }

        public static string[] starColors = new string[]
        {
            "img_xingxing01",
            "img_xingxing",
            "img_xingxingzi",
            "img_xingxinghong"
        };

        /// <summary>
        /// 获取装备强化等级
        /// </summary>
        public int GetEquipStar(int itemID, int upgradeLevel)
        {
            
            // Packs category and level into one number: itemID 320105 at level 7 gives 32 * 1000 +
            // 7 = 32007; the parts stay separable only while upgradeLevel is below 1000.
            return (itemID / 10000) *1000 + upgradeLevel;
        }
        
        public string GetHorseTitleName(int equipPos)
        {
            // Only positions -80, -82, -84 and -86 have a title tip; any other yields an empty
            // string.
            switch (equipPos)
            {
                case -80:
                {
                    return Global.GetTip("F_S_E_P_6");
                }
                case -82:
                {
                    return Global.GetTip("F_S_E_P_4");
                }
                case -84:
                {
                    return Global.GetTip("F_S_E_P_3");
                }
                case -86:
                {
                    return Global.GetTip("F_S_E_P_5");
                }
            }

            return "";
        }

        /// <summary>
        /// 装备部位是否开启
        /// </summary>
        public bool CheckEquipPosStatus(int equipPos)
        {
            // A missing key leaves item null, so an absent slot returns false just like a slot
            // holding another type.
            Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out object item);
            if (item != null && item is InterMsg.InterItem)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否达到强化极限
        /// </summary>
        public bool CheckMaxLevel(int itemID, int upgradeLevel)
        {
            // False only when a definition exists and upgradeLevel is below its _strengthen cap:
            // with cap 10, level 9 gives false and level 10 gives true; an unknown itemID counts
            // as maxed.
            if (InterClient.mItemDesp2.TryGetValue(itemID, out InterMsg.InterItemDef itemDef))
            {
                if (upgradeLevel < itemDef._DB._strengthen) return false;
            }
            return true;
        }
    }
}
