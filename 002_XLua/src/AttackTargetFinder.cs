/*
 * Picks an attack target for the main character from the objects in DisplayMap.mLayerMid.mObjs.
 * FindNearestTarget reads the character's attack mode through GetFilter to choose one predicate.
 * FilterList applies the shared rules (death, sitting, object type, safe area, map flags,
 * protection level, nation) and then that predicate. The survivors are ranked by distance to
 * DisplayMap.mTarget. The predicates read the current map's ghost table,
 * Global.mInterClient.mMap.mGhosts, and map settings from JsonDB, so they expect a loaded map and
 * main character.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;

public class AttackTargetFinder
{
    /// <summary>
    /// Held only so GuildFilter can look up the main character's own guild name.
    /// </summary>
    Player3DMain playerMain;
    /// <summary>
    /// Map IDs matched by IsBossMap.
    /// </summary>
    List<string> bossMaps;
    /// <summary>
    /// Map IDs where IsArenaMap is true; there FilterList skips monsters whose mGhostJob is 0.
    /// </summary>
    List<string> arenaMaps;
    public AttackTargetFinder(Player3DMain playerMain)
    {
        bossMaps = new List<string>{ "bjxc", "ljhy", "wgbc", "tly", "blpy", "jydy", "hfzz", "cyhm" };
        arenaMaps = new List<string>() {"jjc"};

        this.playerMain = playerMain;
    }
    /// <summary>
    /// With an empty targetId the nearest candidate wins; with a targetId only the candidate whose
    /// mUniqueID matches can win. Returns null when the attack mode has no filter, no candidate
    /// passes, or no candidate matches the id.
    /// </summary>
    public Player3D FindNearestTarget(string targetId = "")
    {
       
        // An unknown attack mode gives a null filter, so no target is searched for at all.
        var filter = GetFilter();
        if (filter == null)
            return null;

        List<Player3D> candList = FilterList(filter);
        // Kept index-aligned with candList, so the index of the smallest distance also indexes the
        // chosen candidate.
        List<float> distList = new List<float>(candList.Count);

        if (candList.Count <= 0)
        {
            return null;
        }
        for(int i =0; i< candList.Count; ++i)
        {
            Player3D tar = candList[i];
            if (!string.IsNullOrEmpty(targetId))
            {
                if (targetId != tar.mUniqueID)
                {
                    // 99999 marks a candidate that may not be picked. Example: candidates [A, B]
                    // with targetId equal to B's id give [99999, distance to B], so B is returned;
                    // if neither id matches, every entry is 99999 and null is returned.
                    distList.Add(99999f);
                    continue;
                }
            }
            float dist = DisplayMap.CalDistance(tar, DisplayMap.mTarget);
            distList.Add(dist);
        }

        // Whatever index comes back, its entry is tested against the 99999 marker below, so an
        // all-marker list yields null.
        int index = Player3DMoveUtil.FindMinIndex(distList);
        if (distList[index] >= 99999f)
        {
            return null;
        }
        return candList[index];
    }

   

    //返回攻击模式的过滤方式
    private Predicate<Player3D> GetFilter()
    {
        Predicate<Player3D> condition = null;
        // Modes 100 to 105 map to All, Peace, Team, Guild, Evil and Camp filters in that order.
        int attMode = Global.mInterClient.mMainCharacter.mAttackMode;
        switch (attMode)
        {
            case 100:
                condition = AllFilter;
                break;
            case 101:
                condition = PeaceFilter;
                break;
            case 102:
                condition = TeamFilter;
                break;
            case 103:
                condition = GuildFilter;
                break;
            case 104:
                condition = EvilFilter;
                break;
            case 105:
                condition = CampFilter;
                break;
            default:
                break;
        }
        return condition;
    }


    private List<Player3D> FilterList(Predicate<Player3D> filter)
    {
        List<Player3D> rtnList = new List<Player3D>();
        //自己在安全区不能打人
        if (Global.mInterClient != null && Global.mInterClient.mMap != null && DisplayMap.IsInSafeArea(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()))
        {
            // This branch runs when the main character stands in a safe area: only living monsters
            // inside the map bounds are offered to the filter, and no players.
            foreach (DisplayPixesObject tar in DisplayMap.mLayerMid.mObjs)
            {
                Player3D p3d = tar as Player3D;
                if (p3d == null || p3d.isDie)
                {
                    continue;
                }
                if (p3d.mObjectType != InterGhost.GHOST_TYPE_MONSTER)
                {
                    continue;
                }
                if (!DisplayGround.isInMap(p3d.GetTransformX(), p3d.GetTransformZ()))
                {
                    continue;
                }

                if (filter(p3d))
                {
                    rtnList.Add(p3d);
                }
            }
            return rtnList;
        }
        // Map settings for the current map; its _special list is read below for the "pkprohibit"
        // flag.
        mapinfoDB mainfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        foreach (DisplayPixesObject tar in DisplayMap.mLayerMid.mObjs)
        {
            Player3D p3d = tar as Player3D;
            if (p3d == null || p3d.isDie)
            {
                continue;
            }
            // Sitting objects are never targeted in the normal branch, though the safe-area branch
            // does not check this.
            if (p3d.IsState(Player3DAnimator.STATE_SITDOWN_TAG))
            {
                continue;
            }

            if (p3d.mObjectType != InterGhost.GHOST_TYPE_MONSTER && p3d.mObjectType != InterGhost.GHOST_TYPE_PLAYER)
            {
                continue;
            }
            // On a map whose _special contains "pkprohibit", players are dropped and only monsters
            // remain.
            if (p3d.mObjectType == InterGhost.GHOST_TYPE_PLAYER && mainfoDB._special.Contains("pkprohibit"))
            {
                continue;
            }
            //竞技场不能pk怪
            if (IsArenaMap() && p3d.mObjectType == InterGhost.GHOST_TYPE_MONSTER && p3d.mGhostJob == 0)
            {
                continue;
            }
            // A player below the NoticeProtectLevel config is skipped. Example: a config of "30"
            // skips players of level 29 or lower; a missing config or a value of 0 turns the check
            // off.
            int prohibitlevel = 0;
            var noticeProtectLevel = Global.GetGlobalConfig("NoticeProtectLevel");
            if (!string.IsNullOrEmpty(noticeProtectLevel))
            {
                prohibitlevel = StringExpand.AFToInt(noticeProtectLevel);
            }
            if (p3d.mObjectType == InterGhost.GHOST_TYPE_PLAYER && prohibitlevel > 0 && p3d.mLevel < prohibitlevel)
            {
                continue;
            }


            // A monster whose ghost entry has mIsBeHurt 0, or a nonzero mNation equal to the
            // character's nation or ally nation, is dropped before the filter runs; a monster with
            // no ghost entry passes this step.
            InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(p3d.mID.ToString(), out ghost) && p3d.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
            {
                if (ghost.mIsBeHurt == 0 || (ghost.mNation > 0 && (ghost.mNation == Global.mInterClient.mMainCharacter.mNation || ghost.mNation == Global.mInterClient.mMainCharacter.mAllyNation)))
                {
                    continue;
                }
            }
            if (filter(p3d))
            {
                rtnList.Add(p3d);
            }

        }
        return rtnList;
    }


    private bool IsBossMap()
    {
        string map_id = Global.mInterClient.mMap.mMap_ID;
        return bossMaps.Contains(map_id);
    }

    private bool IsArenaMap()
    {
        string map_id = Global.mInterClient.mMap.mMap_ID;
        return arenaMaps.Contains(map_id);
    }

    /// <summary>
    /// Excludes same team and same group, then accepts a monster or player only when its ghost
    /// entry exists, has nonzero mIsBeHurt, and has nation 0 or a nation that is neither the
    /// character's own nor its ally's. A target with no ghost entry is rejected.
    /// </summary>
    public bool PeaceFilter(Player3D player)
    {


        if(DisplayGround.IsSameTeamID(player))
        {
            return false;
        }

        if (DisplayGround.IsSameGroup(player))
        {
            return false;
        }

        if (player.mObjectType == InterGhost.GHOST_TYPE_MONSTER || player.mObjectType == InterGhost.GHOST_TYPE_PLAYER)
        {
            InterMsg.InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mID.ToString(), out ghost) && ghost.mIsBeHurt != 0)
            {//同部落、同盟不能攻击
                if (ghost.mNation == 0 || (ghost.mNation != Global.mInterClient.mMainCharacter.mNation &&  ghost.mNation != Global.mInterClient.mMainCharacter.mAllyNation))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Unlike PeaceFilter, a target with no ghost entry is accepted here; only same-group targets
    /// and ghosts with mIsBeHurt 0 are rejected.
    /// </summary>
    public  bool TeamFilter(Player3D player)
    {
        if (DisplayGround.IsSameGroup(player))
        {
            return false;
        }
       
        InterGhost ghost = null;
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mID.ToString(), out ghost) && ghost.mIsBeHurt == 0)
        {
            return false;
        }
        return true;

    }

    public  bool CampFilter(Player3D player)
    {
        if(DisplayGround.IsSameTeamID(player))
        {
            return false;
        }
        mapinfoDB mainfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        // Same-country or ally-country players are excluded only when the map's
        // _canSelectSameCountry is 0; monsters always pass this check.
        if (mainfoDB != null && mainfoDB._canSelectSameCountry == 0 && player.mObjectType == InterGhost.GHOST_TYPE_PLAYER && UtilGameHelper.IsSameCountryOrAllyCountry(player.mID.ToString()))
        {
            return false;
        }
        return true;
    }

    public bool AllFilter(Player3D player)
    {
        return true;
    }

    /// <summary>
    /// Monsters return from the first branch, so the guild-name comparison at the end is reached
    /// only by non-monsters that pass the country check.
    /// </summary>
    public bool GuildFilter(Player3D player)
    {
        mapinfoDB mainfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (player.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
        {
            InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mID.ToString(), out ghost))
            {
                if (ghost.mIsBeHurt == 0)
                {
                    return false;
                }

                if (mainfoDB != null && mainfoDB._canSelectSameCountry == 0 && UtilGameHelper.IsSameCountryOrAllyCountry(player.mID.ToString()))
                {
                    return false;
                }
            }
            return true;
        }
        else
        {   
            if (mainfoDB != null && mainfoDB._canSelectSameCountry == 0 && player.mObjectType == InterGhost.GHOST_TYPE_PLAYER && UtilGameHelper.IsSameCountryOrAllyCountry(player.mID.ToString()))
            {
                return false;
            }
        }
        // Guild names come from ghost entries keyed by mParam, not mID. If either name is empty
        // the target is accepted; otherwise it is accepted only when the guilds differ.
        string mainName = GetGuildName(playerMain);
        string tarName = GetGuildName(player);
        if (string.IsNullOrEmpty(mainName) || string.IsNullOrEmpty(tarName))
        {
            return true;
        }
        else
        {
            return !mainName.Equals(tarName);
        }

    }

    /// <summary>
    /// Returns an empty string when no ghost is stored under the player's mParam, which GuildFilter
    /// treats as not sharing a guild.
    /// </summary>
    private string GetGuildName(Player3D player)
    {
        InterMsg.InterGhost guildMem = null;
        if (!Global.mInterClient.mMap.mGhosts.TryGetValue(player.mParam.ToString(), out guildMem))
        {
            return string.Empty;
        }
        return guildMem.mGuildName;
    }

    /// <summary>
    /// Monsters always pass. Any other object passes only when the ghost stored under its mParam
    /// has mPKValue of at least 200.
    /// </summary>
    bool EvilFilter(Player3D player)
    {
        if (player.mObjectType == InterGhost.GHOST_TYPE_MONSTER)
        {
            return true;
        }
        InterMsg.InterGhost guildMem = null;
        if (!Global.mInterClient.mMap.mGhosts.TryGetValue(player.mParam.ToString(), out guildMem))
        {
            return false;
        }
        return guildMem.mPKValue >= 200;
    }
}
