/*
 * Drives automatic potion use for the hook controller. Each Auto method acts only when more than
 * 5000 units of controller.mNowTime have passed since its last potion use. It first gathers the
 * item IDs barred on the current map, then uses the first bag potion of its sub type (7 for HP, 12
 * for MP) that the character's level allows. If there is none, auto-buy is on and the bag has
 * room, it sends one shop purchase for the highest-level affordable potion from a cached list.
 * UseItem looks up the item description asynchronously, and OnGetDesp then sends the bag-use
 * request.
 */
using System.Collections.Generic;
using InterMsg;

public class ItemUser
{
    /// <summary>
    /// Carries the use request through the asynchronous description lookup so that OnGetDesp can
    /// send it.
    /// </summary>
    private class UseItemParam
    {
        public InterItem it;
        public int useCount;
        public int systemID;
    }

    /// <summary>
    /// Value of controller.mNowTime at the last automatic HP use. Starting at 0, the first check
    /// passes once mNowTime exceeds 5000.
    /// </summary>
    private int mSpecialAutoHPLowTick = 0;
    private int mSpecialAutoMPLowTick = 0;
    private HookController controller;
    private UIMsgReceive uiMsgReceive;

    /// <summary>
    /// Each list is filled on the first auto-buy and never rebuilt.
    /// </summary>
    private List<InterItemDef> cacheHpItemList;
    private List<InterItemDef> cacheMpItemList;

    public ItemUser(HookController controller)
    {
        this.controller = controller;
        uiMsgReceive = Global.uiMsgReceive;
    }

    /// <summary>
    /// The definition is fetched first because its sub type decides whether a full bag blocks the
    /// use; the request itself goes out in OnGetDesp.
    /// </summary>
    public static void UseItem(InterItem it, int useCount = 1, int systemID = 0)
    {
        UseItemParam param = new UseItemParam();
        param.it = it;
        param.useCount = useCount;
        param.systemID = systemID;

        EquipUtil.GetDesp(it.mTypeID, OnGetDesp, param);
    }

    static void OnGetDesp(InterMsg.InterItemDef itemDef, object param)
    {
        UseItemParam useItemParam = (UseItemParam)param;
        // Sub type 9 items are refused while the bag is full; any other sub type is sent straight
        // to the server.
        if (itemDef._DB._sub_type == 9)
        {
            if (CheckFuncHelper.checkBagFull()) return;
        }
        Global.mInterClient.BagUseItem(useItemParam.it.mPosition, useItemParam.it.mTypeID, useItemParam.useCount, useItemParam.systemID, 0);
    }

