/*
 * Static helpers that read the main character's guild state from the global client and style guild
 * button sprites.
 */
using UnityEngine;

public class GuildUtil
{
    public static  bool IsInGuild()
    {
        if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            return false;

        //根据军团名字和军团头衔的信息确定是否在军团中。
        if (!string.IsNullOrEmpty(Global.mInterClient.mMainCharacter.mGuildName) && Global.mInterClient.mMainCharacter.mGuildTitle >= 201 && Global.mInterClient.mMainCharacter.mGuildTitle <= 213)
        {
            return true;
        }

        return false;
    }
    
    public static bool IsInReqGuild()
    {
        // Unlike IsInGuild, this does not check the client or character for null before reading
        // them.
        return Global.mInterClient.mMainCharacter.mGuildTitle == 101;
    }
    
    public static bool IsApplyingGuild(string guildName)
    {
        return Global.mInterClient.applyGuildNameList.Contains(guildName);
    }


    /// <summary>
    /// Pairs with SelectButtonSprite: the unselected height is 46, against 94 when selected.
    /// </summary>
    public static void UnSelectButtonSprite(UISprite sprite)
    {
        sprite.spriteName = "shangan_hei";
        sprite.height = 46;
    }

    public static void SelectButtonSprite(UISprite sprite)
    {
        sprite.spriteName = "shangan_hong";
        sprite.height = 94;
    }
}
