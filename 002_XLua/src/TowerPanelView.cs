/*
 * Drives a tower-challenge panel that is fixed to tower id 101. Awake loads two effects, wires the
 * button clicks, subscribes to "Open_Tower" and then asks for tower info. The handler for that
 * message stores the brief info and the layer counts, then refreshes the reward area, the two
 * visible floors and the sweep button from today's best layer. Clicks become requests through
 * InstanceDungeonViewData, and the challenge layer is recomputed from the same stored layer so it
 * matches what is displayed. Until Update_OpenInfo runs, the fields keep their defaults: the
 * layers are 0 and info is null.
 */
#region Model
using LogicLibrary;
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using AllaNor;
using copy;

// 实体类 TowerPanelView 。
public class TowerPanelView : MonoBehaviour
{
    #region 实体成员
    /// <summary>
    /// Two floor anchors. Index i pairs with towerFloorList[i], so entry 0 is the first floor of
    /// the shown pair and entry 1 the second.
    /// </summary>
    [SerializeField]
    public Transform[] taPicArr;

    /// <summary>
    /// Filled in Awake as name_lbl and then name2_lbl, an order that must match taPicArr.
    /// </summary>
    private List<UILabel> towerFloorList = new List<UILabel>();
    private ExperiencePanelLogic logic;
    #endregion
    private int allMaxLayer; //已通关最大层数
    private int needLevel;
    private int sweepParam;//扫荡次数
    private int todayMaxLayer; //今日通关最大层数
    /// <summary>
    /// Last brief info received; SetAward reads its reset count, so it must be set before SetAward
    /// runs.
    /// </summary>
    private copy.S_C_Brief_Info info;
    [SerializeField]
    public UISprite lockEff_spr;
    [SerializeField]
    public UISprite challageEff_spr;
    [SerializeField]
    public UILabel resetCount_lbl; 		//重置次数
    [SerializeField]
    public GameObject reset_go; 		//重置
    [SerializeField]
    public UILabel reset_lbl; 		//重置
    [SerializeField]
    public GameObject restRp_go; 		//重置红点
    [SerializeField]
    public UILabel power_lbl; 		//推荐战力
    [SerializeField]
    public UILabel record_lbl; 		//通关层数
    [SerializeField]
    public UILabel lv_lbl; 		    //推荐等级
    [SerializeField]
    public UILabel downTip_lbl;
    [SerializeField]
    public GameObject help_go; 		//教学按钮
    [SerializeField]
    public UIScrollView award_sv;
    [SerializeField]
    public Transform award_tf; 		//展示区域
    [SerializeField]
    public UISprite price_spr;
    [SerializeField]
    public UILabel price_lbl;
    [SerializeField]
    public GameObject one_go; 		//一键扫荡
    [SerializeField]
    public UILabel one_lbl; 		//一键扫荡
    [SerializeField]
    public GameObject oneRp_go; 		//一键扫荡
    [SerializeField]
    public GameObject challenge_go; //挑战
    [SerializeField]
    public GameObject challengeRp_go;
    [SerializeField]
    public UILabel count_lbl;
    [SerializeField]
    public GameObject rank_go;
    [SerializeField]
    public Transform sweepPanelTrans_tf;
    [SerializeField]
    public UILabel name2_lbl; 			//名称
    [SerializeField]
    public UILabel name_lbl; 			//名称
    [SerializeField]
    public GameObject lock_go;
    [SerializeField]
    public GameObject challageTx_go;
    #region 扩展区
    #endregion

    void Awake()
    {
        Global.LoadEffect("fuben_guoguanzhanjiang_feng_effect", lockEff_spr);
        Global.LoadEffect("fuben_guoguanzhanjiang_tiaozhan_effect", challageEff_spr);
        // Order matters here: index 0 labels the first floor of each pair that SetFloor builds.
        towerFloorList.Add(name_lbl);
        towerFloorList.Add(name2_lbl);
        logic = ModelManager.Instance.Get<ExperiencePanelLogic>();

        // Listeners go in before the open request, so the "Open_Tower" handler is already
        // registered when a response arrives.
        AddUIListeners();
        AddListeners();

        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OpenTower(101);

    }
    void OnDestroy()
    {
        // Undoes AddListeners, so Update_OpenInfo no longer receives "Open_Tower" once the panel
        // is destroyed.
        RemoveListeners();
    }
    #region 业务逻辑
    /// <summary>
    /// Picks two consecutive floors around the next challenge layer. If that layer equals maxLayer
    /// the pair ends on it; otherwise the pair starts on it. With maxLayer 5 and challenge layer 6,
    /// the labels read 6 and 7. The challenge marker goes to anchor 0 because 5 + 1 == 6, and the
    /// lock goes to anchor 1 and is shown because 7 &gt; 5.
    /// </summary>
    private void SetFloor(int maxLayer)
    {
        int showLayer = logic.GetChallengeLayer(maxLayer, 101);
        // The challenge red dot only lights when the layer to challenge is layer 1.
        challengeRp_go.SetActive(showLayer == 1);
        int[] tmpShowLayer = new[] { 0, 0 };
        if (showLayer == maxLayer)
        {
            tmpShowLayer = new[] { showLayer - 1, showLayer };
        }
        else
        {
            tmpShowLayer = new[] { showLayer, showLayer + 1 }; ;

        }
        if (tmpShowLayer.Length == 2)
        {
            for (int i = 0; i < 2; i++)
            {
                towerFloorList[i].text = tmpShowLayer[i] + ExperiencePanelLogic.UNIT_DEFAULT;
                // Only the floor right after maxLayer gets the challenge marker. When showLayer
                // equals maxLayer, neither floor matches and the marker stays where it was.
                if (maxLayer + 1 == tmpShowLayer[i])
                {
                    challageTx_go.transform.SetParent(taPicArr[i]);
                    challageTx_go.transform.AFReset();
                }
                else
                {
                    // The single lock object is moved to each non-challenge floor in turn, so it
                    // ends on the last such floor with that floor's visibility. With 30 and 30, it
                    // sits on anchor 1 hidden, because 30 is not above 30.
                    lock_go.SetActive(tmpShowLayer[i] > maxLayer);
                    lock_go.transform.SetParent(taPicArr[i]);
                    lock_go.transform.AFReset();
                }
            }
        }
        else
        {
            LoggerHelper.Info("获取显示层级失败！！！showLayer长度为：" + tmpShowLayer.Length, null, true);
        }

    }

