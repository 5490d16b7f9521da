/*
 * A Unity panel for an experience dungeon. It sends numbered requests through
 * Global.mInterClient.LuaMsg under the key "jyfb": 100 to initialise, 300 to challenge, 800 to
 * sweep and 500 to claim a reward. It listens on dispatch id 219 for replies. The panel builds a
 * horizontally paged strip of items and a list of reward rows, both from the rewards array with
 * one state per entry. Drag gestures and left/right calls move between pages, and the rank list
 * expands and collapses with a position tween. Sweep and challenge are gated on character level,
 * VIP and ExperiencePanelLogic, so InitItem must set logic before those paths run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using copy;
using LitJson;
using LogicLibrary;
using MessageLibrary;
using ProtoBuf;
using UnityEngine;
using XLua;
using AllaNor;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// XLua's Hotfix attribute lets Lua scripts replace this class's methods at runtime.
/// </summary>
[Hotfix]
public class JingYanPanelData : MonoBehaviour
{
    public UILabel challengeTip_lbl;

    public UILabel sweepLayer_lbl;
    public UILabel sweepTitle_lbl;

    public GameObject rank_go;
    public UIScrollView rankPanel_sv;
    public UITableAdapter rankGrid_grid;
    public UIButton help_btn;
    public UIButton sweep_btn;
    public GameObject sweepRedPoint_go;
    public UIButton challenge_btn;
    public GameObject yilingqu_go;
    public UIButton receive_btn;

    public GameObject mContent;
    public UIScrollView mRewardList;
    public UIGrid mRewardParent;
    public GameObject mRewardItem;
    public UIScrollBar rewardScrollBar;
    public Transform mItemParent;
    public GameObject mItem;
    /// <summary>
    /// Reward row components, in the same order as rewards; SetStates and SetDelayScroll index into
    /// it by row.
    /// </summary>
    private List<RewardItemData> ItemDataList = new List<RewardItemData>();
    public GameObject TipPanel;
    public UIGrid Grid;
    public UIScrollView RewardPanelSv;
    /// <summary>
    /// One entry per page and per reward row; its length sets SumPage and the number of rows built.
    /// </summary>
    private string[] rewards;
    /// <summary>
    /// Optional per-row data that may be shorter than rewards; rows past its end get no GetData
    /// call.
    /// </summary>
    private string[] Checks;
    /// <summary>
    /// Set by ShowTipPanel and sent back unchanged by GetButton as the claim payload.
    /// </summary>
    private string type;
    /// <summary>
    /// Screen x recorded by On_DragStart and compared against the end position in On_DragEnd.
    /// </summary>
    private float StartDragPosX;
    private int SumPage;
    /// <summary>
    /// Zero-based page index, kept between 0 and SumPage - 1 by LeftButtonClick and
    /// RightButtonClick.
    /// </summary>
    private int mNowPage;
    private List<GameObject> Item = new List<GameObject>();
    /// <summary>
    /// Matches the 217 spacing hard-coded in CreateItem, so changing one means changing the other
    /// to keep pages aligned.
    /// </summary>
    private float PageDistance = 217f;
    /// <summary>
    /// Added to every page target: page 0 puts the strip at x = -155, page 2 at -2*217 - 155 =
    /// -589.
    /// </summary>
    private float startOffset = -155;
    public GameObject RewaerdPanel;
    private ExperiencePanelLogic logic;

    private int sweepParam;
    //扫荡vip前置
    private int sweepNeedLevel;
    private int sweepNeedVip;
    //扫荡界面弹出数据
    private PubSweepPanelData sweepPanelData;
    private int nowPass;
    //已通关副本的数量
    private int todayPass;
    //VIP前置ID
    private int scaleVip;
    //缩放值
    private float scaleValue = 1;

    //排行榜前数字
    public UILabel highestSectionLabel;

    public UISprite rankBg;

    //排行榜动画
    private TweenPosition tweenPosition;

    //物品显示的父sv
    public Transform BgParent_tf;
    private List<RankRoleInfo> infoList;

    public bool showRank = false;

    public GameObject rankPlayerItem_pref;
    public GameObject pubSweepPanel_pref;
    public int showRankLength = 3;
    /// <summary>
    /// Index of the first reward row whose state is 1, or -1 when no scroll is pending; it is reset
    /// to -1 once the list scrolls there.
    /// </summary>
    int isFirstOne = -1;

    void Awake()
    {
        // Registered here and removed in OnDestroy with the same id and handler, and the two must
        // stay paired.
        MsgDispatch.AddListener(219, CommonLuaMsg);

        //set vip tip
        foreach (var vipfuncItem in JsonDB.vipfuncDBDict) { };
        // Nothing earlier in Awake assigns scaleVip or scaleValue, so this first tip uses their
        // initial values of 0 and 1.
        SetChallengeTip();

        // Starts invisible; SetRankBg sets alpha to 1, and ResetRankBg only acts while alpha is
        // still 0.
        rankBg.alpha = 0;
        tweenPosition = rankBg.GetComponent<TweenPosition>();
    }
    void ScrollToCurrentBaoXiang(Transform baoXiangItem)
    {
        rewardScrollBar.value = Global.GetScrollBarValue(mRewardParent, mRewardList, baoXiangItem);
    }
    private void OnEnable()
    {

    }

    private void OnDisable()
    {

    }

    public void InitItem()
    {
        // Fetched lazily and only here, yet SetRankMsg, SweepClick and ChallengeClick dereference
        // it.
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        LoadJson();
    }

    public  void Init()
    {
         Global.mInterClient.LuaMsg("jyfb", 100, "");
    }
    /// <summary>
    /// 创建轴
    /// </summary>
    /// <param name="nowPass"></param>
    /// <param name="states"></param>
    private void CreateItem(int nowPass, List<int> states)
    {
        // The page count follows rewards, so states needs at least that many entries or states[i]
        // throws.
        SumPage = rewards.Length;
        foreach (GameObject individualItem in Item) { Destroy(individualItem); }
        Item.Clear();
        {
            for (var i = 0; i < SumPage; ++i)
            {
                GameObject itemGo = Instantiate(mItem);
                itemGo.transform.parent = mItemParent;
                // Page i sits at x = i * 217, which the negative offset of mItemParent then
                // scrolls into view.
                itemGo.transform.localPosition = new Vector3(i * 217f, 0, 0);
                // The current page starts at full scale and the rest at 0.9, the same targets
                // ChangeSize tweens between.
                if (i == mNowPage)
                {
                    itemGo.transform.localScale = Vector3.one;
                }
                else
                {
                    itemGo.transform.localScale = Vector3.one * 0.9f;
                }
                Item.Add(itemGo);

                JingYanItemData data = itemGo.GetComponent<JingYanItemData>();
                
                data.SetData(i, nowPass, states[i]);
            }
        }
    }

    //排行榜按钮点击处理
    public void OnRankClick()
    {
        // Clicks are ignored until rank data exists; after the toggle, resetZero is passed as the
        // inverse of the new showRank.
        if (infoList != null)
        {
            showRank = !showRank;
          SetRankMsg(infoList, !showRank);
          SetRankBg();
        }
    }

    void ResetRankBg()
    {
        if (rankBg.color.a == 0)
        {
            // The height grows by 100 per entry plus 54, e.g. 3 entries give 354 and a tween
            // target y of 200 - 354 = -154.
            var round = infoList.Count * 100 + 54;
            rankBg.SetDimensions(90, round);
            tweenPosition.to = Vector3.up * (200 - round);
            tweenPosition.PlayReverse();
        }
    }

    void SetRankBg()
    {
        rankBg.alpha = 1;
        if (tweenPosition != null)
        {
            if (showRank)
            {
                tweenPosition.PlayForward();
            }
            else
            {
                // Collapsing recomputes the target from the background's current height before
                // playing the tween backwards.
                tweenPosition.to =
                    new Vector3(0, 200 - rankBg.height);
                tweenPosition.PlayReverse();
            }
        }
    }

    /// <summary>
    /// 设置排行榜的消息
    /// </summary>
    /// <param name="infoList"></param>
    void SetRankMsg(List<RankRoleInfo> infoList, bool resetZero)
    {
        logic.SetRankItemList(rankGrid_grid, rankPlayerItem_pref, infoList, rank_go, ExperiencePanelLogic.UNIT_PALACE,
            resetZero);
    }

    
    void CommonLuaMsg(object param)
    {
        // The parameter must be a dictionary holding "windowid", "talkid" and "msg" with int, int
        // and Stream values; otherwise these casts throw.
        var dataMap = (Dictionary<object, object>) param;

        var windowid = (int) dataMap["windowid"];
        var talkid = (int) dataMap["talkid"];
        var msgstream = (Stream) dataMap["msg"];

        if (windowid == 29)
        {
            //排行榜响应
            if (talkid == 1)
            {
            }
            //扫荡副本响应
            if (talkid == 3)
            {
            }
            //开始某一皇宫副本战斗
            if (talkid == 4)
            {
            }
        }
    }


    #region 扫荡 章节副本

    /// <summary>
    /// 设置扫荡
    /// </summary>
    /// <param name="count"></param>
    void SetSweep(int count)
    {
        // A negative count disables sweep and clears the layer text. Zero keeps it disabled but
        // still shows progress. A positive count enables the button and shows the red dot.
        if (count < 0)
        {
            //扫荡
            sweepTitle_lbl.text = Global.GetTip("P_P_D_11352");
            Global.SetGreyRecursively(sweep_btn.gameObject, true);
            sweepRedPoint_go.AFHide();
            sweepLayer_lbl.text = "";
        }
        else if (count == 0)
        {
            sweepTitle_lbl.text = Global.GetTip("J_Y_P_1");
            Global.SetGreyRecursively(sweep_btn.gameObject, true);
            sweepRedPoint_go.AFHide();
            if (nowPass > 0 && todayPass < nowPass)
            {
                // This shows the next layer and the total, e.g. todayPass 2 and nowPass 5 give "3"
                // + tip + "5" + unit; it is blank once every pass is done.
                sweepLayer_lbl.text = (todayPass + 1) + Global.GetTip("P_P_D_11354") + nowPass +
                                      ExperiencePanelLogic.UNIT_DREAM;
            }
            else
            {
                sweepLayer_lbl.text = "";
            }
        }
        else
        {
            sweepTitle_lbl.text = Global.GetTip("J_Y_P_1");
            Global.SetGreyRecursively(sweep_btn.gameObject, false);
            sweepRedPoint_go.AFShow();
            if (nowPass > 0 && todayPass < nowPass)
            {
                sweepLayer_lbl.text = (todayPass + 1) + Global.GetTip("P_P_D_11354") + nowPass +
                                      ExperiencePanelLogic.UNIT_DREAM;
            }
            else
            {
                sweepLayer_lbl.text = "";
            }
        }
    }

    void LoadJson()
    {
    }

    private void OnDestroy()
    {
         MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    public void Desp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 41, true);
    }

    public void TiaoZhan()
    {
        SureEnter();
    }

    /// <summary>
    /// 设置挑战经验副本的提示文本
    /// </summary>
    void SetChallengeTip()
    {
        // The tip text is filled with the VIP name for scaleVip and the scale value.
        challengeTip_lbl.text = Global.GetTip("TIP_EXPERIENCE_BUYSCALEENTER", new object[2]
        {
           Global.GetVipName(scaleVip, true),
            scaleValue,
        });
    }

    void IgnoreTip(bool select)
    {
        ModelManager.Instance.Get<JingYanPanelLogic>().ignoreRechargeVip = select;
    }

    void SureEnter()
    {
        // The server request goes out first, then a local message announces the challenge to other
        // listeners.
        Global.mInterClient.LuaMsg("jyfb", 300, "");
        MsgDispatch.SendMsg("JingYanPanelTiaoZhan", null, true);
    }

    void GoRecharge()
    {
        //VIP界面成就界面
        SystemOpenUtil.OpenPanel(1108, null, false, null, 0);
    }

    public void SaoDang()
    {
        Global.mInterClient.LuaMsg("jyfb", 800, "");
    }

    /// <summary>
    /// This coroutine yields one frame per row before repositioning the grid, so rows appear one at
    /// a time. States must have an entry for every reward.
    /// </summary>
    IEnumerator CreateReward(List<int> States)
    {
        // Old rows are destroyed first; ItemDataList is cleared so its indexes line up with the
        // new rows.
        foreach (Transform child in mRewardParent.transform)
            Destroy(child.gameObject);
        ItemDataList.Clear();
        for (int i = 0; i < rewards.Length; i++)
        {
            var itemGo = Instantiate(mRewardItem);
            itemGo.transform.parent = mRewardParent.transform;
            itemGo.transform.localPosition = Vector3.zero;
            itemGo.transform.localScale = Vector3.one;

            RewardItemData data = itemGo.GetComponent<RewardItemData>();
            data.SetState(States[i], this, rewards[i]);
            if (States[i] == 1 && isFirstOne == -1)
            {
                isFirstOne = i;
            }

            if (i < Checks.Length)
            {
                data.GetData(Checks[i]);
            }
            ItemDataList.Add(data);
            yield return 1;
            mRewardParent.Reposition();
          
        }

        // Scrolling is chained after all rows exist, so ItemDataList[isFirstOne] is valid when
        // SetDelayScroll reads it.
        StartCoroutine(SetDelayScroll());
    }

    IEnumerator SetDelayScroll()
    {
        // The cached wait lets the grid finish laying out before the scroll bar value is computed.
        yield return WaitForSecondsCache.WaitForSeconds_03;
        if (isFirstOne != -1)
        {
            ScrollToCurrentBaoXiang(ItemDataList[isFirstOne].transform);
            isFirstOne = -1;
        }
    }
   

    IEnumerator Reposition()
    {
        yield return null;
        mRewardParent.Reposition();
    }

    /// <summary>
    /// This updates existing rows in place without rebuilding. num must cover ItemDataList.Count,
    /// and the scroll happens at once rather than after a delay.
    /// </summary>
    void SetStates(List<int> num)
    {

        for (int i = 0; i < ItemDataList.Count; i++)
        {
            int tempState = num[i];
            ItemDataList[i].SetState(tempState, this, rewards[i]);
            if (num[i] == 1 && isFirstOne == -1)
            {
                isFirstOne = i;
            }
        }



        if (isFirstOne != -1)
        {
            ScrollToCurrentBaoXiang(ItemDataList[isFirstOne].transform);
            isFirstOne = -1;
        }
    }

    public void On_DragStart()
    {
        // No touches means mouse input and one touch is read directly. With several touches, the
        // first one in the Began phase is used; if none is found, the previous StartDragPosX
        // stays.
        if (Input.touchCount == 0)
        {
            StartDragPosX = Input.mousePosition.x;
        }
        else if (Input.touchCount == 1)
        {
            StartDragPosX = Input.GetTouch(0).position.x;
        }
        else
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                UnityEngine.Touch touch = Input.GetTouch(i);

                if (touch.phase == TouchPhase.Began)
                {
                    StartDragPosX = Input.GetTouch(i).position.x;
                    break;
                }
            }
        }
    }

    public void On_DragEnd()
    {
        // With several touches and none in the Ended phase, aimX stays 0 and is compared as such
        // below.
        float aimX = 0;
        if (Input.touchCount == 0)
        {
            aimX = Input.mousePosition.x;
        }
        else if (Input.touchCount == 1)
        {
            aimX = Input.GetTouch(0).position.x;
        }
        else
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                UnityEngine.Touch touch = Input.GetTouch(i);

                if (touch.phase == TouchPhase.Ended)
                {
                    UnityEngine.Touch temTouch = Input.GetTouch(i);
                    aimX = temTouch.position.x;
                    break;
                }
            }
        }
        // Moving right goes to the previous page and moving left to the next; equal positions
        // change nothing.
        if (aimX > StartDragPosX)
        {
            LeftButtonClick();
        }
        else if (aimX < StartDragPosX)
        {
            RightButtonClick();
        }
    }

    void ChangeSize(GameObject item, bool size)
    {
        Vector3 fromSize = new Vector3();
        Vector3 aimSize = new Vector3();
        // Growing always starts a tween, while shrinking returns early when the item is already at
        // 0.9, so idle pages are not re-tweened.
        if (size == true)
        {
            fromSize = item.transform.localScale;
            aimSize = Vector3.one;
            TweenScale ts = TweenScale.Begin(item, 0.3f, aimSize);
            ts.from = fromSize;
            ts.to = aimSize;
            ts.delay = 0;
            ts.style = UITweener.Style.Once;
        }
        else
        {
            fromSize = item.transform.localScale;
            aimSize = Vector3.one*0.9f;
            if (fromSize == aimSize) return;
            TweenScale ts2 = TweenScale.Begin(item, 0.3f, aimSize);
            ts2.from = fromSize;
            ts2.to = aimSize;
            ts2.delay = 0;
            ts2.style = UITweener.Style.Once;
        }
    }

    void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0,
        UITweener.Style style = UITweener.Style.Once)
    {
        // Any existing TweenPosition is disabled before Begin reconfigures it with the new from/to
        // values.
        StopAnim(obj);
        TweenPosition aTp = TweenPosition.Begin(obj, time, to);
        aTp.from = from;
        aTp.to = to;
        aTp.delay = delay;
        aTp.style = style;
    }

    void StopAnim(GameObject obj)
    {
        TweenPosition aTp = obj.GetComponent<TweenPosition>();

        if (aTp != null)
            aTp.enabled = false;
    }

    public void ShowTipPanel(string type, int state, string rewerdData)
    {
        RewaerdPanel.AFShow();
        UIManager.GetInstance().AddInternalPanelLayer(RewaerdPanel, false, 1000);

        this.type = type;
        // The title joins type, the unit text and a tip; 596 and 324 are passed as the
        // background's size.
        PubBgPrefabParam pubPrefabData = PubBgPrefabView.BuildPubBgPrefabParam(type + ExperiencePanelLogic.UNIT_DREAM + Global.GetTip("P_I_D_11350"), BgParent_tf, CloseTipPanel, PubBgPrefabType.BgType1, 596, 324);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubPrefabData, true);
        CreateItem(rewerdData);
        // State 2 swaps the receive button for the already-claimed marker; any other state shows
        // the button.
        if (state == 2)
        {
            receive_btn.gameObject.AFHide();
            yilingqu_go.AFShow();
        }
        else
        {
            receive_btn.gameObject.AFShow();
            yilingqu_go.AFHide();
        }
    }

    private void CreateItem(string Data)
    {
        foreach (Transform item in Grid.transform)
            Destroy(item.gameObject);

        // Data holds '#'-separated entries of "typeId,count", e.g. "1001,5#1002,2" creates two
        // items; an entry without a comma throws on temp[1].
        string[] Items = StringHelper.SplitString(Data, '#');
        foreach (var i in Items)
        {
            string[] temp = i.Split(',');
            UtilItemParam param = new UtilItemParam();
            param.mParent = Grid.transform;
            param.mTypeID = AFUtil.ParseInt(temp[0]);
            param.mZipNum = AFUtil.ParseInt(temp[1]);
            Global.uiMsgReceive.CreatPubItem(param);
        }
        // repositionNow asks the UIGrid to lay out on its next update, and onReposition resets the
        // scroll view once that layout is done.
        Grid.repositionNow = true;
        Grid.onReposition = () =>
            {
                RewardPanelSv.ResetPosition();
                ;
            };
    }

    public void GetButton()
    {
        Global.mInterClient.LuaMsg("jyfb", 500, type);
    }

    public void CloseTipPanel()
    {
        RewaerdPanel.AFHide();
        UIManager.GetInstance().RemoveInternalPanelLayer(RewaerdPanel);
    }

    public void LeftButtonClick()
    {
        // At page 0 nothing moves, but the scale pass below still runs over every item.
        if (mNowPage > 0)
        {
            mNowPage--;
            Vector3 fromPos = new Vector3(mItemParent.transform.localPosition.x, mItemParent.transform.localPosition.y);
            // The target x is -mNowPage * 217 - 155; y keeps the strip's current value.
            Vector3 toPos = new Vector3(-mNowPage * PageDistance + startOffset, mItemParent.transform.localPosition.y);
            PlayAnim(mItemParent.gameObject, fromPos, toPos, 0.3f);
        }
        for (int i = 0; i < Item.Count; i++)
        {
            if (mNowPage == i)
            {
                ChangeSize(Item[i], true);
            }
            else
            {
                ChangeSize(Item[i], false);
            }
        }
    }

    public void RightButtonClick()
    {
        // The last page is SumPage - 1, so an empty strip never advances.
        if (mNowPage < SumPage - 1)
        {
            mNowPage++;
            Vector3 fromPos = new Vector3(mItemParent.transform.localPosition.x, mItemParent.transform.localPosition.y);
            Vector3 toPos = new Vector3(-mNowPage * PageDistance + startOffset, mItemParent.transform.localPosition.y);
            PlayAnim(mItemParent.gameObject, fromPos, toPos, 0.3f);
        }

        for (int i = 0; i < Item.Count; i++)
        {
            if (mNowPage == i)
            {
                ChangeSize(Item[i], true);
            }
            else
            {
                ChangeSize(Item[i], false);
            }
        }
    }



    #endregion

    #region View Button
    /// <summary>
    /// btn:说明
    /// </summary>
    public void HelpClick()
    {
        Desp();
    }
    /// <summary>
    /// btn:开始扫荡
    /// </summary>
    public void SweepClick()
    {
        string aimActive = Global.GetTip("A_Activite_true");
        // With a VIP requirement, the sweep is blocked only when both level and VIP fall short, so
        // meeting either is enough. Without one, only the level is checked.
        if (sweepNeedVip > 0)
        {
            if (sweepNeedLevel > Global.mInterClient.mMainCharacter.mLevel
                && sweepNeedVip > Global.mInterClient.mMainCharacter.mVip)
            {
                string vipTip = Global.GetTip("J_Y_P_D_11651");
                Global.Alert(Global.GetTotalLevelString(sweepNeedLevel, true, false, false) + vipTip + Global.GetVipName(sweepNeedVip, true) + aimActive);
                return;
            }
        }else if (sweepNeedLevel > Global.mInterClient.mMainCharacter.mLevel)
        {
            Global.Alert(Global.GetTotalLevelString(sweepNeedLevel, true, false, false) + aimActive);
            return;
        }

        // ExperiencePanelLogic gets the final say; the last argument is true here and false in
        // ChallengeClick.
        if (!logic.CheckCanSweepCopy(nowPass, todayPass, sweepParam, true))
        {
            return;
        }
        SaoDang();
    }
    /// <summary>
    /// btn:挑战进入副本
    /// </summary>
    public void ChallengeClick()
    {
        // This repeats SweepClick's gating without alerts to decide whether to offer a sweep
        // alongside the challenge.
        bool canSweep = true;
        if (sweepNeedVip > 0)
        {
            if (sweepNeedLevel > Global.mInterClient.mMainCharacter.mLevel
                && sweepNeedVip > Global.mInterClient.mMainCharacter.mVip)
            {
                canSweep = false;
            }
        }else if (sweepNeedLevel > Global.mInterClient.mMainCharacter.mLevel)
        {
            canSweep = false;
        }
        
        if (!logic.CheckCanSweepCopy(nowPass, todayPass, sweepParam, false))
        {
            canSweep = false;
        }

        if (canSweep)
        {
            TipParam tp = new TipParam();
            tp.Text = Global.GetTip("TIP_EXPERIENCE_CANSWEEPTEXT");
            tp.LButtonFont = Global.GetTip("T_I_FBT_2");
            tp.RButtonFont = Global.GetTip("Sure_tip2");

            // The left button enters the challenge directly.
            tp.LCallBack = () =>
            {
                TiaoZhan();
            };
            tp.RCallBack = () =>
            {
                // The right button goes through SweepClick, which re-runs the checks and shows any
                // alert.
                SweepClick();
            };

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp, true);
        }
        else
        {
            // When a sweep is not possible, the challenge starts without a dialog.
            TiaoZhan();
        }
    }
    /// <summary>
    /// btn:领取奖励
    /// </summary>
    public void ReceiveClick()
    {
        GetButton();
    }
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #region 引导

    private void Start()
    {
        // Guide setup runs in Start, after Awake has registered the message listener.
        InitGuide();
    }

    /// <summary>
    /// 初始化引导
    /// </summary>
    public void InitGuide()
    {
        var guideManagerLogic = ModelManager.Instance.Get<GuideManagerLogic>();

        // This returns unless the experience guide is active in this panel or the last guide step
        // opened panel 1004.
        if (!guideManagerLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideExperienceSelf) &&
            !guideManagerLogic.CheckLastStepIsOpenPanel(1004))
            return;

        // This registers challenge_btn under guide step 100402 so a guided click routes to
        // ChallengeClick, then advances the guide.
        guideManagerLogic.AddGuideAllBtnDic(100402, challenge_btn.transform,
            () => { ChallengeClick(); },
            false);

        guideManagerLogic.DoNextGuideStep();
    }

    #endregion
}