    //自动消耗快捷格子血药
    public void AutoUseQuickHpItem()
    {
        // Example: a last use at 12000 means nothing happens until mNowTime exceeds 17000.
        if (mSpecialAutoHPLowTick + 5000 < controller.mNowTime)
        {
            InterCharacter mainCha = Global.mInterClient.mMainCharacter;
            List<int> donotUse = new List<int>();
            mapinfoDB db = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            // _di is a '|' separated list of barred item type IDs, so "101|205" bars types 101 and
            // 205; an empty value or the literal "null" bars nothing.
            if (db != null && !string.IsNullOrEmpty(db._di) && !db._di.Equals("null"))
            {
                string[] donotUseKey = db._di.Split('|');
                if (donotUseKey.Length > 0)
                {
                    for (int i = 0; i < donotUseKey.Length; i++)
                    {
                        donotUse.Add(donotUseKey[i].AFToInt(0));
                    } 
                }
            }
            // Dictionary order decides which qualifying potion is used: the first bag item of sub
            // type 7 within the level limit wins and ends the call.
            foreach (InterItem it in mainCha.mItems.Values)
            {
                if (donotUse.Contains(it.mTypeID)) continue; // 这张地图不能用这个血药

                if (!InterItemDef.IsPosInBag(it.mPosition)) continue;
                if (!InterClient.mItemDesp2.ContainsKey(it.mTypeID)) continue;

                InterItemDef itemDef = InterClient.mItemDesp2[it.mTypeID];
                if (itemDef._DB._sub_type == 7)
                {
                    if (itemDef._DB._need_level > mainCha.mLevel) continue; // 当前角色等级不够用不了的药

                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "2003", false);
                    // HP potions go through the chat panel's UseMedicine rather than UseItem.
                    LittleChatPanelData.Instance.UseMedicine(it);
                    // Only a use updates the tick; a purchase below leaves it unchanged.
                    mSpecialAutoHPLowTick = (int)controller.mNowTime;
                    return;
                }
            }

            // This is reached only when no usable HP potion is in the bag.
            if (Setting3DStatic.autoBuy && !CheckFuncHelper.checkBagFull()) 
            {
                // The list is ordered by need level, highest first, so the first allowed,
                // affordable entry is the highest-level potion the character can use.
                List<InterItemDef> itemList = GetAllHpItem();
                for (int i = 0; i < itemList.Count; i++)
                {
                    InterItemDef itemDef = itemList[i];

                    if (donotUse.Contains(itemDef._DB._item_id)) continue; // 这张地图不能用这个血药

                    if (itemDef._DB._need_level > mainCha.mLevel) continue; // 当前角色等级不够用不了的药

                    // Items with no shop entry or with a price above mGold are skipped. One unit
                    // is requested, and the method returns after the first request.
                    shop_itemDB shopDB = Global.uiMsgReceive._DisplayGround.GetShopItem(itemDef._DB._item_id);
                    if (shopDB != null && mainCha.mGold >= shopDB._price)
                    {
                        shopsystem.C2S_ReqBuyItem p = new shopsystem.C2S_ReqBuyItem();
                        p.nid = shopDB._id;
                        p.nshopid = shopDB._shopid;
                        p.nitemid = shopDB._itemid;
                        p.nbuynum = 1;
                        Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>("shop", 101, p);

                        return;
                    }
                }
            }
        }
    }

    //自动消耗快捷格子蓝药
    public void AutoUseQuickMpItem()
    {
        // Same flow as the HP method, but with sub type 12, its own tick, and UseItem for the use.
        if (mSpecialAutoMPLowTick + 5000 < controller.mNowTime)
        {
            InterCharacter mainCha = Global.mInterClient.mMainCharacter;
            List<int> donotUse = new List<int>();
            mapinfoDB db = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (db != null && !string.IsNullOrEmpty(db._di) && !db._di.Equals("null"))
            {
                string[] donotUseKey = db._di.Split('|');
                if (donotUseKey.Length > 0)
                {
                    for (int i = 0; i < donotUseKey.Length; i++)
                    {
                        donotUse.Add(donotUseKey[i].AFToInt(0));
                    }
                }
            }
            foreach (InterItem it in mainCha.mItems.Values)
            {
                if (donotUse.Contains(it.mTypeID)) continue; // 这张地图不能用这个蓝药

                if (!InterItemDef.IsPosInBag(it.mPosition)) continue;
                if (!InterClient.mItemDesp2.ContainsKey(it.mTypeID)) continue;

                InterItemDef itemDef = InterClient.mItemDesp2[it.mTypeID];
                if (itemDef._DB._sub_type == 12)
                {
                    if (itemDef._DB._need_level > mainCha.mLevel) continue; // 当前角色等级不够用不了的药

                    MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "2003", false);

                    UseItem(it);

                    mSpecialAutoMPLowTick = (int)controller.mNowTime;
                    return;
                }
            }

            if (Setting3DStatic.autoBuy && !CheckFuncHelper.checkBagFull()) 
            {
                List<InterItemDef> itemList = GetAllMpItem();
                for (int i = 0; i < itemList.Count; i++)
                {
                    InterItemDef itemDef = itemList[i];

                    if (donotUse.Contains(itemDef._DB._item_id)) continue; // 这张地图不能用这个蓝药

                    if (itemDef._DB._need_level > mainCha.mLevel) continue; // 当前角色等级不够用不了的药

                    shop_itemDB shopDB = Global.uiMsgReceive._DisplayGround.GetShopItem(itemDef._DB._item_id);
                    if (shopDB != null && mainCha.mGold >= shopDB._price)
                    {
                        shopsystem.C2S_ReqBuyItem p = new shopsystem.C2S_ReqBuyItem();
                        p.nid = shopDB._id;
                        p.nshopid = shopDB._shopid;
                        p.nitemid = shopDB._itemid;
                        p.nbuynum = 1;
                        Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>("shop", 101, p);

                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sorted once on the first call. Sort puts higher _need_level first, so levels 10, 40, 25
    /// become 40, 25, 10.
    /// </summary>
    List<InterItemDef> GetAllHpItem()
    {
        if (cacheHpItemList == null)
        {
            cacheHpItemList = GetAllSubTypeItemDef(7);
            cacheHpItemList.Sort(Sort);
        }
        return cacheHpItemList;
    }

    List<InterItemDef> GetAllMpItem()
    {
        if (cacheMpItemList == null)
        {
            cacheMpItemList = GetAllSubTypeItemDef(12);
            cacheMpItemList.Sort(Sort);
        }
        return cacheMpItemList;
    }

    /// <summary>
    /// Scans every definition in InterClient.mItemDesp2 and returns an empty list if none match.
    /// </summary>
    List<InterItemDef> GetAllSubTypeItemDef(int subType)
    {
        List<InterItemDef> ret = new List<InterItemDef>();
        foreach (var itemDef in InterClient.mItemDesp2.Values)
        {
            if (itemDef._DB._sub_type == subType)
            {
                ret.Add(itemDef);
            }
        }
        return ret;
    }

    /// <summary>
    /// Descending comparison on _need_level. List.Sort is unstable, so the order of entries with
    /// equal levels is not fixed.
    /// </summary>
    int Sort(InterItemDef left, InterItemDef right)
    {
        if (left._DB._need_level > right._DB._need_level)
        {
            return -1;
        }
        else if (left._DB._need_level < right._DB._need_level)
        {
            return 1;
        }
        return 0;
    }
}
