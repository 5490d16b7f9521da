/*
 * Answers questions about items for the client. Most static methods test an item type id, a slot
 * position or an itemdef sub_type against fixed numeric bands, and a few first read the itemdefDB
 * row through JsonDB.Get_itemdefDB or the cached definitions in InterClient.mItemDesp2. Bag and
 * depot capacities are summed from the JsonDB slot tables plus the main character's basic sizes.
 * The position checks recompute those sums on every call, so they follow whatever the tables and
 * the character hold at that moment. Counting and listing methods walk dictionaries held on
 * Global.mInterClient without changing them, and two UI helpers turn a harden level into a row of
 * star sprites and then re-lay their grid.
 */
namespace InterMsg
{
    using System;
    using System.Collections.Generic;

    public class InterItemDef
    {
        /// <summary>
        /// The itemdef row this definition wraps. CouldUseBatch, CouldUseAll, IsGemStone and
        /// GetSpiritEquipPosition read it with no null check, so it must be set before a definition
        /// reaches them; the parameterless constructor leaves it null.
        /// </summary>
        public itemdefDB _DB;
        /// <summary>
        /// Bag positions start at 0 and depot positions at 0x3e8 (1000), matching the lower bounds
        /// that IsBagPos and IsDepotPos test.
        /// </summary>
        public const int ITEM_BAG_BEGIN = 0;
        public const int ITEM_DEPOT_BEGIN = 0x3e8;
        /// <summary>
        /// God equipment type ids start at 500000, and ITEM_GOD_EQUIP_END is 0x927bf (599999);
        /// Isshenqi uses that end as an exclusive bound, so its band is 500000 to 599998.
        /// </summary>
        public const int ITEM_GOD_EQUIP = 500000;
        public const int ITEM_GOD_EQUIP_END = 0x927bf;
        /// <summary>
        /// IsTopEarring includes ITEM_RING_END in its test, so the ring band is 600000 to 699999
        /// with both ends counted.
        /// </summary>
        public const int ITEM_RING = 600000;
        public const int ITEM_RING_END = 699999;

        /// <summary>
        /// Leaves _DB null; set it before passing the instance to any helper that reads _DB.
        /// </summary>
        public InterItemDef()
        {
        }

        /// <summary>
        /// 初始化原本字段
        /// </summary>
        public InterItemDef(int key, itemdefDB jd)
        {
            // Stores the given row as the definition's data; a null row is kept as given.
            this._DB = jd;
        }

        /// <summary>
        ///  判断道具类型是否是资源型道具
        /// </summary>
        public static bool IsResourcesItem(int typeID)
        {
            // This is an exact match against a fixed set of seventeen type ids, not a range. For
            // example, 19002 to 19006, 19018, 19020 and 19022 to 19031 all return false, so a new
            // resource id has to be added to this expression explicitly.
            return (typeID == 19000 || typeID == 19001 || typeID == 19007 || typeID == 19008 || typeID == 19009 || typeID == 19010 || typeID == 19011 || typeID == 19012 || typeID == 19017 || typeID == 19013 || typeID == 19014 || typeID == 19015 || typeID == 19016 || typeID == 19019 || typeID == 19021 || typeID == 19032 || typeID == 19033);
        }

        /// <summary>
        /// 包裹提供的总格子大小数量
        /// </summary>
        public static int BagSize()
        {
            // Capacity is built from three tables in turn: the _slotcount of each bag_slot row,
            // the _slotcount of each level_bag_slot row, and one slot for each buy_bag_slot row.
            // The basic size is added at the end.
            int buy = 0;
            Dictionary<int, bag_slotDB>.Enumerator enumerator = JsonDB.bag_slotDBDict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                buy = buy + enumerator.Current.Value._slotcount;
            }

