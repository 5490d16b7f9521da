/*
 * Runs a quiz panel. It shows the current question in a left-side block, marks the option the
 * player chose and whether it was right, counts down the seconds left, and shows progress toward
 * two rewards that depend on the number of correct answers. Server replies come in through the
 * public HandleTalk and Update methods, and Init passes the first LeftDisplay to ShowLeftQuestion.
 * The choice is stored only as the active state of selectA_go and selectB_go, which
 * ShowRightOrWrong reads, so HandleTalk8 or HandleTalk3 must set it before a result is marked.
 * UpdateGift must run before UpdateRightNum, because RefreshReward reads giftInfo.
 */
using System.Collections;
using System.Collections.Generic;
using QuanMinDaTiSpace;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// The XLua Hotfix attribute marks this class so that Lua patches can replace its methods at
/// runtime.
/// </summary>
[Hotfix]
public class QuanMinDaTiData : CustomBehavior
{
    //左侧面板的背景
    public UISprite titleBg_spr;
    public GameObject btnGoB_go;
    public GameObject btnGoA_go;
    //非题目之类的提示
    public UILabel tip_lbl;
    public UILabel leftTime_lbl;
    //题目实体
    public GameObject a_go;
    //题目选项
    public GameObject b_go;
    public Transform questionLeft_tf;

    //题目
    public UILabel title_lbl;
    //剩余题数
    public UILabel leftnum_lbl;
    //题面
    public UILabel content_lbl;
    //选项A的文本
    public UILabel optionA_lbl;
    public UISprite optionA_spr;
    public GameObject selectA_go;
    public GameObject selectB_go;
    //选项B的文本
    public UILabel optionB_lbl;
    public UISprite optionB_spr;

    //开始答题的面板
    public GameObject begin_go;
    //错误面板
    public GameObject false_go;
    //正确面板
    public GameObject true_go;

    //已领取第一排奖励
    public GameObject alreadyGetFirst_go;
    //第一条奖励的父节点
    public Transform itemTransFirst_tf;
    //第一条奖励的道具名称
    public UILabel rewardNameFirst_lbl;
    //第一条奖励的道具数量
    public UILabel rewardNumFirst_lbl;
    //已领取第二排奖励
    public GameObject alreadyGetSecond_go;
    //第二条奖励的父节点
    public Transform itemTransSecond_tf;
    //第二条奖励的道具名称
    public UILabel rewardNameSecond_lbl;
    //第二条奖励的道具数量
    public UILabel rewardNumSecond_lbl;

    public GameObject rightTopAnchor;

    /// <summary>
    /// Stays true until the first question with a valid record is shown, so the start panel appears
    /// at most once for each instance.
    /// </summary>
    private bool showBegin = true;
    /// <summary>
    /// Set only by UpdateGift, and every field RefreshReward reads except the correct count comes
    /// from here.
    /// </summary>
    private GiftInfo giftInfo;
    private int giftRightNumber;
    /// <summary>
    /// Sprite names set on the option icons: rightStr marks a correct answer and wrongStr marks a
    /// wrong one.
    /// </summary>
    private const string rightStr = "btn_queren";
    private const string wrongStr = "btn_jujue";

    //除了每天，每周必有的奖励之外的其它提示
    private string otherTip = "";
    //整体奖励的附加提示
    private string downTip = "";
    /// <summary>
    /// The running coroutines are kept so that a restart can stop the earlier one before starting a
    /// new one.
    /// </summary>
    private Coroutine corDelayToCloseBegin;
    private Coroutine corAutoRemainTile;


    //按钮点击之后会调用这个方法
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Hides three HUD buttons while this panel exists; OnDestroy sends the same messages with
        // true to show them again.
        MsgDispatch.SendMsg(LocalMsgType.SET_HOOK_BUTTON_ACTIVE, false);
        MsgDispatch.SendMsg(LocalMsgType.SET_BECOME_STRONG_BUTTON_ACTIVE, false);
        MsgDispatch.SendMsg(LocalMsgType.SET_FUNCTION_PREVIEW_ACTIVE, false);
        
