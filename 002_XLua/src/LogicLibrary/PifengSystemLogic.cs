/*
 * Receives Pifeng system messages from the server, deserializes each stream into its protobuf type
 * and rebroadcasts it through MsgDispatch under a key prefixed with the class name, so listeners
 * of different system logic classes never share a key. UpdateRightDate also keeps the latest
 * attribute list in attriDict for later reads. The equipment helpers read the main character's
 * equipped slots, the bag and the item definition table to tell whether a slot is filled, find a
 * stronger bag item, build a star key and test the upgrade cap.
 */
using funcsystem;
using InterMsg;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    [Hotfix]
    public class PifengSystemLogic : ModelBase
    {
        public const string SYSTEM_DATE = nameof(PifengSystemLogic) + "_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = nameof(PifengSystemLogic) + "_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = nameof(PifengSystemLogic) + "_RIGHT_DATE";
        public const string AVATAR = nameof(PifengSystemLogic) + "_AVATAR";
        public const string UPDATE_TIME = nameof(PifengSystemLogic) + "_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = nameof(PifengSystemLogic) + "_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = nameof(PifengSystemLogic) + "_MEDICAL_RESULT";
        public const string UPGRADE_EQUIP_RESULT = nameof(PifengSystemLogic) + "_UPGRADE_EQUIP_RESULT";
        public const string CLICK_EQUIP_ITEM = nameof(PifengSystemLogic) + "_CLICK_EQUIP_ITEM";
        
        public static string[] starColors = { "img_xingxing01", "img_xingxing", "img_xingxingzi", "img_xingxinghong" };
        public Dictionary<int, long> attriDict = new Dictionary<int, long>();

        /// <summary>
        /// 更新玩家当前系统信息
        /// </summary>
        /// <param name="cmd">Command.</param>
        public void UpdateSystemDate(Stream cmd)
        {
            funcsystem.funcsystem data = Global.ProtoDeserialize<funcsystem.funcsystem>(cmd);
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
            // The stream is not read; only the key is sent, so listeners receive no payload.
            MsgDispatch.SendMsg(AUTO_JJ_STATUS);
        }

        public void UpdateRightDate(Stream cmd)
        {
            funcsystem.SystemAttNtfy data = Global.ProtoDeserialize<funcsystem.SystemAttNtfy>(cmd);
            // Cleared before refilling so attriDict holds only the latest notification's
            // attributes; a code repeated within one message makes Dictionary.Add throw, and
            // RIGHT_DATE is then not sent.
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

        public void OnUpgradeEquipResult(Stream cmd)
        {
            upgrade.upgraderesult data = Global.ProtoDeserialize<upgrade.upgraderesult>(cmd);
            MsgDispatch.SendMsg(UPGRADE_EQUIP_RESULT, data);
        }
        
        public InterItem CheckBetterEquip(int equipPos)
        {
            // -1 marks an empty slot, so any bag item of the matching type, even one with zero
            // combat effectiveness, counts as better.
            long value = -1;
            object obj;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out obj) && obj is InterItem)
            {
                // A non-InterItem value in the slot is treated like an empty slot.
                value = (obj as InterItem)._DB._combat_effectiveness;
            }
            
            InterItem item = null;
            // The last digit of the absolute slot number is halved and added to 30: slot 7 gives
            // 30 + 7 / 2 = 33, and slot 15 gives 30 + 5 / 2 = 32.
            var typeID = 30 + Mathf.Abs(equipPos) % 10 / 2;
            // Loops over a copied list of the bag values; only items whose type ID divided by
            // 10000 equals typeID compete, e.g. 330005 / 10000 = 33.
            foreach (var pair in new List<InterItem>(Global.mInterClient.BagItemDic.Values))
            {
                if (pair.mTypeID / 10000 == typeID)
                {
                    var v = pair._DB._combat_effectiveness;
                    // Strict comparison: an item merely equal to the equipped one is not returned,
                    // ties between bag items keep the first one enumerated, and null means nothing
                    // is better.
                    if (v > value)
                    {
                        value = v;
                        item = pair;
                    }
                }
            }

            return item;
        }

        public int GetEquipStar(int itemID, int upgradeLevel)
        {
            // Integer division drops the last four digits of the item ID before scaling, e.g. item
            // 350012 at level 5 gives 35 * 1000 + 5 = 35005.
            return itemID / 10000 * 1000 + upgradeLevel;
        }

        public bool CheckEquipPosStatus(int equipPos)
        {
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out var obj))
            {
                if (obj is InterItem)
                {
                    return true;
                }
            }

            return false;
        }

        public bool CheckMaxLevel(int itemID, int upgradeLevel)
        {
            InterItemDef info;
            if (InterClient.mItemDesp2.TryGetValue(itemID, out info))
            {
                // At or above the definition's _strengthen counts as maxed, e.g. level 10 against
                // a _strengthen of 10 returns true.
                return (upgradeLevel >= info._DB._strengthen);
            }
            // An item ID missing from the definition table is also reported as maxed.
            return true;
        }
    }
}
