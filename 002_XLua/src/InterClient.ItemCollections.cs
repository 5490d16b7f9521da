/*
 * Keeps the client's item, mail and status state in step with server notifications. The netNotify
 * and cNotify handlers read an InterMsg.ByteArray field by field in a fixed order. They then
 * either update shared state (ghosts on mMap, mMainCharacter, mGuildList) or forward a value or
 * dictionary to listeners through dispatchMsg. AddToDic and RemoveFromDic route an item by slot
 * position into position-keyed dictionaries, while the count helpers keep per-type totals that can
 * trigger FreshSJSPDic to rebuild ShengJieDic and ShengPinDic. Every method first checks its
 * static xLua hotfix delegate and, when one is set, hands the call to it instead of running its
 * own body.
 */
using MessageLibrary;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

public partial class InterClient : MonoBehaviour
{
    /// <summary>
    /// One hotfix delegate per method below. When a field is non-null, its method passes this and
    /// its own arguments to the delegate and returns at once; the bool and int methods cast and
    /// return the delegate's result.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_AddToDic;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_BagItemNumAdd;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_BagItemNumReduce;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_CardItemNumAdd;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_CardItemNumReduce;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_FreshSJSPDic;
    private static XLua.__XLua_Gen_Delegate82 __Hotfix0_Pos2SyatemType;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_RemoveFromDic;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_cNotifyEveryDayWindowid;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyAutoFight;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyDeleteMessages;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyEmailChangePack;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyGuildLevel;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyInfoItemChange;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyInfoItemStrongChange;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyMail;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyMailData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyMailItem;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyMailTitle;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyMainPlayerLocalPosition;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyNPCNameChange;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyNewMail;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyStatusChangePacket;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_netNotifyVipChange;
    private static XLua.__XLua_Gen_Delegate654 __Hotfix0_parseExtraAttr;
    private static XLua.__XLua_Gen_Delegate242 __Hotfix0_shengjie1Need;
    private static XLua.__XLua_Gen_Delegate242 __Hotfix0_shengjie2Need;
    private static XLua.__XLua_Gen_Delegate242 __Hotfix0_shengjie3Need;
    private static XLua.__XLua_Gen_Delegate242 __Hotfix0_shengjieNeed;
    private static XLua.__XLua_Gen_Delegate242 __Hotfix0_shengpinNeed;

