/*
 * Builds a shared table of story chapters and their sections from the copy config and keeps it in
 * step with server messages about chapter progress, star rewards, challenge counts and meal data.
 * Init registers the listeners once, clears all state through Reset and then walks every config
 * entry. Each entry adds its chapter object on first sight and its section object once per
 * section. The table is a static dictionary, so the static getters and every instance read the
 * same data. Each server update writes into that table or the count fields, then sends a
 * MsgDispatch message so panels can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;
using copy_checkpoint;

/// <summary>
/// 剧情管理器
/// </summary>
public class StorylineManager : BaseManager
{

    /// <summary>
    /// Each handler added here is removed in DisposeListener with the same message and delegate, so
    /// the two lists must be kept in step.
    /// </summary>
    public override void RegisterListener()
    {
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE, OnStoryChapterInfoUpdate);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES, OnChallengeAndSweepTimesDataChange);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE, OnChapterRewardInfoChange);
        MsgDispatch.AddListener(1073, OnLeaveStorylineMap);
    }

    public override void DisposeListener()
    {
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE, OnStoryChapterInfoUpdate);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES, OnChallengeAndSweepTimesDataChange);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE, OnChapterRewardInfoChange);
        MsgDispatch.RemoveListener(1073, OnLeaveStorylineMap);
    }

    private Dictionary<int, checkpoints_copyDB> stroylineConfig;
    /// <summary>
    /// Stays -1 until the first server count arrives; GetLeftChallengeTimes reports that as 0.
    /// </summary>
    public int challengeTimes = -1;
    /// <summary>
    /// Static and keyed by chapter number, so it is shared by every instance and by the static
    /// lookups below.
    /// </summary>
    private static Dictionary<int, StorylineChapterInfo> storyline_chapter_sections_dic = new Dictionary<int, StorylineChapterInfo>();
    private int challengeTotalTimes = -1;
    private int severBuyNum;
    /// <summary>
    /// Purchases still open, computed as the server buy sum minus purchases already made.
    /// </summary>
    private int buyChanllengeNums;
    private int costBuyNum;
    public int[] buyCost;
    /// <summary>
    /// Ends up holding the first _free_num in config order that is not zero, because the loop only
    /// writes it while it is still 0.
    /// </summary>
    private int freeChallengeTimes;
    /// <summary>
    /// Read with a clamped VIP index by the two VIP getters.
    /// </summary>
    private List<int> canBuyChallengeTimesTimes = new List<int>();
    private int currentChapter;
    private int passMaxCopyId;
    /// <summary>
    /// Distinct map ids of all sections, checked when the player leaves a map.
    /// </summary>
    private List<string> sectionMapID = new List<string>();
    /// <summary>
    /// Last meal message from the server, kept statically so the static meal methods can reach it
    /// without an instance.
    /// </summary>
    private static Misc.Msg_S_C_Send_Meal meal = null;
    private int mealTimes;

    /// <summary>
    /// Guards against adding the listeners twice when Init runs more than once.
    /// </summary>
    public bool isRegisterListener = false;
    public override void Init()
    {
        if (!isRegisterListener)
        {
            RegisterListener();
            isRegisterListener = true;
        }

        // Reset empties the shared dictionary first, so the build below runs on every Init and
        // rereads the whole config.
        Reset();

        if (stroylineConfig == null)
        {
            stroylineConfig = JsonDB.checkpoints_copyDBDict;
        }

        if (storyline_chapter_sections_dic.Count == 0)
        {
            foreach (var item in stroylineConfig)
            {
                if (!sectionMapID.Contains(item.Value._map_id))
                    sectionMapID.Add(item.Value._map_id);

                if (freeChallengeTimes == 0)
                {
                    freeChallengeTimes = item.Value._free_num;
                }

                // Buy costs come only from the first config key; a value such as "10;20;50"
                // becomes {10, 20, 50}, and int.Parse throws on any part that is not a number.
                if (item.Key == stroylineConfig.Keys.First())
                {
                    string[] costArr = item.Value._buy_cost.Split(';');
                    buyCost = new int[costArr.Length];
                    for (int i = 0; i < costArr.Length; i++)
                    {
                        buyCost[i] = int.Parse(costArr[i]);
                    }
                }

                // Only one buy-limit value is stored; the VIP getters cap their index at the last
                // entry, so every VIP level reads that value.
                if (canBuyChallengeTimesTimes.Count == 0)
                {
                    canBuyChallengeTimesTimes.Add(item.Value._buy_num);
                }

                // Chapter and section numbers together place this config entry inside the
                // two-level table.
                int chapter = item.Value._chapter;
                int section = item.Value._section;

                if (!storyline_chapter_sections_dic.ContainsKey(chapter))
                {
                    StorylineChapterInfo chapterInfo = new StorylineChapterInfo();
                    chapterInfo.chapter = chapter;
                    chapterInfo.chapterName = item.Value._chapter_name;
                    chapterInfo.chapterTextureName = item.Value._chapter_path_tex;
                    // _bg_tex_name must hold two parts split by ';': the first is the chapter
                    // background, the second the section detail panel background.
                    chapterInfo.chapterBGTextureName = item.Value._bg_tex_name.Split(';')[0];
                    chapterInfo.chapterSectionDetailPanelBGTex = item.Value._bg_tex_name.Split(';')[1];

                    // Awards split on '_' and star conditions split on ';' are paired by position,
                    // so conditions needs at least as many parts as awards.
                    string[] awards = item.Value._front_chapter_award.Split('_');
                    string[] conditions = item.Value._chapter_award_condition.Split(';');
                    List<StorylineChapterRewardsInfo> rewardsList = new List<StorylineChapterRewardsInfo>();
                    for (int i = 0; i < awards.Length; i++)
                    {
                        StorylineChapterRewardsInfo rewardsInfo = new StorylineChapterRewardsInfo();
                        // Indices are 1-based and match StarAward.index from the server; an award
                        // that parses to null is dropped but still uses up its index, so with
                        // three awards and a null second one the list holds indices 1 and 3.
                        rewardsInfo.index = i + 1;
                        List<CommonAwardInfo> awardInfos = Global.ParseAwardMsg(int.Parse(awards[i]));
                        rewardsInfo.state = 0;
                        rewardsInfo.needStars = int.Parse(conditions[i]);
                        if (awardInfos != null)
                        {
                            rewardsInfo.itemInfo = awardInfos;
                            rewardsList.Add(rewardsInfo);
                        }
                    }

                    chapterInfo.SetChapterRewards(rewardsList);

                    storyline_chapter_sections_dic.Add(chapter, chapterInfo);
                }

                // If two config entries share a chapter and section, the first one stays and later
                // ones are ignored.
                if (!storyline_chapter_sections_dic[chapter].GetAllSectionObjects().ContainsKey(section))
                {
                    StorylineInfo sectionInfo = new StorylineInfo();
                    sectionInfo.SetConfig(item.Value);
                    storyline_chapter_sections_dic[chapter].SetChapterSections(section, sectionInfo);
                }
            }
        }
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_MANAGER_INIT_FINISH, null, true);
        return;
    }

    void Reset()
    {
        storyline_chapter_sections_dic.Clear();
        challengeTimes = -1;
        severBuyNum = 0;
        buyChanllengeNums = 0;
        costBuyNum = 0;
        freeChallengeTimes = 0;
        canBuyChallengeTimesTimes = new List<int>();
        currentChapter = 0;
        passMaxCopyId = 0;
        sectionMapID = new List<string>();
        mealTimes = 0;
    }

    #region 扫荡
    public static Misc.Msg_S_C_Send_Meal GetMeal()
    {
        return meal;
    }

    /// <summary>
    /// Changes only the cached message object; no message is sent to listeners.
    /// </summary>
    public static void SetMealGetReward()
    {
        if (meal != null)
            meal.getAwardRes = 0;
    }

    /// <summary>
    /// A null argument clears the cache, and the refresh message goes out in both cases with the
    /// new value.
    /// </summary>
    public static void OnGetMeal(object obj)
    {
        if (obj != null) meal = (Misc.Msg_S_C_Send_Meal)obj;
        else meal = null;
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_REFRESH_MEAL, meal, true);
    }

    /// <summary>
    /// 离开剧情章节场景
    /// </summary>
    private void OnLeaveStorylineMap(object param)
    {
        // The panel opens only when the map just left is one of the storyline maps and the static
        // CanOpenLeaveStoryline flag allows it.
        string mapID = Global.mInterClient.mMap.mLastMap_ID;
        if (sectionMapID.Contains(mapID) && CanOpenLeaveStoryline)
        {
            SystemOpenUtil.OpenPanel(1300);
        }
    }
    #endregion

    public List<string> GetSectionMapID()
    {
        // Returns a copy, so callers cannot change the manager's own list.
        List<string> temp = new List<string>();
        temp.AddRange(sectionMapID);
        return temp;
    }

    #region 章节缓存数据
    public static bool dontTipsThisTime = false;

    public static bool CanOpenLeaveStoryline = true;

    /// <summary>
    /// 章节关卡数据变化
    /// 更新章节整体信息数据
    /// </summary>
    private void OnStoryChapterInfoUpdate(object param)
    {
        // The message carries the state of one chapter: its progress, star totals, reward states
        // and the stars for each section.
        S_C_Chapter_Info storyInfoResponce = (S_C_Chapter_Info)param;
        currentChapter = storyInfoResponce.chapter;
        passMaxCopyId = storyInfoResponce.passMaxCopyId;

        // The received-award id list is rebuilt only while reqChapter is 0, dropping duplicate
        // ids; with any other reqChapter the current list is left as it is.
        if (reqChapter == 0)
        {
            hasAwardIdList.Clear();
            for (int i = 0; i < storyInfoResponce.hasAwardChapterIds.Count; i++)
            {
                if (!hasAwardIdList.Contains(storyInfoResponce.hasAwardChapterIds[i]))
                {
                    hasAwardIdList.Add(storyInfoResponce.hasAwardChapterIds[i]);
                }
            }
        }

        // The server's count fields feed the same recalculation used when challenges are bought.
        SetChallengeAndSweepTimesData(storyInfoResponce.param.costNum, storyInfoResponce.param.buySum,
            storyInfoResponce.param.costBuyNum, storyInfoResponce.param.extNum);

        StorylineChapterInfo chapterInfo = null;
        if (storyline_chapter_sections_dic.TryGetValue(currentChapter, out chapterInfo))
        {
            // Reward states are matched to the server's star awards by index; rewards the server
            // does not list keep their current state.
            for (int i = 0; i < chapterInfo.chapterRewardsInfosList.Count; i++)
            {
                StarAward starward = storyInfoResponce.starAwards.Find((StarAward award) =>
                {
                    return award.index == chapterInfo.chapterRewardsInfosList[i].index;
                });
                if (starward != null)
                {
                    chapterInfo.chapterRewardsInfosList[i].state = starward.state;
                }
            }
        }

        // Section stars are applied only to sections this chapter already holds; ids without a
        // match are skipped.
        List<CheckpointInfo> sectionList = storyInfoResponce.list;
        for (int i = 0; i < sectionList.Count; i++)
        {
            StorylineInfo sectionInfo = null;
            if (chapterInfo.GetAllSectionObjects().TryGetValue(sectionList[i].id, out sectionInfo))
            {
                sectionInfo.sectionStars = sectionList[i].star;
                // isSelf marks the section the player should play next: with no progress it is the
                // first section of the first chapter in the table.
                if (storyInfoResponce.passMaxCopyId == 0)
                {
                    sectionInfo.isSelf = sectionInfo.GetConfig()._id ==
                        StorylineManager.GetAllChaptersObject().First().Value.GetAllSectionObjects().First().Value.GetConfig()._id;
                }
                else
                {
                    // Otherwise the last passed key is split into chapter and section; for example
                    // 2005 gives chapter 2, section 5, and that section's _next_id is the target,
                    // with 0 meaning nothing follows.
                    int nextSectionID = StorylineManager.GetStorylineInfo(GetChapterIDByConfigKey(storyInfoResponce.passMaxCopyId),
                        GetSectionIDByConfigKey(storyInfoResponce.passMaxCopyId)).GetConfig()._next_id;
                    if (nextSectionID == 0)
                    {
                        sectionInfo.isSelf = false;
                    }
                    else
                    {
                        sectionInfo.isSelf = sectionInfo.GetConfig()._id == nextSectionID;
                    }
                }
            }
        }

        chapterInfo.chapterStars = storyInfoResponce.starSum;

        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE_PANEL, null, false);
    }

    /// <summary>
    /// 章节星级奖励变更
    /// </summary>
    /// <param name="param"></param>
    private void OnChapterRewardInfoChange(object param)
    {
        // Every index in the server's starAwards must exist in this chapter's reward list, because
        // the result of Find is used directly.
        S_C_Get_Star_Award_Res result = (S_C_Get_Star_Award_Res)param;
        List<StorylineChapterRewardsInfo> chapterRewardInfosList = GetChapterObjects(result.chapter).GetChapterRewards();
        for (int i = 0; i < result.starAwards.Count; i++)
        {
            chapterRewardInfosList.Find((StorylineChapterRewardsInfo info) =>
            {
                return info.index == result.starAwards[i].index;
            }).state = result.starAwards[i].state;
        }

        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE_UPDATE_PANEL, chapterRewardInfosList, false);
    }

    /// <summary>
    /// 获取当前玩家解锁的最新章节
    /// </summary>
    /// <returns></returns>
    public int GetCurrentChapter()
    {
        return currentChapter;
    }

    /// <summary>
    /// 获取当前玩家需要进行挑战的最新关卡
    /// </summary>
    /// <returns></returns>
    public int GetCurrentChallengeSection()
    {
        return passMaxCopyId;
    }

    private List<int> hasAwardIdList = new List<int>();
    public List<int> GetHasAwardIds()
    {
        return hasAwardIdList;
    }

    /// <summary>
    /// Keeps the passed list itself, not a copy, so later changes by the caller show up here.
    /// </summary>
    public void SetHasAwardIds(List<int> ids)
    {
        hasAwardIdList = ids;
    }

    /// <summary>
    /// When this is not 0, chapter updates leave hasAwardIdList untouched.
    /// </summary>
    private int reqChapter = 0;
    public int GetReqChapter()
    {
        return reqChapter;
    }
    public void SetReqChapter(int capter)
    {
        reqChapter = capter;
    }

    /// <summary>
    /// 指定剧情关卡是否已通关
    /// </summary>
    /// <param name="chapter"></param>
    /// <param name="section"></param>
    public static bool GetSectionIsPass(int chapter, int section)
    {
        // Returns false when the table is empty or a lookup fails; only the lookup failures are
        // logged.
        StorylineChapterInfo chapterInfo;
        if (storyline_chapter_sections_dic.Count != 0)
        {
            if (storyline_chapter_sections_dic.TryGetValue(chapter, out chapterInfo))
            {
                if (chapterInfo.GetAllSectionObjects() != null)
                {
                    StorylineInfo sectionInfo = chapterInfo.GetSectionObject(section);
                    if (sectionInfo != null)
                        return sectionInfo.IsPassSection();
                    else
                        LoggerHelper.Error("checkpoints_copyDB不存在" + chapter.ToString() + "章节关卡：" + section.ToString());
                }
                else
                {
                    LoggerHelper.Error(chapter.ToString() + "章节" + "数据对象为初始化");
                }
            }
            else
            {
                LoggerHelper.Error("checkpoints_copyDB不存在章节：" + chapter.ToString());
            }
        }
        return false;
    }

    public static StorylineChapterInfo GetChapterObjects(int chapter)
    {
        // Returns null for an unknown chapter, logging it only when the table has already been
        // built.
        StorylineChapterInfo chapterInfo = null;
        if (storyline_chapter_sections_dic.Count != 0 && !storyline_chapter_sections_dic.TryGetValue(chapter, out chapterInfo))
        {
            LoggerHelper.Error("checkpoints_copyDB不存在章节：" + chapter.ToString());
        }
        return chapterInfo;
    }

    public static StorylineInfo GetStorylineInfo(int chapter, int section)
    {
        // Null when the chapter is unknown or has no sections; otherwise the result of the section
        // lookup.
        StorylineInfo sectionInfo = null;
        StorylineChapterInfo chapterInfo = null;
        if (storyline_chapter_sections_dic.Count != 0)
        {
            if (storyline_chapter_sections_dic.TryGetValue(chapter, out chapterInfo))
            {
                if (chapterInfo.GetAllSectionObjects().Count != 0)
                    sectionInfo = chapterInfo.GetSectionObject(section);
            }
            else
            {
                LoggerHelper.Error("checkpoints_copyDB不存在章节：" + chapter.ToString());
            }
        }
        return sectionInfo;
    }
    #endregion

    #region 挑战以及扫荡次数数据

    /// <summary>
    /// 挑战以及扫荡次数数据变更
    /// </summary>
    /// <param name="param"></param>
    private void OnChallengeAndSweepTimesDataChange(object param)
    {
        Params result = ((S_C_Buy_Challenge_Num_Res)param).param;
        SetChallengeAndSweepTimesData(result.costNum, result.buySum,result.costBuyNum, result.extNum);
    }

    /// <summary>
    /// For example, 5 free, 2 bought and 1 meal give a total of 8; with 3 used, 5 are left, and a
    /// buy sum of 4 leaves 2 purchases open.
    /// </summary>
    private void SetChallengeAndSweepTimesData(int costNum, int buySum, int _costBuyNum, int mealTimes)
    {
        this.mealTimes = mealTimes;
        severBuyNum = buySum;
        costBuyNum = _costBuyNum;
        challengeTotalTimes = freeChallengeTimes + costBuyNum + this.mealTimes;
        challengeTimes = challengeTotalTimes - costNum;
        buyChanllengeNums = buySum - _costBuyNum;
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, null, false);
    }

    /// <summary>
    /// 获得当前VIP可购买的挑战次数
    /// </summary>
    /// <returns></returns>
    public int GetCurVIPGearCanBuyNum()
    {
        int curVip = Global.mInterClient.mMainCharacter.mVip;
        return canBuyChallengeTimesTimes[Mathf.Min(curVip, canBuyChallengeTimesTimes.Count - 1)];
    }

    /// <summary>
    /// 获得下VIP可购买的挑战次数
    /// </summary>
    /// <returns></returns>
    public int GetNextVIPGearCanBuyNum()
    {
        int curVip = Global.mInterClient.mMainCharacter.mVip;

        // The highest VIP level is taken as the largest id in vipfuncDB; at or above it, no next
        // level exists and 0 is returned.
        int maxvip = 0;
        foreach (vipfuncDB d in JsonDB.vipfuncDBDict.Values)
        {
            if (d._id > maxvip)
                maxvip = d._id;
        }

        if (curVip < maxvip)
        {
            return canBuyChallengeTimesTimes[Mathf.Min(curVip + 1, canBuyChallengeTimesTimes.Count - 1)];
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 获取剩余可购买的挑战次数
    /// </summary>
    /// <returns></returns>
    public int GetLeftCanBuyNum()
    {
        // Clamps to 0 so a buy sum below the number already bought never shows as a negative
        // count.
        if (buyChanllengeNums >= 0)
            return buyChanllengeNums;
        else
            return 0;
    }

    public int GetHasBuyNum()
    {
        return costBuyNum;
    }

    /// <summary>
    /// 获取剩余挑战次数
    /// </summary>
    /// <returns></returns>
    public int GetLeftChallengeTimes()
    {
        // Also covers the -1 start value before any server data has arrived.
        if (challengeTimes >= 0)
            return challengeTimes;
        else
            return 0;
    }

    /// <summary>
    /// 获取总挑战次数
    /// </summary>
    /// <returns></returns>
    public int GetTotalChanllengeTimes()
    {
        // challengeTotalTimes also starts at -1, so before the first server data this reports 0.
        if (challengeTotalTimes >= 0)
            return challengeTotalTimes;
        else
            return 0;
    }
    #endregion
    /// <summary>
    /// Config keys hold chapter times 1000 plus section; for example 3012 gives section 12, and any
    /// key of 0 or below gives 1.
    /// </summary>
    public static int GetSectionIDByConfigKey(int key)
    {
        if (key > 0)
            return key % 1000;
        else
            return 1;
    }
    public static int GetChapterIDByConfigKey(int key)
    {
        // key / 1000 is already integer division, so 3012 gives chapter 3; keys of 0 or below fall
        // back to chapter 1.
        if (key > 0)
            return Mathf.FloorToInt(key / 1000);
        else
            return 1;
    }

    public static Dictionary<int, StorylineChapterInfo> GetAllChaptersObject()
    {
        // Returns the live shared dictionary, so changes made by callers change the manager's own
        // table.
        return storyline_chapter_sections_dic;
    }
}
