/*
 * Picks the HP bar colour for a Player3D. Fixed rules come first: the main attacker and monsters
 * are red, and the main slave is green. Any other object found in the map's ghost table gets a
 * colour from the main character's attack mode. Clones are judged by their owner's ghost, and
 * anything still unresolved falls back to red.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using HpBar;

public class HpBarColorSelector
{
    public Player3D player;
    public HpBarColorSelector(Player3D player)
    {
        this.player = player;
    }

    public HpBar.HPBarColor Select()
    {
        if (player.isMainAttacker)
        {
            return HPBarColor.Red;
        }

        if (player.mObjectType == (int)Game.GAME_OBJECT_TYPE.OT_MONSTER)
        {
            return HPBarColor.Red;
        }

        if (player.mIsMainSlave)
        {
            return HPBarColor.Green;
        }


        // Ghosts are keyed by the object's mParam as a string. A clone whose owner is not in the
        // table ends at the red fallback.
        Dictionary<string, InterGhost> ghosts = Global.mInterClient.mMap.mGhosts;
        if (ghosts.TryGetValue(player.mParam.ToString(), out InterGhost ig))
        {
            if (player.mObjectType == (int)Game.GAME_OBJECT_TYPE.OT_CLONE)
            {
                if (ghosts.TryGetValue(ig.mOwnerID.ToString(), out InterGhost igOwner))
                {
                    return SelectImpl(igOwner);
                }
            }
            else
            {
                return SelectImpl(ig);
            }
        }


        return HpBar.HPBarColor.Red;
    }
    
    private HPBarColor SelectImpl(InterGhost ig)
    {
        int mAttackMode = Global.mInterClient.mMainCharacter.mAttackMode;
        switch (mAttackMode)
        {
            case 100: //全体
                return HpBar.HPBarColor.Red;
            case 101: //和平
                return HpBar.HPBarColor.Green;
            case 102: //群体
                if (DisplayGround.IsSameGroup(ig))
                {
                    return HpBar.HPBarColor.Green;
                }

                return HpBar.HPBarColor.Red;
            case 103: //军团
                string mainGuildName = Global.mInterClient.mMainCharacter.mGuildName;
                string targetGuildName = ig.mGuildName;

                // Green only when both guild names are non-empty and equal, so a main character
                // with no guild sees every target as red.
                if (string.IsNullOrEmpty(mainGuildName) || string.IsNullOrEmpty(targetGuildName) || !mainGuildName.Equals(targetGuildName))
                {
                    return HpBar.HPBarColor.Red;
                }

                return HpBar.HPBarColor.Green;
            case 104: //善恶，PK状态
                // An active PK state or a PK value of 200 or more gives red. For example, PKState
                // 0 with PKValue 199 stays green.
                if (ig.mPKState > 0 || ig.mPKValue >= 200)
                {
                    return HpBar.HPBarColor.Red;
                }

                return HpBar.HPBarColor.Green;
            case 105: //队伍
                if (DisplayGround.IsSameTeamID(ig))
                {
                    return HpBar.HPBarColor.Green;
                }

                return HpBar.HPBarColor.Red;
            default:
                return HpBar.HPBarColor.Red;
        }
    }
}
