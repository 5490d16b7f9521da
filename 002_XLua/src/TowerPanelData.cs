/*
 * Drives a tower challenge panel. Init asks ExperiencePanelLogic for brief info, and the reply
 * comes back through MsgDispatch into UpdateBirefInfo. That handler stores the all-time and
 * today's max layers, then refreshes the three floor labels and effects, the top ranks, rewards,
 * red points and sweep state. InitItem and Start fill the two per-floor lists that SetFloor
 * indexes, so both must run before the first reply arrives. The rank, sweep and challenge clicks
 * read the stored layers and sweepParam, and the rank background slides on a TweenPosition whose
 * target depends on the rank count.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using ObnoRio;
using AllaNor;
using LogicLibrary;
using copy;

public class TowerPanelData : MonoBehaviour
{
    //任务相关
    public UILabel power_lbl;

    public UILabel record_lbl;  //历史最高层数
    public UILabel lv_lbl; //建议等级

    public UILabel downTip_lbl;

    public GameObject help_go;

    public UIScrollView award_sv;
    public Transform award_tf;
    public UISprite price_spr;
    public UILabel price_lbl;

    public GameObject one_go;
    public UILabel one_lbl;
    public GameObject oneRp_go;
    public GameObject challenge_go;
    public GameObject challengeRp_go;
    public UILabel count_lbl;

    public UILabel towerFirst_lbl;
    public UILabel towerSecond_lbl;
    public UILabel towerThird_lbl;

    public UILabel name2_lbl;
    public UILabel name_lbl;
    public GameObject lock_go;

    public GameObject challageTx_go;

    public UILabel suggest_lbl;
    public UILabel sweepName_lbl;
    public UILabel sweepLayer_lbl;

    public UISprite firstEff_spr;
    public UISprite secondtEff_spr;
    public UISprite thirdEff_spr;

    public GameObject challengeRedPoint_go;

    /// <summary>
    /// Filled by InitItem with the first, second and third floor labels in that order; SetFloor
    /// writes indexes 0 to 2 of it and of floorEffectObj.
    /// </summary>
    List<UILabel> towerFloorList = new List<UILabel>();

    //永久奖励
    public UIScrollBar awardBar_sbar;
    public UIGrid awardGrid_grid;

    public Transform sweepPanelTrans_tf;

    public GameObject rank_go;
    public UIScrollView rankPanel_sv;
    public UITableAdapter rankGrid_grid;
    public GameObject rankTitleItem_go;

    ExperiencePanelLogic logic;
    PubSweepPanelData sweepPanelData;

    /// <summary>
    /// Both layer counters come from the last brief-info message and feed the floor, award, sweep
    /// and challenge logic.
    /// </summary>
    int allMaxLayer = 0;
    int todayMaxLayer = 0;
    int recommondPower = 0;
    /// <summary>
    /// Starts at -1, which SetSweep treats as the greyed state with no layer text. It is only
    /// replaced when the message marks nSweepParam as specified, so an unspecified value keeps the
    /// previous one.
    /// </summary>
    int sweepParam = -1;

    int needLevel = 0;

    public UIButton help_btn;
    public UIButton sweep_btn;
    public UIButton challenge_btn;

    public GameObject sweepRedPoint_go;

    public UILabel awardTitle_lbl;
    public UILabel suggestPower_lbl;

    public GameObject rankPlayerItem_pref;
    public GameObject pubSweepPanel_pref;

    readonly Vector3[] selectTrans = { new Vector3(-22f, -75f, 0f), new Vector3(-22f, 66.8f, 0f), new Vector3(-22f, 203f, 0f) };

    public List<UISprite> nameSpr = new List<UISprite>();
    private List<UISprite> floorEffectObj = new List<UISprite>(); //各层的台阶特效  

    public Transform cuurentChallenging;
    public List<UISprite> effectSpr;
    public GameObject[] selectTexArr;
    public UITexture type_tex;
    public GameObject effect_go;

    public UISprite rankBg;
    TweenPosition tweenPosition;
    List<RankRoleInfo> infoList;
    public bool showRank = false;

    /// <summary>
    /// Caps how many rank entries from the message are kept in infoList, which also sets the rank
    /// background height.
    /// </summary>
    public int showRankLength = 3;

    void Awake()
    {
        for (int i = 0; i < effectSpr.Count; i++)
        {
            effectSpr[i].gameObject.SetActive(false);
        }

        // Subscribed here and removed in OnDestroy, so the handler does not outlive the panel.
        MsgDispatch.AddListener("Trail_TowerPanelData_UpdateBriefInfo", UpdateBirefInfo);

        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }

        Reset();

        // Starting fully transparent lets ResetRankBg size the background on the first update.
        // SetRankBg sets alpha to 1 and nothing here sets it back, so later updates skip the
        // resize.
        rankBg.alpha = 0;
        tweenPosition = rankBg.GetComponent<TweenPosition>();
    }

    void Reset()
    {
        suggest_lbl.text = Global.GetTip("P_I_D_11351", Global.GetJobAttackType(Global.mInterClient.mMainCharacter.mJob));
    }
    void Start()
    {
        InitGuide();

        // Cleared first so the list holds exactly the three step sprites, in first-to-third order,
        // matching towerFloorList.
        floorEffectObj.Clear();
        LoadEffect(firstEff_spr);
        LoadEffect(secondtEff_spr);
        LoadEffect(thirdEff_spr); 
    }

    void LoadEffect(UISprite center)
    {
        floorEffectObj.Add(center);
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("Trail_TowerPanelData_UpdateBriefInfo", UpdateBirefInfo);
    }


    public void InitItem()
    {
        towerFloorList.Clear();
        towerFloorList.Add(towerFirst_lbl);
        towerFloorList.Add(towerSecond_lbl);
        towerFloorList.Add(towerThird_lbl);
    }

    public void Init()
    {
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        // Nothing is returned here; the answer arrives later through the listener registered in
        // Awake.
        logic.GetBriefInfo((int)ExpBaseType.TYPE_TOWER);
    }

    void UpdateBirefInfo(object param)
    {
        S_C_Brief_Info msg = (S_C_Brief_Info)param;
        if (msg != null)
        {
            allMaxLayer = msg.nFinishMaxLayer;
            todayMaxLayer = msg.nDailyFinishMaxLayer;

            // Floors are laid out from today's layer, not the all-time one.
            SetFloor(todayMaxLayer);

            infoList = new List<copy.RankRoleInfo>();
            // Copies at most showRankLength entries in message order; with 5 ranks and the default
            // of 3, only the first three are kept.
            for (int i = 0; i < msg.rank.Count; i++)
            {
                if (i < showRankLength)
                {
                    infoList.Add(msg.rank[i]);
                }
            }

            ResetRankBg();

            // Must run before SetRedPoint, because SetAward updates recommondPower and needLevel
            // from the config of the next layer.
            SetAward(todayMaxLayer);

            if (msg.nSweepParamSpecified)
            {
                sweepParam = msg.nSweepParam;
            }
            SetRedPoint(sweepParam > 0, recommondPower, needLevel);

            SetSweep(sweepParam);
        }
    }

    //设置各种奖励
    void SetAward(int maxLayer)
    {
        // The title shows the layer GetChallengeLayer returns for today's max, followed by the
        // unit and a tip text; the same layer selects the config row below.
        awardTitle_lbl.text = StringHelper.BuildString(logic.GetChallengeLayer(maxLayer, (int)ExpBaseType.TYPE_TOWER), ExperiencePanelLogic.UNIT_DEFAULT, Global.GetTip("G_B_L_P_3"));

        copy_common_configDB cconfig = logic.GetCommonCopyConfigDb((int)ExpBaseType.TYPE_TOWER, logic.GetChallengeLayer(maxLayer, (int)ExpBaseType.TYPE_TOWER));

        // With no config row, the power label, recommended power, level requirement and reward
        // list all keep their previous values.
        if (cconfig != null)
        {
            // NGUI colour tags: white when the recommended power is above the player's, green when
            // the player meets it.
            suggestPower_lbl.text = cconfig._recommend_bp > Global.mInterClient.mMainCharacter.power ? StringHelper.BuildString("[ffffff]", cconfig._recommend_bp, "[-]") : StringHelper.BuildString("[00ff00]", cconfig._recommend_bp, "[-]");

            recommondPower = cconfig._recommend_bp;
            needLevel = cconfig._limit_level;
            // Rewards are built from the config together with the all-time max layer.
            logic.SetAwardItemList(awardGrid_grid, logic.GetRewardMsg(cconfig, allMaxLayer), true, awardBar_sbar);
        }
    }

    /// <summary>
    /// Three states by count. A negative count greys the sweep button and clears the layer text.
    /// Zero greys it but may still show the layer range, and a positive count enables it. The range
    /// appears only when a best layer exists and today's layer is below it: with today 4 and best
    /// 10, it joins GetChallengeLayer(4), a tip, 10 and the unit.
    /// </summary>
    void SetSweep(int count)
    {
        if (count < 0)
        {
            sweepName_lbl.text = Global.GetTip("P_P_D_11352");
            Global.SetGreyRecursively(sweep_btn.gameObject, true);
            sweepLayer_lbl.text = "";
        }
        else
        {
            if (count == 0)
            {
                sweepName_lbl.text = Global.GetTip("P_P_D_11353");
                Global.SetGreyRecursively(sweep_btn.gameObject, true);
                if (allMaxLayer > 0 && todayMaxLayer < allMaxLayer)
                {
                    sweepLayer_lbl.text = StringHelper.BuildString(logic.GetChallengeLayer(todayMaxLayer, (int)ExpBaseType.TYPE_TOWER), Global.GetTip("P_P_D_11354"), allMaxLayer, ExperiencePanelLogic.UNIT_DEFAULT);
                }
                else
                {
                    sweepLayer_lbl.text = "";
                }
            }
            else
            {
                sweepName_lbl.text = Global.GetTip("J_Y_P_1");
                Global.SetGreyRecursively(sweep_btn.gameObject, false);
                if (allMaxLayer > 0 && todayMaxLayer < allMaxLayer)
                {
                    sweepLayer_lbl.text = StringHelper.BuildString(logic.GetChallengeLayer(todayMaxLayer, (int)ExpBaseType.TYPE_TOWER), Global.GetTip("P_P_D_11354"), allMaxLayer, ExperiencePanelLogic.UNIT_DEFAULT);
                }
                else
                {
                    sweepLayer_lbl.text = "";
                }
            }
        }
    }

    /// <summary>
    /// The sweep dot follows the bool. The challenge dot needs the player's power at or above the
    /// recommended power and the player's level at or above needLvl.
    /// </summary>
    void SetRedPoint(bool sweep, int power, int needLvl)
    {
        sweepRedPoint_go.SetActive(sweep);
        challengeRedPoint_go.SetActive((power <= Global.mInterClient.mMainCharacter.power) && Global.mInterClient.mMainCharacter.mLevel >= needLvl);
    }

    void SetFloor(int maxLayer)
    {
        // This branch only relabels the floors, putting the unit before the number; it sets no
        // sprites or effects.
        if (Global.IsVietnam())
        {
            if (null != logic)
            {
                int expType = (int)ExpBaseType.TYPE_TOWER;
                int[] showLayer = logic.GetPalaceItemLayer(maxLayer, expType);
                int count = showLayer.Length;
                if (count == 3)
                {
                    for (int i = 0; i < count; i++)
                    {
                        towerFloorList[i].text = StringHelper.BuildString(ExperiencePanelLogic.UNIT_DEFAULT, showLayer[i]);
                    }
                }
                else
                {
                    LoggerHelper.Error("获取显示层级失败！！！showLayer长度为：" + showLayer.Length);
                    return;
                }
            }
        }
        else
        {
            // Expects exactly three layers, one per floor slot; any other length is logged and
            // leaves the floors unchanged.
            int[] showLayer = logic.GetPalaceItemLayer(maxLayer, (int)ExpBaseType.TYPE_TOWER);
            if (showLayer.Length == 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each floor is wrapped separately, so an error on one slot is logged and the
                    // remaining slots are still drawn.
                    try
                    {
                        effectSpr[i].gameObject.SetActive(false);
                        string sprName = "";
                        towerFloorList[i].text = StringHelper.BuildString(showLayer[i], ExperiencePanelLogic.UNIT_DEFAULT);

                        // Compares each shown layer with the next layer to play, maxLayer + 1.
                        // With maxLayer 5 and layers 5, 6, 7: 7 takes this branch, 5 takes the
                        // next one, and 6 matches the equality branch.
                        if (maxLayer + 1 < showLayer[i])
                        {
                            floorEffectObj[i].spriteName = "img_fang";
                            floorEffectObj[i].alpha = 1;
                            effectSpr[i].gameObject.SetActive(true);
                            sprName = "img_fbpaibian1";

                            UIEffectParam logicParam = new UIEffectParam();
                            logicParam.effectName = "fengyin_effect";
                            logicParam.parentTf = effectSpr[i].transform;
                            logicParam.uiCenterSprite = effectSpr[i];
                            UIEffectManager.Instance.LoadUIEffect(logicParam, GarteRel.StaticData.SourceLoderType.EFECT);
                        }
                        else if (maxLayer + 1 > showLayer[i])
                        {
                            floorEffectObj[i].spriteName = "img_fubenyitongguan1";
                            // Alpha 0 hides the step sprite for layers below the next one, while
                            // its sprite name and effect are still set.
                            floorEffectObj[i].alpha = 0;
                            sprName = "img_fbpaibian1";

                            UIEffectParam logicParam = new UIEffectParam();
                            logicParam.effectName = "fengyin_effect";
                            logicParam.parentTf = effectSpr[i].transform;
                            logicParam.uiCenterSprite = effectSpr[i];
                            UIEffectManager.Instance.LoadUIEffect(logicParam, GarteRel.StaticData.SourceLoderType.EFECT);
                        }
                        else if (maxLayer + 1 == showLayer[i])
                        {
                            sprName = "img_fbpaibian2";
                            floorEffectObj[i].spriteName = ";";
                            // The single shared effect_go is moved under the matching step, so
                            // only one floor carries it at a time.
                            effect_go.transform.SetParent(floorEffectObj[i].transform);
                            effect_go.transform.localPosition = Vector3.zero;
                            floorEffectObj[i].alpha = 1;
                            GameObjectExpand.AFShow(selectTexArr[i]);

                            effectSpr[i].gameObject.SetActive(true);

                            UIEffectParam logicParam = new UIEffectParam();
                            logicParam.effectName = "baotatiaozhan_effect";
                            logicParam.parentTf = effectSpr[i].transform;
                            logicParam.uiCenterSprite = effectSpr[i];
                            UIEffectManager.Instance.LoadUIEffect(logicParam, GarteRel.StaticData.SourceLoderType.EFECT);
                        }

                        // Applied after every branch so the step and name sprites resize to
                        // whichever sprite was picked.
                        floorEffectObj[i].MakePixelPerfect();

                        nameSpr[i].spriteName = sprName;
                        nameSpr[i].MakePixelPerfect();
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error(e);
                    }
                }
            }
            else
            {
                LoggerHelper.Error("获取显示层级失败！！！showLayer长度为：" + showLayer.Length);
                return;
            }
        }
    }

    /// <summary>
    /// Ignored until the first brief info has filled infoList. Each click flips showRank, and the
    /// list is refilled with resetZero true when the ranks are being hidden.
    /// </summary>
    public void OnRankClick()
    {
        if (infoList != null)
        {
            showRank = !showRank;
            SetRankMsg(infoList, !showRank);
            SetRankBg();
        }
    }

    void SetRankMsg(List<copy.RankRoleInfo> infoList, bool resetZero)
    {
        logic.SetRankItemList(rankGrid_grid, rankPlayerItem_pref, infoList, rank_go, ExperiencePanelLogic.UNIT_DEFAULT, resetZero);
    }

    void ResetRankBg()
    {
        if (rankBg.color.a == 0)
        {
            // Height is 100 per entry plus 54, so three entries give 354 and the tween target
            // becomes y = 200 - 354 = -154.
            int height = infoList.Count * 100 + 54;
            rankBg.SetDimensions(90, height);
            tweenPosition.to = Vector3.up * (200 - height);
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
                // Hiding recomputes the target from the current height rather than from infoList,
                // giving the same value ResetRankBg set.
                tweenPosition.to = new Vector3(0f, 200 - rankBg.height);
                tweenPosition.PlayReverse();
            }
        }
    }

    public void OneClick(GameObject go)
    {
    }

    public void HelpClick()
    {
        //问号
        logic.ShowHelp(112);
    }

    //<扫荡面板>
    public void SweepClick()
    {
        // CheckCanSweepCopy gets true here and false in ChallengeClick. The sweep panel is created
        // once under sweepPanelTrans_tf and reused on later clicks.
        if (logic.CheckCanSweepCopy(allMaxLayer, todayMaxLayer, sweepParam, true))
        {
            if (sweepPanelData == null)
            {
                sweepPanelData = Global.AddWidget<PubSweepPanelData>(sweepPanelTrans_tf, pubSweepPanel_pref);
            }
            sweepPanelData.gameObject.AFShow();
            // The config row passed is for the all-time max layer, and the reward list is built
            // from both layer counts.
            sweepPanelData.CommonInit((int)ExpBaseType.TYPE_TOWER, allMaxLayer, todayMaxLayer, sweepPanelData.transform, logic.GetSweepAwardList((int)ExpBaseType.TYPE_TOWER, allMaxLayer, todayMaxLayer), logic.GetCommonCopyConfigDb((int)ExpBaseType.TYPE_TOWER, allMaxLayer), "");
        }
    }

    public void ChallengeClick()
    {
        // When sweeping is not possible, the next layer is entered directly. Otherwise a confirm
        // window lets the player either enter anyway with the left button or open the sweep panel
        // with the right button.
        if (!logic.CheckCanSweepCopy(allMaxLayer, todayMaxLayer, sweepParam, false))
        {
            logic.EnterCopy((int)ExpBaseType.TYPE_TOWER, logic.GetChallengeLayer(todayMaxLayer, (int)ExpBaseType.TYPE_TOWER));
        }
        else
        {
            TipParam tipParam = new TipParam();
            tipParam.Text = Global.GetTip("TIP_EXPERIENCE_CANSWEEPTEXT");
            tipParam.LButtonFont = Global.GetTip("T_I_FBT_2");
            tipParam.RButtonFont = Global.GetTip("Sure_tip2");
            tipParam.LCallBack = () => { logic.EnterCopy((int)ExpBaseType.TYPE_TOWER, logic.GetChallengeLayer(todayMaxLayer, (int)ExpBaseType.TYPE_TOWER)); };
            tipParam.RCallBack = () => { SweepClick(); };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitGuide()
    {
        var guideManager = ModelManager.Instance.Get<GuideManagerLogic>();
        // Goes on only when the guide's last step opened this panel. It then registers the
        // challenge button for the guide step, so a guide tap calls ChallengeClick, and advances
        // the guide.
        if (!guideManager.CheckLastStepIsOpenPanel(1170))
            return;
        guideManager.AddGuideAllBtnDic(117001, challenge_btn.transform, () => { ChallengeClick(); }, false);
        guideManager.DoNextGuideStep();
    }
}
