/*
 * Receives the Trump system's server messages, deserializes each into its protobuf type and
 * rebroadcasts it through MsgDispatch under a key prefixed with the class name. UpdateRightDate
 * also keeps the newest attribute list in attriDict. The equipment helpers read the main
 * character's equipped slots, the bag and the item definition table to tell whether a slot is
 * filled, find the bag item with higher combat effectiveness than the equipped one, build a star
 * key and test the upgrade cap.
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
    public class TrumpSystemLogic : ModelBase
    {
        public const string SYSTEM_DATE = nameof(TrumpSystemLogic) + "_SYSTEM_DATE";
        public const string AUTO_JJ_STATUS = nameof(TrumpSystemLogic) + "_AUTO_JJ_STATUS";
        public const string RIGHT_DATE = nameof(TrumpSystemLogic) + "_RIGHT_DATE";
        public const string AVATAR = nameof(TrumpSystemLogic) + "_AVATAR";
        public const string UPDATE_TIME = nameof(TrumpSystemLogic) + "_UPDATE_TIME";
        public const string UPDATE_MEDICAL_INFO = nameof(TrumpSystemLogic) + "_UPDATE_MEDICAL_INFO";
        public const string MEDICAL_RESULT = nameof(TrumpSystemLogic) + "_MEDICAL_RESULT";
        public const string UPGRADE_EQUIP_RESULT = nameof(TrumpSystemLogic) + "_UPGRADE_EQUIP_RESULT";
        public const string CLICK_EQUIP_ITEM = nameof(TrumpSystemLogic) + "_CLICK_EQUIP_ITEM";
        public static string[] starColors = { "img_xingxing01", "img_xingxing", "img_xingxingzi", "img_xingxinghong" };
        public Dictionary<int, long> attriDict = new Dictionary<int, long>();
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
            // The stream is ignored and the key goes out with no payload.
            MsgDispatch.SendMsg(AUTO_JJ_STATUS);
        }

        public void UpdateRightDate(Stream cmd)
        {
            funcsystem.SystemAttNtfy data = Global.ProtoDeserialize<funcsystem.SystemAttNtfy>(cmd);
            // Cleared first so only the newest attributes remain; a code repeated within one
            // message makes Dictionary.Add throw, and RIGHT_DATE is then not sent.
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
            // -1 stands for an empty slot, and a slot holding something other than an InterItem is
            // treated the same way.
            long value = -1;
            object obj;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPos, out obj) && obj is InterItem)
            {
                value = (obj as InterItem)._DB._combat_effectiveness;
            }

            InterItem item = null;
            // Slot 9 gives 30 + 9 / 2 = 34; slot -3 gives 30 + 3 / 2 = 31, since the absolute
            // value is taken before the modulo.
            var typeID = 30 + Mathf.Abs(equipPos) % 10 / 2;
            foreach (var pair in new List<InterItem>(Global.mInterClient.BagItemDic.Values))
            {
                if (pair.mTypeID / 10000 == typeID)
                {
                    var v = pair._DB._combat_effectiveness;
                    // Only strictly higher values replace the best so far, so equal items never
                    // win over the equipped one, and null is returned when nothing beats it.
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
            // Integer division keeps only the leading digits above the last four, e.g. item 420003
            // at level 2 gives 42 * 1000 + 2 = 42002.
            return itemID / 10000 * 1000 + upgradeLevel;
        }

        public bool CheckEquipPosStatus(int equipPos)
        {
            // True only when the slot exists and holds an InterItem.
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
            if (InterClient.mItemDesp2.TryGetValue(itemID, out var info))
            {
                return (upgradeLevel >= info._DB._strengthen);
            }
            // An item ID missing from the definition table is reported as already at its cap.
            return true;
        }
    }
}
