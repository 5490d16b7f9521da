/*
 * Static helpers that look up appearance and display settings for Player3D objects in config and
 * data tables. Most take a scene object id and find its InterGhost in the current map's ghost
 * table by the id's string form. They then read the NPC or monster table row that ghost points to,
 * falling back to Vector3.one, zero or an empty string when a lookup fails. The job-to-cloth map
 * is filled only by InitDBData, so InitDBData must run before GetJobBaseClothID can return
 * configured ids.
 */
using UnityEngine;
using InterMsg;
using Game;

using System.Collections.Generic;

public class UtilPlayer3DHelper
{
    /// <summary>
    /// InitDBData adds or overwrites entries here and never clears them.
    /// </summary>
    static Dictionary<int, int> JobBaseClothDic = new Dictionary<int, int>();

    public static void InitDBData()
    {
        global_configDB gdb = JsonDB.Get_global_configDB("PLAYER_BASE_CLOTH_ID");
        if (gdb != null)
        {
            // The config holds "job;cloth" pairs joined by '|'. For example, "1;61001|2;62002"
            // maps job 1 to 61001 and job 2 to 62002. Pairs with fewer than two parts are skipped,
            // and a repeated job keeps its last value.
            string[] ss = StringHelper.SplitString(gdb._var ?? "", '|');
            foreach (string s in ss)
            {
                string[] strArr = StringHelper.SplitString(s, ';');
                if (strArr.Length > 1)
                {
                    JobBaseClothDic[strArr[0].AFToInt()] = strArr[1].AFToInt();
                }
            }
        }
    }

    public static int GetJobBaseClothID(int job)
    {
        if (JobBaseClothDic.ContainsKey(job))
        {
            return JobBaseClothDic[job];
        }

        // Jobs with no entry get 61001, and so does every job before InitDBData has run.
        return 61001;
    }

    public static int GetMonsterBaseClothID()
    {
        return 30201;
    }

    public static int GetBaseWeaponID(int job)
    {
        // Apart from NONE, which gets no weapon, the job does not change the result: the
        // configured id if it is positive, otherwise 50002.
        if (job == (int)Player3D.ProfessionBase.NONE)
        {
            return 0;
        }

        global_configDB gdb = JsonDB.Get_global_configDB("PLAYER_BASE_WEAPON_ID");
        if (gdb != null)
        {
            int id = StringExpand.AFToInt(gdb._var);
            if (id > 0)
            {
                return id;
            }
        }

        return 50002;
    }

    public static int GetBaseWeaponHand(int job)
    {
        // Every branch, including default, returns 2.
        switch (job)
        {
            case (int)Player3D.ProfessionBase.WARRIOR:
                return 2;
            case (int)Player3D.ProfessionBase.MAGICOR:
                return 2;
            case (int)Player3D.ProfessionBase.ASSASINER:
                return 2;
            case (int)Player3D.ProfessionBase.TASO:
                return 2;
            default:
                return 2;
        }
    }

    public static Vector3 GetClothScale(int mObjectType, uint id)
    {
        // Only NPCs and monsters read a scale from a table; every other type stays at unit scale.
        switch (mObjectType)
        {
            case (int)Game.GAME_OBJECT_TYPE.OT_NPC:
                {
                    return GetNpcClothScale(id);
                }
            case (int)Game.GAME_OBJECT_TYPE.OT_MONSTER:
                {
                    return GetMonsterClothScale(id);
                }
            default:
                return Vector3.one;
        }
    }

