/*
 * Converts jade-system server packets into MsgDispatch events and answers equipment questions for
 * the jade UI. Each handler deserializes its protobuf stream and broadcasts the result under a
 * JadeSystemLogic_-prefixed key; the auto-status and time handlers dispatch only the key.
 * UpdateRightDate refreshes attriDict before it notifies listeners. The remaining helpers compare
 * the equipped slot with bag items, encode star values, and check whether a slot is filled and
 * whether an item has reached its strengthening cap.
 */
using System.Collections.Generic;
using System.IO;
using funcsystem;
using InterMsg;
using UnityEngine;
using upgrade;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 魂环系统
    /// </summary>
    public class JadeSystemLogic : ModelBase
    {
        public const string SYSTEM_DATE = "JadeSystemLogic_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = "JadeSystemLogic_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = "JadeSystemLogic_RIGHT_DATE";
        public const string AVATAR = "JadeSystemLogic_AVATAR";
        public const string UPDATE_TIME = "JadeSystemLogic_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = "JadeSystemLogic_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = "JadeSystemLogic_MEDICAL_RESULT";
        public const string UPGRADE_EQUIP_RESULT = "JadeSystemLogic_UPGRADE_EQUIP_RESULT";

        public const string CLICK_EQUIP_ITEM = "JadeSystemLogic_CLICK_EQUIP_ITEM";

        /// <summary>
        /// Public attribute-code-to-value map that is replaced in full on each system attribute
        /// notification.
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
            // The incoming stream is ignored; subscribers get a bare notification.
            MsgDispatch.SendMsg(AUTO_JJ_STATUS);
        }

        /// <summary>
        ///系统属性
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateRightDate(System.IO.Stream cmd)
        {
            SystemAttNtfy systemAttNtfy = Global.ProtoDeserialize<SystemAttNtfy>(cmd);
            // Clearing first means attributes absent from the new packet vanish. A duplicate
            // attribeCode makes Add throw before RIGHT_DATE is sent. Dispatching last lets
            // listeners read the finished map.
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
            // -1 is below any non-negative combat effectiveness, so an empty or non-item slot lets
            // any matching bag item win.
            long equipValue = -1;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out System.Object item) && item is InterMsg.InterItem equipItem)
            {
                // A non-InterItem value in the slot is treated like an empty slot.
                equipValue = equipItem._DB._combat_effectiveness;
            }
            InterMsg.InterItem highestEquip = null;
            // For equipPos -86, |-86| = 86, 86 % 10 = 6 and 6 / 2 = 3, so the category is 33; a
            // bag item with mTypeID 331002 matches because 331002 / 10000 = 33.
            int displayType = 30 + (Mathf.Abs(equipPos)) % 10 / 2;
            // A snapshot list is walked instead of the live values. Only strictly higher
            // effectiveness replaces the candidate, so equals of the equipped item are skipped and
            // ties keep the earlier one. The method returns null when no bag item beats the slot.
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
            
            // Category times 1000 plus level: itemID 331002 at level 12 gives 33 * 1000 + 12 =
            // 33012.
            return (itemID / 10000) *1000 + upgradeLevel;
        }

        /// <summary>
        /// 装备部位是否开启
        /// </summary>
        public bool CheckEquipPosStatus(int equipPos)
        {
            // TryGetValue leaves item null for a missing slot, so both an absent slot and a slot
            // holding another type return false.
            Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos,out object item);
            if(item != null && item is InterMsg.InterItem)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否达到强化极限
        /// </summary>
        public bool CheckMaxLevel(int itemID ,int upgradeLevel)
        {
            // An item missing from the definition table is reported as at its limit; otherwise the
            // result is false while upgradeLevel is below _strengthen, e.g. cap 15 with level 14.
            if(InterClient.mItemDesp2.TryGetValue(itemID, out InterMsg.InterItemDef itemDef))
            {
                if(upgradeLevel < itemDef._DB._strengthen) return false;
            }
            return true;
        }
    }
}
