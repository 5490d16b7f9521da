/*
 * Shows the details of one story section and handles its challenge, sweep and buy-attempts
 * actions. Awake finds the child widgets by name and subscribes to two dispatcher messages, which
 * OnDestroy unsubscribes. Init must hand over the StorylineInfo before Start, because Start fills
 * the panel from it and otherwise returns early. The click handlers read attempt counts from the
 * shared StorylineManager and send requests through StorylineProxy. When no attempts are left,
 * they spend bag item 1017 instead, behind a confirmation dialog that can be silenced for the day
 * through a PlayerPrefs key for each character.
 */
#region Using Directives

using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using ObnoRio;
using LogicLibrary;
using System.Linq;

#endregion Using Directives

//场景名字: StorylinSectionDetailPanel
//类名: StorylinSectionDetailPanel

//描述: 剧情关卡详情

public class StorylinSectionDetailPanel : CustomBehavior
{
    #region Attribute

    /// <summary>
    /// Looked up in Start by the section's Degree value; each entry supplies the degree number for
    /// the tip key and the label color.
    /// </summary>
    public List<DegreeColorPairs> degreeColorPairs = new List<DegreeColorPairs>();
    /// <summary>
    /// Color for the required-level label when the main character's level meets PlayerLevelLimit;
    /// noEnoughLevelColor is used otherwise.
    /// </summary>
    public Color enoughLevelColor;
    public Color noEnoughLevelColor;

    /// <summary>
    /// Sprite name for an earned star; the unearned stars get starSpriteBGName.
    /// </summary>
    [Tooltip("星星图片名")]
    public string starSpriteName;
    [Tooltip("星星背景图片名")]
    public string starSpriteBGName;

    /// <summary>
    /// Number of sweeps that SweepFiveBtnClick requests; SweepBtnClick always requests 1.
    /// </summary>
    public int sweepTimes = 5;
    #endregion Attribute

    /// <summary>
    /// Set only by Init; every handler checks it for null before acting.
    /// </summary>
    private StorylineInfo storylineInfo;
    private UITexture sectionBG_tex;
    private Transform allStars;
    private UILabel needLevel_label;
    private UILabel sectionDegree_label;
    private UILabel challengeTimesLeft_label;
    private UIGrid firstPassReward_grid;