    /// <summary>
    /// npc衣服在场景中的缩放值
    /// </summary>
    public static Vector3 GetNpcClothScale(uint id)
    {
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out InterGhost ghost))
        {
            npcdefDB npcDB = JsonDB.Get_npcdefDB(ghost.mNpcDefId);
            if (npcDB != null)
            {
                // _t_zoom is a percentage, so 120 gives a uniform scale of 1.2.
                float zoom = npcDB._t_zoom / 100f;
                return (new Vector3(zoom, zoom, zoom));
            }
        }

        return Vector3.one;
    }

    /// <summary>
    /// 怪物衣服在场景中的缩放值
    /// </summary>
    public static Vector3 GetMonsterClothScale(uint id)
    {
        // Any exception during the lookup is logged, and the method then returns unit scale.
        try
        {
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out InterGhost ghost))
            {
                // A monster type id of 0 skips the table and returns unit scale.
                if (ghost.mMonsterTypeID == 0)
                {
                    return Vector3.one;
                }

                mondefDB npcDB = JsonDB.Get_mondefDB(ghost.mMonsterTypeID);
                if (npcDB != null)
                {
                    float zoom = npcDB._t_zoom / 100f;
                    return (new Vector3(zoom, zoom, zoom));
                }
            }
        }
        catch (System.Exception e)
        {
            LoggerHelper.Debug("获取怪物衣服缩放:" + e.Message);
        }

        return Vector3.one;
    }

    /// <summary>
    /// 衣服是否需要显示特殊效果
    /// </summary>
    /// <param name="clothID"></param>
    /// <returns></returns>
    public static bool NeedShowSpecialEffectPlantClothID(int clothID)
    {
        // Returns false for every cloth id.
        return false;
    }

    public static int GetModelForceAngle(uint id)
    {
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out InterGhost ghost))
        {
            // _tpeffect_tp is returned as the forced angle. A missing ghost, a type id of 0 or a
            // missing row gives 0.
            if (ghost.mMonsterTypeID == 0)
            {
                return 0;
            }

            mondefDB npcDB = JsonDB.Get_mondefDB(ghost.mMonsterTypeID);
            if (npcDB != null)
            {
                return npcDB._tpeffect_tp;
            }
        }

        return 0;
    }

    public static Vector3 GetModelForceHeight(uint id)
    {
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out InterGhost ghost))
        {
            // Unlike the angle and monster scale lookups, there is no check for a zero type id
            // here. The ground height becomes a pure upward offset.
            mondefDB npcDB = JsonDB.Get_mondefDB(ghost.mMonsterTypeID);
            if (npcDB != null)
            {
                return new Vector3(0f, (float)npcDB._t_groundHeight, 0f);
            }
        }

        return Vector3.zero;
    }

    public static string GetModelPlantCollectingEffectName(uint id)
    {
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out InterGhost ghost))
        {
            mondefDB npcDB = JsonDB.Get_mondefDB(ghost.mMonsterTypeID);
            if (npcDB != null)
            {
                return npcDB._plant_collecting_effect;
            }
        }

        return "";
    }

    /// <summary>
    /// 指定地图角色对象临时隐藏不显示
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool IsHideInMap(int type)
    {
        if (Global.mInterClient != null)
        {
            mapinfoDB mapInfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapInfoDB != null && !string.IsNullOrEmpty(mapInfoDB._f_nonspecil))
            {
                string st = "";
                // Each object type maps to the code used in the map's _f_nonspecil list, which is
                // split on '#'. For example, "1#5" hides NPCs and transports on that map.
                switch (type)
                {
                    case (int)GAME_OBJECT_TYPE.OT_MONSTER:
                        st = "2";
                        break;
                    case (int)GAME_OBJECT_TYPE.OT_NPC:
                        st = "1";
                        break;
                    case (int)GAME_OBJECT_TYPE.OT_TRANSPORT:
                        st = "5";
                        break;
                    case (int)GAME_OBJECT_TYPE.OT_OFFLINE_HANGUP:
                        st = "6";
                        break;
                    case (int)GAME_OBJECT_TYPE.OT_PLANT:
                        st = "7";
                        break;
                }

                string[] tts = mapInfoDB._f_nonspecil.Split('#');
                foreach (string t in tts)
                {
                    if (t.Equals(st))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public static bool IsMapSupportShowCanAttack()
    {
        // Returns false before reading the map table when the client or its map is not set.
        if (Global.mInterClient == null || Global.mInterClient.mMap == null)
        {
            return false;
        }

        mapinfoDB mapInfoDB = JsonDB.Get_mapinfoDB(Global.GetMapID());

        // Only a _show_target value of exactly 1 turns the display on.
        return mapInfoDB != null && mapInfoDB._show_target == 1;
    }

    public static void ForceRenderChangeByMap(Player3D player3d)
    {
        if (player3d == null)
        {
            return;
        }

        switch (player3d.mObjectType)
        {
            case (int)Game.GAME_OBJECT_TYPE.OT_MONSTER: //OT_MONSTER
                // On the "ghz" map, a monster's name-level text is hidden. If its ghost is known,
                // that ghost is also sent out as a GUILD_WAR_MOSTER_NAME message.
                if (Global.mInterClient.mMap.mMap_ID.Equals("ghz"))
                {
                    if (Global.mInterClient.mMap.mGhosts.ContainsKey(player3d.mParam.ToString()))
                    {
                        InterGhost ig =
                            Global.mInterClient.mMap.mGhosts[player3d.mParam.ToString()];
                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.GUILD_WAR_MOSTER_NAME, ig);
                    }

                    player3d.ShowNameJointLv = false;
                }

                break;
            case (int)Game.GAME_OBJECT_TYPE.OT_PLAYER: //OT_PLAYER
                // Players are left unchanged on "ghz". On maps whose id contains "dqz" or "dfdj",
                // their role title, guild, realm and couple names are hidden, and on all other
                // maps SpecialName is cleared.
                if (!Global.mInterClient.mMap.mMap_ID.Equals("ghz"))
                {
                    if (Global.mInterClient.mMap.mMap_ID.Contains("dqz") || Global.mInterClient.mMap.mMap_ID.Contains("dfdj"))
                    {
                        player3d.ShowRoleTitle = false;
                        player3d.ShowGuildName = false;
                        player3d.ShowRealmTitle = false;
                        player3d.ShowCoupleName = false;
                    }
                    else
                    {
                        player3d.SpecialName = "";
                    }
                }

                break;
        }
    }

    public static void ForceSetMirrorID(Player3D player3d)
    {
        // Returns without changing player3d for any input.
        if (player3d == null)
        {
            return;
        }
    }

    /// <summary>
    /// 成就步态相关
    /// </summary>
    public static int DebugModelAni(Player3D player3d, int type, int id)
    {
        // Always returns 0, whatever the arguments.
        return 0;
    }
}
