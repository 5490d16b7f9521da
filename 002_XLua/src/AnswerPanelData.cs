/*
 * Runs the quiz panel. Start sends request 100 through Global.mInterClient.LuaMsg, and the
 * dispatched replies then fill in the current question, the highlighted choice, the right/wrong
 * result, gift progress, the end-of-quiz award popup and the ranking list. Update drives two
 * timers that share lastQuestInfo: one ticks the elapsed-time label every second, and one waits 3
 * seconds after a result before asking for data again, which brings the next question. Awake
 * registers the message handlers before Start requests data. OnDestroy removes them and then sends
 * code 500.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using MessageLibrary;
using System.Runtime.CompilerServices;

public class AnswerPanelData : MonoBehaviour
{
    // 玩家信息
    public UITexture moneyIcon_tex;
    /// <summary>
    /// Pairs with moneyIcon_tex: SetNormalAward shows the sprite when the atlas has the icon, and
    /// otherwise hides the sprite and loads the texture instead.
    /// </summary>
    public UISprite moneyIcon_spr;
    public UILabel leftName_lbl;
    public UILabel rightName_lbl;
    /// <summary>
    /// Shown in place of the question once no questions remain.
    /// </summary>
    public GameObject answerOverTip_go;
    public GameObject rankAward_go;
    public GameObject close_go;
    public GameObject title_go;
    /// <summary>
    /// Parent for the tips widget that holds the countdown or the post-award message.
    /// </summary>
    public GameObject beforeBegin_go;
    public UILabel beginCountTime_lbl;
    /// <summary>
    /// Active only when the matching gift state in GiftInfo equals 1.
    /// </summary>
    public GameObject alreadyGetKingGift_go;
    public GameObject alreadyGetGodGift_go;
    /// <summary>
    /// Progress text toward the right-hand (god) gift; leftPro_lbl does the same for the king gift.
    /// </summary>
    public UILabel rightPro_lbl;
    public UILabel money_lbl;
    public UIScrollView rank_sv;
    public UIGrid rank_grid;
    public UILabel myRank_lbl;
    // 题目信息
    public UILabel titleDesc_lbl;
    public UILabel titleIndex_lbl;
    public UIGrid answerItem_grid;
    public Transform leftItem_tf;
    public UILabel leftPro_lbl;
    public Transform rightItem_tf;
    /// <summary>
    /// Elapsed-time display, first set from the server value, then advanced by AddCostTime.
    /// </summary>
    public UILabel time_lbl;
    /// <summary>
    /// Shows the amount of the first reward entry in SetNormalAward.
    /// </summary>
    public UILabel epx_lbl;

    // 预设
    public GameObject answerSelectItem; // 答案
    public GameObject answerRankItem; // 排行榜item

    // 数据
    //   预设数据
    List<AnswerSelectItemData> answerItemList = new List<AnswerSelectItemData>();
    /// <summary>
    /// Rank rows reused by slot index pageIndex * 10 + i; new rows are appended.
    /// </summary>
    List<AnswerRankItemData> answerRankItemList = new List<AnswerRankItemData>();
    /// <summary>
    /// Built once in Start by LoadRewardJson and handed to the rank-award panel on each click.
    /// </summary>
    Dictionary<string, object> rankAwardDic = new Dictionary<string, object>();
    //   计时器
    Coroutine countTimeCor;
    /// <summary>
    /// Stopped and cleared by CloseCountTimeBeforeBegin.
    /// </summary>
    Coroutine countTimeBeforeBeginCor;
    //   条件类数据
    PubItemView kingGiftItem;
    PubItemView godGiftItem;
    /// <summary>
    /// Kept so FreshGiftNum can redraw the need counts when only the right-answer count changes.
    /// </summary>
    AnswerQuestion.GiftInfo giftInfo; // 奖品信息
    int alreadyRightNum;
    //    奖励信息
    string otherTip = "";
    string downTip = "";
    //    其他
    NotEnoughTipsData notEnoughTipsData;

    //    题目信息
    int rightId; // 正确答案id
    /// <summary>
    /// Seconds shown on time_lbl; reseeded from each question block and incremented once per second
    /// by AddCostTime.
    /// </summary>
    int nTimeConsume; // 耗时

    public const string systemName = "AnswerQuestion";
    public const string panelName = "answerpanelnew";
    public const string rankawardPanelName = "rankawardpanelnew";

    /// <summary>
    /// Null until the first ShowLeftQuestion. Both Update timers read its nSurplusQuestion to
    /// decide whether to continue.
    /// </summary>
    AnswerQuestion.LeftDisplay lastQuestInfo; // 上一次的题目信息 展示用 剩余时间为0是 终止操作用
    /// <summary>
    /// Static, so every instance shares it. It is reset in Start and on each new question, and set
    /// true once a result arrives.
    /// </summary>
    public static bool selectAnswer; // 做题完毕反馈表现用
    /// <summary>
    /// Only the first question block writes time_lbl directly; later updates come from the local
    /// timer.
    /// </summary>
    bool firstInfo; // 第一次的消息包  对服务器给过来的时间校准用


    //计时器
    bool startTimerCostTime;
    /// <summary>
    /// Collects Time.deltaTime until it reaches one second.
    /// </summary>
    float costTimer = 0;

    // 刷新下一题
    bool startRefreshNext; // 开始刷新下一题 记录刷新数据时间用
    float refreshNextTimer; // 数据刷新时间
    /// <summary>
    /// Seconds to wait after a result before requesting the next question.
    /// </summary>
    float refreshNextTimeDis = 3f; // 刷新时间限制


    /// <summary>
    /// Assigning onClick replaces any handler already on these objects rather than adding one.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(rankAward_go).onClick = RankAwardClick;

    }

    /// <summary>
    /// The string events carry quiz updates; numeric id 161 delivers chart (ranking) replies for
    /// any chart type.
    /// </summary>
    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_ShowLeftQuestion", ShowLeftQuestion);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateQuestionResult", UpdateQuestionResult);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateQuestionAnswer", UpdateQuestionAnswer);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateGift", UpdateGift);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateRightNum", UpdateRightNum);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateAwardInfo", UpdateAwardInfo);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateChoose", UpdateChoose);
        AllaNor.MsgDispatch.AddListener("QuanMinDaTiData_UpdateRank", UpdateRank);
        AllaNor.MsgDispatch.AddListener(161, OnGetChartInfo);
    }

    /// <summary>
    /// Must pass the same method groups as AddListeners so each registration is removed.
    /// </summary>
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_ShowLeftQuestion", ShowLeftQuestion);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateQuestionResult", UpdateQuestionResult);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateQuestionAnswer", UpdateQuestionAnswer);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateGift", UpdateGift);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateRightNum", UpdateRightNum);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateAwardInfo", UpdateAwardInfo);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateChoose", UpdateChoose);
        AllaNor.MsgDispatch.RemoveListener("QuanMinDaTiData_UpdateRank", UpdateRank);
        AllaNor.MsgDispatch.RemoveListener(161, OnGetChartInfo);
    }


    // Use this for initialization
    void Awake()
    {
        // Registering in Awake puts the handlers in place before Start issues the data request.
        AddListeners();
    }

    void Start()
    {
        // Clears the shared static left over from a previous panel instance.
        selectAnswer = false;
        firstInfo = true;
        AddUIListeners();
        LoadRewardJson();
        RequestPanelData();
    }

    // Update is called once per frame
    void Update()
    {
        // Timer tick first, then the next-question wait; both do nothing unless their flags are
        // set.
        AddCostTime();
        RefreshNextAnswer();
    }

    void OnDisable()
    {
        // The flags are not restored on re-enable; the timers restart only when the next question
        // or result message sets them.
        startTimerCostTime = false;
        startRefreshNext = false;
    }
    void OnDestroy()
    {
        startTimerCostTime = false;
        startRefreshNext = false;
        RemoveListeners();
        // Sent after the listeners are removed, so no reply to it reaches this panel.
        Global.mInterClient.LuaMsg(systemName, 500, "");
    }

    void RequestPanelData()
    {
        // Code 100 asks for panel data. RefreshNextAnswer also uses it to pull the next question.
        Global.mInterClient.LuaMsg(systemName, 100, "");
    }

    /// <summary>
    /// Reads config row 1's _right_award, formatted as level-range segments split by '#', e.g.
    /// "1-50*7;100|3;200#51-99*...". For a level-30 character the first segment matches: "7;100"
    /// puts 100 on the exp label, and "3;200" puts 200 on the money label with icon id 3.
    /// </summary>
    void SetNormalAward()
    {
        answer_configDB configDB = JsonDB.Get_answer_configDB(1);
        if (configDB != null)
        {
            string awardDes = configDB._right_award;
            string[] levelAwardItemStrArray = awardDes.Split('#');
            for (int i = 0; i < levelAwardItemStrArray.Length; i++)
            {
                string[] levelAwardItemStr = levelAwardItemStrArray[i].Split('*');
                // Segments whose range has no '-' or has non-numeric bounds are skipped.
                string[] rankStr = levelAwardItemStr[0].Split('-');

                if (rankStr.Length > 1)
                {
                    int nMin = 0;
                    int nMax = 0;
                    if (int.TryParse(rankStr[0], out nMin) && int.TryParse(rankStr[1], out nMax))
                    {
                        int nLevel = Global.mInterClient.mMainCharacter.mLevel;
                        // Both ends inclusive, so level 50 matches "1-50".
                        if (nLevel >= nMin && nLevel <= nMax)
                        {
                            string[] singleRewardStr = levelAwardItemStr[1].Split('|');
                            for (int k = 0; k < singleRewardStr.Length; k++)
                            {
                                string[] infoStr = singleRewardStr[k].Split(';');
                                if (infoStr.Length > 1)
                                {
                                    int id = 0;
                                    int num = 0;

                                    if (int.TryParse(infoStr[0], out id) && int.TryParse(infoStr[1], out num))
                                    {
                                        // Only the first two entries are displayed; any later ones
                                        // are parsed but ignored.
                                        if (k == 0)
                                        {
                                            epx_lbl.text = StringHelper.GetShortNum(num);
                                        }
                                        else if (k == 1)
                                        {
                                            money_lbl.text = StringHelper.GetShortNum(num);

                                            string icon = id.ToString();
                                            // Prefer the atlas sprite named by the id; otherwise
                                            // load the texture from the goods-icon path.
                                            if ((moneyIcon_spr.atlas != null) && (moneyIcon_spr.atlas.GetSprite(icon) != null))
                                            {
                                                moneyIcon_spr.spriteName = icon;
                                                GameObjectExpand.AFHide(moneyIcon_tex.gameObject);
                                            }
                                            else
                                            {
                                                UITextureParam param = new UITextureParam(moneyIcon_tex.gameObject);
                                                param.texturePath = AssetsManager.data_GoodIconPath + icon;
                                                param.texture = moneyIcon_tex;
                                                UITextureManager.Instance.LoadTexture(param, true);
                                                GameObjectExpand.AFShow(moneyIcon_tex.gameObject);
                                                // Clearing the sprite name leaves only the texture
                                                // visible.
                                                moneyIcon_spr.spriteName = "";
                                            }
                                        }
                                    }
                                }
                            }
                            // Stops at the first range that contains the level, so overlapping
                            // ranges after it never apply.
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Makes the four option slots, named "1" to "4", hidden until a question fills them.
    /// </summary>
    void CreateAnswerItem()
    {
        for (int i = 0; i < 4; i++)
        {
            AnswerSelectItemData itemData = Global.AddWidget<AnswerSelectItemData>(answerItem_grid.transform, answerSelectItem);
            itemData.transform.name = (i + 1).ToString();
            answerItemList.Add(itemData);
            GameObjectExpand.AFHide(itemData.gameObject);
        }
        answerItem_grid.Reposition();
    }

    /// <summary>
    /// Handles each question block. On the first call it also builds the options, sets the fixed
    /// reward labels and asks for the ranking.
    /// </summary>
    void ShowLeftQuestion(object param)
    {
        AnswerQuestion.LeftDisplay block = param as AnswerQuestion.LeftDisplay;
        lastQuestInfo = block;
        LoggerHelper.Debug("每日答题==耗时==" + block.nTimeConsume);
        // Uses the server's elapsed time only for the first display, so the label starts from the
        // real value.
        if (firstInfo)
        {
            firstInfo = false;
            time_lbl.text = TimeFormatHelper.Second2Display(block.nTimeConsume, false, true, true);
        }


        selectAnswer = false;


        titleIndex_lbl.text = "";
        titleDesc_lbl.text = "";

        GameObjectExpand.AFHide(beforeBegin_go);
        GameObjectExpand.AFHide(answerOverTip_go);
        GameObjectExpand.AFShow(title_go);
        GameObjectExpand.AFShow(time_lbl.gameObject);

        // Lazy setup, done once, because answerItemList stays filled afterwards.
        if (answerItemList.Count == 0)
        {
            SetNormalAward();
            CreateAnswerItem();
            UpdateRank(null);
        }

        question_databaseDB question = JsonDB.Get_question_databaseDB(block.nQuestionId);
        answer_configDB configDB = JsonDB.Get_answer_configDB(1);

        // A question is shown only if its record exists and questions remain; otherwise the panel
        // switches to the finished state.
        if (question != null && block.nSurplusQuestion > 0)
        {
            GameObjectExpand.AFHide(answerOverTip_go);
            rightId = question._right_point;
            // nQuestionIndex is zero-based: index 4 shows as 5 of 30, or of the configured total
            // when config row 1 exists.
            titleIndex_lbl.text = Global.GetTip("Asw_P_D_2", block.nQuestionIndex + 1, 30);
            if (configDB != null)
            {
                titleIndex_lbl.text = Global.GetTip("Asw_P_D_2", block.nQuestionIndex + 1, configDB._question_num);
            }
            titleDesc_lbl.text = question._question_des;

            for (int i = 0; i < answerItemList.Count; i++)
            {
                string itemText = "";

                // Slot order maps to options A-D; a slot past 3 would keep empty text.
                switch (i)
                {
                    case 0:
                        itemText = question._result_A;
                        break;
                    case 1:
                        itemText = question._result_B;
                        break;
                    case 2:
                        itemText = question._result_C;
                        break;
                    case 3:
                        itemText = question._result_D;
                        break;
                }

                answerItemList[i].SetData(i, itemText);
                answerItemList[i].SetSelect(false);
                // Clears any right/wrong marks left from the previous question.
                answerItemList[i].SetResult(false, 0, false);

                GameObjectExpand.AFShow(answerItemList[i].gameObject);
            }
            answerItem_grid.Reposition();

            // 计时器开始砸数， 只针对刷新出来下一个题目 要重新开始计时
            nTimeConsume = block.nTimeConsume;
            // The timer is started here only from the second question on; for the first one it
            // starts when UpdateQuestionResult arrives.
            if (block.nQuestionIndex + 1 > 1)
            {
                if (!startTimerCostTime)
                {
                    startTimerCostTime = true;
                }
            }
        }
        else
        {
            // Finished state: the question and options are hidden, and the elapsed timer stops.
            GameObjectExpand.AFHide(title_go);
            GameObjectExpand.AFShow(answerOverTip_go);
            startTimerCostTime = false;
            for (int i = 0; i < answerItemList.Count; i++)
            {
                GameObjectExpand.AFHide(answerItemList[i].gameObject);
            }

        }

    }

    /// <summary>
    /// After a result, waits refreshNextTimeDis (3 s) and then restores the question views and
    /// requests data, which brings the next ShowLeftQuestion. If no questions remain, it shows the
    /// finished state at once.
    /// </summary>
    void RefreshNextAnswer()
    {
        if (startRefreshNext)
        {
            if (lastQuestInfo.nSurplusQuestion > 0)
            {
                refreshNextTimer += Time.deltaTime;
                if (refreshNextTimer >= refreshNextTimeDis)
                {
                    startRefreshNext = false;
                    refreshNextTimer = 0;
                    GameObjectExpand.AFShow(title_go);
                    GameObjectExpand.AFHide(answerOverTip_go);
                    for (int i = 0; i < answerItemList.Count; i++)
                    {
                        GameObjectExpand.AFShow(answerItemList[i].gameObject);
                    }
                    RequestPanelData();
                }
            }
            else
            {
                startRefreshNext = false;
                GameObjectExpand.AFHide(title_go);
                GameObjectExpand.AFShow(answerOverTip_go);
                for (int i = 0; i < answerItemList.Count; i++)
                {
                    GameObjectExpand.AFHide(answerItemList[i].gameObject);
                }
            }
        }
        else
        {
            // While idle, keeps the timer at zero so the next wait is a full 3 seconds.
            if (refreshNextTimer != 0)
            {
                refreshNextTimer = 0;
            }
        }
    }

    // 答题前的倒计时
    IEnumerator CountTimeBeforeBegin(int time)
    {
        // Skips one frame before the first update.
        yield return null;
        while (time >= 0)
        {
            string tip = StringHelper.BuildString(Global.GetTip("Asw_P_10"), "\n[CB0A05]", TimeFormatHelper.Second2Display(time, false, true, true));
            if (notEnoughTipsData == null)
            {
                // The tips widget is created only once; later ticks just change its text.
                notEnoughTipsData = UIMsgReceive.instance.AddNotEnoughTips(tip, beforeBegin_go.transform, "").GetComponent<NotEnoughTipsData>();
            }
            else
            {
                notEnoughTipsData.SetTips(tip, "");
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
    }

    /// <summary>
    /// Safe to call when nothing is running, since the handle is null-checked and cleared.
    /// </summary>
    void CloseCountTimeBeforeBegin()
    {
        if (countTimeBeforeBeginCor != null)
        {
            StopCoroutine(countTimeBeforeBeginCor);
            countTimeBeforeBeginCor = null;
        }
    }

    /// <summary>
    /// Adds one second to nTimeConsume each time costTimer passes 1.0. costTimer is reset to 0
    /// rather than reduced, so a frame that reaches 1.02 drops the extra 0.02.
    /// </summary>
    void AddCostTime()
    {
        if (startTimerCostTime)
        {
            if (lastQuestInfo.nSurplusQuestion > 0)
            {
                costTimer += Time.deltaTime;
                if (costTimer >= 1.0f)
                {
                    costTimer = 0;
                    nTimeConsume++;
                    time_lbl.text = TimeFormatHelper.Second2Display(nTimeConsume, false, true, true);
                }
            }
            else
            {
                // Stops once the last question block says none remain.
                startTimerCostTime = false;
            }
        }
        else
        {
            if (costTimer != 0)
            {
                costTimer = 0;
            }
        }
    }

    /// <summary>
    /// nChooseResult == 1 is treated as correct. Every option gets rightId so it can mark itself,
    /// and then the ranking is refreshed and both timers start.
    /// </summary>
    void UpdateQuestionResult(object param)
    {
        AnswerQuestion.DisResult block = param as AnswerQuestion.DisResult;
        LoggerHelper.Debug("每日答题==答题结果==" + rightId.ToString() + "===" + (block.nChooseResult == 1).ToString());
        for (int i = 0; i < answerItemList.Count; i++)
        {
            answerItemList[i].SetResult(true, rightId, (block.nChooseResult == 1));
        }
        UpdateRank(null);
        selectAnswer = true;
        if (!startTimerCostTime)
        {
            startTimerCostTime = true;
        }

        if (!startRefreshNext)
        {
            startRefreshNext = true;
        }
    }

    /// <summary>
    /// Only logs; this stage changes no UI.
    /// </summary>
    void UpdateQuestionAnswer(object param)
    {
        LoggerHelper.Debug("每日答题==展示答案阶段");
    }

    /// <summary>
    /// Builds the king (left) and god (right) gift icons. A name label keeps its old text if the
    /// item id has no itemdef record.
    /// </summary>
    void UpdateGift(object param)
    {
        print("UpdateGift");
        AnswerQuestion.GiftInfo block = param as AnswerQuestion.GiftInfo;
        giftInfo = block;
        alreadyRightNum = block.nAlreadyRight.nRight;
        //左边
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = leftItem_tf;
        itemParam.mTypeID = giftInfo.nKingItem;
        itemdefDB defDB = JsonDB.Get_itemdefDB(itemParam.mTypeID);
        if (defDB != null)
        {
            leftName_lbl.text = defDB._name;
        }
        // mZipNum is set to 0 for both gift icons.
        itemParam.mZipNum = 0;
        if (kingGiftItem == null)
        {
            kingGiftItem = Global.uiMsgReceive.CreatPubItem(itemParam);
        }
        else
        {
            kingGiftItem.Create(itemParam);
        }
        //右边
        UtilItemParam itemParam2 = new UtilItemParam();
        itemParam2.mParent = rightItem_tf;
        itemParam2.mTypeID = giftInfo.nGodItem;
        itemdefDB defDB2 = JsonDB.Get_itemdefDB(itemParam2.mTypeID);
        if (defDB2 != null)
        {
            rightName_lbl.text = defDB2._name;
        }
        itemParam2.mZipNum = 0;
        if (godGiftItem == null)
        {
            godGiftItem = Global.uiMsgReceive.CreatPubItem(itemParam2);
        }
        else
        {
            godGiftItem.Create(itemParam2);
        }

        // State 1 shows the already-claimed marker.
        alreadyGetKingGift_go.SetActive(giftInfo.nStateOfKing == 1);
        alreadyGetGodGift_go.SetActive(giftInfo.nStateOfGod == 1);

        FreshGiftNum();

    }

    /// <summary>
    /// Reads giftInfo, so UpdateGift must have run first. The tip gets need, current and need, in
    /// that order.
    /// </summary>
    void FreshGiftNum()
    {
        leftPro_lbl.text = Global.GetTip("Asw_P_9", giftInfo.nNeedRightOfKing, alreadyRightNum, giftInfo.nNeedRightOfKing);
        rightPro_lbl.text = Global.GetTip("Asw_P_9", giftInfo.nNeedRightOfGod, alreadyRightNum, giftInfo.nNeedRightOfGod);
    }

    void UpdateRightNum(object param)
    {
        print("UpdateRightNum");
        AnswerQuestion.RightNum block = param as AnswerQuestion.RightNum;
        alreadyRightNum = block.nRight;
        FreshGiftNum();
    }

    /// <summary>
    /// Opens panel 992 with a 5-second time value and a reward list. The weekly path is used when
    /// the Sunday award list has entries, and the daily path otherwise. Afterwards the question
    /// area is replaced by the end-of-quiz message.
    /// </summary>
    void UpdateAwardInfo(object param)
    {
        AnswerQuestion.AwardInfo block = param as AnswerQuestion.AwardInfo;

        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("time", 5);

        if (block.listSAward.Count > 0)
        {
            // The Handle call also sets otherTip/downTip, which the checks below read.
            dic.Add("rewards", HandleWeekOver(block));
        }
        else
        {
            dic.Add("rewards", HandleDayOver(block));
        }

        if (!string.IsNullOrEmpty(otherTip))
        {
            dic.Add("otherTip", otherTip);
        }

        if (!string.IsNullOrEmpty(downTip))
        {
            dic.Add("downTip", downTip);
        }

        dic.Add("clickLeaveNeedSendMsg", false);

        dic.Add("nCopyID", 1142);

        SystemOpenUtil.OpenPanel(992, dic);

        // Stops any countdown so it cannot overwrite the message set below.
        CloseCountTimeBeforeBegin();
        GameObjectExpand.AFHide(title_go);
        GameObjectExpand.AFHide(time_lbl.gameObject);
        GameObjectExpand.AFShow(beforeBegin_go);

        string tip = StringHelper.BuildString(Global.GetTip("Asw_P_11"), "\n", Global.GetTip("Asw_P_12"));
        if (notEnoughTipsData == null)
        {
            notEnoughTipsData = UIMsgReceive.instance.AddNotEnoughTips(tip, beforeBegin_go.transform, "").GetComponent<NotEnoughTipsData>();
        }
        else
        {
            notEnoughTipsData.SetTips(tip, "");
        }
    }

    /// <summary>
    /// Flattens awards into id, count pairs: daily first, then Sunday. Daily (101,5) and Sunday
    /// (202,1) give [101,5,202,1].
    /// </summary>
    List<int> HandleWeekOver(AnswerQuestion.AwardInfo info)
    {
        otherTip = Global.GetTip("TIP_QUESTION_WEEK_RANK", info.nRank);
        downTip = Global.GetTip("TIP_QUESTION_WEEK_AWARD_SEND");

        List<int> rewardList = new List<int>();


        foreach (AnswerQuestion.EverydayAward item in info.listDAward)
        {
            rewardList.Add(item.nItemId);
            rewardList.Add(item.nNum);
        }

        foreach (AnswerQuestion.SundayAward item in info.listSAward)
        {
            rewardList.Add(item.nItemId);
            rewardList.Add(item.nNum);
        }
        return rewardList;
    }
    /// <summary>
    /// Like HandleWeekOver, but with daily awards only; the top line comes straight from the
    /// server's rank condition string.
    /// </summary>
    List<int> HandleDayOver(AnswerQuestion.AwardInfo info)
    {
        otherTip = info.strRankCondition;
        downTip = Global.GetTip("TIP_QUESTION_WEEK_AWARD_SEND");

        List<int> rewardList = new List<int>();
        foreach (AnswerQuestion.EverydayAward item in info.listDAward)
        {
            rewardList.Add(item.nItemId);
            rewardList.Add(item.nNum);
        }
        return rewardList;
    }

    /// <summary>
    /// nChoose is 1-based, so 2 selects slot 1. A value of 0 or less leaves the selection
    /// unchanged, and one above 4 deselects every slot.
    /// </summary>
    void UpdateChoose(object param)
    {
        AnswerQuestion.dischoose block = param as AnswerQuestion.dischoose;
        if (block != null)
        {
            if (block.nChoose > 0)
            {
                for (int i = 0; i < answerItemList.Count; i++)
                {
                    if (i == (block.nChoose - 1))
                    {
                        answerItemList[i].SetSelect(true);
                    }
                    else
                    {
                        answerItemList[i].SetSelect(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ignores its argument; it asks for page 0 of chart type 131, and the reply arrives through
    /// message 161.
    /// </summary>
    void UpdateRank(object param)
    {
        Global.mInterClient.GetChartInfo(131, 0);
    }

    void OnGetChartInfo(object param)
    {
        LoggerHelper.Debug("每日答题==排行榜数据列表==返回排行榜信息==" + Global.mInterClient.mChartType.ToString());
        // Message 161 serves every chart type, so replies for other charts are ignored.
        if (Global.mInterClient.mChartType != 131)
        {
            return;
        }
        if (param == null)
        {
            return;
        }

        List<Dictionary<object, object>> dicList = param as List<Dictionary<object, object>>;

        // A rank of 0 gets its own tip instead of a number.
        if (Global.mInterClient.mChartMyRank == 0)
        {
            myRank_lbl.text = Global.GetTip("P_A_I_D_11543");
        }
        else
        {
            myRank_lbl.text = Global.GetTip("Asw_P_D_1", StringHelper.GetShortNum(Global.mInterClient.mChartMyRank));
        }

        // On an empty list the rank label is still updated, but existing rows are left as they
        // are.
        if (dicList.Count == 0)
        {
            LoggerHelper.Debug("每日答题==排行榜数据列表==返回排行榜信息==数据为空");
            return;
        }

        MakeDetailItems(dicList);
    }

    /// <summary>
    /// Each entry maps to slot pageIndex * 10 + i, with displayed rank one higher: page 1, entry 2
    /// uses slot 12 and shows rank 13. An existing row is reused and re-shown; otherwise a new one
    /// is appended.
    /// </summary>
    void MakeDetailItems(List<Dictionary<object, object>> dicList)
    {
        LoggerHelper.Debug("每日答题==排行榜数据列表==数量==" + dicList.Count);
        for (int i = 0; i < dicList.Count; ++i)
        {
            // An unboxing cast: it throws unless the stored value is a boxed int.
            int pageIndex = (int)dicList[i]["DDpage"];

            Dictionary<object, object> detail = dicList[i];

            AnswerRankItemData item = null;
            if (answerRankItemList.Count > (pageIndex * 10 + i))
            {
                item = answerRankItemList[(pageIndex * 10 + i)];
                if (item.gameObject.activeSelf == false)
                {
                    GameObjectExpand.AFShow(item.gameObject);
                }
            }
            else
            {
                item = Global.AddWidget<AnswerRankItemData>(rank_grid.transform, answerRankItem);
                answerRankItemList.Add(item);
            }
            int rank = pageIndex * 10 + i + 1;
            string name = detail["DDName"].ToString();
            string param = detail["DDParam"].ToString();

            item.SetData(new AnswerRankData(name, param, rank));

            // Repositions inside the loop, once per row.
            rank_grid.Reposition();
            rank_sv.ResetPosition();
        }
    }

    /// <summary>
    /// Builds two parallel lists, rank labels and front award items, in the order of the table's
    /// dictionary values.
    /// </summary>
    void LoadRewardJson()
    {
        List<string> rankNameList = new List<string>();
        List<int> rankAwardList = new List<int>();
        foreach (question_sunday_awardDB item in JsonDB.question_sunday_awardDBDict.Values)
        {
            rankNameList.Add(GetRank(item._min_rank, item._max_rank));
            rankAwardList.Add(item._award_item_front);
        }
        rankAwardDic["rankNameList"] = rankNameList;
        rankAwardDic["rankAwardList"] = rankAwardList;
    }

    /// <summary>
    /// If min &gt;= max the rank is a single number, (1,1) gives "1". If max is below 9999, (4,10)
    /// uses the two-value range tip. Otherwise, (101,9999) uses the tip that takes only min.
    /// </summary>
    string GetRank(int min, int max)
    {
        if (min >= max)
        {
            return min.ToString();
        }
        if (max < 9999)
        {
            return Global.GetTip("F_C_D_11381", min, max);
        }
        return Global.GetTip("F_C_D_11382", min);
    }

    /// <summary>
    /// Closes panel 1142 through SystemOpenUtil, unlike CloseClick, which closes by panel name
    /// through UIManager.
    /// </summary>
    public void Close()
    {
        SystemOpenUtil.ClosePanel(1142);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Plays the click sound and opens the rank-award panel with the lists from LoadRewardJson.
    /// </summary>
    public void RankAwardClick(GameObject go)
    {
        PlaySound();

        UIManager.GetInstance().Open(rankawardPanelName, rankAwardDic);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