    private Transform BGTran;
    /// <summary>
    /// Fetched in Awake from the UIMsgReceive registry by the manager type's name; it supplies
    /// attempt counts, buy limits and the buyCost table.
    /// </summary>
    private StorylineManager manager;
    private GameObject sweepFiveTimes_btn;
    private GameObject sweep_btn;
    private Transform buyChangesPanelTran;
    /// <summary>
    /// Holds the labels tips1 to tips3 of the buy sub-panel at indices 0 to 2, in that order, as
    /// RefreshLabel expects.
    /// </summary>
    private List<UILabel> buyChangesTipsList = new List<UILabel>();
    /// <summary>
    /// Star sprites in child order; Start marks the first sectionStars of them as earned.
    /// </summary>
    private UISprite[] allStarsList;
    private UILabel challengeTicketsValue;
    private UILabel tips_label;
    private UILabel rewardTitle_label;
    private void Awake()
    {
        // The cast yields null if the registry entry is not a StorylineManager, and later calls on
        // manager would then throw.
        manager = UIMsgReceive.instance.allManagers[typeof(StorylineManager).ToString()] as StorylineManager;
        sectionBG_tex = transform.Find("sectionBG_tex").GetComponent<UITexture>();
        allStars = transform.Find("allStars");
        needLevel_label = transform.Find("needLevel_label").GetComponent<UILabel>();
        sectionDegree_label = transform.Find("sectionDegree_label").GetComponent<UILabel>();
        challengeTimesLeft_label = transform.Find("challengeTimesLeft_label").GetComponent<UILabel>();
        firstPassReward_grid = transform.Find("firstPassReward_grid").GetComponent<UIGrid>();
        BGTran = transform.Find("BGTran");
        sweepFiveTimes_btn = transform.Find("sweepFiveTimes_btn").gameObject;
        // Both sweep buttons start hidden; Start shows them only once the section is passed and
        // the sweep limit is reached.
        sweepFiveTimes_btn.SetActive(false);
        sweep_btn = transform.Find("sweep_btn").gameObject;
        sweep_btn.SetActive(false);
        allStarsList = allStars.GetComponentsInChildren<UISprite>();
        buyChangesPanelTran = transform.Find("buyChangesPanelTran");
        challengeTicketsValue = transform.Find("challengeTicketsValue").GetComponent<UILabel>();
        tips_label = transform.Find("tips_label").GetComponent<UILabel>();
        rewardTitle_label = transform.Find("rewardTitle_label").GetComponent<UILabel>();
        // The buy sub-panel stays hidden until OnClickBuyChanges opens it.
        buyChangesPanelTran.gameObject.SetActive(false);
        // i runs from 1 to 3 to match the child names tips1 to tips3, while the list index is i -
        // 1; the texts are cleared until RefreshLabel fills them.
        for (int i = 1; i < 4; i++)
        {
            buyChangesTipsList.Add(buyChangesPanelTran.Find("tips" + i).GetComponent<UILabel>());
            buyChangesTipsList[i - 1].text = "";
        }

        // Both subscriptions must match the RemoveListener calls in OnDestroy, or the dispatcher
        // keeps calling a destroyed panel.
        AllaNor.MsgDispatch.AddListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, RefreshLabel);
        AllaNor.MsgDispatch.AddListener(1000003, OnGetBagItemChange);
    }

    /// <summary>
    /// Runs on dispatcher message 1000003 and only refreshes the item-1017 count label.
    /// </summary>
    private void OnGetBagItemChange(object obj) {
        RefreshTickets();
    }

    /// <summary>
    /// A missing dictionary entry counts as zero, so the label shows "0" rather than throwing.
    /// </summary>
    private void RefreshTickets() {
        int num = 0;
        if (Global.mInterClient.BagItemNumDic.ContainsKey(1017)) {
            num = Global.mInterClient.BagItemNumDic[1017];
        }
        challengeTicketsValue.text = num.ToString();
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(StorylineMsg.STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, RefreshLabel);
        AllaNor.MsgDispatch.RemoveListener(1000003, OnGetBagItemChange);
    }

    /// <summary>
    /// Called with the section to show; the param must be a StorylineInfo, or the cast throws.
    /// </summary>
    public override void Init(object param)
    {
        storylineInfo = (StorylineInfo)param;
    }

    // Use this for initialization
    private void Start()
    {
        // Without Init data nothing is filled in; the widgets keep the state Awake left them in.
        if (storylineInfo == null)
        {
            return;
        }
        // Builds the shared background frame titled "chapter section" under BGTran, with
        // OnClickClose as its close action, and sends it through the dispatcher to be shown.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(
            storylineInfo.ChapterName + " " + storylineInfo.SectionName,
            BGTran,
            OnClickClose,
            PubBgPrefabType.BgType1, 1090, 660);
        param.ShowBgShield = true;
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);

        // Any texture already on the background is released through UITextureManager before the
        // chapter's detail background is loaded from the common texture path.
        if (sectionBG_tex.mainTexture!=null)
        {
            UITextureManager.Instance.ClearTexture(sectionBG_tex);
        }
        UITextureParam textureParam = new UITextureParam(sectionBG_tex.gameObject);
        textureParam.texturePath = AssetsManager.data_CommonTexPath + StorylineManager.GetChapterObjects(storylineInfo.Chapter).chapterSectionDetailPanelBGTex;
        textureParam.texture = sectionBG_tex;
        textureParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(textureParam, true);
        
        // Example: with sectionStars = 2 and three sprites, i = 0 and 1 give starSpriteName and i
        // = 2 gives starSpriteBGName, because 3 <= 2 is false.
        for (int i = 0; i < allStarsList.Length; i++)
        {
            allStarsList[i].spriteName = ((i + 1) <= storylineInfo.sectionStars ? starSpriteName : starSpriteBGName);
        }

        // A missing or empty "Saodang_Open_Limit" config leaves openVal at 0, and AFToInt falls
        // back to 0 on bad text, so the sweep buttons then depend only on whether the section is
        // passed.
        int openVal = 0;
        string _openVal = Global.GetGlobalConfig("Saodang_Open_Limit");
        if (!string.IsNullOrEmpty(_openVal)) {
            openVal = _openVal.AFToInt(0);
        }
        // Example: with openVal 20 and current challenge section 15, the buttons stay hidden and
        // tips_label shows the "guanka_saodang_open" tip; at section 20 or above, a passed section
        // shows both buttons.
        bool isShowBtn = storylineInfo.IsPassSection() && (manager.GetCurrentChallengeSection() >= openVal);
        sweepFiveTimes_btn.SetActive(isShowBtn);
        sweep_btn.SetActive(isShowBtn);

        // A passed section shows the challenge-reward title and lists SweepRewrds; an unpassed one
        // shows the first-clear title and FirstPassRewards.
        rewardTitle_label.text = Global.GetTip(storylineInfo.IsPassSection() ? "StorylinSectionDetailPanel_challenge_award" : "StorylinSectionDetailPanel_first_title");

        string _tip = manager.GetCurrentChallengeSection() < openVal ? "guanka_saodang_open" : "StorylinSectionDetailPanel_Tips";
        tips_label.text = Global.GetTip(_tip);

        // This text is replaced near the end of Start by GetTotalLevelString; the color chosen on
        // the next line stays.
        needLevel_label.text = storylineInfo.PlayerLevelLimit.ToString();
        needLevel_label.color = Global.mInterClient.mMainCharacter.mLevel >= storylineInfo.PlayerLevelLimit ? enoughLevelColor : noEnoughLevelColor;

        // The degree number also forms the tip key, for example degree 2 reads
        // "StorylinSectionDetailPanel_degree2".
        DegreeColorPairs degree = degreeColorPairs.Find(pair => pair.degree == (int)storylineInfo.Degree);

        sectionDegree_label.text = Global.GetTip("StorylinSectionDetailPanel_degree" + degree.degree);
        sectionDegree_label.color = degree.labelColor;

        challengeTimesLeft_label.text = manager.GetLeftChallengeTimes().ToString();


        // Old reward icons are destroyed before rebuilding, so reopening or restarting does not
        // stack duplicates.
        if (firstPassReward_grid.transform.childCount>0)
        {
            NGUITools.DestroyChildren(firstPassReward_grid.transform);
        }
        
        if (!storylineInfo.IsPassSection())
        {
            // Each reward becomes a UtilItemParam parented to the grid, and a BUILDPUBLICITEM
            // message builds the icon; FirstPassRewards() is called again on every pass and index.
            for (int i = 0; i < storylineInfo.FirstPassRewards().Count; i++)
            {
                ///表示道具的参数类 ，传进去GetItem方法生成道具的
                UtilItemParam mm = new UtilItemParam();
                mm.mParent = firstPassReward_grid.transform;
                mm.mTypeID = storylineInfo.FirstPassRewards()[i].typeId;
                mm.mZipNum = storylineInfo.FirstPassRewards()[i].num;
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, mm, false);
            }
        }
        else
        {
            for (int i = 0; i < storylineInfo.SweepRewrds().Count; i++)
            {
                ///表示道具的参数类 ，传进去GetItem方法生成道具的
                UtilItemParam mm = new UtilItemParam();
                mm.mParent = firstPassReward_grid.transform;
                mm.mTypeID = storylineInfo.SweepRewrds()[i].typeId;
                mm.mZipNum = storylineInfo.SweepRewrds()[i].num;
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, mm, false);
            }
        }
        // The grid is told to reposition after a short cached wait, not in the same frame as the
        // rebuild.
        StartCoroutine(DelayRepos());
        // Fills the item-1017 label once here; later changes arrive through OnGetBagItemChange.
        RefreshTickets();

        InitGuide();

        // Shows the level requirement in the format from GetTotalLevelString, in place of the
        // plain number written earlier.
        if (storylineInfo != null) {
            needLevel_label.text = Global.GetTotalLevelString(storylineInfo.PlayerLevelLimit, true);
        }
    }

    /// <summary>
    /// Yields the shared WaitForSeconds_005 instance, so no new wait object is allocated on each
    /// call.
    /// </summary>
    IEnumerator DelayRepos() {
        yield return WaitForSecondsCache.WaitForSeconds_005;
        firstPassReward_grid.repositionNow = true;
    }

    /// <summary>
    /// Joins year, month and day without separators or zero padding; the result is compared with
    /// the stored "_meal_use" value to skip the dialog for the rest of the day.
    /// </summary>
    private string GetTodayString()
    {
        return System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
    }

    /// <summary>
    /// Attempts left: checks the player level, then requests the challenge and closes this panel
    /// and system panel 1300. No attempts: spends item 1017 if there is any, otherwise opens the
    /// buy sub-panel.
    /// </summary>
    public void OnClickChallenge()
    {
        Global.PlayTabSound();
        if (storylineInfo != null)
        {
            if (manager.GetLeftChallengeTimes() == 0)
            {
                if (Global.mInterClient.BagItemNumDic.ContainsKey(1017) && Global.mInterClient.BagItemNumDic[1017] > 0)
                {
                    //第一次使用口粮时点确认消耗弹出二级确认框,当天不再弹出二级确认框, PlayerPrefs;

                    bool tips = true;
                    // The key combines the character name with "_meal_use", so each character on
                    // the device has its own daily silence flag.
                    string key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                    if (PlayerPrefs.HasKey(key))
                    {
                        string result = PlayerPrefs.GetString(key);
                        // The dialog is skipped only when the stored value equals today's string;
                        // a value from another day brings it back.
                        if (GetTodayString() == result)
                        {
                            tips = false;
                        }
                    }

                    if (tips)
                    {
                        int totalCount = 0;
                        if (Global.mInterClient.BagItemNumDic.ContainsKey(1017)) {
                            totalCount = Global.mInterClient.BagItemNumDic[1017];
                        }
                        //弹出一个二级确认框
                        TipParam param = new TipParam();
                        param.Width = 526;
                        param.Height = 400;
                        param.Title = Global.GetTip("A_U_G_P_L_10119");
                        // 本次挑战将使用口粮1本，口粮消耗之后当天不再提示\n剩余口粮数量：
                        param.Text = Global.GetTip("StorylineStrengthPanel_usemeal_tips", 1, totalCount);
                        param.LButtonFont = Global.GetTip("C_cancel2");
                        param.RButtonFont = Global.GetTip("Sure_tip2");
                        param.GouFont = Global.GetTip("TIP_STORY_BUY_CONFIRM_SHOW");
                        // On confirm, the checkbox state saved by GCallBack decides whether to
                        // store today's date under the key or delete the key, then the challenge
                        // is requested and both panels close.
                        param.RCallBack = () =>
                        {
                            string _key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                            if (StorylineManager.dontTipsThisTime)
                            {
                                PlayerPrefs.SetString(_key, GetTodayString());
                            }
                            else
                            {
                                if (PlayerPrefs.HasKey(_key))
                                {
                                    PlayerPrefs.DeleteKey(_key);
                                }
                            }

                            StorylineProxy.RequestChallenge(storylineInfo.GetConfig()._id);
                            UIManager.GetInstance().Close("storylinsectiondetailpanel");
                            SystemOpenUtil.ClosePanel(1300);
                        };
                        // The checkbox callback writes the static
                        // StorylineManager.dontTipsThisTime, which all three confirm callbacks in
                        // this class share.
                        param.GCallBack = (s) =>
                        {
                            StorylineManager.dontTipsThisTime = s;
                        };

                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
                    }
                    else
                    {
                        // The dialog was silenced today, so the challenge is requested at once.
                        StorylineProxy.RequestChallenge(storylineInfo.GetConfig()._id);
                    }
                }
                else
                {
                    ///没有次数了，弹窗提示购买
                    OnClickBuyChanges();
                }
            }
            else
            {
                //检查下等级够不够
                if (Global.mInterClient.mMainCharacter.mLevel >= storylineInfo.PlayerLevelLimit)
                {
                    StorylineProxy.RequestChallenge(storylineInfo.GetConfig()._id);
                    UIManager.GetInstance().Close("storylinsectiondetailpanel");
                    SystemOpenUtil.ClosePanel(1300);
                }
                else
                {
                    ///弹窗, 需要等级达到{0}级才可以挑战
                    Global.Alert(Global.GetTip("F_C_D_11380", storylineInfo.PlayerLevelLimit));
                }
            }

        }
    }
    /// <summary>
    /// Follows the same attempts, item-1017 and daily-dialog flow as OnClickChallenge, but requests
    /// sweepTimes sweeps. It does not close the panel or check the level. With no attempts and no
    /// item, it alerts instead of opening the buy panel.
    /// </summary>
    public void SweepFiveBtnClick()
    {
        Global.PlayTabSound();
        if (storylineInfo != null)
        {
            if (manager.GetLeftChallengeTimes() == 0)
            {
                if (Global.mInterClient.BagItemNumDic.ContainsKey(1017) && Global.mInterClient.BagItemNumDic[1017] > 0)
                {
                    //第一次使用口粮时点确认消耗弹出二级确认框,当天不再弹出二级确认框, PlayerPrefs;
                    
                    bool tips = true;
                    string key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                    if (PlayerPrefs.HasKey(key))
                    {
                        string result = PlayerPrefs.GetString(key);
                        if (GetTodayString() == result)
                        {
                            tips = false;
                        }
                    }

                    if (tips)
                    {
                        int totalCount = 0;
                        if (Global.mInterClient.BagItemNumDic.ContainsKey(1017))
                        {
                            totalCount = Global.mInterClient.BagItemNumDic[1017];
                        }
                        //弹出一个二级确认框
                        TipParam param = new TipParam();
                        param.Width = 526;
                        param.Height = 400;
                        param.Title = Global.GetTip("A_U_G_P_L_10119");
                        // The tip always shows 5 as the count used, whatever sweepTimes is set to.
                        param.Text = Global.GetTip("StorylineStrengthPanel_usemeal_sweep_tips", 5, totalCount);
                        param.LButtonFont = Global.GetTip("C_cancel2");
                        param.RButtonFont = Global.GetTip("Sure_tip2");
                        param.GouFont = Global.GetTip("TIP_STORY_BUY_CONFIRM_SHOW");
                        param.RCallBack = () =>
                        {
                            string _key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                            if (StorylineManager.dontTipsThisTime)
                            {
                                PlayerPrefs.SetString(_key, GetTodayString());
                            }
                            else
                            {
                                if (PlayerPrefs.HasKey(_key))
                                {
                                    PlayerPrefs.DeleteKey(_key);
                                }
                            }

                            // Stores or clears the daily key the same way as the challenge dialog,
                            // then requests the sweep.
                            StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, sweepTimes);
                        };
                        param.GCallBack = (s) =>
                        {
                            StorylineManager.dontTipsThisTime = s;
                        };

                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
                    }
                    else
                    {
                        StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, sweepTimes);
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("StorylinSectionDetailPanel_Challenge_notEnough")); //挑战次数已用完,您可以在明天再来挑战
                }
            }
            else
            {
                // Attempts remain, so the sweep is requested without any item check.
                StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, sweepTimes);
            }
        }
    }
    /// <summary>
    /// The single-sweep version of SweepFiveBtnClick. It has the same branches, always requests 1
    /// sweep, and uses a shorter dialog (310 high instead of 400).
    /// </summary>
    public void SweepBtnClick()
    {
        Global.PlayTabSound();
        if (storylineInfo != null)
        {
            if (manager.GetLeftChallengeTimes() == 0)
            {
                if (Global.mInterClient.BagItemNumDic.ContainsKey(1017) && Global.mInterClient.BagItemNumDic[1017] > 0)
                {
                    //第一次使用口粮时点确认消耗弹出二级确认框,当天不再弹出二级确认框, PlayerPrefs;

                    bool tips = true;
                    string key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                    if (PlayerPrefs.HasKey(key))
                    {
                        string result = PlayerPrefs.GetString(key);
                        if (GetTodayString() == result)
                        {
                            tips = false;
                        }
                    }

                    if (tips)
                    {
                        int totalCount = 0;
                        if (Global.mInterClient.BagItemNumDic.ContainsKey(1017))
                        {
                            totalCount = Global.mInterClient.BagItemNumDic[1017];
                        }
                        //弹出一个二级确认框
                        TipParam param = new TipParam();
                        param.Width = 526;
                        param.Height = 310;
                        param.Title = Global.GetTip("A_U_G_P_L_10119");
                        param.Text = Global.GetTip("StorylineStrengthPanel_usemeal_sweep_tips", 1, totalCount);
                        param.LButtonFont = Global.GetTip("C_cancel2");
                        param.RButtonFont = Global.GetTip("Sure_tip2");
                        param.GouFont = Global.GetTip("TIP_STORY_BUY_CONFIRM_SHOW");
                        param.RCallBack = () =>
                        {
                            string _key = Global.mInterClient.mMainCharacter.mName + "_meal_use";
                            if (StorylineManager.dontTipsThisTime)
                            {
                                PlayerPrefs.SetString(_key, GetTodayString());
                            }
                            else
                            {
                                if (PlayerPrefs.HasKey(_key))
                                {
                                    PlayerPrefs.DeleteKey(_key);
                                }
                            }

                            // Stores or clears the daily key like the other dialogs, then requests
                            // one sweep.
                            StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, 1);
                        };
                        param.GCallBack = (s) =>
                        {
                            StorylineManager.dontTipsThisTime = s;
                        };

                        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
                    }
                    else
                    {
                        StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, 1);
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("StorylinSectionDetailPanel_Challenge_notEnough")); //挑战次数已用完,您可以在明天再来挑战
                }
            }
            else
            {
                StorylineProxy.RequestSweepChapter(storylineInfo.GetConfig()._id, 1);
            }
        }
    }

    /// <summary>
    /// Alerts and stops when no purchases remain. Otherwise it builds the sub-panel's background
    /// frame only the first time, found by its "PubBgPrefab(clone)" child name, so that reopening
    /// does not add a second frame.
    /// </summary>
    public void OnClickBuyChanges()
    {
        if(manager.GetLeftCanBuyNum() <= 0)
        {
            Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip5"));
            return;
        }
        if (buyChangesPanelTran.Find("PubBgPrefab(clone)") == null)
        {
            PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(
                    Global.GetTip("A_U_G_P_L_10119"),
                    buyChangesPanelTran,
                    delegate ()
                    {
                        buyChangesPanelTran.gameObject.SetActive(false);
                    },
            PubBgPrefabType.BgType2, 660, 360);
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
        }

        // Fills the tip texts before the sub-panel is shown; the layer change then sets the
        // sub-panel to internal layer 10.
        RefreshLabel(null);
        buyChangesPanelTran.gameObject.SetActive(true);
        UIManager.GetInstance().ChangeInternalLayer(buyChangesPanelTran.gameObject, 10);
    }

    /// <summary>
    /// Also runs on STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL, so the texts and the attempts label
    /// refresh after each purchase.
    /// </summary>
    private void RefreshLabel(object param)
    {
        int nowBuyCost = 0;
        // Example: after 2 purchases with 5 buyCost entries, the next cost is buyCost[2]; once
        // purchases reach the table length, the cost shown is 0.
        if (manager.GetHasBuyNum() < manager.buyCost.Length)
        {
            nowBuyCost = manager.buyCost[manager.GetHasBuyNum()];
        }
        buyChangesTipsList[0].text = Global.GetTip("StorylinSectionDetailPanel_buyTip1", nowBuyCost);
        buyChangesTipsList[1].text = Global.GetTip("StorylinSectionDetailPanel_buyTip2", manager.GetLeftCanBuyNum());

        int maxVipIndex = 0;
        // Finds the largest _id among the vipfuncDB entries, which serves as the top VIP level for
        // the upgrade hint.
        foreach(vipfuncDB info in JsonDB.vipfuncDBDict.Values)
        {
            if(info._id > maxVipIndex)
            {
                maxVipIndex = info._id;
            }
        }
        // Below that top level, the third tip names the next VIP level. Example: next gear allows
        // 10, current gear 5, 2 attempts left gives 10 - 5 + 2 = 7. At the top level the tip is
        // cleared.
        if (Global.mInterClient.mMainCharacter.mVip < maxVipIndex)
        {
            int nextNum = manager.GetNextVIPGearCanBuyNum() - manager.GetCurVIPGearCanBuyNum() + manager.GetLeftChallengeTimes();
            buyChangesTipsList[2].text = Global.GetTip("StorylinSectionDetailPanel_buyTip3", Global.GetVipName(Global.mInterClient.mMainCharacter.mVip + 1, true), nextNum);
        }
        else
        {
            buyChangesTipsList[2].text = "";
        }
        challengeTimesLeft_label.text = manager.GetLeftChallengeTimes().ToString();
    }

    /// <summary>
    /// Sends the buy request only when purchases remain. Otherwise it picks one alert: not enough
    /// diamonds for the next cost, a VIP level that could still rise, or the limit reached.
    /// </summary>
    public void OnClickBuy()
    {
        Global.PlayTabSound();
        if(manager.GetLeftCanBuyNum() <= 0)
        {
            // -1 marks a purchase count past the cost table; it fails the nowBuyCost >= 0 test, so
            // the diamond check is skipped.
            int nowBuyCost = -1;
            if(manager.GetHasBuyNum() < manager.buyCost.Length)
            {
                nowBuyCost = manager.buyCost[manager.GetHasBuyNum()];
            }
            if(nowBuyCost >= 0 && Global.mInterClient.mMainCharacter.mDiamond < nowBuyCost)
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip6"));
                return;
            }
            // Here the VIP level is compared with the number of vipfuncDB entries, not with the
            // largest _id that RefreshLabel uses.
            if (Global.mInterClient.mMainCharacter.mVip < JsonDB.vipfuncDBDict.Count)
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip4"));
            }
            else
            {
                Global.Alert(Global.GetTip("StorylinSectionDetailPanel_buyTip5"));
            }
            return;
        }
        StorylineProxy.RequestBuyChallengeTimes();
    }

    /// <summary>
    /// Only hides the sub-panel; its frame and labels stay for the next open.
    /// </summary>
    public void OnClickCancel()
    {
        buyChangesPanelTran.gameObject.SetActive(false);
    }

    public void OnClickHelp()
    {
        // Asks the dispatcher to show help entry 185.
        AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", 185, true);
    }
    public void OnClickClose()
    {
        UIManager.GetInstance().Close("storylinsectiondetailpanel");
    }

    /// <summary>
    /// Returns early if there is no challenge_btn child. If any guide from 130001 to 130009 is
    /// active in this panel, it registers the challenge button under guide 130010 with
    /// OnClickChallenge as its action. The next guide step always runs.
    /// </summary>
    public void InitGuide()
    {
        Transform challengeBtn = transform.Find("challenge_btn");
        if (challengeBtn == null) {
            return;
        }

        GuideManagerLogic logic = ModelManager.Instance.Get<GuideManagerLogic>();
        bool isNeedGuide = false;
        // i from 0 to 8 checks nine consecutive guide identifiers and stops at the first one
        // found.
        for (int i = 0; i < 9; i++) {
            if (logic.CheckIsGuideInPanel((GuideManagerLogic.GuideIdentify)(130001 + i))) {
                isNeedGuide = true;
                break;
            }
        }

        if (isNeedGuide) {
            logic.AddGuideAllBtnDic(130010, challengeBtn, () => OnClickChallenge());
        }

        // Runs whether or not the button was registered, so the guide moves on in both cases.
        logic.DoNextGuideStep();
    }
}