    /// <summary>
    /// A count at or below zero greys the sweep button and hides its red dot.
    /// </summary>
    private void SetSweep(int count)
    {
        if (count <= 0)
            Global.SetGreyRecursively(one_go, true);
        else
            Global.SetGreyRecursively(one_go, false);

        oneRp_go.SetActive(count > 0);
    }

    /// <summary>
    /// Fills the level, record, power and reward areas from the config row of the next challenge
    /// layer. A missing row leaves every label as it was.
    /// </summary>
    private void SetAward(int maxLayer)
    {
        copy_common_configDB data = logic.GetCommonCopyConfigDb(101,
            logic.GetChallengeLayer(maxLayer, 101));
        if (data != null)
        {
            // The dungeon name is published only while the mini task controller is active.
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
                InstanceDungeonViewData.InstanceDungeonName = data._copy_name;
            needLevel = data._limit_level;

            lv_lbl.text = Global.GetTip("RECOMMEND_LV", Global.GetTotalLevelString(needLevel));
            record_lbl.text = Global.GetTip("RECORD_TIP", allMaxLayer);
            power_lbl.text = Global.GetTip("J_J_I_4") + data._recommend_bp;
            //推荐战力不足时变色
            if (data._recommend_bp > Global.mInterClient.mMainCharacter.mAllce)
            {
                // A red gradient is used when the recommended power exceeds the character's
                // mAllce; a green one when it is equal or lower.
                power_lbl.gradientTop = AFUtil.BuildColor(216, 78, 78, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(132, 40, 30, 255);
            }
            else
            {
                power_lbl.gradientTop = AFUtil.BuildColor(91, 138, 76, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(31, 91, 66, 255);
            }
            // Rewards are built from the config row together with allMaxLayer, the all-time
            // record, not today's layer.
            logic.SetAwardItemList(award_tf.GetComponent<UIGrid>(), logic.GetRewardMsg(data, allMaxLayer));
            // The reset red dot needs resets left and a config row whose _success_next_id is 0.
            restRp_go.SetActive(info.nResetNum > 0 && data._success_next_id == 0);
        }
    }


    #endregion
    #region UI响应事件

    /// <summary>
    /// Handler for "Open_Tower". The param must be an S_C_Brief_Info; otherwise info is null and
    /// the next line throws. The fields are set first, then SetAward (which reads info and
    /// allMaxLayer), then the floors and the sweep button.
    /// </summary>
    void Update_OpenInfo(object param)
    {
        info = param as copy.S_C_Brief_Info;
        allMaxLayer = info.nFinishMaxLayer; // 通关层数
        todayMaxLayer = info.nDailyFinishMaxLayer;//今日通关层数
        // A negative reset count hides the button and its count; a count of zero keeps it visible
        // but grey.
        reset_go.SetActive(info.nResetNum >= 0);
        if (info.nResetNum >= 0)
            resetCount_lbl.text = StringHelper.BuildString(Global.GetTip("M_P_L_10797"),"：", info.nResetNum);

        Global.SetGreyRecursively(reset_go, info.nResetNum == 0);
        sweepParam = info.nSweepParam;
        SetAward(todayMaxLayer);
        SetFloor(todayMaxLayer);
        SetSweep(sweepParam);
    }

    void Result_OneCount(object param)
    {
    }

    void Result_Reset(object param)
    {
    }

    #endregion
    #region 监听事件回调
    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(one_go).onClick = OneClick;
        UIEventListener.Get(challenge_go).onClick = ChallengeClick;
        UIEventListener.Get(rank_go).onClick = RankClick;
        UIEventListener.Get(reset_go).onClick = ResetClick;
    }
    void AddListeners()
    {
        MsgDispatch.AddListener("Open_Tower", Update_OpenInfo);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Open_Tower", Update_OpenInfo);
    }

    public void ResetClick(GameObject go)
    {
        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Reset_Tower(101);
        PlaySound();
    }
    public void HelpClick(GameObject go)
    {
        PlaySound();
        //越级挑战的教学
        logic.ShowHelp(112);
    }


    public void OneClick(GameObject go)
    {
        PlaySound();
        // If the logic check fails, the method returns here and no sweep request is sent.
        if (!logic.CheckCanSweepCopy(allMaxLayer, todayMaxLayer, sweepParam, true))
            return;
        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OneTower(101, 10);

    }

    public void ChallengeClick(GameObject go)
    {
        // Uses the same GetChallengeLayer call on todayMaxLayer as SetFloor, so the layer entered
        // is the one marked on screen.
        ModelManager.Instance.Get<InstanceDungeonViewData>().Send_EnterTower(101,
            logic.GetChallengeLayer(todayMaxLayer, 101));
        PlaySound();
    }
    public void RankClick(GameObject go)
    {
        PlaySound();
        //打开越级挑战排行榜
        SystemOpenUtil.OpenPanel(SystemOpenUtil.SysPanelEnum.PanelID_RankContainer, 111);
    }
    /// <summary>
    /// Shared click sound played by every button handler.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
#endregion
