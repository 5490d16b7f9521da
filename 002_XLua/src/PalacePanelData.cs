/*
 * Drives the tower copy panel: Init asks ExperiencePanelLogic for the COMMON_TOWER brief info, and
 * the reply comes back through the "Palace_PalacePanelData_UpdateBriefInfo" message that Awake
 * subscribes to and OnDestroy unsubscribes from. UpdateBriefInfo stores the all-time and today's
 * highest layers and the sweep parameter, then refreshes the layer item, score labels, rank list,
 * sweep button and red points. The click handlers rely on those stored values: sweep opens a
 * reused sweep panel, and challenge either enters the copy or first asks whether to challenge or
 * sweep. The rank toggle slides the rank background with a TweenPosition.
 */
using copy;
using DG.Tweening;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class PalacePanelData : MonoBehaviour
{
    public UILabel sweepLayer_lbl;
    public UILabel sweepTitle_lbl;
    public GameObject challengeRedPoint_go;
    public Transform sweepPanelTrans_tf;
    public GameObject rank_go;
    public UIScrollView rankPanel_sv;
    public UITableAdapter rankGrid_grid;

    public UIButton help_btn;
    public UIButton sweep_btn;
    public GameObject sweepRedPoint_go;
    public UIButton challenge_btn;
    public UILabel highestScoreValue_lbl;
    public UILabel todayScoreValue_lbl;
    public GameObject rankPlayerItem_pref;
    public GameObject pubSweepPanel_pref;

    /// <summary>
    /// 当前挑战到的几层
    /// </summary>
    public PalaceItemData palaceItemList;
    private LogicLibrary.ExperiencePanelLogic logic;
    private PubSweepPanelData sweepPanelData;
    private List<CommonAwardInfo> sweepRewardInfoList = new List<CommonAwardInfo>();
    /// <summary>
    /// Highest finished layer ever and highest finished today, both taken from the last brief info
    /// reply and passed on to sweep and challenge checks.
    /// </summary>
    private int allMaxLayer;
    private int todayMaxLayer;
    private int showItemNum = 3;
    private int recommendPower;
    /// <summary>
    /// Stays -1 until a reply carries nSweepParamSpecified; SetSweep shows three different states
    /// for negative, zero and positive values, and only a positive value un-greys the sweep button.
    /// </summary>
    private int sweepParam = -1;

    public UISprite rankBg;
    private TweenPosition tweenPosition;
    private List<RankRoleInfo> infoList;
    /// <summary>
    /// True while the rank list is expanded; SetRankMsg receives the inverse as its resetZero flag.
    /// </summary>
    public bool showRank = false;
    public int showRankLength = 3;

    /// <summary>
    /// Layers the arrows can page through, rebuilt by SetPalaceItem; currentShowLayerIndex picks
    /// which one palaceItemList shows.
    /// </summary>
    int[] showLayer = null;
    int currentShowLayerIndex = 0;

    void Awake()
    {
        MsgDispatch.AddListener("Palace_PalacePanelData_UpdateBriefInfo", UpdateBriefInfo);
        if (logic == null)
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        // Starting transparent makes ResetRankBg's alpha check pass, so the background is sized on
        // each update until the first rank toggle sets alpha to 1.
        rankBg.alpha = 0;
        tweenPosition = rankBg.GetComponent<TweenPosition>();
    }

    void Start()
    {
        InitGuide();
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    /// <summary>
    /// Not a Unity message; OnDestroy calls it so the listener added in Awake is removed.
    /// </summary>
    void Destroy()
    {
        MsgDispatch.RemoveListener("Palace_PalacePanelData_UpdateBriefInfo", UpdateBriefInfo);
    }

    void OnDestroy()
    {
        Destroy();
    }

    /// <summary> Init界面中层数Item </summary>
    public void InitItem()
    {

    }

    /// <summary>
    /// 界面数据初始化
    /// </summary>
    public void Init()
    {
        // Fetched again here in case Init runs before Awake has set it.
        if (logic == null)
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        logic.GetBriefInfo((int)ECommonCopyType.COMMON_TOWER);
    }

    private void UpdateBriefInfo(object param)
    {
        // A param of another type throws here; a null reply falls to the else branch and shows
        // zero scores.
        S_C_Brief_Info briefInfo = (S_C_Brief_Info)param;
        if (briefInfo != null)
        {
            allMaxLayer = briefInfo.nFinishMaxLayer;
            todayMaxLayer = briefInfo.nDailyFinishMaxLayer;
            SetPalaceItem(todayMaxLayer);
            highestScoreValue_lbl.text = briefInfo.nFinishMaxLayer + ExperiencePanelLogic.UNIT_PALACE;
            todayScoreValue_lbl.text = briefInfo.nDailyFinishMaxLayer + ExperiencePanelLogic.UNIT_PALACE;
            infoList = new List<RankRoleInfo>();
            // Copies at most showRankLength entries; with 10 ranks and a length of 3, only the
            // first 3 are kept.
            for (int i = 0; i < briefInfo.rank.Count; i++)
            {
                if (i < showRankLength)
                {
                    infoList.Add(briefInfo.rank[i]);
                }
            }
            ResetRankBg();
            SetRankMsg(infoList, !showRank);


            // Without the flag the previous sweepParam is kept.
            if (briefInfo.nSweepParamSpecified)
            {
                sweepParam = briefInfo.nSweepParam;
            }
            SetSweep(sweepParam);


            int challengeLayer = logic.GetChallengeLayer(briefInfo.nDailyFinishMaxLayer, (int)copy.ECommonCopyType.COMMON_TOWER);
            copy_common_configDB configDB = logic.GetCommonCopyConfigDb((int)copy.ECommonCopyType.COMMON_TOWER, challengeLayer);
            if (configDB != null)
            {
                // Red point shows when the player's power reaches the recommended value and their
                // level reaches the limit of the layer to challenge next.
                challengeRedPoint_go.SetActive(configDB._recommend_bp <= Global.mInterClient.mMainCharacter.mAllce &&
                                               configDB._limit_level <= Global.mInterClient.mMainCharacter.mLevel);
                sweepRedPoint_go.SetActive(sweepParam > 0);
            }
        }
        else
        {
            highestScoreValue_lbl.text = "0" + ExperiencePanelLogic.UNIT_PALACE;
            todayScoreValue_lbl.text = "0" + ExperiencePanelLogic.UNIT_PALACE;
            // infoList may still be null or hold the previous list here.
            SetRankMsg(infoList, !showRank);
        }

        GameObjectExpand.AFHide(challengeRedPoint_go);
    }

    private void SetSweep(int count)
    {
        if (count < 0)
        {
            sweepTitle_lbl.text = Global.GetTip("P_P_D_11352");
            Global.SetGreyRecursively(sweep_btn.gameObject, true);
            sweepLayer_lbl.text = "";
            return;
        }

        if (count == 0)
        {
            sweepTitle_lbl.text = Global.GetTip("P_P_D_11353");
            Global.SetGreyRecursively(sweep_btn.gameObject, true);
            // Layer text shows only when there is a record and today is below it; with allMaxLayer
            // 20 and todayMaxLayer 12 it reads the next challenge layer after 12, the tip text,
            // then 20 and the unit.
            if (allMaxLayer > 0 && todayMaxLayer < allMaxLayer)
            {
                sweepLayer_lbl.text = logic.GetChallengeLayer(todayMaxLayer, (int)copy.ECommonCopyType.COMMON_TOWER)
                   + Global.GetTip("P_P_D_11354") + allMaxLayer + ExperiencePanelLogic.UNIT_PALACE;
            }
            else
            {
                sweepLayer_lbl.text = "";
            }
            return;
        }

        // Positive count: the button is enabled and the same layer text rule as the zero case
        // applies.
        sweepTitle_lbl.text = Global.GetTip("J_Y_P_1");
        Global.SetGreyRecursively(sweep_btn.gameObject, false);
        if (allMaxLayer > 0 && todayMaxLayer < allMaxLayer)
        {
            sweepLayer_lbl.text = logic.GetChallengeLayer(todayMaxLayer, (int)copy.ECommonCopyType.COMMON_TOWER)
               + Global.GetTip("P_P_D_11354") + allMaxLayer + ExperiencePanelLogic.UNIT_PALACE;
        }
        else
        {
            sweepLayer_lbl.text = "";
        }
    }

    /// <summary> 查看排行榜响应 </summary>
    public void OnRankClick()
    {
        // Ignored until an update has built infoList.
        if (infoList != null)
        {
            showRank = !showRank;
            SetRankMsg(infoList, !showRank);
            SetRankBg();
        }
    }

    private void ResetRankBg()
    {
        if (rankBg.color.a == 0)
        {
            // Height grows 100 per rank row plus 54; with 3 rows it is 354 and the tween target y
            // is 200 - 354 = -154, then playing in reverse moves it back toward its start.
            int height = infoList.Count * 100 + 54;
            rankBg.SetDimensions(90, height);
            tweenPosition.to = Vector3.up * (200 - height);
            tweenPosition.PlayReverse();
        }
    }

    private void SetRankBg()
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
                // Target is recomputed from the current height before collapsing.
                tweenPosition.to = new Vector3(0, 200 - rankBg.height);
                tweenPosition.PlayReverse();
            }
        }
    }

    private void SetRankMsg(List<RankRoleInfo> infoList, bool resetZero)
    {
        logic.SetRankItemList(rankGrid_grid, rankPlayerItem_pref, infoList, rank_go, ExperiencePanelLogic.UNIT_PALACE, resetZero);
    }

    private void SetPalaceItem(int maxLayer)
    {
        int challengeLayer = logic.GetChallengeLayer(maxLayer, (int)copy.ECommonCopyType.COMMON_TOWER);
        List<int> showLayer = new List<int>();
        // Collects at most two layers: the next challenge layer, plus the one after it only if
        // GetChallengeLayer reports a higher layer for it; with challengeLayer 5, layer 6 is added
        // only when GetChallengeLayer(6) > 6.
        for (int i = challengeLayer; i < challengeLayer + 2; i++)
        {
            if (i == challengeLayer)
            {
                showLayer.Add(i);
            }
            else
            {
                if (logic.GetChallengeLayer(i, (int)copy.ECommonCopyType.COMMON_TOWER) <= i)
                {
                    break;
                }
                showLayer.Add(i);
            }
        }

        this.showLayer = showLayer.ToArray();
        // currentShowLayerIndex is not reset here, so an index past the new array's end logs an
        // error instead of showing a layer.
        if (this.showLayer.Length > 0 && currentShowLayerIndex < this.showLayer.Length)
            palaceItemList.Init(this.showLayer[currentShowLayerIndex], allMaxLayer);
        else
            LoggerHelper.Error("获取显示层级失败！！！showLayer长度为：" + this.showLayer.Length, null, false);
    }

    public void OnClickLeftArrow()
    {
        // Arrows stay within the array bounds and refresh the item with the newly selected layer.
        if (currentShowLayerIndex <= 0)
            return;
        currentShowLayerIndex--;
        palaceItemList.Init(showLayer[currentShowLayerIndex], allMaxLayer);
    }

    public void OnClickRightArrow()
    {
        if (currentShowLayerIndex + 1 >= showLayer.Length)
            return;
        currentShowLayerIndex++;
        palaceItemList.Init(showLayer[currentShowLayerIndex], allMaxLayer);
    }

    /// <summary>  规则按钮响应 </summary>
    public void HelpClick()
    {
        logic.ShowHelp(114);
    }

    /// <summary> 扫荡按钮响应 </summary>
    public void SweepClick()
    {
        // The true flag is passed only from here; the challenge button passes false.
        if (logic.CheckCanSweepCopy(allMaxLayer, todayMaxLayer, sweepParam, true))
        {
            //扫荡放到外边
            if (sweepPanelData == null)
            {
                // Created once under sweepPanelTrans_tf and reused on later clicks.
                sweepPanelData = Global.AddWidget<PubSweepPanelData>(sweepPanelTrans_tf, pubSweepPanel_pref);
            }
            GameObjectExpand.AFShow(sweepPanelData.gameObject);
            sweepPanelData.CommonInit(
                (int)copy.ECommonCopyType.COMMON_TOWER,                                                         //道符ID
                allMaxLayer,                                                                                    //历史最高
                todayMaxLayer,                                                                                  //今日层数
                sweepPanelData.transform,
                logic.GetSweepAwardList((int)copy.ECommonCopyType.COMMON_TOWER, allMaxLayer, todayMaxLayer),    //道符扫荡奖励
                logic.GetCommonCopyConfigDb((int)copy.ECommonCopyType.COMMON_TOWER, allMaxLayer),               //难度id
                "");    //剩余次数
        }
    }

    /// <summary> 挑战按钮响应 </summary>
    public void ChallengeClick()
    {
        //直接挑战和扫荡放到这里做
        if (!logic.CheckCanSweepCopy(allMaxLayer, todayMaxLayer, sweepParam, false))
        {
            // When sweeping is not possible the player goes straight into the next challenge layer
            // after today's best.
            logic.EnterCopy((int)copy.ECommonCopyType.COMMON_TOWER, logic.GetChallengeLayer(todayMaxLayer, (int)copy.ECommonCopyType.COMMON_TOWER));
            return;
        }
        //改变描述,这个描述是不同的
        TipParam tip = new TipParam();
        tip.Text = Global.GetTip("TIP_EXPERIENCE_CANSWEEPTEXT");
        tip.LButtonFont = Global.GetTip("T_I_FBT_2");
        tip.RButtonFont = Global.GetTip("Sure_tip2");
        tip.LCallBack = delegate ()
        {
            logic.EnterCopy((int)copy.ECommonCopyType.COMMON_TOWER, logic.GetChallengeLayer(todayMaxLayer, (int)copy.ECommonCopyType.COMMON_TOWER));
        };
        tip.RCallBack = delegate ()
        {
            SweepClick();
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, true);
    }

    /// <summary>
    /// 点击声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 新手指引跳转判断
    /// </summary>
    public void InitGuide()
    {
        GuideManagerLogic guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        // Continues only when the last guide step is the one that opens this panel.
        if (!guideLogic.CheckLastStepIsOpenPanel((int)EUIPath.EXP_TOWER_PANEL))
            return;

        // Registers the challenge button with the guide so a guided click runs ChallengeClick,
        // then advances the guide.
        guideLogic.AddGuideAllBtnDic((int)EGuideType.ExperPanel, challenge_btn.transform, () =>
        {
            ChallengeClick();
        }, false);

        guideLogic.DoNextGuideStep();
    }
}