        // OnDestroy removes this same listener, so the dispatcher does not call into a destroyed
        // object.
        MsgDispatch.AddListener(LocalMsgType.SWITCH_RIGHT_DOWN, SwitchRightDown);
    }


    private void OnDestroy()
    {
        MsgDispatch.SendMsg(LocalMsgType.SET_HOOK_BUTTON_ACTIVE, true);
        MsgDispatch.SendMsg(LocalMsgType.SET_BECOME_STRONG_BUTTON_ACTIVE, true);
        MsgDispatch.SendMsg(LocalMsgType.SET_FUNCTION_PREVIEW_ACTIVE, true);
        
        // Along with restoring the buttons, teardown closes the top tips and shows the minimap
        // icon object again.
        MsgDispatch.SendMsg("TopTips_Close", null);
        GameObjectExpand.AFShow(UIMsgReceive.instance.littleMap.iconsManagerData.mObj);
        
        MsgDispatch.RemoveListener(LocalMsgType.SWITCH_RIGHT_DOWN, SwitchRightDown);
    }
    
    

    private void SwitchRightDown(object param)
    {
        // The payload must be a boxed bool, or the cast throws; true hides the top-right anchor
        // and false shows it.
        if ((bool) param)
        {
            GameObjectExpand.AFHide(rightTopAnchor);
        }
        else
        {
            GameObjectExpand.AFShow(rightTopAnchor);
        }
    }

    public override void Init(object param)
    {
        // The init payload must be a LeftDisplay, so the panel opens straight onto that question.
        LeftDisplay leftInfo = (LeftDisplay) param;
        ShowLeftQuestion(leftInfo);
    }

    private void Start()
    {
    }


    public void SetLeftParent(Transform parent)
    {
        // Moves the question block under an outside parent and zeroes its local position, so it
        // sits at that parent's origin.
        questionLeft_tf.parent = parent;
        questionLeft_tf.localPosition = Vector3.zero;
    }


    //回复初始状态
    private void ResetData()
    {
        // Clears the result panels, the choice flags and the option marks; without this,
        // ShowRightOrWrong would still see the last question's flags as active.
        GameObjectExpand.AFHide(false_go);
        GameObjectExpand.AFHide(true_go);

        GameObjectExpand.AFHide(selectA_go);
        GameObjectExpand.AFHide(optionA_spr.gameObject);

        GameObjectExpand.AFHide(selectB_go);
        GameObjectExpand.AFHide(optionB_spr.gameObject);
    }

    //网络返回了奖励的处理
    public void HandleTalk6(AwardInfo info)
    {
        Dictionary<string, object> ui_param = new Dictionary<string, object>();
        // A dictionary of named parameters is built for the reward panel opened at the end of this
        // method.
        ui_param.Add("time", 30);

        // A non-empty weekly list picks HandleWeekOver, which returns the daily and weekly rewards
        // together; otherwise only the daily ones. Both branches rewrite otherTip and downTip
        // before the checks below.
        if (info.listSAward.Count > 0)
        {
            //有周排名奖励
            ui_param.Add("rewards", HandleWeekOver(info));
        }
        else
        {
            //本数据每一天展示执行一遍
            ui_param.Add("rewards", HandleDayOver(info));
        }

        // Empty tips are left out of the dictionary rather than added as blank entries.
        if (!string.IsNullOrEmpty(otherTip))
        {
            ui_param.Add("otherTip", otherTip);
        }

        if (!string.IsNullOrEmpty(downTip))
        {
            ui_param.Add("downTip", downTip);
        }

        SystemOpenUtil.OpenPanel(992, ui_param);
    }


    public void HandleTalk8(dischoose info)
    {
        // 1 flags A, 2 flags B, and any other value clears both flags.
        int val = info.nChoose;
        switch (val)
        {
            //处理选了A或者B选项
            case 1:
                GameObjectExpand.AFShow(selectA_go);
                GameObjectExpand.AFHide(selectB_go);
                break;
            case 2:
                GameObjectExpand.AFHide(selectA_go);
                GameObjectExpand.AFShow(selectB_go);
                break;
            default:
                GameObjectExpand.AFHide(selectA_go);
                GameObjectExpand.AFHide(selectB_go);
                break;
        }
    }

    private List<int> HandleDayOver(AwardInfo info)
    {
        otherTip = info.strRankCondition;
        downTip = Global.GetTip("TIP_QUESTION_WEEK_AWARD_SEND");
        // A flat list of pairs, each an item id followed by its count; daily awards (101,5) and
        // (102,1) give [101,5,102,1].
        List<int> list = new List<int>();
        foreach (EverydayAward everyday in info.listDAward)
        {
            list.Add(everyday.nItemId);
            list.Add(everyday.nNum);
        }

        return list;
    }

    private List<int> HandleWeekOver(AwardInfo info)
    {
        otherTip = Global.GetTip("TIP_QUESTION_WEEK_RANK", info.nRank);
        downTip = Global.GetTip("TIP_QUESTION_WEEK_AWARD_SEND");
        List<int> list = new List<int>();
        foreach (EverydayAward everyday in info.listDAward)
        {
            list.Add(everyday.nItemId);
            list.Add(everyday.nNum);
        }

        // Weekly pairs are added after the daily ones in the same id, count order.
        foreach (SundayAward sunday in info.listSAward)
        {
            list.Add(sunday.nItemId);
            list.Add(sunday.nNum);
        }

        return list;
    }


    public void HandleTalk2(DisResult info)
    {
        // 1 shows the right panel and 2 the wrong panel; any other value changes nothing. The
        // result is applied to whichever flags are active.
        int val = info.nChooseResult;
        if (val == 1)
        {
            //正确
            ShowRightOrWrong(true);
            GameObjectExpand.AFShow(true_go);
            // Resetting before playing restarts the slide tween from its start each time, even if
            // it is already at its end.
            true_go.GetComponent<TweenPosition>().ResetToBeginning();
            true_go.GetComponent<TweenPosition>().PlayForward();
        }
        else if (val == 2)
        {
            //失败
            ShowRightOrWrong(false);
            GameObjectExpand.AFShow(false_go);
            false_go.GetComponent<TweenPosition>().ResetToBeginning();
            false_go.GetComponent<TweenPosition>().PlayForward();
        }
    }


    private void ShowRightOrWrong(bool right)
    {
        // A and B are checked separately, so both get a mark when both flags are active.
        if (selectA_go.activeSelf)
        {
            if (right)
            {
                optionA_spr.spriteName = rightStr;
            }
            else
            {
                optionA_spr.spriteName = wrongStr;
            }

            GameObjectExpand.AFShow(optionA_spr.gameObject);
        }

        if (selectB_go.activeSelf)
        {
            if (right)
            {
                optionB_spr.spriteName = rightStr;
            }
            else
            {
                optionB_spr.spriteName = wrongStr;
            }

            GameObjectExpand.AFShow(optionB_spr.gameObject);
        }
    }


    public void HandleTalk3(DisRight info)
    {
        // Shows the flag of the option that is not the right answer, then ShowRightOrWrong(false)
        // marks every active flag wrong. With answer 2 and no earlier choice, selectA is shown and
        // A gets the wrongStr icon.
        int val = info.nRightAnswer;
        switch (val)
        {
            //正确答案是A的话，那么显示B为x
            case 1:
                GameObjectExpand.AFShow(selectB_go);
                break;
            //正确答案是B的话，那么显示A为x
            case 2:
                GameObjectExpand.AFShow(selectA_go);
                break;
        }

        //然后将已选项标记为错误
        ShowRightOrWrong(false);
    }

    //在左上角显示问题
    public void ShowLeftQuestion(LeftDisplay info)
    {
        // Clears the last question's marks before the new one is drawn.
        ResetData();

        // A null record means the id is not in the question table; the else branch then hides the
        // question block and shows a tip in its place.
        question_databaseDB _questionDB = JsonDB.Get_question_databaseDB(info.nQuestionId);
        if (_questionDB != null)
        {
            GameObjectExpand.AFShow(a_go);
            GameObjectExpand.AFShow(b_go);
            GameObjectExpand.AFShow(titleBg_spr.gameObject);
            tip_lbl.text = "";

            // The title shows the question index, and the count label uses a dark green color
            // string with the number of questions left.
            title_lbl.text = Global.GetTip("Q_M_D_T_D_11662", info.nQuestionIndex);
            content_lbl.text = _questionDB._question_des;
            optionA_lbl.text = "A." + _questionDB._result_A;
            optionB_lbl.text = "B." + _questionDB._result_B;
            leftnum_lbl.text = Global.GetTip("Q_M_D_T_D_11663", ColorFormatHelper.GetPanelColorStr(PanelColor.green_dark_23),
                info.nSurplusQuestion);

            // The start banner slides in only on the first valid question, and a coroutine hides
            // it later.
            if (showBegin)
            {
                showBegin = false;
                GameObjectExpand.AFShow(begin_go);
                begin_go.GetComponent<TweenPosition>().ResetToBeginning();
                begin_go.GetComponent<TweenPosition>().PlayForward();

                //3秒自动关闭
                if (corDelayToCloseBegin != null)
                {
                    StopCoroutine(corDelayToCloseBegin);
                }

                corDelayToCloseBegin = StartCoroutine(DelayToCloseBegin());
            }

            //开启协程自动为剩余时间减一
            if (corAutoRemainTile != null)
            {
                StopCoroutine(corAutoRemainTile);
            }

            // The countdown restarts on every question from that question's nCountDown.
            corAutoRemainTile = StartCoroutine(AutoRemainTile(info.nCountDown));
        }
        else
        {
            title_lbl.text = "";
            GameObjectExpand.AFHide(titleBg_spr.gameObject);
            GameObjectExpand.AFHide(a_go);
            GameObjectExpand.AFHide(b_go);
            tip_lbl.text = Global.GetTip("I_B_D_11485");
        }
    }

    public void UpdateGift(GiftInfo info)
    {
        giftInfo = info;
        // The correct count comes from the gift info, and later UpdateRightNum calls replace it.
        giftRightNumber = giftInfo.nAlreadyRight.nRight;
        RefreshReward();
    }

    public void UpdateRightNum(RightNum info)
    {
        // Only the count changes here; the targets, claim states and items stay as the last
        // UpdateGift set them.
        giftRightNumber = info.nRight;
        RefreshReward();
    }

    public void ClickBtnGoA()
    {
        // Both buttons read config row 1; A follows its _client_event_a_pos link text.
        answer_configDB _answerDB = JsonDB.Get_answer_configDB(1);
        if (_answerDB != null)
        {
            //A产出跳转方式为独立跳转
            XmlDataParse.mInstance.ParseLinkText(_answerDB._client_event_a_pos, "");
        }
    }

    public void ClickBtnGoB()
    {
        answer_configDB _answerDB = JsonDB.Get_answer_configDB(1);
        if (_answerDB != null)
        {
            //B产出跳转方式为独立跳转
            XmlDataParse.mInstance.ParseLinkText(_answerDB._client_event_b_pos, "");
        }
    }

    //3秒之后，鼠标不操作立即关闭开始答题窗口
    private IEnumerator DelayToCloseBegin()
    {
        // Uses real time, so a changed Time.timeScale does not stretch the three seconds.
        yield return new WaitForSecondsRealtime(3f);
        GameObjectExpand.AFHide(begin_go);
    }

    //自动为剩余时间减1
    private IEnumerator AutoRemainTile(int second)
    {
        // The count includes zero: a start of 3 shows 3, 2, 1, 0 about a second apart, then stops.
        // A negative start leaves the label as it was.
        while (second >= 0)
        {
            leftTime_lbl.text = Global.GetTip("Q_M_D_T_D_11664", second);
            // Moves the time label on each tick to sit just right of the remaining-count label,
            // whose width changes with its text.
            leftTime_lbl.transform.localPosition = new Vector3(
                leftnum_lbl.transform.localPosition.x + leftnum_lbl.width,
                leftTime_lbl.transform.localPosition.y,
                leftTime_lbl.transform.localPosition.z);
            yield return new WaitForSecondsRealtime(1f);
            second--;
        }
    }

    private void RefreshReward()
    {
        var rightTip = Global.GetTip("Q_M_D_T_D_11665");
        // Each row reads tip, count in red, then "/target"; 4 correct against a first target of 10
        // ends in "4/10".
        rewardNumFirst_lbl.text = StringHelper.BuildString(
                                  ColorFormatHelper.NewChangeSingleColor(rightTip, (int) ColorFormatHelper.ColorType.Normal) +
                                  ColorFormatHelper.NewChangeSingleColor(giftRightNumber.ToString(), (int) ColorFormatHelper.ColorType.Red) +
                                  ColorFormatHelper.NewChangeSingleColor("/" + giftInfo.nNeedRightOfKing, (int) ColorFormatHelper.ColorType.Normal));


        rewardNumSecond_lbl.text = StringHelper.BuildString(
                                   ColorFormatHelper.NewChangeSingleColor(rightTip, (int) ColorFormatHelper.ColorType.Normal) +
                                   ColorFormatHelper.NewChangeSingleColor(giftRightNumber.ToString(), (int) ColorFormatHelper.ColorType.Red) +
                                   ColorFormatHelper.NewChangeSingleColor("/" + giftInfo.nNeedRightOfGod, (int) ColorFormatHelper.ColorType.Normal));


        // A state of 1 shows that row's claimed marker; any other value hides it.
        alreadyGetFirst_go.SetActive(giftInfo.nStateOfKing == 1);
        alreadyGetSecond_go.SetActive(giftInfo.nStateOfGod == 1);


        // Old item icons are destroyed first, so repeated refreshes do not stack them.
        NGUITools.DestroyChildren(itemTransFirst_tf);
        NGUITools.DestroyChildren(itemTransSecond_tf);

        // The display name is read from InterClient.mItemDesp2 under the row's item id.
        rewardNameFirst_lbl.text = InterClient.mItemDesp2[giftInfo.nKingItem]._DB._name;
        // A count of 0 is passed when the icon is created.
        CreateRewardItem(giftInfo.nKingItem, 0, itemTransFirst_tf);
        rewardNameSecond_lbl.text = InterClient.mItemDesp2[giftInfo.nGodItem]._DB._name;
        CreateRewardItem(giftInfo.nGodItem, 0, itemTransSecond_tf);
    }

    private void CreateRewardItem(int typeID, int number, Transform tran)
    {
        // The item id, count and parent transform go to the shared item builder on the UI message
        // receiver.
        UtilItemParam param = new UtilItemParam {mParent = tran, mTypeID = typeID, mZipNum = number};
        Global.uiMsgReceive.CreatPubItem(param);
    }
}
