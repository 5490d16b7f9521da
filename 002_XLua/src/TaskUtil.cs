/*
 * Checks task rewards against the main character held in Global.mInterClient. A job id decides
 * whether a reward belongs to this character's job. A '|'-separated list of level bands supplies
 * exp and gold for the character's current level.
 */
using System;

public class TaskUtil
{
    /// <summary>
    /// 判断是不是自己职业的奖励
    /// </summary>
    /// <param name="reward"></param>
    /// <returns></returns>
    public static bool IsMyJobReward(string reward)
    {
        string[] items = StringHelper.SplitString(reward, ';');
        // The job id is the third ';'-separated field, so "x;y;2" gives job 2; fewer than three
        // fields throws.
        int job = StringExpand.AFToInt(items[2]);
        return IsMyJobReward(job);
    }

    /// <summary>
    /// 参数为0表示全职业，否则判断是不是自己职业
    /// </summary>
    /// <param name="job"></param>
    /// <returns></returns>
    public static bool IsMyJobReward(int job)
    {
        return job == 0 || job == Global.mInterClient.mMainCharacter.mJob;
    }

    /// <summary>
    /// 获取浮动奖励
    /// </summary>
    /// <param name="content"></param>
    /// <param name="exp"></param>
    /// <param name="gold"></param>
    public static void GetRynamicReward(string content, ref int exp, ref int gold)
    {
        // The literal "0" means no floating reward, and exp and gold keep the values the caller
        // passed in.
        if (content.Equals("0"))
        {
            return;
        }

        string[] items = StringHelper.SplitString(content, '|');
        int mainCharacterLevel = Global.mInterClient.mMainCharacter.mLevel;
        foreach (var item in items)
        {
            // Entries are tried in order and the first band containing the level wins; if none
            // match, exp and gold stay unchanged.
            if (IsMatchLevel(item, mainCharacterLevel))
            {
                // For an entry "10;20#500;300", the part after '#' sets exp to 500 and gold to
                // 300.
                string[] arr = StringHelper.SplitString(StringHelper.SplitString(item, '#')[1], ';');
                exp = StringExpand.AFToInt(arr[0]);
                gold = StringExpand.AFToInt(arr[1]);
                return;
            }
        }
    }

    /// <summary>
    /// 根据等级段返回
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    static bool IsMatchLevel(string content, int level)
    {
        string[] arr = StringHelper.SplitString(StringHelper.SplitString(content, '#')[0], ';');
        int minLevel = StringExpand.AFToInt(arr[0]);
        int maxLevel = StringExpand.AFToInt(arr[1]);
        // Both bounds are inclusive: with band "10;20", levels 10 and 20 match and 21 does not.
        return minLevel <= level && level <= maxLevel;
    }

}
