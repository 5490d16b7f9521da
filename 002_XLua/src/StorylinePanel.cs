/*
 * Drives the storyline chapter screen by asking StorylineProxy for a chapter and redrawing when
 * the chapter-info message comes back, reading chapters, sections and star rewards from
 * StorylineManager. Awake caches child widgets by hierarchy path and subscribes handlers to
 * MsgDispatch, OnDestroy removes the same handlers, and Start sends the first chapter request. The
 * arrow buttons, the reward-chapter jump in SetChapterRewards and Close all switch chapters by
 * sending another request, so a new chapter is drawn only in OnStoryChapterInfoUpdate. Popups for
 * buying challenge times and for a chapter's star reward live on the same panel, and InitGuide
 * binds tutorial steps to its buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using AllaNor;

/// <summary>
/// Panel behaviour whose Init may receive an opening parameter before Start runs; all widget
/// lookups happen in Awake, so every child path named in InitReference must exist or Find returns
/// null and the later GetComponent or Find call throws.
/// </summary>
public class StorylinePanel : CustomBehavior
{
    [Tooltip("关卡Item")]
    public GameObject sectionItem;
    [Range(0, 2)]
    [Tooltip("关卡Item动画播放延迟")]
    public float sectionItemDelay = 0.5f;
    [Tooltip("章节星级奖励Item")]
    public GameObject chapterRewardItem;
    [Tooltip("当前进行章节可以向后查看的章节数")]
    public int forwardChapter = 3;
    UITexture path_tex;
    /// <summary>
    /// Chapter requested through the Init parameter; -1 means none was given, which Start and
    /// SetChapterRewards use to allow jumping to chapters that still have claimable rewards.
    /// </summary>
    int chapterOnOpen = -1;
    /// <summary>
    /// Pool of section widgets reused across chapters; items are created only when a chapter has
    /// more sections than the pool, and surplus ones are hidden.
    /// </summary>
    List<SectionItem> sectionItemsList = new List<SectionItem>();
    BoxCollider leftArrow_btn;
    GameObject leftArrow_redPoint;
    BoxCollider rightArrow_btn;
    GameObject rightArrow_redPoint;
    UISprite chapterProgress_sprite;
    UILabel leftChallengeTimes_label;
    Transform chapterRewards_tran;
    /// <summary>
    /// Pool of star-reward markers on the progress bar, grown and hidden the same way as
    /// sectionItemsList.
    /// </summary>
    List<ChapterRewardItem> chapterRewardItemList = new List<ChapterRewardItem>();
    StorylineInfo currentSelectSection;
    private StorylineManager manager;
    private UITexture BgTex;
    private UILabel chapterName_label;
    Transform buyChangesPanelTran;
    List<UILabel> buyChangesTipsList = new List<UILabel>();
    Transform chapterRewardPanel;
    UIGrid chapterReward_grid;
    UISprite btnGet;
    /// <summary>
    /// Reward shown in the reward popup; set in OnStoryChapterRewardPanel and cleared to null when
    /// the popup closes, so SetButtonState does nothing while no popup is open.
    /// </summary>
    StorylineChapterRewardsInfo rewardsInfo;
    /// <summary>
    /// Second texture that receives the chapter background path once BgTex has finished loading it.
    /// </summary>
    UITexture BgTexCache;
    UILabel challengeTickets;
    UILabel chapterRewardTitle_label;
    Transform close_btn;
    string openParamStr;
    /// <summary>
    /// Parses the opening parameter: an unparsable or empty string leaves chapterOnOpen at -1, a
    /// positive value is treated as a section config key and mapped to its chapter, and any other
    /// value such as 0 or -5 sets chapterOnOpen to 0.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            openParamStr = param.ToString();
            if (!string.IsNullOrEmpty(openParamStr))
            {
                int sectionId = AFUtil.ParseInt(openParamStr, -1);
                if (sectionId != -1)
                {
                    chapterOnOpen = sectionId > 0 ? StorylineManager.GetChapterIDByConfigKey(sectionId) : 0;
                }
            }
        }
    }
    /// <summary>
    /// References must be cached before listeners are added, since every handler reads the cached
    /// widgets.
    /// </summary>
    void Awake()
    {
        InitReference();
        InitListener();
    }
    /// <summary>
    /// Removes exactly the handlers InitListener added, so a destroyed panel stops receiving
    /// messages.
    /// </summary>
    void OnDestroy()
    {
        DisposeListener();
    }

    /// <summary>
    /// Looks up widgets under Content, Content/DownContent and Content/chapter_panel, clears their
    /// placeholder text, and hides both popups so the screen starts with only the chapter view.
    /// </summary>
    void InitReference()
    {
        manager = UIMsgReceive.instance.allManagers[typeof(StorylineManager).ToString()] as StorylineManager;
        var content = transform.Find("Content");
        var downContent = content.Find("DownContent");
        buyChangesPanelTran = content.Find("buyChangesPanelTran");
        buyChangesPanelTran.gameObject.SetActive(false);

        path_tex = Global.GetComponentInChild<UITexture>(transform, "path_tex");
        leftArrow_btn = content.Find("chapter_panel").Find("leftArrow_btn").GetComponent<BoxCollider>();
        leftArrow_redPoint = leftArrow_btn.transform.Find("leftArrow_redPoint").gameObject;
        rightArrow_btn = content.Find("chapter_panel").Find("rightArrow_btn").GetComponent<BoxCollider>();
        rightArrow_redPoint = rightArrow_btn.transform.Find("rightArrow_redPoint").gameObject;
        chapterProgress_sprite = downContent.Find("chapterProgress_sprite").GetComponent<UISprite>();
        leftChallengeTimes_label = downContent.Find("leftChallengeTimes_label").GetComponent<UILabel>();
        chapterRewards_tran = downContent.Find("chapterRewards_tran");
        BgTex = transform.Find("BgTex").GetComponent<UITexture>();
        chapterName_label = content.Find("chapter_panel").Find("chapterName_label").GetComponent<UILabel>();

        chapterName_label.text = "";
        chapterRewardTitle_label = downContent.Find("chapterRewardTitle_label").GetComponent<UILabel>();
        chapterRewardTitle_label.text = "";
        // Collects tips1 to tips3 into indexes 0 to 2; OnStorySweep writes to all three indexes,
        // so the popup needs exactly these children.
        for (int i = 1; i < 4; i++)
        {
            buyChangesTipsList.Add(buyChangesPanelTran.Find("tips" + i).GetComponent<UILabel>());
            buyChangesTipsList[i - 1].text = "";
        }
        chapterRewardPanel = content.Find("chapterRewardPanel");
        chapterRewardPanel.gameObject.SetActive(false);
        chapterReward_grid = chapterRewardPanel.GetComponentInChildren<UIGrid>();
        // Removes any reward icons left in the grid from the prefab so the popup only shows icons
        // built at run time.
        if (chapterReward_grid.transform.childCount > 0)
        {
            NGUITools.DestroyChildren(chapterReward_grid.transform);
        }
        btnGet = chapterRewardPanel.Find("btnGet").GetComponent<UISprite>();
        BgTexCache = transform.Find("BgTexCache").GetComponent<UITexture>();
        challengeTickets = downContent.Find("challengeTickets").GetComponent<UILabel>();
        challengeTickets.text = "";
        close_btn = content.Find("chapter_panel").Find("close_btn");
    }

    /// <summary>
    /// Each message maps to one handler: chapter info redraws the chapter, the reward-tips message
    /// opens the reward popup, the buy message refreshes the buy tips, the reward-state message
    /// refreshes the reward button and markers, the sweep result opens the sweep panel, message
    /// 1000003 refreshes the ticket label, and section-finish-move runs the guide.
    /// </summary>
    void InitListener()
    {
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE_PANEL, OnStoryChapterInfoUpdate);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_OPEN_CHAPTER_REWARDS_TIPS_PANEL, OnStoryChapterRewardPanel);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, OnStorySweep);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE_UPDATE_PANEL, RefreshRewardPanel);
        MsgDispatch.AddListener(StorylineMsg.STORYLINE_SWEEP_RESULT, OnSweepReturn);
        MsgDispatch.AddListener(1000003, OnGetBagItemChange);
        MsgDispatch.AddListener(StorylineMsg.SECTION_FINISH_MOVE, SectionFinishMove);
    }

    void DisposeListener()
    {
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_CHAPTERINFO_UPDADE_PANEL, OnStoryChapterInfoUpdate);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_OPEN_CHAPTER_REWARDS_TIPS_PANEL, OnStoryChapterRewardPanel);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, OnStorySweep);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_CHAPTER_REWARDS_STATE_CHANGE_UPDATE_PANEL, RefreshRewardPanel);
        MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_SWEEP_RESULT, OnSweepReturn);
        MsgDispatch.RemoveListener(1000003, OnGetBagItemChange);
        MsgDispatch.RemoveListener(StorylineMsg.SECTION_FINISH_MOVE, SectionFinishMove);
    }

    /// <summary>
    /// Arrows stay disabled until the first chapter-info reply arrives. When no chapter was
    /// requested on open, the current chapter is 3 or lower and some chapters still have claimable
    /// rewards, the first of those chapters is requested; otherwise chapterOnOpen is requested, or
    /// chapter 0 when it is -1.
    /// </summary>
    void Start()
    {
        WaitSeverMsgToEnableArrowBtn(false);
        var chapterHasAwardIds = manager.GetHasAwardIds();
        if (chapterHasAwardIds != null && manager.GetCurrentChapter() <= 3
            && chapterHasAwardIds.Count > 0 && chapterOnOpen == -1)
        {
            StorylineProxy.RequestChapterInfo(manager.GetHasAwardIds()[0]);
        }
        else
        {
            StorylineProxy.RequestChapterInfo(chapterOnOpen >= 0 ? chapterOnOpen : 0);
        }
        RefreshTickets();
    }

    /// <summary>
    /// Turning the arrow colliders off ignores taps while a chapter request is pending;
    /// OnStoryChapterInfoUpdate turns them back on once the reply is drawn.
    /// </summary>
    void WaitSeverMsgToEnableArrowBtn(bool isEnable)
    {
        leftArrow_btn.enabled = isEnable;
        rightArrow_btn.enabled = isEnable;
    }

    /// <summary>
    /// Redraws the whole chapter view from manager state once the server reply is stored: arrow
    /// visibility and red points, chapter name, path and background textures, section items,
    /// remaining challenge times and star rewards.
    /// </summary>
    void OnStoryChapterInfoUpdate(object param)
    {
        int currentChapterId = manager.GetCurrentChapter();
        // The left arrow is hidden on the first chapter key.
        leftArrow_btn.gameObject.SetActive(currentChapterId > StorylineManager.GetAllChaptersObject().Keys.First());
        // Finds the chapter that holds the section after the current challenge section, by reading
        // that section's _next_id from its config.
        var chapterId = StorylineManager.GetChapterIDByConfigKey(StorylineManager.GetChapterObjects(
            StorylineManager.GetChapterIDByConfigKey(manager.GetCurrentChallengeSection()))
            .GetSectionObject(StorylineManager.GetSectionIDByConfigKey(manager.GetCurrentChallengeSection())).GetConfig()._next_id);

        // The right arrow lets the player look at most forwardChapter chapters past that chapter.
        // Example with forwardChapter 3, 20 chapters and next chapter 5: 5 is at most 17, so the
        // arrow shows while the current chapter is below 8; near the end it shows until the last
        // chapter key.
        if (chapterId <= StorylineManager.GetAllChaptersObject().Count - forwardChapter)
        {
            rightArrow_btn.gameObject.SetActive((chapterId + forwardChapter > currentChapterId));
        }
        else
        {
            rightArrow_btn.gameObject.SetActive((currentChapterId < StorylineManager.GetAllChaptersObject().Keys.Last()));
        }

        var chapterHasAwardIds = manager.GetHasAwardIds();
        GameObjectExpand.AFHide(leftArrow_redPoint);
        GameObjectExpand.AFHide(rightArrow_redPoint);
        // A red point marks a side holding any chapter with claimable rewards: left for lower ids,
        // right for higher ids, and the loop stops once both are shown.
        if (chapterHasAwardIds != null && chapterHasAwardIds.Count > 0)
        {
            var leftRedPointShow = false;
            var rightRedPointShow = false;
            for (var i = 0; i < chapterHasAwardIds.Count; ++i)
            {
                if (!leftRedPointShow && chapterHasAwardIds[i] < currentChapterId)
                {
                    leftRedPointShow = true;
                    GameObjectExpand.AFShow(leftArrow_redPoint);
                }
                
                if (!rightRedPointShow && chapterHasAwardIds[i] > currentChapterId)
                {
                    rightRedPointShow = true;
                    GameObjectExpand.AFShow(rightArrow_redPoint);
                }

                if (leftRedPointShow && rightRedPointShow)
                {
                    break;
                }
            }
        }

        chapterName_label.text = StorylineManager.GetChapterObjects(currentChapterId).chapterName;
        WaitSeverMsgToEnableArrowBtn(true);

        // The previous path texture is released before loading the new chapter's texture into the
        // same widget.
        if (path_tex.mainTexture != null)
            UITextureManager.Instance.ClearTexture(path_tex);
        var para = new UITextureParam(path_tex.gameObject);
        para.texturePath = AssetsManager.data_CommonTexPath + StorylineManager.GetChapterObjects(currentChapterId).chapterTextureName;
        para.texture = path_tex;
        para.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(para);
        var chapterInfo = StorylineManager.GetChapterObjects(currentChapterId);
        if (chapterInfo != null)
        {
            // Section items are laid out in the order of the chapter's section dictionary values,
            // and each one starts its animation i * sectionItemDelay seconds later, e.g. 1.5
            // seconds for the fourth item with the default 0.5.
            var sectionList = chapterInfo.GetAllSectionObjects().Values.ToList();
            for (var i = 0; i < sectionList.Count; ++i)
            {
                if (i >= sectionItemsList.Count)
                {
                    var item = Global.AddWidget<SectionItem>(path_tex.transform, sectionItem);
                    sectionItemsList.Add(item);
                }
                else
                {
                    GameObjectExpand.AFShow(sectionItemsList[i].gameObject);
                }

                sectionItemsList[i].SetInfo(sectionList[i], true, i * sectionItemDelay);
            }

            for (var i = sectionList.Count; i < sectionItemsList.Count; ++i)
            {
                GameObjectExpand.AFHide(sectionItemsList[i].gameObject);
            }

            if (BgTex.mainTexture != null)
                UITextureManager.Instance.ClearTexture(BgTex);
            var para2 = new UITextureParam(BgTex.gameObject);
            para2.texturePath = AssetsManager.data_CommonTexPath + StorylineManager.GetChapterObjects(currentChapterId).chapterBGTextureName;
            para2.texture = BgTex;
            // After BgTex finishes loading, the same texture path is loaded into BgTexCache, whose
            // old texture is released first.
            para2.loadDoneAction = (tex, texParam) =>
            {
                if (BgTexCache.mainTexture != null)
                    UITextureManager.Instance.ClearTexture(BgTexCache);
                var para3 = new UITextureParam(BgTexCache.gameObject);
                para3.texturePath = texParam.texturePath;
                para3.texture = BgTexCache;
                para3.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(para3);
            };
            para2.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(para2);

        }
        leftChallengeTimes_label.text = manager.GetLeftChallengeTimes().ToString();
        // Redraws the star bar and reward markers for the new chapter, which may also send a
        // request for another chapter.
        SetChapterRewards(null);

        var currentChapterInfo = StorylineManager.GetChapterObjects(currentChapterId);
        chapterName_label.text = StringHelper.BuildString(Global.GetTip("StorylineChapterTitle", currentChapterInfo.chapter), "  ", currentChapterInfo.chapterName);
    }

    /// <summary>
    /// Refreshes the remaining challenge count and the three tips of the buy popup; the cost shown
    /// is buyCost indexed by the number of buys already made, or 0 once that count reaches the end
    /// of the array.
    /// </summary>
    void OnStorySweep(object obj)
    {
        leftChallengeTimes_label.text = manager.GetLeftChallengeTimes().ToString();

        var buyCost = 0;
        if (manager.GetHasBuyNum() < manager.buyCost.Length)
            buyCost = manager.buyCost[manager.GetHasBuyNum()];
        buyChangesTipsList[0].text = Global.GetTip("StorylinSectionDetailPanel_buyTip1", buyCost);
        buyChangesTipsList[1].text = Global.GetTip("StorylinSectionDetailPanel_buyTip2", manager.GetLeftCanBuyNum());
        int vipMaxGear = 0;
        // The highest VIP level is taken as the largest _id in vipfuncDBDict.
        foreach (var item in JsonDB.vipfuncDBDict.Values)
        {
            if (item._id > vipMaxGear)
                vipMaxGear = item._id;
        }

        // Below the top VIP level the third tip shows how many buys the next level would allow:
        // next-level count minus current-level count plus buys left, e.g. 5 - 3 + 1 = 3; at the
        // top level the tip is empty.
        if (Global.mInterClient.mMainCharacter.mVip < vipMaxGear)
        {
            var canBuyNum = manager.GetNextVIPGearCanBuyNum() - manager.GetCurVIPGearCanBuyNum() + manager.GetLeftCanBuyNum();
            buyChangesTipsList[2].text = Global.GetTip("StorylinSectionDetailPanel_buyTip3",
                Global.GetVipName(Global.mInterClient.mMainCharacter.mVip + 1), canBuyNum);
        }
        else
        {
            buyChangesTipsList[2].text = "";
        }
    }

    /// <summary>
    /// Updates the popup button first, then the star bar and markers, whose state change can move
    /// the view to another chapter.
    /// </summary>
    private void RefreshRewardPanel(object param)
    {
        SetButtonState();
        SetChapterRewards(param);
    }

    /// <summary>
    /// Sets the popup button from the reward state: 0 greys it with one tip, 1 leaves it active, 2
    /// greys it with another tip, and any other value is treated like 1.
    /// </summary>
    void SetButtonState()
    {
        if (rewardsInfo != null)
        {
            switch (rewardsInfo.state)
            {
                case 0:
                    btnGet.GetComponentInChildren<UILabel>().text = Global.GetTip("W_S_T_D_11570");
                    Global.SetGreyRecursively(btnGet.gameObject, true);
                    break;
                case 1:
                    btnGet.GetComponentInChildren<UILabel>().text = Global.GetTip("B_X_I_2");
                    Global.SetGreyRecursively(btnGet.gameObject, false);
                    break;
                case 2:
                    btnGet.GetComponentInChildren<UILabel>().text = Global.GetTip("B_X_I_1");
                    Global.SetGreyRecursively(btnGet.gameObject, true);
                    break;
                default:
                    Global.SetGreyRecursively(btnGet.gameObject, false);
                    btnGet.GetComponentInChildren<UILabel>().text = Global.GetTip("B_X_I_2");
                    break;

            }
        }
    }

    /// <summary>
    /// Closing also drops rewardsInfo, so later reward-state messages leave the button alone.
    /// </summary>
    public void OnClickCloseRewardPanel()
    {
        chapterRewardPanel.gameObject.SetActive(false);
        rewardsInfo = null;
    }

    /// <summary>
    /// Opens the reward popup for the reward sent with the message; a null message does nothing.
    /// The shared background is requested only when no PubBgPrefab(clone) child exists yet, so
    /// reopening does not add a second one.
    /// </summary>
    void OnStoryChapterRewardPanel(object obj)
    {
        if (obj != null)
        {
            rewardsInfo = (StorylineChapterRewardsInfo)obj;
            if (chapterRewardPanel.Find("PubBgPrefab(clone)") == null)
            {
                var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_U_G_P_L_10119"), chapterRewardPanel,
                    OnClickCloseRewardPanel, PubBgPrefabType.BgType2, 630, 380);
                MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
            }
            if (chapterReward_grid.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(chapterReward_grid.transform);
            }

            var rewards = rewardsInfo.itemInfo;
            // Each reward becomes one item built through the BUILDPUBLICITEM message under the
            // grid; a count is attached only when it is above 1.
            for (var i = 0; i < rewards.Count; i++)
            {
                var util = new UtilItemParam();
                util.mParent = chapterReward_grid.transform;
                util.mTypeID = (int)rewards[i].typeId;
                if (rewards[i].num > 1)
                {
                    util.mZipNum = rewards[i].num;
                }
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, util);
            }
            SetButtonState();
            // The popup is activated before Reposition so the grid lays out active children, then
            // moved to a higher internal layer.
            chapterRewardPanel.gameObject.SetActive(true);
            chapterReward_grid.Reposition();
            UIManager.GetInstance().ChangeInternalLayer(chapterRewardPanel.gameObject, 10, 0);
        }
    }

    /// <summary>
    /// Only state 1 sends a claim request for the current chapter and the reward index; the popup
    /// closes whatever the state. rewardsInfo must be set, which holds only while the popup is
    /// open.
    /// </summary>
    public void OnClickGetRewardBtn()
    {
        Global.PlayTabSound();
        switch (rewardsInfo.state)
        {
            case 0:
                Global.GetTip("StorylinePanel_NonEnough_Stars");
                break;
            case 1:
                StorylineProxy.RequestGetChapterRewards(manager.GetCurrentChapter(), rewardsInfo.index);
                break;
            case 2:
                Global.GetTip("StorylinePanel_Has_Get_Rewards");
                break;
        }

        OnClickCloseRewardPanel();
    }

    /// <summary>
    /// Draws the star bar and reward markers for the current chapter. The total is the sum of
    /// _section_star over its sections; e.g. 12 of 30 stars sets the label to "12/30" and
    /// fillAmount to 0.4, and a reward needing 10 stars on a 300 wide bar sits at 10 / 30 * 300 =
    /// 100.
    /// </summary>
    void SetChapterRewards(object param)
    {
        int currentChapter = manager.GetCurrentChapter();
        StorylineChapterInfo value = StorylineManager.GetChapterObjects(currentChapter);
        List<StorylineChapterRewardsInfo> rewards = value.GetChapterRewards();
        int rewardsCount = rewards.Count;
        int rewardItemCount = chapterRewardItemList.Count;

        var totalStars = 0;
        foreach (var section in value.GetAllSectionObjects().Values)
        {
            totalStars += section.GetConfig()._section_star;
        }

        var fillRate = (float)value.chapterStars / (float)totalStars;

        chapterRewardTitle_label.text = value.chapterStars.ToString() + "/" + totalStars.ToString();
        chapterProgress_sprite.fillAmount = fillRate;
        bool hasRewardzz = false;

        // With more rewards than markers, markers are added for the extra rewards and all are
        // filled; otherwise markers past the reward count are hidden. Both paths note whether any
        // reward has state 1, meaning it can be claimed.
        if (rewardsCount > rewardItemCount)
        {
            for (int i = 0; i < rewards.Count; i++)
            {
                float pos = (float)rewards[i].needStars / (float)totalStars * chapterProgress_sprite.width;
                if (i > rewardItemCount - 1)
                {
                    var item = Global.AddWidget<ChapterRewardItem>(chapterRewards_tran, chapterRewardItem);
                    chapterRewardItemList.Add(item);
                }
                chapterRewardItemList[i].SetInfo(rewards[i], pos);
                if (rewards[i].state == 1)
                {
                    hasRewardzz = true;
                }
                chapterRewardItemList[i].gameObject.SetActive(true);
            }
            
        }
        else
        {
            for (int i = 0; i < chapterRewardItemList.Count; i++)
            {
                if(i <= rewardsCount - 1)
                {
                    float pos = (float)rewards[i].needStars / (float)totalStars * chapterProgress_sprite.width;
                    chapterRewardItemList[i].SetInfo(rewards[i], pos);
                    chapterRewardItemList[i].gameObject.SetActive(true);
                    if (rewards[i].state == 1)
                    {
                        hasRewardzz = true;
                    }
                }else
                {
                    chapterRewardItemList[i].gameObject.SetActive(false);
                }
            }
            
        }

        var chapterhasAwards = manager.GetHasAwardIds();

        // When nothing here is claimable but the chapter is still in the award list, and the panel
        // was not opened on a chosen chapter, the chapter is dropped from the list and the view
        // moves to the next listed chapter.
        if (!hasRewardzz && chapterhasAwards != null && chapterhasAwards.Contains(currentChapter) && chapterOnOpen == -1)
        {
            chapterhasAwards.Remove(currentChapter);
            manager.SetHasAwardIds(chapterhasAwards);
            if (chapterhasAwards.Count > 0)
            {
                StorylineProxy.RequestChapterInfo(chapterhasAwards[0]);
            }
            else
            {
                // With no listed chapters left, chapter 0 is requested when the current chapter is
                // below the challenge section key divided by 1000 (e.g. 3012 / 1000 = 3) or when
                // that key ends in 9.
                var currentChallenge = manager.GetCurrentChallengeSection();
                if (currentChapter < currentChallenge / 1000 || currentChallenge % 10 == 9)
                {
                    StorylineProxy.RequestChapterInfo(0);
                }
            }
        }
    }

    // 扫荡返回
    private void OnSweepReturn(object param)
    {
        // A null result does not open the sweep panel.
        if (param != null)
        {
            UIManager.GetInstance().Open("sotrylinesweeppanel", param);
        }
    }

    /// <summary>
    /// Shows the buy popup, adding its shared background only once and giving it a close action
    /// that hides the popup; OnStorySweep is called first so the tips show current counts.
    /// </summary>
    public void BuyChallengeTimesClick()
    {
        if (buyChangesPanelTran.Find("PubBgPrefab(clone)") == null)
        {
            var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_U_G_P_L_10119"), buyChangesPanelTran,
                () => { buyChangesPanelTran.gameObject.SetActive(false); }, PubBgPrefabType.BgType2, 660, 360);
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
        }
        OnStorySweep(null);
        buyChangesPanelTran.gameObject.SetActive(true);
        UIManager.GetInstance().ChangeInternalLayer(buyChangesPanelTran.gameObject, 10, 0);
    }

    /// <summary>
    /// With buys left, the purchase request goes to the server. Otherwise one alert is shown: too
    /// few diamonds when the next cost is known and above the player's diamonds, else a VIP tip
    /// when the player's VIP is below the number of vipfuncDBDict entries, else a final tip.
    /// </summary>
    public void OnClickBuy()
    {
        Global.PlayTabSound();
        if (manager.GetLeftCanBuyNum() <= 0)
        {
            var cost = -1;
            if (manager.GetHasBuyNum() < manager.buyCost.Length)
                cost = manager.buyCost[manager.GetHasBuyNum()];
            if (cost >= 0 && Global.mInterClient.mMainCharacter.mDiamond < cost)
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip6"));
            }
            else if (Global.mInterClient.mMainCharacter.mVip < JsonDB.vipfuncDBDict.Count)
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip4"));
            }
            else
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip5"));
            }
        }
        else
        {
            StorylineProxy.RequestBuyChallengeTimes();
        }
    }

    public void OnClickCancel()
    {
        buyChangesPanelTran.gameObject.SetActive(false);
    }

    /// <summary>
    /// Requests the previous chapter, or the first chapter key when already there, and blocks the
    /// arrows until the reply.
    /// </summary>
    public void OnClickArrowLeftBtn()
    {
        WaitSeverMsgToEnableArrowBtn(false);
        if (manager.GetCurrentChapter() > StorylineManager.GetAllChaptersObject().Keys.First())
        {
            StorylineProxy.RequestChapterInfo(manager.GetCurrentChapter() - 1);
        }
        else
        {
            StorylineProxy.RequestChapterInfo(StorylineManager.GetAllChaptersObject().Keys.First());
        }
    }

    /// <summary>
    /// Requests the next chapter, or the last chapter key when already there, and blocks the arrows
    /// until the reply.
    /// </summary>
    public void OnClickArrowLRightBtn()
    {
        WaitSeverMsgToEnableArrowBtn(false);
        if (manager.GetCurrentChapter() < StorylineManager.GetAllChaptersObject().Keys.Last())
        {
            StorylineProxy.RequestChapterInfo(manager.GetCurrentChapter() + 1);
        }
        else
        {
            StorylineProxy.RequestChapterInfo(StorylineManager.GetAllChaptersObject().Keys.Last());
        }
    }

    private void OnGetBagItemChange(object obj)
    {
        RefreshTickets();
    }

    private void SectionFinishMove(object param)
    {
        InitGuide();
    }

    /// <summary>
    /// Shows the count stored under key 1017 in BagItemNumDic, or 0 when the key is absent.
    /// </summary>
    void RefreshTickets()
    {
        var ticketNum = 0;
        if (Global.mInterClient.BagItemNumDic.ContainsKey(1017))
        {
            ticketNum = Global.mInterClient.BagItemNumDic[1017];
        }

        challengeTickets.text = ticketNum.ToString();
    }

    /// <summary>
    /// Closes through SystemOpenUtil with id 1300 and then requests chapter 0.
    /// </summary>
    public void OnClickClose()
    {
        Global.OpenCloseSound();
        SystemOpenUtil.ClosePanel(1300);
        StorylineProxy.RequestChapterInfo(0);
    }

    public void OnClickHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 184);
    }

    public void PlaySounds()
    {
        Global.PlayTabSound();
    }

    /// <summary>
    /// Runs only while a guide is active and the guide state matches this panel. It ends the guide
    /// with 1 when there are no section items or the chapter is above 1, and with 2 when the step
    /// queue is empty or its head is 0; otherwise it binds the head step to a button and advances
    /// the guide.
    /// </summary>
    public void InitGuide()
    {
        var guideLogic = ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>();
        if (!guideLogic.isGuiding) return;
        if (guideLogic.CheckLastStepIsOpenPanel(1300) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineInChallenge) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemOne) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineInChallengeTwo) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemThree) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineInChallengeFour) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemFive) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemSix) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemSeven) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemEight) ||
            guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineSelectItemNine) ||
            !guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideStoryLineInClose))
        {
            if (sectionItemsList.Count == 0 || manager.GetCurrentChapter() > 1)
            {
                guideLogic.EndGuide(1);
                return;
            }

            int currGuideId = 0;
            if (guideLogic.guideStepQueue.Count > 0)
            {
                currGuideId = guideLogic.guideStepQueue.First();
            }
            if (currGuideId == 0)
            {
                guideLogic.EndGuide(2);
                return;
            }

            // Step 130011 binds the close button, whose action closes the panel and then ends the
            // guide.
            if (currGuideId == 130011)
            {
                guideLogic.AddGuideAllBtnDic(130011, close_btn, () =>
                {
                    OnClickClose();
                    guideLogic.EndGuide(2);
                });
            }
            else if (currGuideId > 0)
            {
                System.Action p_paramAction1 = null;
                Transform paramTransform1 = null;
                // Other steps bind the section item whose position matches the last two digits of
                // the step id, e.g. 130003 % 100 = 3 selects index 2, only if that item can be
                // challenged; no binding is made otherwise.
                for (int i = 0; i < sectionItemsList.Count; i++)
                {
                    if (sectionItemsList[i].CanChallenge && i + 1 == currGuideId % 100)
                    {
                        p_paramAction1 = sectionItemsList[i].OnClickChallenge;
                        paramTransform1 = sectionItemsList[i].transform;
                    }
                }
                if (p_paramAction1 != null && paramTransform1 != null)
                {
                    guideLogic.AddGuideAllBtnDic(currGuideId, paramTransform1, () =>
                     {
                         p_paramAction1();
                     });
                }
            }

            guideLogic.DoNextGuideStep();
        }
    }
}