            Dictionary<int, level_bag_slotDB>.Enumerator enumerator2 = JsonDB.level_bag_slotDBDict.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                buy = buy + enumerator2.Current.Value._slotcount;
            }
            Dictionary<int, buy_bag_slotDB>.Enumerator enumerator3 = JsonDB.buy_bag_slotDBDict.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                // A buy_bag_slot row adds exactly one slot whatever its contents. Example: two
                // bag_slot rows of 10, no level rows, three buy rows and a basic size of 40 give
                // 20 + 0 + 3 + 40 = 63.
                buy = buy + 1;
            }
            // Every table row is summed with no per-character filter, so this is the full position
            // range IsBagPos accepts rather than the character's current count, which
            // GetBagSlotNum gives.
            return (buy + GetBagBasicSize());
        }

        /// <summary>
        ///  角色基础背包格子数量
        /// </summary>
        public static int GetBagBasicSize()
        {
            
            // Reads Global.mInterClient.mMainCharacter directly, so both must exist when this is
            // called; BagSize depends on it as well.
            return Global.mInterClient.mMainCharacter.mBagBasicSize;
        }


        /// <summary>
        ///  背包格子数量由接收服务器背包格子的数据获取
        /// </summary>
        public static int GetBagSlotNum()
        {

            // Basic slots plus the slots added on the character. GetBagRemainCount subtracts the
            // number of bag entries from this value.
            return Global.mInterClient.mMainCharacter.mBagBasicSize + Global.mInterClient.mMainCharacter.mBagSlotAdd;
        }


        /// <summary>
        ///  仓库提供的格子总数量
        /// </summary>
        public static int DepotSize()
        {
            // Follows the same pattern as BagSize with a single table: the sum of the depot_slot
            // _slotcount values, plus GetDepotBasicSize.
            int buy = 0;
            Dictionary<int, depot_slotDB>.Enumerator enumerator = JsonDB.depot_slotDBDict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                buy = buy + enumerator.Current.Value._slotcount;
            }
            return (buy + GetDepotBasicSize());
        }

        /// <summary>
        ///  判断大背包背包格子是否在包裹内
        /// </summary>
        public static bool IsBagPos(int pos)
        {
            // Valid bag positions run from 0 to BagSize() - 1. Because BagSize walks three tables
            // on every call, this check is not constant-time. With BagSize 63, position 62 passes
            // and 63 fails.
            if ((pos < 0) || (pos >= BagSize()))
            { return false; }
            else { return true; }
        }

        /// <summary>
        /// Depot positions are offset by 1000. With DepotSize 50, positions 1000 through 1049 pass,
        /// while 999 and 1050 fail.
        /// </summary>
        public static bool IsDepotPos(int pos)
        {
            if ((pos < 1000) || (pos >= (1000 + DepotSize())))
            { return false; }
            else { return true; }
        }


        /// <summary>
        /// 是否是宝藏仓库
        /// </summary>
        public static bool IsTreasureDepotPos(int pos)
        {
            // A fixed window of 120 positions, 2000 through 2119, that does not depend on any
            // table.
            if (pos>=2000 && pos<2120)
            { return true; }
            else { return false; }
        }


        /// <summary>
        /// 是否可以使用包裹批量使用物品
        /// </summary>
        public static bool CouldUseBatch(InterItemDef def)
        {
            // Only use_type 9 allows batch use. Both def and def._DB must be non-null here.
            if (def._DB._use_type == 9)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可以使用包裹解锁物品
        /// </summary>
        public static bool CouldUseAll(InterItemDef def)
        {
            // use_type must lie between 1 and 999; zero, negative values and anything from 0x3e8
            // (1000) upward are rejected first.
            if ((def._DB._use_type <= 0) || (def._DB._use_type >= 0x3e8))
            {
                return false;
            }
            // Inside that range, 1 and 3 are also excluded, so for example 2 and 9 pass.
            if ((def._DB._use_type == 1) || (def._DB._use_type == 3))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 角色基础仓库格子数量
        /// </summary>
        public static int GetDepotBasicSize()
        {
            // Reads the character's basic depot size from the same main character object that
            // GetBagBasicSize uses.
            return Global.mInterClient.mMainCharacter.mDepotBasicSize;
        }

        /// <summary>
        /// 基础格子和仓库的配表格子数量
        /// </summary>
        public static int GetDepotSlotNum()
        {
            // Basic depot slots plus the slots added on the character, the depot counterpart of
            // GetBagSlotNum; DepotSize uses the config tables instead.
            return Global.mInterClient.mMainCharacter.mDepotBasicSize + Global.mInterClient.mMainCharacter.mDepotSlotAdd;
        }

        /// <summary>
        /// 灵宠包裹
        /// </summary>
        public static int PetBagSize()
        {
            // A fixed pet bag capacity of 100, not read from any table.
            return 100;
        }

        /// <summary>
        /// 获取灵宠道具数量
        /// </summary>
        public static int GetPetItemNum(int typeID)
        {
            int count = 0;
            // Counts matching entries rather than summing mZipNum as GetItemNum does, so each
            // dictionary entry adds exactly one.
            Dictionary<int, InterItem>.ValueCollection.Enumerator enumerator = Global.mInterClient.PetItemDic.Values.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.mTypeID == typeID)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 获取背包中四系装备数量
        /// </summary>
        public static int GetFourSystemEquipNumInBag(int typeID)
        {
            int count = 0;
            // Same counting as GetPetItemNum, over the dictionary of four-system equipment held in
            // the bag.
            Dictionary<int, InterItem>.ValueCollection.Enumerator enumerator = Global.mInterClient.FourSysEquipInBag.Values.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.mTypeID == typeID)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 灵兽联通仓库
        /// </summary>
        public static int UnionDepotSize()
        {
            // A fixed capacity of 150, not read from any table.
            return 150;
        }


        /// <summary>
        /// 背包剩余空格数量
        /// </summary>
        public static int GetBagRemainCount()
        {
            int remain;
            try
            {
                // Free slots are the slot count minus the number of entries in BagItemDic. With 50
                // slots and 47 entries, 3 remain. Any exception, such as one from an unset client
                // or character, yields 0.
                remain = GetBagSlotNum() - Global.mInterClient.BagItemDic.Count;
            }
            catch (Exception exception)
            {
                remain = 0;
            }
            return remain;
        }

        /// <summary>
        /// Looks in three dictionaries in a fixed order and returns the first hit: bag counts, then
        /// currency counts, then card bag counts. An id found in more than one of them gets the bag
        /// value, and an id found in none gets 0.
        /// </summary>
        public static int GetItemNumInBag(int typeid) //返回背包中道具数量
        {
            if (Global.mInterClient.BagItemNumDic.ContainsKey(typeid))
            {
                return Global.mInterClient.BagItemNumDic[typeid];
            }
            else if (Global.mInterClient.CurrencyNumDic.ContainsKey(typeid))//包裹中的可叠加物品数量，1更改
            {
                return Global.mInterClient.CurrencyNumDic[typeid];
            }
            else if (Global.mInterClient.CardBagNumDic.ContainsKey(typeid))
            {
                return Global.mInterClient.CardBagNumDic[typeid];
            }
            return 0;
        }


        /// <summary>
        /// 获取道具此数量
        /// </summary>
        public static int GetItemNum(int ItemId = 0)
        {
            int buy = 0;
            // Copies the values of the character's mItems into a list, then sums mZipNum over
            // every item whose _DB._item_id equals ItemId. Items without a _DB are skipped. This
            // matches on _item_id, not on mTypeID as the bag helpers do.
            List<object> list = new List<object>(Global.mInterClient.mMainCharacter.mItems.Values);
            for (int i = 0; i < list.Count; i++)
            {
                InterItem buy2 = list[i] as InterItem;
                if ((buy2._DB != null) && (buy2._DB._item_id == ItemId))
                {
                    // Two matching items with mZipNum 5 and 3 give 8. The sum is cast back to int
                    // after each addition.
                    buy = (int)(buy + buy2.mZipNum);
                }
            }
            return buy;
        }

        /// <summary>
        /// 判断该位置是否可以识别为背包中
        /// </summary>
        public static bool IsPosInBag(int pos)
        {
            // The same test as IsBagPos and IsInBag: 0 up to but not including BagSize().
            if ((pos < 0) || (pos >= BagSize()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取坐骑技能书 
        /// </summary>
        public static Dictionary<int, InterItem> GetMountSkillBook()
        {
            // Returns the client's own dictionary, not a copy, so anything a caller adds or
            // removes changes client state.
            return Global.mInterClient.MountSkillBookItemDic;
        }

        /// <summary>
        /// 获取卡片字典表 
        /// </summary>
        public static Dictionary<int, InterItem> GetCardDic()
        {
            // Returns the live card bag dictionary from the client.
            return Global.mInterClient.CardBagItemDic;
        }

        /// <summary>
        /// 获取龙骨字典表 
        /// </summary>
        public static Dictionary<int, InterItem> GetDragonBeadDic()
        {
            // Returns the live dragon bead bag dictionary from the client.
            return Global.mInterClient.DragonBeadBagItemDic;
        }

        /// <summary>
        /// Returns the client's live dictionary of equipped dragon beads, the items whose positions
        /// IsEquipDragBead accepts.
        /// </summary>
        public static Dictionary<int, InterItem> GetEquipDragonBeadDic()
        {
            return Global.mInterClient.EquipDragonBeadItemDic;
        }

        /// <summary>
        /// 背包中判断是否是卡片
        /// </summary>
        public static bool IsCardItem(int postion)
        {
            // Card positions are 20000 to 20999 in the slot-position space; IsCardItemTypeId tests
            // type ids instead.
            if (postion >= 20000 && postion < 21000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否是卡片typeid
        /// </summary>
        public static bool IsCardItemTypeId(int typeid)
        {
            // Both bounds are inclusive, so ids 5010000 through 5011000 pass, which is 1001 ids.
            if (typeid >= 5010000 && typeid <= 5011000)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Type ids 120000 to 129999 count as dragon beads. IsGodGrain's band of 120100 to 121999
        /// lies inside this one, so a grain id passes here too.
        /// </summary>
        public static bool IsDragonBeadID(int typeId)
        {
            if ((typeId >= 120000) && (typeId < 130000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Equipped bead positions are 22900 to 22910 with both ends included, which is 11
        /// positions.
        /// </summary>
        public static bool IsEquipDragBead(int mPosition)
        {
            if ((mPosition >= 22900) && (mPosition <= 22910))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bead positions are 22000 to 22200 with both ends included.
        /// </summary>
        public static bool IsDragonBeadType(int mPosition)
        {
            if ((mPosition >= 22000) && (mPosition <= 22200))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Positions 23900 to 23908 with both ends included, which is nine positions.
        /// </summary>
        public static bool IsBaGuaItem(int mPosition)
        {
            if ((mPosition >= 23900) && (mPosition <= 23908))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 0x59d8 is 23000, so positions 23000 to 23200 are accepted with both ends included.
        /// </summary>
        public static bool IsLingFuItem(int mPosition)
        {
            if ((mPosition >= 0x59d8) && (mPosition <= 23200))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Positions 24900 to 24906 with both ends included, which is seven positions; the
        /// ShenBing_ pair sits 1000 above the IsBaGuaItem and IsLingFuItem bands.
        /// </summary>
        public static bool ShenBing_IsBaGuaItem(int mPosition)
        {
            if ((mPosition >= 24900) && (mPosition <= 24906))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 0x5dc0 is 24000, so positions 24000 to 24200 are accepted with both ends included.
        /// </summary>
        public static bool ShenBing_IsLingFuItem(int mPosition)
        {
            if ((mPosition >= 0x5dc0) && (mPosition <= 24200))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests a sub_type, not a type id: 0x3a is 58.
        /// </summary>
        public static bool IsMountSkillBook(int subType)
        {
            if (subType == 0x3a)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests a sub_type: 0x39 is 57, one below the skill book value in IsMountSkillBook.
        /// </summary>
        public static bool IsMountSkill(int subType)
        {
            if (subType == 0x39)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests a sub_type: 0x3b is 59.
        /// </summary>
        public static bool IsMeiRenSkill(int subType)
        {
            if (subType == 0x3b)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是装备  id 范围为20000~5009999
        /// </summary>
        public static bool IsEquip(int typeid)
        {
            // The band 20000 to 5009999 ends just below the card type ids that IsCardItemTypeId
            // starts at 5010000.
            if ((typeid < 20000) || (typeid >= 5010000))
            {
                return false;
            }
            return true;
        }

        public static bool IsItemEquiped(int pos)
        {
            // Any negative position, or a position from 18000 to 19999, counts as equipped.
            // GetGodPowerEquipPos places items from 18000 upward, and the equip-position helpers
            // return negative values.
            if ((pos < 0) || ((pos >= 18000) && (pos < 20000)))
            {
                return true;
            }
            return false;
        }

        public static bool IsNormalEquip(int typeid)
        {
            // Covers 20000 to 209999, which includes the IsWeapon, IsCloth and IsDeputy bands but
            // none of the horse bands that start at 220000.
            if ((typeid < 20000) || (typeid >= 210000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 神力装备(主将技、万象装备、卡牌装备)
        /// </summary>
        public static bool IsGodPowerEquip(int typeid)
        {
            // sub_type / 100 uses integer division and is compared with 76 to 85 (0x4c to 0x55),
            // so sub_types 7600 through 8599 pass. A type id with no row returns false.
            itemdefDB jd = JsonDB.Get_itemdefDB(typeid);
            if (((jd != null) && ((jd._sub_type / 100) >= 0x4c)) && ((jd._sub_type / 100) <= 0x55))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是灵兽材料
        /// </summary>
        public static bool IsPetMaterial(int typeid)
        {
            // Both bounds are exclusive, so only 11201 through 11299 pass.
            if ((typeid <= 11200) || (typeid >= 11300))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断物品是否是材料
        /// </summary>
        public static bool IsMaterial(int typeid)
        {
            // Ids 1 through 19999 pass; zero and negative ids fail.
            if ((typeid <= 0) || (typeid >= 20000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否是奴隶血统装备
        /// </summary>
        public static bool IsSlaveAwakeEquip(int typeid)
        {
            // 160001 through 164998 pass, and 164999 itself fails.
            if ((typeid < 160001) || (typeid >= 164999))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否是神格晶粒
        /// </summary>
        public static bool IsGodGrain(int typeid)
        {
            // 120100 through 121999, which lies inside the IsDragonBeadID band.
            if ((typeid < 120100) || (typeid >= 122000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否是神格貂蝉装备
        /// </summary>
        public static bool IsGodHood(int typeid)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(typeid);
            // 0x9c4 is 2500 and both bounds are exclusive, so sub_types 2501 through 2511 pass.
            if (((jd != null) && (jd._sub_type > 0x9c4)) && (jd._sub_type < 2512))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是神格貂蝉材料
        /// </summary>
        public static bool IsGodHoodMaterial(int id)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(id);
            // Only sub_types 2598 and 2599 pass.
            if (((jd != null) && (jd._sub_type >= 2598)) && (jd._sub_type <= 2599))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是飞音宝图--1)务需满足:	配置表ItemInfo中_Item_Id为2120、2121、2122
        /// </summary>
        public static bool IsTreasureMapItem(int id)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(id);
            // Compares the row's _item_id with 0x848 to 0x84a (2120 to 2122) as shorts, both
            // inclusive. The id passed in is only used to find the row.
            if (((jd != null) && (jd._item_id >= (short)0x848)) && (jd._item_id <= (short)0x84a))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是宝箱，不能爆击，不能配置
        /// </summary>
        public static bool IsBaoXiang(int typeid)
        {
            try
            {
                // Looks up the cached definition in InterClient.mItemDesp2. A missing key, or a
                // null definition or _DB, throws, and that is caught and returned as false;
                // _sf_type 3 returns true.
                return InterClient.mItemDesp2[typeid]._DB._sf_type == 3;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsYuanShenEquip(int typeID)
        {
            return false;
        }

        /// <summary>
        ///  是否是大师的 防御、攻击、属性、塔  强化石
        /// </summary>
        public static bool IsPosInUpgradeStone(int typeID)
        {
            // 0x492, 0x49c and 0x4a6 are 1170, 1180 and 1190; any other id falls through to false.
            switch (typeID)
            {
                case 0x492:
                case 0x49c:
                case 0x4a6:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否是佩戴在角色身上
        /// </summary>
        public static bool IsPosOnLoad(int pos)
        {
            // Only positions of -2 and below count as worn; -1 and 0 do not. For type ids of 10000
            // and up, GetEquipPosition and GetHorseEquipPosition produce values in this range.
            if (pos < -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断该物品是否会被消耗
        /// </summary>
        public static bool IsDissipative(int type_id)
        {
            // 0x4a38 is 19000, so ids 1 through 18999 pass. The band ends just below the 19000
            // start of the IsResourcesItem ids.
            if ((type_id <= 0) || (type_id >= 0x4a38))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 转生石判断
        /// </summary>
        public static bool isAmulet(int type_id)
        {
            return false;
        }

        public static bool isWindAmulet(int type_id)
        {
            return false;
        }

        public static bool isLightAmulet(int type_id)
        {
            return false;
        }

        public static bool isFireAmulet(int type_id)
        {
            return false;
        }

        public static bool isThunderAmulet(int type_id)
        {
            return false;
        }

        /// <summary>
        /// 是否是药品
        /// </summary>
        public static bool IsDrug(int type_id)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(type_id);
            if (jd != null)
            {
                // Sub_types 4, 5, 7, 8, 11 and 12 are drugs; any other sub_type fails.
                if (((((jd._sub_type != 4) && (jd._sub_type != 5)) && ((jd._sub_type != 7) && (jd._sub_type != 8))) && (jd._sub_type != 11)) && (jd._sub_type != 12))
                {
                    return false;
                }
                return true;
            }
            // A type id with no itemdef row is not a drug.
            return false;
        }

        /// <summary>
        /// 判断是否是魔灵装备
        /// </summary>
        public static bool IsMagicEquipment(int type_id)
        {
            return false;
        }

        /// <summary>
        /// 是否是宝石
        /// </summary>
        public static bool IsGemStone(int type_id)
        {
            // Reads the cached definition from InterClient.mItemDesp2 rather than JsonDB. 0x3e8 to
            // 0x708 means sub_types 1000 through 1799.
            if (InterClient.mItemDesp2.ContainsKey(type_id))
            {
                InterItemDef def = InterClient.mItemDesp2[type_id];
                if ((def._DB._sub_type >= 0x3e8) && (def._DB._sub_type < 0x708))
                {
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// 剑/棍身
        /// </summary>
        public static bool IsWeapon(int type_id)
        {
            // Type ids 20000 to 29999, the first of the 10000-wide equipment bands that
            // IsEquipCanCompose also tests.
            if ((type_id >= 20000) && (type_id < 30000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 打底/护身衣物(包括装备外型)
        /// </summary>
        public static bool IsCloth(int type_id)
        {
            // Type ids 30000 to 39999.
            if ((type_id >= 30000) && (type_id < 40000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 副将
        /// </summary>
        public static bool IsDeputy(int type_id)
        {
            // Type ids 200000 to 209999, the top of the IsNormalEquip band.
            if ((type_id >= 200000) && (type_id < 210000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 缰绳
        /// </summary>
        public static bool IsReins(int type_id)
        {
            // The horse pieces use consecutive 10000-wide bands: reins from 220000, saddle from
            // 230000, stirrup from 240000, horseshoe from 250000 and whip from 260000.
            // IsHorseEquip covers all five as 220000 to 269999.
            if ((type_id >= 220000) && (type_id < 230000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 马鞍
        /// </summary>
        public static bool IsSaddle(int type_id)
        {
            if ((type_id >= 230000) && (type_id < 240000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 脚蹬
        /// </summary>
        public static bool IsStirrup(int type_id)
        {
            if ((type_id >= 240000) && (type_id < 250000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 马蹄铁
        /// </summary>
        public static bool IsHorseshoe(int type_id)
        {
            if ((type_id >= 250000) && (type_id < 260000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 马鞭
        /// </summary>
        public static bool IsHorsewhip(int type_id)
        {
            if ((type_id >= 260000) && (type_id < 270000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 可以被装备上身的装备
        /// </summary>
        public static bool IsLoadEquipment(int type_id)
        {
            // 0x7530 is 30000 and both bounds are exclusive, so ids 30001 to 129998 pass. The
            // IsWeapon band of 20000 to 29999 does not.
            if ((type_id > 0x7530) && (type_id < 129999))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取逃脱-限时掉落道具
        /// </summary>
        public static bool IsEscapeItems(int type_id)
        {
            // 0x2710 is 10000, 0x2717 is 10007 and 0x2739 is 10041, so ids 10001 to 10006 pass,
            // plus the single id 10041.
            if (((type_id > 0x2710) && (type_id < 0x2717)) || (type_id == 0x2739))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  判断是否是技能书籍
        /// </summary>
        public static bool IsSkillBookItem(int type_id)
        {
            // 0x6b8 to 0x6d6 means ids 1720 through 1749.
            if ((type_id >= 0x6b8) && (type_id < 0x6d6))
            {
                return true;
            }
            return false;
        }


        public static bool IsMedalItems(int type_id)
        {
            // 0x13880 and 0x15f90 are 80000 and 90000, both exclusive, so ids 80001 to 89999 pass.
            if ((type_id > 0x13880) && (type_id < 0x15f90))
            {
                return true;
            }
            return false;
        }

        public static bool Isshenqi(int type_id)
        {
            // Ids 500000 to 599998 pass, because ITEM_GOD_EQUIP_END is used as an exclusive bound.
            if ((type_id >= 500000) && (type_id < ITEM_GOD_EQUIP_END))
            {
                return true;
            }
            return false;
        }

        public static bool IsTopEarring(int type_id)
        {
            // Ids 600000 to 699999 pass, with ITEM_RING_END included.
            if ((type_id >= 600000) && (type_id <= ITEM_RING_END))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The union of the Isshenqi and IsTopEarring bands.
        /// </summary>
        public static bool IsGodEquip(int typeId)
        {
            if (Isshenqi(typeId) || IsTopEarring(typeId))
            {
                return true;
            }
            return false;
        }

        public static int GetEquipPosition(int typeID)
        {
            // Divides by 10000 with integer division, then negates and doubles. Type id 25000
            // gives 2, then -4; any id below 10000 gives 0.
            return ((((typeID / 0x2710) * -1) * 2));//0x2710 10000//2
        }

        public static bool IsStarEquip(int typeID)
        {
            // Delegates to IsSpiritEquip, so the two are the same test.
            return IsSpiritEquip(typeID);
        }

        public static bool IsSpiritEquip(int typeID)
        {
            // Type ids 130000 to 139999; GetSpiritEquipPosition only computes a position for ids
            // in this band.
            if ((typeID >= 130000) && (typeID < 140000))
            {
                return true;
            }
            return false;
        }

        public static bool IsSignatureSoulItem(int type_id)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(type_id);
            // True only when the row exists and its sub_type is 0x41 (65), the
            // SubType.SignatureSoul value.
            return ((jd != null) && (jd._sub_type == 0x41));
        }

        public static int GetHorseEquipPosition(int itemID)
        {
            // The same arithmetic as GetEquipPosition: 230500 / 10000 is 23, which gives -46.
            return (((itemID / 0x2710) * -2));
        }

        public static int GetSpiritEquipPosition(int typeID)
        {
            if (IsSpiritEquip(typeID))
            {
                // Indexes mItemDesp2 directly, so a spirit id that is missing from it throws.
                // Otherwise the result is (sub_type % 3200) + 6000; for example, sub_type 3205
                // gives 5 + 6000 = 6005.
                InterItemDef def = InterClient.mItemDesp2[typeID];
                if (def != null)
                {
                    return ((def._DB._sub_type % 0xc80) + 0x1770);
                }
            }
            // Ids outside the spirit band return 0.
            return 0;
        }

        public static int GetPetEquipPosition(int petID, InterItem interItem)
        {
            pet_baseDB jd = JsonDB.Get_pet_baseDB(petID);
            if (jd != null)
            {
                // The pet's base equip position plus the last two digits of the item's sub_type; a
                // base of 300 with sub_type 1203 gives 303. An unknown pet gives 0, and
                // interItem._DB must be non-null.
                return (jd._pet_equip_pos + (interItem._DB._sub_type % 100));
            }
            return 0;
        }

        public static bool IsPetEquip(int typeID)
        {
            // Type ids 150000 to 159999.
            if ((typeID >= 150000) && (typeID < 160000))
            {
                return true;
            }
            return false;
        }

        public static bool IsPetEgg(int typeID)
        {
            // 0x2711 is 10001, so ids 10001 through 10028 pass with both ends included.
            if ((typeID >= 0x2711) && (typeID <= 10028))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是法阵/足迹/玉佩/披风装备
        /// </summary>
        public static bool IsFourSystemEquip(int typeID)
        {
            // ORs the four band checks, which together cover 320000 to 359999.
            if ((((IsFazhenEquip(typeID) || IsTraceEquip(typeID)) || IsJadeEquip(typeID)) || IsCapeEquip(typeID)))
            {
                return true;
            }
            return false;
        }

        public static int GetSysEquipPosition(int typeID)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(typeID);
            if (jd != null)
            {
                // The position is the negated sub_type, so sub_type 5 gives -5. A missing row
                // gives 0.
                return -jd._sub_type;
            }
            return 0;
        }

        public static bool IsTalisman(int typeID)
        {
            // Type ids 140000 to 149999.
            if ((typeID >= 140000) && (typeID < 150000))
            {
                return true;
            }
            return false;
        }

        public static bool IsShirt(int typeID)
        {
            // Type ids 170000 to 179999.
            if ((typeID >= 170000) && (typeID < 180000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否在背包中
        /// </summary>
        public static bool IsInBag(int pos)
        {
            // The same test as IsBagPos, and it recomputes BagSize on each call.
            if ((pos < 0) || (pos >= BagSize()))
            {
                return false;
            }
            return true;
        }

        public static bool IsRefineMaterial(int typeID)
        {
            // True when a cached definition exists and its sub_type is 0x22 (34).
            return (InterClient.mItemDesp2.ContainsKey(typeID) && InterClient.mItemDesp2[typeID]._DB._sub_type == 0x22) ? true : false;
        }


        /// <summary>
        /// 是否是坐骑装备
        /// </summary>
        public static bool IsHorseEquip(int id)
        {
            // Covers the five horse-piece bands, from IsReins through IsHorsewhip.
            if ((id >= 220000) && (id < 270000))
            {
                return true;
            }
            return false;
        }

        public static bool IsWingEquip(int id)
        {
            // Type ids 310000 to 319999.
            if ((id >= 310000) && (id < 320000))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 是否是/法阵装备
        /// </summary>
        public static bool IsFazhenEquip(int id)
        {
            // 320000 to 329999; this band and the next three make up IsFourSystemEquip.
            if ((id >= 320000) && (id < 330000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是/足迹装备
        /// </summary>
        public static bool IsTraceEquip(int id)
        {
            // Type ids 330000 to 339999.
            if ((id >= 330000) && (id < 340000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是/玉佩装备
        /// </summary>
        public static bool IsJadeEquip(int id)
        {
            // Type ids 340000 to 349999.
            if ((id >= 340000) && (id < 350000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是披风装备
        /// </summary>
        public static bool IsCapeEquip(int id)
        {
            // Type ids 350000 to 359999.
            if ((id >= 350000) && (id < 360000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是/宝物装备
        /// </summary>
        public static bool IsTrumpEquip(int id)
        {
            // A band of only 6000 ids, 360000 to 365999.
            if ((id >= 360000) && (id < 366000))
            {
                return true;
            }
            return false;
        }

        public static bool IsLingFuItemTypeId(int typeId)
        {
            // Type ids 270000 to 273005 with both ends included, just above the horse bands.
            if ((typeId >= 270000) && (typeId <= 273005))
            {
                return true;
            }
            return false;
        }

        public static bool ShenBing_IsLingFuItemTypeId(int typeId)
        {
            // Type ids 274001 to 274506 with both ends included.
            if ((typeId >= 274001) && (typeId <= 274506))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否刻印装备
        /// </summary>
        public static bool IsInscriptionEquip(int id)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(id);
            // sub_type / 100 must equal 0x39 (57), so sub_types 5700 through 5799 pass.
            return ((jd != null) && ((jd._sub_type / 100) == 0x39));
        }

        /// <summary>
        /// 判断道具Flag
        /// </summary>
        public static bool CheckItemFlag(int itemFlags, ItemFlag checkFlag)
        {
            // Any overlapping bit counts as a match. For example, itemFlags 6 tested against Bind
            // (1) gives false, and tested against Use_Bind (2) gives true. A combined mask passes
            // if any one of its bits is set.
            if ((itemFlags & ((int)checkFlag)) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 神格装备总共有16个空位，包括一个神宝栏位8个特殊栏位，特殊栏位8个消耗道具各一个。
        /// </summary>
        public static bool GodEuqipIsInBoxHole(int pos)
        {
            // Positions 17000 to 17256 with both ends included, which is 257 positions.
            if ((pos >= 17000) && ((pos <= 17256)))
            {
                return true;
            }
            return false;
        }

        public static int GetGodPowerEquipPos(int sub_type)
        {
            // Each system gets a block of 20 positions starting at 18000. For sub_type 7803: 78 -
            // 76 = 2, times 20 is 40, plus 3 gives 18043.
            return (18000 + (((sub_type / 100) - 0x4c) * 20) + (sub_type % 100));
        }

        public static int GetGodPowerEquipSystem(int sub_type)
        {
            // System numbers start at 1 for sub_type / 100 equal to 76; sub_type 7803 gives 78 -
            // 75 = 3.
            return ((sub_type / 100) - 0x4b);
        }

        public static bool CanPutaway(int type_id)
        {
            // Requires an existing row, a positive _tag_items_type and _can_putaway exactly 1.
            // Failing any one of these returns false.
            itemdefDB jd = JsonDB.Get_itemdefDB(type_id);
            if (jd != null)
            {
                if (jd._tag_items_type <= 0)
                {
                    return false;
                }
                if (jd._can_putaway != 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置硬件的途径，默认解锁只有6个，每升级3个解锁一个就是3个，还有最后小于3个
        /// </summary>
        public static void SetHardenLevel(List<UISprite> list, int level)
        {
            // The level splits into three grades of star: every 6 levels make a top star, the next
            // 3 a middle star, and level % 3 gives the low stars. For level 17 that is 2 top, 1
            // middle and 2 low, so 5 sprites are shown.
            int topStars = level / 6;
            int midStars = (level % 6) / 3;
            int lowStars = level % 3;
            for (int i = 0; i < list.Count; i++)
            {
                // Each sprite is shown first and hidden afterwards if no star falls on it, so
                // sprites beyond the last star end up hidden and keep their old sprite name.
                GameObjectExpand.AFShow(list[i].gameObject);
                if (i < topStars)
                {
                    list[i].spriteName = "img_xingji3";
                }
                else if ((i - topStars) < midStars)
                {
                    list[i].spriteName = "img_xingji2";
                }
                else if (((i - topStars) - midStars) < lowStars)
                {
                    list[i].spriteName = "img_xingji1";
                }
                else
                {
                    GameObjectExpand.AFHide(list[i].gameObject);
                }
                list[i].MakePixelPerfect();
            }
            // Runs once after all the visibility changes, and only on the UIGrid of the first
            // sprite's parent; with an empty list, no grid is touched.
            if (list.Count > 0)
            {
                UIGrid component = list[0].transform.parent.GetComponent<UIGrid>();
                if (component != null)
                {
                    component.Reposition();
                }
            }
        }

        /// <summary>
        ///  设置硬件的途径，大板，默认解锁只有6个，每升级3个解锁一个就是3个，还有最后小于3个
        /// </summary>
        public static void SetHardenLevelBigIcon(List<UISprite> list, int level, bool show_empty = false)
        {
            // Scans EquipHardenDB for the first row with this level. isMaxLevel is set only if
            // that row's _nextId is 0; when no row matches, it stays false.
            bool isMaxLevel = false;
            foreach (EquipHardenDB jd in JsonDB.EquipHardenDBDict.Values)
            {
                if (jd._hardenLevel == level)
                {
                    if (jd._nextId != 0)
                    {
                        break;
                    }
                    isMaxLevel = true;
                    break;
                }
            }

            // Same star split as SetHardenLevel, using the large-icon sprite names.
            int topStars = level / 6;
            int midStars = (level % 6) / 3;
            int lowStars = level % 3;
            // slotCount starts at lowStars so that filled low stars and empty placeholders
            // together stop at 3. At level 7 there is 1 top, 0 middle and 1 low star, then two
            // placeholders, and the rest are hidden.
            int slotCount = lowStars;

            for (int i = 0; i < list.Count; i++)
            {
                GameObjectExpand.AFShow(list[i].gameObject);
                if (i < topStars)
                {
                    list[i].spriteName = "img_yc_xingji3";
                }
                else if ((i - topStars) < midStars)
                {
                    list[i].spriteName = "img_yc_xingji2";
                }
                else if (((i - topStars) - midStars) < lowStars)
                {
                    list[i].spriteName = "img_yc_xingji1";
                }
                else if ((!isMaxLevel && show_empty) && (slotCount < 3))//3是写死的，5/2,4/2,2所以i在0,1,2
                {
                    list[i].spriteName = "img_xingji1_di";
                    slotCount++;
                }//跟之前那个函数的区别就是show空的情况下空的设为img_xingji1_di
                else
                {
                    GameObjectExpand.AFHide(list[i].gameObject);
                }
                list[i].MakePixelPerfect();
            }
            if (list.Count > 0)
            {
                UIGrid component = list[0].transform.parent.GetComponent<UIGrid>();
                if (component != null)
                {
                    component.Reposition();
                }
            }
        }

        /// <summary>
        /// 物品是否可以被熔炼
        /// </summary>
        public static bool CanCompose(int type_id)
        {
            bool result = false;
            // Checks every fusion recipe's _consume list for a key equal to type_id. The inner
            // break leaves the list, and the result check then leaves the outer loop at the first
            // hit.
            var enumerator = JsonDB.FusionSystemDBDict.Values;
            // The using block disposes the enumerator even when the method returns from inside the
            // loop.
            using (Dictionary<int, FusionSystemDB>.ValueCollection.Enumerator enumerator2 = enumerator.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    FusionSystemDB jd = enumerator2.Current;
                    for (int i = 0; i < jd._consume.Length; i++)
                    {
                        if (jd._consume[i]._key == type_id)
                        {
                            result = true;
                            break;
                        }
                    }
                    if (result)
                    {
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 获取背包中物体的位置列表
        /// </summary>
        public static List<int> GetPosListInBag(int type_id)
        {
            List<int> list = new List<int>();
            foreach (InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                // Collects the positions of matching bag items and skips repeated positions; the
                // order follows the dictionary's value enumeration.
                if (item.mTypeID == type_id && !list.Contains(item.mPosition))
                {
                    list.Add(item.mPosition);
                }
            }
            return list;
        }

        public static List<InterItem> GetItListInBag(int type_id)
        {
            List<InterItem> list = new List<InterItem>();
            foreach (InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                // Walks the bag the same way as GetPosListInBag but returns the item objects
                // themselves.
                if (item.mTypeID == type_id && !list.Contains(item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        public static bool IsEquipCanCompose(int type_id)
        {
            bool result = false;
            // Tests eight bands: weapon, cloth, deputy and the five horse pieces. These are the
            // same ranges as IsWeapon, IsCloth, IsDeputy and IsReins through IsHorsewhip.
            if (((((type_id >= 20000) && (type_id < 30000)) || ((type_id >= 30000) && (type_id < 40000))) || ((((type_id >= 200000) && (type_id < 210000)) || ((type_id >= 220000) && (type_id < 230000))) || (((type_id >= 230000) && (type_id < 240000)) || ((type_id >= 240000) && (type_id < 250000))))) || (((type_id >= 250000) && (type_id < 260000)) || ((type_id >= 260000) && (type_id < 270000))))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 披风强化DB构造方法（主表_升级表_等级）
        /// </summary>
        public static int GetCapeUpLevelDBId(int type_id, int level)
        {
            itemdefDB jd = JsonDB.Get_itemdefDB(type_id);
            if (jd != null)
            {
                // The last two digits of sub_type times 1000, plus the level: sub_type 3502 at
                // level 15 gives 2000 + 15 = 2015. A missing row gives 0.
                return (((jd._sub_type % 100) * 0x3e8) + level);
            }
            return 0;
        }

        /// <summary>
        /// 披风扯棉花DB (主表_位置_跳转等级)
        /// </summary>
        public static int GetCapeCulturelDBId(int pos_id, int level)
        {
            // pos_id times 10000 plus the level, so pos 3 at level 12 gives 30012.
            return ((pos_id * 0x2710) + level);
        }

        /// <summary>
        /// 战宠共轭棉花，战宠升级好
        /// </summary>
        public static int GetRaiseDragonCulturelDBId(int pos_id, int level)
        {
            // Same formula as GetCapeCulturelDBId: pos 2 at level 5 gives 20005.
            return ((pos_id * 0x2710) + level);
        }

        /// <summary>
        /// 战宠升级，Db是主表*1000+具体等级
        /// </summary>
        public static int GetRaiseDragonUpLevelDBId(int type_id, int level)
        {
            // type_id times 1000 plus the level, so type 5 at level 7 gives 5007.
            return ((type_id * 0x3e8) + level);
        }

        /// <summary>
        /// 战宠进阶，Db是主表*1000+具体阶层
        /// </summary>
        public static int GetRaiseDragonUpGradeDBId(int type_id, int level)
        {
            // Same formula as the upgrade id, using the grade as the level.
            return ((type_id * 0x3e8) + level);
        }

        /// <summary>
        /// 获取物品在商店中的价格
        /// </summary>
        public static List<int> GetItemPriceInShop(int type_id)
        {
            // Defaults to a new list of [0, 0]. When the id is found, the dictionary's own list is
            // returned, so a caller that edits it changes the stored prices.
            List<int> list = new List<int>() { 0, 0 };
            if (InterClient.ItemPriceInShopDic.ContainsKey(type_id))
            {
                list = InterClient.ItemPriceInShopDic[type_id];
            }
            return list;
        }

        /// <summary>
        /// 道具Tips直通车，判断时装是否显示在性别时装，闺蜜时装
        /// </summary>
        public static bool ItemTipsIsGender(int id)
        {
            bool result = false;
            // The Fashion_Gender config holds start;end pairs separated by '|'. For example,
            // "100;200|300;400" matches ids 150 and 300.
            string _config = Global.GetGlobalConfig("Fashion_Gender");
            string[] separator;
            if (_config.Contains("|"))
            {
                separator = _config.Split('|');
            }
            else
            {
                separator = new string[1] { _config };
            }
            for (int i = 0; i < separator.Length; i++)
            {
                string[] arr = separator[i].Split(';');
                int start, end;//这里实际是int类型的
                // A segment whose two parts do not both parse as int is skipped. Both bounds are
                // inclusive, and the first matching range ends the loop.
                if (int.TryParse(arr[0], out start) && int.TryParse(arr[1], out end))
                {
                    if (id >= start && id <= end)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Bit values, so an item's flags combine them with OR and CheckItemFlag tests them with
        /// AND.
        /// </summary>
        public enum ItemFlag
        {
            Bind = 1,
            Use_Bind = 2,
            JiPin = 4,
            JianDing = 8,
            TimeLimit = 0x10
        }

        /// <summary>
        /// Bag type of an item message: 1 the bag, 2 the guild depot, 3 the trading house, 4 items
        /// a ghost on the map carries (InterClient.parseExtraData switches on the same numbers).
        /// </summary>
        public enum ItemType
        {
            ITEM_TYPE_BAG = 1,
            ITEM_TYPE_GUILD = 2,
            ITEM_TYPE_CONSIGN = 3,
            ITEM_TYPE_PARTNER = 4
        }

        /// <summary>
        /// itemdef sub_type values: SignatureSoul is 0x41, as IsSignatureSoulItem tests.
        /// </summary>
        public enum SubType
        {
            SignatureSoul = 0x41
        }

        // Money kinds of the daily salary icon. Nothing gives the numbers; they keep declaration
        // order (the icon name is the number in every case).
        public const int BIND_GOLD = 0;
        public const int GOLD = 1;
        public const int SILVER_COINS = 2;
        public const int XIANGGONG = 3;
    }
}
