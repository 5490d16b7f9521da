/*
 * Static helpers answer gameplay questions from two sources: the JsonDB config tables and live
 * client state under Global.mInterClient. The map helpers scan whole table dictionaries and build
 * fresh lists of InterMsg records, such as connection points and visible NPCs on a given map.
 * Nation checks compare a map's or ghost's nation with the main character's nation and ally
 * nation. The classes at the end are plain data carriers for item tip panels and their buttons.
 * The helper class is marked for XLua hotfixing, so Lua can replace its methods at runtime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using XLua;

/// <summary>
/// 游戏辅助功能
/// </summary>
[Hotfix]
public class UtilGameHelper
{
    /// <summary>
    /// Groups the avatar id by its thousands block, using integer division, and maps known blocks
    /// to a type code. For example, 50123 / 1000 = 50, which returns 1, and 35999 gives 35, which
    /// returns 2800. Any block not listed returns -1.
    /// </summary>
    public static int GetModelType(int avata)
    {
        int siffx = avata / 1000;
        switch (siffx)
        {
            case 50:
            case 51:
            case 55:
                return 1;
            case 61:
            case 71:
                return 0;
            case 37:
                return 100;
            case 36:
                return 200;
            case 12:
            case 35:
                return 2800;
        }
        return -1;
    }
    public static bool IsEnermyCountryInMap(string map_id)
    {
        // An unknown map id gives a null record, which returns false, so missing config never
        // counts as enemy territory.
        mapinfoDB temp = JsonDB.Get_mapinfoDB(map_id);
        if (temp != null && temp._county != Global.mInterClient.mMainCharacter.mNation && temp._county != Global.mInterClient.mMainCharacter.mAllyNation)
            return true;
        return false;
    }
    /// <summary>
    /// 检查pos是否相等，比较X和Z
    /// </summary>
    public static bool CheckPosIsEqual(float X, float Z, float targetX, float targetZ, float range = 0.01f)
    {
        // Only X and Z are compared, as a planar distance. A distance exactly equal to range still
        // counts as equal.
        if (Vector2.Distance(new Vector2(X, Z), new Vector2(targetX, targetZ)) > range)
            return false;
        return true;
    }
    /// <summary>
    /// 检查float是否相等，注意这里比较的是它们的绝对值
    /// </summary>
    public static bool CheckFloatIsEqual(float X, float targetX, float range = 0.01f)
    {
        // Because absolute values are subtracted, opposite signs match. For example, X = -1 and
        // targetX = 1 give a distance of 0, which returns true.
        var distance = Mathf.Abs(X) - Mathf.Abs(targetX);
        // Both bounds are exclusive, so a difference of exactly range counts as not equal.
        if (distance >= range || distance <= -range)
            return false;
        return true;
    }
    public static int CheckNeedAddOtherAnimator(int id)
    {
        // Returns the id itself when its own ani_dic entry names a controller. Otherwise ids
        // 37001-37500 fall back to 37000 and ids 38001-38100 fall back to 38000, and any other id
        // returns -1.
        var ani_dicInfo = JsonDB.Get_ani_dicDB(id);
        if (ani_dicInfo != null && !string.IsNullOrEmpty(ani_dicInfo._controller_name))
            return id;
        if (id >= 37001 && id <= 37500)
            return 37000;
        if (id >= 38001 && id <= 38100)
            return 38000;
        return -1;
    }
    /// <summary>
    /// 获取地图连接点信息
    /// </summary>
    public static List<InterMsg.InterMapConn> GetMapConn(string map_id)
    {
        var result = new List<InterMsg.InterMapConn>();
        // map_id must be non-null, because Equals is called on it. Each mapconnect row whose
        // source map matches adds one entry to the result.
        foreach (KeyValuePair<int, mapconnectDB> item in JsonDB.mapconnectDBDict)
        {
            var table = item.Value;
            if (map_id.Equals(table._srcmapid))
            {
                InterMsg.InterMapConn temp = new InterMsg.InterMapConn();
                temp.mMapID = map_id;
                string desName = "";
                string desId = table._tomapid;
                var mapInfo = JsonDB.Get_mapinfoDB(desId);
                // The destination id and name are filled only when the target map exists and has a
                // non-empty name. Otherwise mDesMapID and mDesMapName keep their defaults, but the
                // entry is still added.
                if (!string.IsNullOrEmpty(desId) && mapInfo != null)
                {
                    desName = mapInfo._mapname;
                    if (!string.IsNullOrEmpty(desName))
                    {
                        temp.mDesMapID = desId;
                        temp.mDesMapName = desName;
                    }
                }
                // The required level comes from the first worldmap row whose source map is the
                // destination map. It is left at its default when no row matches.
                foreach (var item1 in JsonDB.worldmapDBDict)
                {
                    string srcMapId = item1.Value._srcmapid;
                    if (!string.IsNullOrEmpty(srcMapId) && srcMapId.Equals(desId))
                    {
                        if (!string.IsNullOrEmpty(item1.Value._need_level.ToString()))
                        {
                            temp.mNeedLevel = item1.Value._need_level;
                            break;
                        }
                    }
                }
                //from
                if (table != null)
                {
                    temp.mFromX = table._srcmapx;
                    temp.mFromY = table._srcmapy;
                    //dest
                    temp.mDesX = table._tomapx;
                    temp.mDesY = table._tomapy;
                    temp.mSize = table._point;
                    result.Add(temp);
                }
            }
        }
        return result;
    }

    public static List<InterMsg.InterMapMiniNpc> GetMapNpc(string map_id)
    {
        var result = new List<InterMsg.InterMapMiniNpc>();
        // Every npcgen row on the map is considered, and the dictionary key becomes mNpcDefId.
        foreach (KeyValuePair<int, npcgenDB> item in JsonDB.npcgenDBDict)
        {
            int key = item.Key;
            npcgenDB table = item.Value;
            if (table._t_map.Equals(map_id))
            {
                {
                    // A _name_show value of "1" hides the NPC. Empty or any other value keeps it
                    // in the list.
                    if (string.IsNullOrEmpty(table._name_show) || !table._name_show.Equals("1"))//是否显示npc 1 为隐藏
                    {
                        InterMsg.InterMapMiniNpc temp = new InterMsg.InterMapMiniNpc();
                        temp.mMapID = map_id;
                        temp.mNpcName = table._t_name;
                        temp.mAliasName = "";
                        temp.mNpcDefId = key;
                        //look for pos.
                        var npc_gen_info = JsonDB.Get_npcgenDB(key);
                        if (npc_gen_info != null)
                        {
                            temp.mX = npc_gen_info._t_pos._key;
                            temp.mY = npc_gen_info._t_pos._value;
                        }
                        result.Add(temp);
                    }
                }
            }
        }
        return result;
    }

    public static bool IsSameCountryOrAllyCountry(string id)
    {
        InterMsg.InterGhost temp = null;
        // A ghost that is not present in the current map's ghost table counts as not friendly.
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(id, out temp))
        {
            // A nation of 0 or below never matches, even if the main character's ally nation is
            // also 0.
            if (temp.mNation > 0)
            {
                if (temp.mNation == Global.mInterClient.mMainCharacter.mNation || temp.mNation == Global.mInterClient.mMainCharacter.mAllyNation)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 当前等级和vip等级是否满足世界聊天的要求
    /// </summary>
    public static bool CheckMessagesCanBeSent(bool showtip = false)
    {
        int level = 0;
        int vipLevel = 0;
        // Limits are read from entry 8 of chatLimitInfos. Index 1 is the level threshold and index
        // 2 is the VIP threshold, and both must be present (Length > 2). Without them both
        // thresholds stay 0.
        if (Global.chatLimitInfos.ContainsKey(8))
        {
            string[] limitInfo = Global.chatLimitInfos[8];
            // If parsing throws, the error is logged and any threshold not yet assigned stays 0.
            // If index 1 parsed before index 2 failed, only the level check still applies.
            try
            {
                if (limitInfo.Length > 2)
                {
                    level = limitInfo[1].AFToInt();
                    vipLevel = limitInfo[2].AFToInt();
                }
            }
            catch (Exception e) { Debug.LogError("CheckMessagesCanBeSent error!" + e.Message); }
        }
        // A missing client or main character fails this test, so the method returns false and can
        // show the tip.
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mLevel >= level && Global.mInterClient.mMainCharacter.mVipLevel >= vipLevel)
        {
            return true;
        }
        else
        {
            if (showtip)
                Global.Alert(Global.GetTip("anchor_cannot_send_msg_tip", level, vipLevel), false);
            return false;
        }
    }

    /// <summary>
    /// 根据活动图标的ID获取图标对象
    /// </summary>
    /// <param name="iconId"></param>
    /// <returns></returns>
    public static GameActivity.IconPic GetActIconPic(int iconId)
    {
        GameActivity.IconPic resPicInfo = null;
        //判断普通的有没有这个id的图标
        if (Global.mInterClient.mSubIcons.ContainsKey(iconId))
        {
            return Global.mInterClient.mSubIcons[iconId];
        }
        //遍历已经开启的所有的活动中有没有这个id的图标
        foreach (var item in Global.mInterClient.iconEnterIdDic.Values)
        {
            if (item.ContainsKey(iconId))
            {
                resPicInfo = item[iconId];
                break;
            }
        }
        return resPicInfo;
    }

    /// <summary>
    /// 获得对应活动图标得活动类型
    /// </summary>
    /// <param name="iconId"></param>
    /// <returns></returns>
    public static int GetActType(int iconId)
    {
        int id = 0;
        // The lookup order is the same as in GetActIconPic. It returns 0 when the id is found
        // nowhere.
        if (Global.mInterClient.mSubIcons.ContainsKey(iconId))
        {
            return Global.mInterClient.mSubIcons[iconId].nActType;
        }
        foreach(var item in Global.mInterClient.iconEnterIdDic.Values)
        {
            if (item.ContainsKey(iconId))
            {
                id = item[iconId].nActType;
                break;
            }
        }
        return id;
    }
}

/// <summary>
/// Carries the settings for an ordinary item tip: which item, which buttons, where the card was
/// clicked, and a held count.
/// </summary>
public class UtilNormalItemTipsData
{
    /// <summary>
    /// 物品ID
    /// </summary>
    public int itemId;
    /// <summary>
    /// 按钮列表
    /// </summary>
    public List<UtilButtonParam> btnList;
    /// <summary>
    /// 点击TIP时物品卡片的位置
    /// </summary>
    public int pos = int.MaxValue;
    public int haveNum;
    public UtilNormalItemTipsData()
    {
        itemId = 0;
        btnList = new List<UtilButtonParam>();
        pos = int.MaxValue;
        haveNum = 0;
    }

    /// <summary>
    /// This constructor does not set haveNum, so it stays 0 until assigned. A null button list is
    /// replaced by an empty one.
    /// </summary>
    public UtilNormalItemTipsData(int item_id, List<UtilButtonParam> btn_list = null, int pos = int.MaxValue) {
        itemId = item_id;
        if (btn_list != null)
            btnList = btn_list;
        else
            btnList = new List<UtilButtonParam>();
        this.pos = pos;
    }
}

/// <summary>
/// Carries the settings for an equipment tip. otherIg holds another player's data when that
/// player's gear is being viewed, and stays null for one's own.
/// </summary>
public class UtilRoleEquipTipsData
{
    /// <summary>
    /// 物品ID
    /// </summary>
    public int itemId;
    /// <summary>
    /// 物品信息
    /// </summary>
    public InterMsg.InterItem interItem;
    /// <summary>
    /// 按钮列表
    /// </summary>
    public List<UtilButtonParam> btnList;
    public List<int> checkRpBtnList;
    /// <summary>
    /// 点击TIP时物品卡片的位置
    /// </summary>
    public int pos;
    /// <summary>
    /// 要查看的数据
    /// </summary>
    public InterMsg.InterGhost otherIg;
    public UtilRoleEquipTipsData()
    {
        itemId = 0;
        btnList = new List<UtilButtonParam>();
        pos = int.MaxValue;
       
        otherIg = null;
    }
    /// <summary>
    /// A null btn_list is replaced by an empty list, so callers can always add to btnList.
    /// </summary>
    public UtilRoleEquipTipsData(int item_id, List<UtilButtonParam> btn_list = null, int pos = int.MaxValue)
    {
        itemId = item_id;
        if (btn_list != null)
            btnList = btn_list;
        else
            btnList = new List<UtilButtonParam>();
        this.pos = pos;
    }
}

/// <summary>
/// Describes one tip button: the callback run on click, an id, and the button's label text.
/// </summary>
public class UtilButtonParam
{
    public delegate void ButtonCallBack();

    public ButtonCallBack CallBack;
    public int btnSystemId;
    public string ButtonFont;
}