    /// <summary>
    /// Finds the item that an extra-attribute message belongs to and replaces its extra-attribute
    /// data. _bagType selects where to look: the main character's bag by _pos, the guild depot by
    /// _pos, the consignment table by the message's consignment id, or a mini ghost's info items by
    /// srcId and _pos. _typeId is not read in the body.
    /// </summary>
    private void parseExtraAttr(int _bagType, int _typeId, int _pos, item.ExtraAttr _msg)
    {
        if (__Hotfix0_parseExtraAttr != null) { __Hotfix0_parseExtraAttr(this, _bagType, _typeId, _pos, _msg); return; }
        int index = _pos;
        int bagType = (int)_bagType;
        // Only the consignment branch uses this id, and only when it is positive.
        long consignItemId = _msg.ullZipConsignmentItemId;
        // Only the partner branch uses this id, as the key into mMap.mMiniGhosts.
        uint ghostID = _msg.srcId;
        InterMsg.InterItem item = null;
        switch (bagType)
        {
            case (int)InterMsg.InterItemDef.ItemType.ITEM_TYPE_BAG:
                object o;
                // The as-cast leaves item null when the slot holds something that is not an
                // InterItem, so the rest of the method treats it as not found.
                if (mMainCharacter.mItems.TryGetValue(index, out o)) //背包改了
                {
                    item = o as InterMsg.InterItem;
                }

                break;
            case (int)InterMsg.InterItemDef.ItemType.ITEM_TYPE_GUILD:
                UnionDepotItemDic.TryGetValue(index, out item);
                break;
            case (int)InterMsg.InterItemDef.ItemType.ITEM_TYPE_CONSIGN:
                // The table may be null or lack the id; either case leaves item null rather than
                // throwing.
                if (consignItemId > 0 && Global.mInterClient.mConsignEquipInfoMsgTb != null && Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(consignItemId))
                {
                    item = Global.mInterClient.mConsignEquipInfoMsgTb[consignItemId];
                }

                break;
            case (int)InterMsg.InterItemDef.ItemType.ITEM_TYPE_PARTNER:
                if (mMap.mMiniGhosts.TryGetValue(ghostID, out InterMsg.InterGhost ghost))
                {
                    object infoItem;
                    if (ghost.mInfoItems.TryGetValue(index, out infoItem))
                    {
                        item = infoItem as InterMsg.InterItem;
                    }
                }

                break;
            default:
                break;

        }

        if (item != null)
        {
            // These lists are replaced on every call. An attribute group missing from this message
            // therefore ends up empty instead of keeping older values. mEquipExtraAttrDic is not
            // reset here, so it changes only when EQUIP_EXTRA_ATTRIBUTE is present.
            item.mPetExtraAttributeKeyList = new List<int>();
            item.mPetExtraAttributeValList = new List<long>();
            item.mFourSystemEquipAttributeKeyList = new List<int>();
            item.mFourSystemEquipAttributeValueList = new List<long>();
            item.mExcellentAttriKeyList = new List<int>();
            item.mExcellentAttriValList = new List<long>();
        }

        // The attribute list is still walked when no item was found, but nothing is written in
        // that case.
        int attrInfoCnt = _msg.attrInfoList.Count;
        for (int i = 0; i < attrInfoCnt; ++i)
        {
            int mkey = _msg.attrInfoList[i].key;
            // The subkeys and values are kept as parallel lists by index. For example, kvList
            // [(3,50),(7,20)] gives subkeyList [3,7] and paramsList [50,20].
            List<int> subkeyList = new List<int>();
            List<long> paramsList = new List<long>();
            int cnt = _msg.attrInfoList[i].kvList.Count;
            for (int j = 0; j < cnt; ++j)
            {
                int subKey = _msg.attrInfoList[i].kvList[j].subKey;
                subkeyList.Add(subKey);
                long value = _msg.attrInfoList[i].kvList[j].value;
                paramsList.Add(value);
            }

            switch (mkey)
            {
                // POWERBOARD and PET_PERFECT_SCORE entries are parsed into the lists but never
                // stored.
                case (int)global::item.EXTRA_ATTR_DEF.POWERBOARD:
                    break;
                case (int)global::item.EXTRA_ATTR_DEF.PET_PERFECT_SCORE:
                    break;
                case (int)global::item.EXTRA_ATTR_DEF.PET_EXTRA_ATTRIBUTE:
                    // Here continue moves to the next attribute entry, which has the same effect
                    // as break for this switch.
                    if (item == null) continue;
                    item.mPetExtraAttributeKeyList.Clear();
                    item.mPetExtraAttributeKeyList.AddRange(subkeyList);
                    item.mPetExtraAttributeValList.Clear();
                    item.mPetExtraAttributeValList.AddRange(paramsList);
                    break;
                case (int)global::item.EXTRA_ATTR_DEF.FOURSYS_EQUIP_ATTRIBUTE:
                    if (item == null) continue;
                    item.mFourSystemEquipAttributeKeyList.Clear();
                    item.mFourSystemEquipAttributeKeyList.AddRange(subkeyList);
                    item.mFourSystemEquipAttributeValueList.Clear();
                    item.mFourSystemEquipAttributeValueList.AddRange(paramsList);
                    break;
                case (int)global::item.EXTRA_ATTR_DEF.EXCELLENT_ATTRIBUTE:
                    if (item == null) continue;
                    item.mExcellentAttriKeyList.Clear();
                    item.mExcellentAttriKeyList.AddRange(subkeyList);
                    item.mExcellentAttriValList.Clear();
                    item.mExcellentAttriValList.AddRange(paramsList);
                    break;
                case (int)global::item.EXTRA_ATTR_DEF.EQUIP_EXTRA_ATTRIBUTE:
                    {
                        // Pairs are built by index. The j < paramsList.Count check stops at the
                        // shorter list; both lists are filled together, so they are the same
                        // length here.
                        if (item != null)
                        {
                            item.mEquipExtraAttrDic.Clear();
                            for (int j = 0; j < subkeyList.Count; j++)
                            {
                                if (j < paramsList.Count)
                                {
                                    item.mEquipExtraAttrDic.Add(subkeyList[j], paramsList[j]);
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        // Listeners are told only when an item was found, and they get the item whose lists were
        // just rebuilt.
        if (item != null)
            dispatchMsg((int)Update_Item.UPDATE_EXTRA_ATTR, item, false);
    }


    /// <summary>
    /// Removes whatever is stored at a slot position, choosing the dictionary from the position's
    /// range. The fixed ranges are tested first: bag 0 to BagSize()-1, depot from 1000, dig depot
    /// 2000 to 2119, and pets 8000 to 8200 inclusive. Only a position outside those ranges reaches
    /// the InterItemDef predicates. For example, 2119 clears DigDepotItemDic, while 2120 falls
    /// through to the later tests. oldID is used only for equipped (negative) slots.
    /// </summary>
    private void RemoveFromDic(int position, int oldID)
    {
        if (__Hotfix0_RemoveFromDic != null) { __Hotfix0_RemoveFromDic(this, position, oldID); return; }
        if (position >= 0 && position < InterMsg.InterItemDef.BagSize())
        {
            // A bag slot can sit in BagItemDic and in one category dictionary. All must be cleared,
            // and the per-type count must be reduced before the slot leaves BagItemDic.
            EquipInBag.Remove(position);
            // All four category dictionaries are cleared without checking which one held the item,
            // since removing a missing key leaves a dictionary unchanged.
            MeiRenSkillItemDic.Remove(position);
            MountSkillBookItemDic.Remove(position);
            MountSkilItemDic.Remove(position);
            try
            {
                BagItemNumReduce(BagItemDic[position].mTypeID, BagItemDic[position].mZipNum);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(position + "_" + BagItemDic[position].mTypeID + "\n" + e.Message);
            }

            BagItemDic.Remove(position);
        }
        else if (position >= 1000 && position < 1000 + InterMsg.InterItemDef.DepotSize())
        {
            DepotItemDic.Remove(position);
        }
        else if (position >= 2000 && position < 2120)
        {
            DigDepotItemDic.Remove(position);
        }
        else if (position >= 8000 && position <= 8200)
        {
            PetItemDic.Remove(position);
        }
        else if (EquipUtil.IsInFourSysEquipBag(position))
        {
            if (FourSysEquipInBag.ContainsKey(position))
            {
                FourSysEquipInBag.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.IsCardItem(position))
        {
            // The card type count is reduced before the slot is dropped, because the type id and
            // stack size are read from the entry being removed.
            CardItemNumReduce(CardBagItemDic[position].mTypeID, CardBagItemDic[position].mZipNum);
            if (CardBagItemDic.ContainsKey(position))
            {
                CardBagItemDic.Remove(position);
            }

        }
        else if (InterMsg.InterItemDef.IsEquipDragBead(position))
        {

            if (EquipDragonBeadItemDic.ContainsKey(position))
            {
                EquipDragonBeadItemDic.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.IsDragonBeadType(position))
        {

            if (DragonBeadBagItemDic.ContainsKey(position))
            {
                DragonBeadBagItemDic.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.IsBaGuaItem(position))
        {
            if (BaGuaItemDic.ContainsKey(position))
            {
                BaGuaItemDic.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.IsLingFuItem(position))
        {
            if (LingFuBagItemDic.ContainsKey(position))
            {
                LingFuBagItemDic.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.ShenBing_IsBaGuaItem(position))
        {
            if (ShenBing_BaGuaItemDic.ContainsKey(position))
            {
                LoggerHelper.Debug("神兵==炼灵==灵符数据==移除==" + position);
                ShenBing_BaGuaItemDic.Remove(position);
            }
        }
        else if (InterMsg.InterItemDef.ShenBing_IsLingFuItem(position))
        {
            if (ShenBing_LingFuBagItemDic.ContainsKey(position))
            {
                ShenBing_LingFuBagItemDic.Remove(position);
            }
        }
        else if (position < 0)// 装备栏的装备，小于0
        {
            EquipInRole.Remove(position);
            if (JsonDB.Get_EquipUpgradeDB(oldID) != null)
                FreshSJSPDic();
        }
    }

    /// <summary>
    /// Stores an item at a slot position, using the same range order as RemoveFromDic for the fixed
    /// ranges. The indexer assignments replace any item already at that position.
    /// </summary>
    private void AddToDic(int position, InterMsg.InterItem it)
    {
        if (__Hotfix0_AddToDic != null) { __Hotfix0_AddToDic(this, position, it); return; }
        // A bag item also goes into at most one category dictionary, picked by the first test that
        // matches. The equipment test uses the type id, and the other tests use the subtype.
        // BagItemDic is written in every case, so it always holds the full bag. This method does
        // not change BagItemNumDic.
        if (position >= 0 && position < InterMsg.InterItemDef.BagSize())
        {
            if (InterMsg.InterItemDef.IsEquip((int)it.mTypeID))
            {
                EquipInBag[position] = it;
            }
            else if (InterMsg.InterItemDef.IsMeiRenSkill((int)it.mSubType))
            {
                MeiRenSkillItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsMountSkillBook((int)it.mSubType))
            {
                MountSkillBookItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsMountSkill((int)it.mSubType))
            {
                MountSkilItemDic[position] = it;
            }
            BagItemDic[position] = it;

        }
        else if (position >= 1000 && position < 1000 + InterMsg.InterItemDef.DepotSize())
        {
            DepotItemDic[position] = it;
        }
        else if (position >= 2000 && position < 2120)
        {
            DigDepotItemDic[position] = it;

        }
        else if (position >= 8000 && position <= 8200)
        {
            PetItemDic[position] = it;
        }
        else if (EquipUtil.IsInFourSysEquipBag(position))
        {
            FourSysEquipInBag[position] = it;
        }
        else if (position < 0)//负表示装备栏
        {
            if (InterMsg.InterItemDef.IsEquip((int)it.mTypeID))
            {
                EquipInRole[position] = it;
            }
            if (JsonDB.Get_EquipUpgradeDB(it.mTypeID) != null)
                FreshSJSPDic();
        }
        else
        {

            if (InterMsg.InterItemDef.IsCardItem(position))
            {
                CardBagItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsDragonBeadType(position))
            {
                DragonBeadBagItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsEquipDragBead(position))
            {
                EquipDragonBeadItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsBaGuaItem(position))
            {
                BaGuaItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.IsLingFuItem(position))
            {
                LingFuBagItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.ShenBing_IsBaGuaItem(position))
            {
                LoggerHelper.Debug("神兵==炼灵==灵符数据==添加==" + position+ "=="+ it.mBagType+"=="+ it.mSubType+ "=="+ it.mSuitFlag);
                ShenBing_BaGuaItemDic[position] = it;
            }
            else if (InterMsg.InterItemDef.ShenBing_IsLingFuItem(position))
            {
                ShenBing_LingFuBagItemDic[position] = it;
            }
        }

    }

    /// <summary>
    /// Rebuilds ShengJieDic and ShengPinDic from scratch, so entries for items that are gone do not
    /// linger. Worn equipment is tested for both sets, using the system type from Pos2SyatemType.
    /// Bag equipment is tested only for ShengJieDic, always with system type 0.
    /// </summary>
    void FreshSJSPDic()
    {
        if (__Hotfix0_FreshSJSPDic != null) { __Hotfix0_FreshSJSPDic(this); return; }
        ShengJieDic.Clear();
        ShengPinDic.Clear();
        foreach (InterMsg.InterItem item in EquipInRole.Values)
        {
            int systemType = Pos2SyatemType(item.mPosition);
            if (RedPointTipsData.ShengJiePoint(item, systemType))
            {
                try
                {
                    // The key is the item's own mPosition, not its dictionary key. When two items
                    // share a position, Add throws and the catch overwrites the entry, so the last
                    // one seen is kept.
                    ShengJieDic.Add(item.mPosition, item);
                }
                catch
                {
                    ShengJieDic[item.mPosition] = item;
                }
            }
            if (RedPointTipsData.ShengPinPoint(item))
            {
                try
                {
                    ShengPinDic.Add(item.mPosition, item);
                }
                catch
                {
                    ShengPinDic[item.mPosition] = item;
                }
            }
        }
        // Bag items are added after worn items. On a shared mPosition, the bag item replaces the
        // worn one in ShengJieDic.
        foreach (var item in EquipInBag.Values)
        {
            if (RedPointTipsData.ShengJiePoint(item, 0))
            {
                try
                {
                    ShengJieDic.Add(item.mPosition, item);
                }
                catch
                {
                    ShengJieDic[item.mPosition] = item;
                }
            }
        }
    }

    /// <summary>
    /// Returns true only for type id 1110.
    /// </summary>
    bool shengpinNeed(int typeid)
    {
        if (__Hotfix0_shengpinNeed != null) { return (bool)__Hotfix0_shengpinNeed(this, typeid); }
        if (typeid == 1110) return true;
        return false;
    }

    /// <summary>
    /// Returns true when any of the three helpers matches, which means type ids 1100, 1101, 1110
    /// and 1280.
    /// </summary>
    bool shengjieNeed(int typeid)
    {
        if (__Hotfix0_shengjieNeed != null) { return (bool)__Hotfix0_shengjieNeed(this, typeid); }
        if (shengjie1Need(typeid) || shengjie2Need(typeid) || shengjie3Need(typeid))
            return true;
        return false;
    }

    /// <summary>
    /// Returns true only for type ids 1100 and 1101.
    /// </summary>
    bool shengjie1Need(int typeid)
    {
        if (__Hotfix0_shengjie1Need != null) { return (bool)__Hotfix0_shengjie1Need(this, typeid); }
        if (typeid == 1100 || typeid == 1101) return true;
        return false;
    }

    /// <summary>
    /// Returns true only for type id 1110, the same id that shengpinNeed accepts.
    /// </summary>
    bool shengjie2Need(int typeid)
    {
        if (__Hotfix0_shengjie2Need != null) { return (bool)__Hotfix0_shengjie2Need(this, typeid); }
        if (typeid == 1110) return true;

        return false;
    }

    /// <summary>
    /// Returns true only for type id 1280.
    /// </summary>
    bool shengjie3Need(int typeid)
    {
        if (__Hotfix0_shengjie3Need != null) { return (bool)__Hotfix0_shengjie3Need(this, typeid); }
        if (typeid == 1280) return true;

        return false;
    }

    /// <summary>
    /// Maps a worn slot position to a system type code used by RedPointTipsData.ShengJiePoint.
    /// Positions come in groups of four even numbers spaced by 2. For example, -64 gives 100, -86
    /// gives 200 and -146 gives 401, while an odd or ungrouped position such as -61 gives 0.
    /// </summary>
    int Pos2SyatemType(int position)
    {
        if (__Hotfix0_Pos2SyatemType != null) { return (int)__Hotfix0_Pos2SyatemType(this, position); }
        switch (position)
        {
            case -60:
            case -62:
            case -64:
            case -66:
                return 100;
            case -80:
            case -82:
            case -84:
            case -86:
                return 200;
            case -100:
            case -102:
            case -104:
            case -106:
                return 300;
            case -120:
            case -122:
            case -124:
            case -126:
                return 400;
            case -140:
            case -142:
            case -144:
            case -146:
                return 401;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Adds mZipNum to the card total for a type. A type seen for the first time starts at mZipNum,
    /// even when that is zero.
    /// </summary>
    void CardItemNumAdd(int mTypeID, int mZipNum)
    {
        if (__Hotfix0_CardItemNumAdd != null) { __Hotfix0_CardItemNumAdd(this, mTypeID, mZipNum); return; }
        int count;
        if (CardBagNumDic.TryGetValue(mTypeID, out count))
        {
            count += mZipNum;
            CardBagNumDic[mTypeID] = count;
        }
        else
        {
            CardBagNumDic.Add(mTypeID, mZipNum);
        }
    }

    /// <summary>
    /// Lowers the card total for a type. A result of zero or less removes the entry, so a missing
    /// key means none are held. For example, 5 reduced by 5 gives 0 and the entry is removed; 5
    /// reduced by 7 gives -2 and is also removed. A type that is not present is ignored.
    /// </summary>
    void CardItemNumReduce(int mTypeID, int mZipNum)
    {
        if (__Hotfix0_CardItemNumReduce != null) { __Hotfix0_CardItemNumReduce(this, mTypeID, mZipNum); return; }
        int count;
        if (CardBagNumDic.TryGetValue(mTypeID, out count))
        {
            count -= mZipNum;
            if (count > 0)
            {
                CardBagNumDic[mTypeID] = count;
            }
            else
            {
                CardBagNumDic.Remove(mTypeID);
            }

        }
    }

    /// <summary>
    /// Adds mZipNum to the bag total for a type, in the same way as CardItemNumAdd. It then
    /// rebuilds the red-point sets when the type is one of the fixed ids or has an equipment
    /// upgrade or improve entry, since such items can affect those sets.
    /// </summary>
    void BagItemNumAdd(int mTypeID, int mZipNum)
    {
        if (__Hotfix0_BagItemNumAdd != null) { __Hotfix0_BagItemNumAdd(this, mTypeID, mZipNum); return; }
        int count;
        if (BagItemNumDic.TryGetValue(mTypeID, out count))
        {
            count += mZipNum;
            BagItemNumDic[mTypeID] = count;
        }
        else
        {
            BagItemNumDic.Add(mTypeID, mZipNum);
        }
        var upGradeDb = JsonDB.Get_EquipUpgradeDB(mTypeID);
        var shengpinDb = JsonDB.Get_EquipImproveDB(mTypeID);
        if (shengjieNeed(mTypeID) || shengpinNeed(mTypeID) || upGradeDb != null || shengpinDb != null)
        {
            FreshSJSPDic();
        }
    }




    /// <summary>
    /// Mirrors BagItemNumAdd. The total is removed when it falls to zero or below, and the
    /// red-point rebuild runs only when the type was present in BagItemNumDic.
    /// </summary>
    void BagItemNumReduce(int mTypeID, int mZipNum)
    {
        if (__Hotfix0_BagItemNumReduce != null) { __Hotfix0_BagItemNumReduce(this, mTypeID, mZipNum); return; }
        int count;
        if (BagItemNumDic.TryGetValue(mTypeID, out count))
        {
            count -= mZipNum;
            if (count > 0)
            {
                BagItemNumDic[mTypeID] = count;
            }
            else
            {
                BagItemNumDic.Remove(mTypeID);
            }
            var upGradeDb = JsonDB.Get_EquipUpgradeDB(mTypeID);
            var shengpinDb = JsonDB.Get_EquipImproveDB(mTypeID);
            if (shengjieNeed(mTypeID) || shengpinNeed(mTypeID) || upGradeDb != null || shengpinDb != null)
            {
                FreshSJSPDic();
            }
        }
    }

    /// <summary>
    /// Reads a ghost id and then a list of status entries. Each entry holds id, duration, passive
    /// flag, source type, source id, source name, and a counted list of params read as ints and
    /// widened to long. Every field is read before the ghost lookup, so the stream stays aligned
    /// even when the ghost is unknown.
    /// </summary>
    void netNotifyStatusChangePacket(InterMsg.ByteArray msg)
    {
        if (__Hotfix0_netNotifyStatusChangePacket != null) { __Hotfix0_netNotifyStatusChangePacket(this, msg); return; }
        int ID = msg.readInt();
        int cnt = msg.readInt();
        for (int i = 0; i < cnt; ++i)
        {
            int id = msg.readInt();
            int dura = msg.readInt();
            int passive = msg.readInt();
            int from_type = msg.readInt();
            int from_id = msg.readInt();
            string from_name = readString(msg);
            List<long> paramList = new List<long>();
            int paramCnt = msg.readInt();
            for (int j = 0; j < paramCnt; ++j)
            {
                paramList.Add((long)msg.readInt());
            }

            // mGhosts is keyed by the id as a string, unlike mMiniGhosts, which is keyed by uint.
            if (mMap.mGhosts.ContainsKey(ID.ToString()))
            {
                InterMsg.InterGhost ghost = mMap.mGhosts[ID.ToString()];
                if (!ghost.mStatus.ContainsKey(id))
                {
                    // A missing status is created so the same update path can fill it. An existing
                    // status object is reused and its fields are overwritten.
                    ghost.mStatus[id] = new InterMsg.InterStatus();
                }

                InterMsg.InterStatus status = ghost.mStatus[id] as InterMsg.InterStatus;
                if (status != null)
                {
                    status.id = id;
                    status.dura = dura;
                    // nowDura is reset to the full duration each time the server resends a status.
                    status.nowDura = dura;
                    status.paramList = paramList;
                    status.passive = passive;
                    status.from_type = from_type;
                    status.from_id = from_id;
                    status.from_name = from_name;

                    var tempDic = new Dictionary<string, object>();
                    tempDic.Add("ID", ID);
                    tempDic.Add("status", status);

                    // One MCS_BUFF_LIST message is sent per status entry, not one per packet.
                    dispatchMsg((int)Msg.MSGID.MCS_BUFF_LIST, tempDic, false);
                }
            }
        }
    }

    /// <summary>
    /// Applies one item slot of a mini ghost's info items. The fields arrive in a fixed order: ten
    /// ints, then a 64-bit value stored as mComat_effectiveness. A ghost missing from
    /// mMap.mMiniGhosts is created first, so later packets for it find an entry.
    /// </summary>
    void netNotifyInfoItemChange(InterMsg.ByteArray msg)
    {
        if (__Hotfix0_netNotifyInfoItemChange != null) { __Hotfix0_netNotifyInfoItemChange(this, msg); return; }
        uint ID = (uint)msg.readInt();
        int ItemPosition = msg.readInt();
        int ItemTypeID = msg.readInt();
        int ItemDuraMax = msg.readInt();
        int ItemDuration = msg.readInt();
        int ItemFlags = msg.readInt();
        int addPower = msg.readInt();
        int addDefence = msg.readInt();
        int srcType = msg.readInt();
        int ItemZipNum = msg.readInt();

        long comat = msg.readInt64();

        InterMsg.InterGhost ghost;
        if (mMap.mMiniGhosts.ContainsKey(ID))
        {
            ghost = mMap.mMiniGhosts[ID];
        }
        else
        {
            mMap.mMiniGhosts[ID] = new InterMsg.InterGhost();
            ghost = mMap.mMiniGhosts[ID];
        }
        if (ghost == null) return;

        InterMsg.InterItem item;

        if (ghost.mInfoItems.ContainsKey(ItemPosition))
        {
            item = (InterMsg.InterItem)ghost.mInfoItems[ItemPosition];
            item.mTypeID = ItemTypeID;
            item.mDuraMax = ItemDuraMax;
            item.mDuration = ItemDuration;
            item.mItemFlags = ItemFlags;
            item.addPower = addPower;
            item.addDefence = addDefence;
            item.mZipNum = ItemZipNum;
            item.mComat_effectiveness = comat;
            // A type id of zero or less means the slot is now empty, so the stored item is
            // removed.
            if (item.mTypeID <= 0)
            {
                ghost.mInfoItems.Remove(ItemPosition);
            }
            else
            {
                ghost.mInfoItems[item.mPosition] = item;
                // The subtype comes from mItemDesp2 only when that table knows the type id.
                // Otherwise the item keeps its previous subtype.
                if (mItemDesp2.ContainsKey(item.mTypeID))
                {
                    item.mSubType = mItemDesp2[item.mTypeID]._DB._sub_type;
                }
            }
        }
        else
        {
            item = new InterMsg.InterItem();
            item.mPosition = ItemPosition;
            item.mTypeID = ItemTypeID;
            item.mDuraMax = ItemDuraMax;
            item.mDuration = ItemDuration;
            item.mItemFlags = ItemFlags;
            item.addPower = addPower;
            item.addDefence = addDefence;
            item.mZipNum = ItemZipNum;
            item.mComat_effectiveness = comat;
            // A new item with a type id of zero or less is never stored. The lookup below still
            // runs on it.
            if (item.mTypeID > 0)
            {
                if (mItemDesp2.ContainsKey(item.mTypeID))
                {
                    item.mSubType = mItemDesp2[item.mTypeID]._DB._sub_type;
                }
                ghost.mInfoItems[item.mPosition] = item;
            }
        }
        // _DB is refreshed for the item on every path, including an item that was just removed or
        // not stored.
        item._DB = JsonDB.Get_itemdefDB(item.mTypeID);
    }

    /// <summary>
    /// Forwards the single state int from the packet to listeners unchanged.
    /// </summary>
    void netNotifyAutoFight(InterMsg.ByteArray msg)
    {
        if (__Hotfix0_netNotifyAutoFight != null) { __Hotfix0_netNotifyAutoFight(this, msg); return; }
        int state = msg.readInt();

        dispatchMsg((int)(Msg.MSGID.BATTLE_TAP_PAUSE_STATE), state, false);
    }

    /// <summary>
    /// Builds a mail id to state map from counted pairs. Dictionary.Add throws when the same id
    /// appears twice in one packet.
    /// </summary>
    void netNotifyEmailChangePack(InterMsg.ByteArray msg)
    {
        if (__Hotfix0_netNotifyEmailChangePack != null) { __Hotfix0_netNotifyEmailChangePack(this, msg); return; }
        Dictionary<int, int> dictMail = new Dictionary<int, int>();
        int cnt = msg.readInt();
        for (int i = 0; i < cnt; ++i)
        {
            int id = msg.readInt();
            int istate = msg.readInt();
            dictMail.Add(id, istate);
        }
        dispatchMsg((int)(Msg.MSGID.MCS_MAIL_CHANG_ID), dictMail, false);
    }

    /// <summary>
    /// Stores the new VIP level on the main character before dispatching, so listeners reading
    /// mMainCharacter see the updated value. The "level" entry is always 0.
    /// </summary>
    void netNotifyVipChange(InterMsg.ByteArray msg)
    {
        if (__Hotfix0_netNotifyVipChange != null) { __Hotfix0_netNotifyVipChange(this, msg); return; }
        var msgdata = new Dictionary<object, object>();

        int vipLevel = msg.readInt();
        int oldVipLv = mMainCharacter.mVipLevel;
        mMainCharacter.mVipLevel = vipLevel;
        msgdata.Add("level", 0);
        msgdata.Add("vipLevel", vipLevel);
        dispatchMsg((int)Msg.MSGID.MMSG_VIP_UP, msgdata, false);

    }

    /// <summary>
    /// Updates the main character's guild entry in mGuildList, looked up by guild name, with level,
    /// donation and member cap. MMSG_GUILD_LEVEL_CHANGED is sent whether or not the guild was
    /// found.
    /// </summary>
    void netNotifyGuildLevel(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyGuildLevel != null) { __Hotfix0_netNotifyGuildLevel(this, mMsg); return; }
        string guildName_Ext = mMainCharacter.mGuildName;

        int level = mMsg.readInt();
        int mDonation = mMsg.readInt();
        int tempMaxMember = mMsg.readInt();

        if (mGuildList.ContainsKey(guildName_Ext))
        {

            InterMsg.InterGuild tempGuildinfo = mGuildList[guildName_Ext];
            tempGuildinfo.mDonation = mDonation;
            tempGuildinfo.mLevel = level;
            tempGuildinfo.Member_Max = tempMaxMember;

            // Writing the entry back keeps mGuildList current even if InterGuild is a value type.
            mGuildList[guildName_Ext] = tempGuildinfo;

        }

        dispatchMsg((int)(Msg.MSGID.MMSG_GUILD_LEVEL_CHANGED),
            null);
    }

    /// <summary>
    /// Forwards the window id read from the packet to listeners.
    /// </summary>
    void cNotifyEveryDayWindowid(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_cNotifyEveryDayWindowid != null) { __Hotfix0_cNotifyEveryDayWindowid(this, mMsg); return; }
        int windid = mMsg.readInt();

        dispatchMsg((int)Msg.MSGID.MCS_EVERYDAY_UPDATE_SHOWUP,
            windid);


    }

    /// <summary>
    /// Reads two position and direction triples. The first is sent under the c-prefixed keys and
    /// the second under the s-prefixed keys. The int directions are cast to float so one
    /// Dictionary&lt;string, float&gt; can carry all six values.
    /// </summary>
    void netNotifyMainPlayerLocalPosition(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyMainPlayerLocalPosition != null) { __Hotfix0_netNotifyMainPlayerLocalPosition(this, mMsg); return; }
        float positionX = mMsg.readFloat();
        float positionY = mMsg.readFloat();
        int dir = mMsg.readInt();
        float spos_x = mMsg.readFloat();
        float spos_y = mMsg.readFloat();
        int sdir = mMsg.readInt();
        var data = new Dictionary<string, float>();

        data.Add("cpos_x", (float)positionX);
        data.Add("cpos_y", (float)positionY);
        data.Add("cdir", (float)dir);
        data.Add("spos_x", (float)spos_x);
        data.Add("spos_y", (float)spos_y);
        data.Add("sdir", (float)sdir);
        dispatchMsg((int)Msg.MSGID.MMSG_UPDATE_MAIN_PLAYER_POSITION_ROT, data, false);
    }

    /// <summary>
    /// Reads a mail index, a title string and a content type, in that order, and dispatches them as
    /// one dictionary.
    /// </summary>
    void netNotifyNewMail(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyNewMail != null) { __Hotfix0_netNotifyNewMail(this, mMsg); return; }
        var data = new Dictionary<string, object>();

        int index = mMsg.readInt();
        string strTitle = readString(mMsg);
        int content_type = mMsg.readInt();
        data.Add("index", index);
        data.Add("strTitle", strTitle);
        data.Add("content_type", content_type);
        dispatchMsg((int)Msg.MSGID.MCS_GET_NEW_MAIL, data, false);
    }

    /// <summary>
    /// Reads a count and that many mail indices. "size" equals the number of entries in the "index"
    /// list.
    /// </summary>
    void netNotifyDeleteMessages(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyDeleteMessages != null) { __Hotfix0_netNotifyDeleteMessages(this, mMsg); return; }
        var data = new Dictionary<string, object>();
        List<int> temp = new List<int>(); ;
        int icount = mMsg.readInt();
        for (int a = 0; a < icount; a++)
        {
            int index = mMsg.readInt();
            temp.Add(index);
        }
        data.Add("size", icount);
        data.Add("index", temp);
        dispatchMsg((int)Msg.MSGID.MCS_DELETE, data, false);
    }

    /// <summary>
    /// Reads a counted list of mail headers, each made of four ints: index, state, time and content
    /// type. Packet order is kept in the dispatched list.
    /// </summary>
    void netNotifyMail(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyMail != null) { __Hotfix0_netNotifyMail(this, mMsg); return; }
        var data = new List<Dictionary<string, int>>();
        int size = mMsg.readInt();
        for (int a = 0; a < size; a++)
        {
            var singleData = new Dictionary<string, int>();
            int index = mMsg.readInt();
            int istate = mMsg.readInt();
            int mailtime = mMsg.readInt();
            int content_type = mMsg.readInt();

            singleData.Add("index", index);
            singleData.Add("istate", istate);
            singleData.Add("mailtime", mailtime);
            singleData.Add("content_type", content_type);
            data.Add(singleData);
        }
        dispatchMsg((int)Msg.MSGID.MCS_CLIENT_MES, data, false);
    }

    /// <summary>
    /// Reads index, state and then the title string, matching the packet order.
    /// </summary>
    void netNotifyMailTitle(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyMailTitle != null) { __Hotfix0_netNotifyMailTitle(this, mMsg); return; }
        var data = new Dictionary<string, object>();
        int index = mMsg.readInt();
        int istate = mMsg.readInt();
        string strTitle = readString(mMsg);
        data.Add("index", index);
        data.Add("istate", istate);
        data.Add("strTitle", strTitle);
        dispatchMsg((int)Msg.MSGID.MCS_SINGLE_TITLE, data, false);
    }

    /// <summary>
    /// The content string comes first in this packet, before the index. Each attached item is three
    /// ints, and the third is stored under the key "flag".
    /// </summary>
    void netNotifyMailData(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyMailData != null) { __Hotfix0_netNotifyMailData(this, mMsg); return; }
        var data = new Dictionary<string, object>();
        var items = new List<Dictionary<string, int>>();
        string strContent = readString(mMsg);
        int index = mMsg.readInt();
        int istate = mMsg.readInt();
        int recivetime = mMsg.readInt();
        int size = mMsg.readInt();
        for (int a = 0; a < size; a++)
        {
            var singleItem = new Dictionary<string, int>();
            int type_id = mMsg.readInt();
            int num = mMsg.readInt();
            int flags = mMsg.readInt();
            singleItem.Add("type_id", type_id);
            singleItem.Add("num", num);
            singleItem.Add("flag", flags);
            items.Add(singleItem);
        }
        data.Add("strContent", strContent);
        data.Add("index", index);
        data.Add("istate", istate);
        data.Add("recivetime", recivetime);
        data.Add("items", items);
        dispatchMsg((int)Msg.MSGID.MCS_SINGLE_MAIL, data, false);
    }

    /// <summary>
    /// Reads three ints for one mail: index, open state and new state.
    /// </summary>
    void netNotifyMailItem(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyMailItem != null) { __Hotfix0_netNotifyMailItem(this, mMsg); return; }
        var data = new Dictionary<string, int>();
        int index = mMsg.readInt();
        int openstate = mMsg.readInt();
        int mailnewstate = mMsg.readInt();
        data.Add("index", index);
        data.Add("openstate", openstate);
        data.Add("mailnewstate", mailnewstate);
        dispatchMsg((int)Msg.MSGID.MCS_GET_ITEM, data, false);
    }

    /// <summary>
    /// Both fields are always read. The name is applied, and MSG_UPDATE_CONTAINER_NAME is sent,
    /// only when the string-keyed ghost exists.
    /// </summary>
    void netNotifyNPCNameChange(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyNPCNameChange != null) { __Hotfix0_netNotifyNPCNameChange(this, mMsg); return; }
        int gID = mMsg.readInt();
        string sName = readString(mMsg);
        if (mMap.mGhosts.ContainsKey(gID.ToString()))
        {
            mMap.mGhosts[gID.ToString()].mName = sName;
            dispatchMsg((int)Msg.MSGID.MSG_UPDATE_CONTAINER_NAME, gID, false);
        }
    }
    /// <summary>
    /// Updates the strengthening values of an item in a mini ghost's info items, the same slots
    /// that netNotifyInfoItemChange fills. All fields are read first; the values are applied only
    /// when the packet's type id matches the stored item's type id, otherwise they are dropped.
    /// </summary>
    void netNotifyInfoItemStrongChange(InterMsg.ByteArray mMsg)
    {
        if (__Hotfix0_netNotifyInfoItemStrongChange != null) { __Hotfix0_netNotifyInfoItemStrongChange(this, mMsg); return; }
        int ID = mMsg.readInt();
        int TypeId = mMsg.readInt();
        int position = mMsg.readInt();
        int upgradeCount = mMsg.readInt();
        int subUpgradeCount = mMsg.readInt();
        long srength = mMsg.readInt64();
        int strDef = mMsg.readInt();
        int strMDef = mMsg.readInt();
        int strPower = mMsg.readInt();
        int strAccuracy = mMsg.readInt();
        int strDodge = mMsg.readInt();
        int strCritRate = mMsg.readInt();
        int strAntiCritRate = mMsg.readInt();

        InterMsg.InterItem item = (InterMsg.InterItem)mMap.mMiniGhosts[(uint)ID].mInfoItems[position];
        if (item.mTypeID == TypeId)
        {
            item.mUpgradeCount = upgradeCount;
            item.mSubUpgradeCount = subUpgradeCount;
            item.mStrongVitality = srength;
            item.mStrongDef = strDef;
            item.mStrongMDef = strMDef;
            item.mStrongPower = strPower;
            item.mStrongAccuracy = strAccuracy;
            item.mStrongDodge = strDodge;
            item.mStrongCritRate = strCritRate;
            item.mStrongAntiCritRate = strAntiCritRate;
        }
    }

}
