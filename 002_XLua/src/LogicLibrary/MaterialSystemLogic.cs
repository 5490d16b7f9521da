/*
 * Builds lookup tables from the fusion recipe config, turns incoming fusion result streams into
 * dispatched messages, and picks bag equipment that can be used as fusion material. Init sorts
 * recipes by _type: types below 200 record material item ids and counts, and types 200–299 record
 * packed condition codes. GetEquipBagItemList filters the bag through
 * MaterialSystemLogic_IsCanSelect and then matches phase, quality, star, job and already-picked
 * positions. CheckBagItemNum counts that same list, and SortedBagFunc is a comparer that puts
 * bound items first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EquipFusion;
using Fusionsystem;
using InterMsg;

namespace LogicLibrary
{
    public class MaterialSystemLogic : ModelBase
    {
        /// <summary>
        /// Material item id to needed count, taken from the first recipe seen that uses the item;
        /// later recipes with the same id do not overwrite it.
        /// </summary>
        public Dictionary<int, int> materialTypeId_NeedNum = new Dictionary<int, int>();

        /// <summary>
        /// Equipment merge type (200–299) to its distinct packed condition codes, in the order they
        /// are first met.
        /// </summary>
        public Dictionary<int, List<int>> mergeType_Condition = new Dictionary<int, List<int>>();

        /// <summary>
        /// Material merge type (below 200) to item id and count; only the first non-resource
        /// consume entry of each recipe lands here.
        /// </summary>
        public Dictionary<int, Dictionary<int, int>> mergeType_materialTypeIDNum = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// MsgDispatch key that OnMaterialResult sends its decoded result under.
        /// </summary>
        public const string MEDICAL_RESULT = "MaterialSystemLogic_MEDICAL_RESULT";

        /// <summary>
        /// MsgDispatch key that OnEquipResult sends its decoded result under.
        /// </summary>
        public const string EQUIP_RESULT = "MaterialSystemLogic_EQUIP_RESULT";
        
        public const string CLICK_MAT_ITEM = "MaterialSystemLogic_CLICK_MAT_ITEM";

        public const string CLICK_MAT_TYPE_ITEM = "MaterialSystemLogic_CLICK_MAT_TYPE_ITEM";

        public const string CLICK_EQUIP_ITEM = "MaterialSystemLogic_CLICK_EQUIP_ITEM";

        public const string CLICK_PHASE_ITEM = "MaterialSystemLogic_CLICK_PHASE_ITEM";

        public const string CLICK_BAG_ITEM = "MaterialSystemLogic_CLICK_BAG_ITEM";

        public override void Init()
        {
            // Init skips work only when all three tables are already filled. If any one is empty
            // it runs again, and the ContainsKey and Contains checks keep entries from being added
            // twice.
            if (materialTypeId_NeedNum.Count != 0 && mergeType_Condition.Count != 0 && mergeType_materialTypeIDNum.Count != 0)
            {
                return;
            }
            foreach (var fusionSystemDB in JsonDB.FusionSystemDBDict)
            {
                if (fusionSystemDB.Value._type < 200)
                {
                    for (int i = 0; i < fusionSystemDB.Value._consume.Length; i++)
                    {
                        var key = fusionSystemDB.Value._consume[i]._key;
                        var value = fusionSystemDB.Value._consume[i]._value;

                        // Resource items are skipped. The first entry that is not a resource is
                        // recorded, and the break below ends the scan, so each recipe adds at most
                        // one material.
                        if (!InterItemDef.IsResourcesItem(key))
                        {
                            if (!materialTypeId_NeedNum.ContainsKey(key))
                            {
                                materialTypeId_NeedNum.Add(key, value);
                            }

                            if (!mergeType_materialTypeIDNum.ContainsKey(fusionSystemDB.Value._type))
                            {
                                mergeType_materialTypeIDNum.Add(fusionSystemDB.Value._type, new Dictionary<int, int>());
                            }

                            if (!mergeType_materialTypeIDNum[fusionSystemDB.Value._type].ContainsKey(key))
                            {
                                mergeType_materialTypeIDNum[fusionSystemDB.Value._type].Add(key, value);
                            }
                            break;
                        }
                    }
                }
                else if (fusionSystemDB.Value._type >= 200 && fusionSystemDB.Value._type < 300)
                {
                    if (!mergeType_Condition.ContainsKey(fusionSystemDB.Value._type))
                    {
                        mergeType_Condition.Add(fusionSystemDB.Value._type, new List<int>());
                    }

                    // Packs the condition into one decimal code, for example x=3, y=2, z=1 gives
                    // 321. Each part is cut to an int first, and the code stays unambiguous only
                    // while y and z are in 0–9.
                    var temp1 = (int) fusionSystemDB.Value._condition.x*100 + (int) fusionSystemDB.Value._condition.y*10 + (int) fusionSystemDB.Value._condition.z;

                    if (!mergeType_Condition[fusionSystemDB.Value._type].Contains(temp1))
                    {
                        mergeType_Condition[fusionSystemDB.Value._type].Add(temp1);
                    }
                }
            }
        }



        /// <summary>
        /// Decodes the stream as a Fusionsystem message and broadcasts it under MEDICAL_RESULT.
        /// </summary>
        public void OnMaterialResult(Stream cmd)
        {
            Fusionsystem.Fusionsystem result = Global.ProtoDeserialize<Fusionsystem.Fusionsystem>(cmd);

            AllaNor.MsgDispatch.SendMsg(MEDICAL_RESULT, result, false);
        }


        /// <summary>
        /// Decodes the stream as an S_C_EquipFusionResult and broadcasts it under EQUIP_RESULT.
        /// </summary>
        public void OnEquipResult(Stream cmd)
        {
            S_C_EquipFusionResult result = Global.ProtoDeserialize<S_C_EquipFusionResult>(cmd);

            AllaNor.MsgDispatch.SendMsg(EQUIP_RESULT, result, false);
        }


        /// <summary>
        /// Both ends are included, so 200 and 300 both count as equipment types.
        /// </summary>
        public bool IsEquipType(int typeID)
        {
            return (200 <= typeID && typeID <= 300);
        }



        /// <summary>
        /// An item is returned only when it is selectable and matches phase, quality and excellent
        /// star exactly. If the job limit is on it must also suit the main character's job, and its
        /// bag position must not be in alreadyAddList.
        /// </summary>
        public List<InterItem> GetEquipBagItemList(int phase, int quality, int star, bool isJobLimit, List<int> alreadyAddList)
        {
            var resultList = new List<InterItem>();

            foreach (InterItem temp in Global.mInterClient.BagItemDic.Values)
            {
                if (MaterialSystemLogic_IsCanSelect(temp))
                {
                    bool isConduction = false;

                    if (temp._DB._phase == phase
                        && temp._DB._quality == quality
                        && temp.mExcellentStar == star)
                    {
                        isConduction = true;
                    }

                    // A _need_job of 0 lets any job pass. A job check that fails overrides an
                    // earlier match.
                    if (isJobLimit
                        && temp._DB._need_job != 0
                        && temp._DB._need_job != Global.mInterClient.mMainCharacter.mJob)
                    {
                        isConduction = false;
                    }

                    // alreadyAddList holds bag positions, not item ids, so items already picked
                    // are left out by their slot.
                    if (isConduction && !alreadyAddList.Contains(temp.mPosition))
                    {
                        resultList.Add(temp);
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// An item is rejected if it has any upgrade, any of the six wash-pray bonuses, or a spirit
        /// level. A null item is reported as selectable.
        /// </summary>
        private bool MaterialSystemLogic_IsCanSelect(InterItem interItem)
        {
            bool result = true;

            if (interItem != null)
            {
                if (
                  interItem.mUpgradeCount > 0 ||
                  interItem.mWashPrayAdd1 > 0 ||
                  interItem.mWashPrayAdd2 > 0 ||
                  interItem.mWashPrayAdd3 > 0 ||
                  interItem.mWashPrayAdd4 > 0 ||
                  interItem.mWashPrayAdd5 > 0 ||
                  interItem.mWashPrayAdd6 > 0 ||
                  interItem.mSpiritLevel > 0
                  )
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the full filtered list only to take its count.
        /// </summary>
        public int CheckBagItemNum(int phase, int quality, int star, bool isJobLimit, List<int> alreadyAddList)
        {
            return GetEquipBagItemList(phase, quality, star, isJobLimit, alreadyAddList).Count;
        }

        /// <summary>
        /// Comparer for sorting: a bound item before an unbound one returns -1, the reverse returns
        /// 1. Two items with the same binding state return 0, so their relative order is left to
        /// the sort.
        /// </summary>
        public int SortedBagFunc(InterItem left, InterItem right)
        {
            if (InterItemDef.CheckItemFlag(left.mItemFlags, InterItemDef.ItemFlag.Bind) &&
                !InterItemDef.CheckItemFlag(right.mItemFlags, InterItemDef.ItemFlag.Bind))
            {
                return -1;
            }

            if (!InterItemDef.CheckItemFlag(left.mItemFlags, InterItemDef.ItemFlag.Bind) &&
                InterItemDef.CheckItemFlag(right.mItemFlags, InterItemDef.ItemFlag.Bind))
            {
                return 1;
            }
            return 0;
        }
    }
}
