/*
 * Runs the peak-fight (peakedness_fight) panel. Awake registers four message handlers and
 * OnDestroy removes them. Each time the panel is enabled it asks the Lua module for data, and the
 * replies fill the score, win count, first-win box, matching countdown and matched-player slots.
 * Button clicks send sign-up, cancel, invite and claim requests. The shared field rewardType is
 * set by the panel-info and first-win replies and read by RefreshBaoXiangType and GetReaward.
 * Loaded UI effects are cached by name in allEffectObjs, then moved, shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;  
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using AllaNor;

public class DianFengPanelData : MonoBehaviour
{
    public Transform matchEffectParent_tf;
    //活动时间
    public UILabel time_lbl;
    public GameObject mDownPanel;
    public Transform mContent;
    public UILabel Button_Label;
    public GameObject mMatchingPanel;
    public UILabel mEnterText, mMacth;
    public UISprite mMacthSpr;
    public UILabel jifenNum_lbl, victorynum_lbl;
    public AwardObjView AwardObj_go;
    public UISprite redPoint_spr;
    public Transform ItemList;
    public UIGrid ItemParent;
    public GameObject matchPlayerItem_pref;
    public GameObject piPaiPanel;
    public UIPanel pipeiUIPanel;
    public UIPanel MainUIPanel;
    /// <summary>
    /// Replaced by the list in each sign-up player reply and used only to lay out the
    /// matched-player slots.
    /// </summary>
    private List<PeakednessFight.sSignUpPlayerInfo> PlayerInfoList = new List<PeakednessFight.sSignUpPlayerInfo>();
    /// <summary>
    /// Read only by Animation, which tweens its items in index order.
    /// </summary>
    private List<DianFengItemData> RoleItemList = new List<DianFengItemData>();
    /// <summary>
    /// Cleared and refilled on every RankAwardClick, and the same list instances go to the rank
    /// award panel.
    /// </summary>
    private List<string> rankNameList = new List<string>();
    private List<int> rankAwardList = new List<int>();

    /// <summary>
    /// This coroutine runs on Global.uiMsgReceive rather than on this component, so it must be
    /// stopped through that object and keeps running while this panel is hidden.
    /// </summary>
    private Coroutine matchingCor;

    //创建玩家的默认数据 
    public List<UIGrid> mLeftList;     //左边的玩家列表
    public List<UIGrid> mRightList;    //右边的玩家列表
    public UISprite yiliqu_spr;//已经领取

    public Transform boxEffectTf;
    public Transform matchEffectTf;

    /// <summary>
    /// Keyed by effect name. An entry is added only when an asynchronous load finishes, so a name
    /// can be missing while its load is still in progress.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    public const string boxEffectName = "guanduzhanchang_baoxiang_effect";
    public const string piPeiEffectName = "guanduzhanchang_pipei_effect";


    private int rewardType = 0;//0 不可领取 1 可领取 2已领取
    public bool loadMatchEffect;//加载匹配
    /// <summary>
    /// Makes sure the first-win award preview data is parsed and set only on the first click of
    /// GetReaward.
    /// </summary>
    public bool isHave = false; //是否已经领取第一次
    // Use this for initialization 
    void Awake()
    {
        // Handlers are registered in Awake and removed in OnDestroy rather than in
        // OnEnable/OnDisable, so replies still reach this panel while it is disabled.
        MsgDispatch.AddListener("DianFengPanelData_UpdateSignUpPlayerInfo", UpdateSignUpPlayerInfo);
        MsgDispatch.AddListener("DianFengPanelData_UpdateSignUpStatus", UpdateSignUpStatus);
        MsgDispatch.AddListener("DianFengPanelData_OpenPanel", OpenPanelInfo);
        MsgDispatch.AddListener("DianFengPanelData_FirstState", UpdatePanelInfo);
    }
    private void OnEnable()
    {
        // Runs on every show: sends request 107 with an empty payload and hides any award preview
        // left open by GetReaward.
        Global.SendLuaMsg("peakedness_fight", 107, "");
        GameObjectExpand.AFHide(AwardObj_go.gameObject);
    }
    void OnDestroy()
    {
        MsgDispatch.RemoveListener("DianFengPanelData_UpdateSignUpPlayerInfo", UpdateSignUpPlayerInfo);
        MsgDispatch.RemoveListener("DianFengPanelData_UpdateSignUpStatus", UpdateSignUpStatus);
        MsgDispatch.RemoveListener("DianFengPanelData_OpenPanel", OpenPanelInfo);
        MsgDispatch.RemoveListener("DianFengPanelData_FirstState", UpdatePanelInfo);
    }

    void Start()
    {
        LoadJson();
        if (loadMatchEffect)
            LoadEffect();
        // Keeps the match-found panel drawn 100 depth levels above the main panel.
        pipeiUIPanel.depth = MainUIPanel.depth + 100;
    }
    /// 点击匹配按钮
    public void Match_Click()
    {
        // A player in a team only sees a confirm dialog whose right button disbands the team. No
        // sign-up is sent in that branch, so the player must click again afterwards.
        if (InterMsg.InterGroupMember.hasTeam())
        {
            TipParam tip = new TipParam();
            tip.Text = Global.GetTip("TIP_MATCHING_QUIT_TEAM");
            tip.RCallBack = Dissolve;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, false);
        }
        else
        {
            var req = new PeakednessFight.Msg_C2S_SignUp();
            Global.SendLuaMsg("peakedness_fight", 101, req);
        }
    }
    /// 点击取消按钮
    public void QuitMatching()
    {
        OpenTips();
    }
    //巅峰规则
    public void DespPanel()
    {
        Global.ShowHelp(57);
    }
    /// 点击召集按钮
    public void Call_Click()
    {
        var req = new PeakednessFight.Msg_C2S_QuickInvite();
        Global.SendLuaMsg("peakedness_fight", 106, req);
    }
    /// 打开界面信息
    private void OpenPanelInfo(object param)
    {
        if (param != null)
        {
            var info = param as PeakednessFight.Msg_S2C_PanelInfo;
            // Shows the earned score over the limit from config row 1, for example 40 earned with
            // a limit of 200 gives "40/200".
            jifenNum_lbl.text = info.nGetPrestige.ToString() + "/" + JsonDB.Get_peakedness_fight_configDB(1)._get_prestige_limit.ToString();
            victorynum_lbl.text = info.nWinTimes.ToString();
            rewardType = info.nFirstWinState;
            RefreshBaoXiangType();
        }
    }
    /// 更新首胜奖励状态
    private void UpdatePanelInfo(object param)
    {
        if (param != null)
        {
            var info = param as PeakednessFight.Msg_S2C_GetFirstWinAwardResult;
            rewardType = info.nFirstWinState;
            RefreshBaoXiangType();
        }
    }
    private void UpdateSignUpPlayerInfo(object param)
    {
        // The direct cast comes before the null check, so a null param casts to null and the whole
        // body is skipped.
        var info = (PeakednessFight.Msg_S2C_GetSignUpPlayerInfo)param;
        if (param != null)
        {
            HideEffect(piPeiEffectName);
            GameObjectExpand.AFHide(mMatchingPanel);
            GameObjectExpand.AFShow(piPaiPanel);
            GameObjectExpand.AFHide(mDownPanel);
            // EnterTime(5) shows 5, 4, 3, 2, 1, 0, which is six labels about one second apart.
            StartCoroutine(EnterTime(5));
            PlayerInfoList = info.lstSignUpPlayerInfo;
            int leftId = 0;
            int rightId = 0;
            for (int i = 0; i < PlayerInfoList.Count; i++)
            {
                // Players alternate sides. With 6 players, indexes 0, 2, 4 go to left slots 0, 1,
                // 2 and indexes 1, 3, 5 go to right slots 0, 1, 2. The false/true flag passed to
                // Init marks the side.
                if (i % 2 == 0)
                {
                    MatchPlayerItemData data = Global.AddWidget<MatchPlayerItemData>(mLeftList[leftId].transform, matchPlayerItem_pref);
                    data.Init(Global.GetPlayerHeadIconName(PlayerInfoList[i].nHeadIcon, PlayerInfoList[i].gender, PlayerInfoList[i].nJob),
                    Global.GetPlayerHeadIconBgName(PlayerInfoList[i].nHeadBackground),
                    PlayerInfoList[i].strName,
                    false, Global.GetJobInfo((int)PlayerInfoList[i].nJob + ""));
                    leftId++;
                }
                else
                {
                    MatchPlayerItemData data = Global.AddWidget<MatchPlayerItemData>(mRightList[rightId].transform, matchPlayerItem_pref);
                    data.Init(Global.GetPlayerHeadIconName(PlayerInfoList[i].nHeadIcon, PlayerInfoList[i].gender, PlayerInfoList[i].nJob),
                    Global.GetPlayerHeadIconBgName(PlayerInfoList[i].nHeadBackground),
                    PlayerInfoList[i].strName,
                    true, Global.GetJobInfo((int)PlayerInfoList[i].nJob + ""));
                    rightId++;
                }
            }
        }
    }
    private void UpdateSignUpStatus(object param)
    {
        var info = (PeakednessFight.Msg_S2C_SignUpStatus)param;
        if (info != null)
        {
            // Status 1 shows the matching panel and effect, then restarts a 30-second countdown.
            // The previous countdown is stopped first so only one updates the labels. Status -1
            // only shows an alert.
            if (info.nStatus == 1)//开始匹配
            {
                GameObjectExpand.AFShow(mMatchingPanel);
                LoadEffect(piPeiEffectName, matchEffectTf);
                if (matchingCor != null)
                    Global.uiMsgReceive.StopCoroutine(matchingCor);
                matchingCor = Global.uiMsgReceive.StartCoroutine(MatchingCountDown(30f));
            }
            else if (info.nStatus == -1)
            {
                Global.Alert(Global.GetTip("TIP_MATCH_OVER"));
            }
        }
    }

    //打开提示框
    private void OpenTips()
    {
        // The effect and matching panel are hidden at once, before the player answers. The left
        // button brings them back through Cancel_Stop_Match, and the right button sends the cancel
        // through Stop_Match.
        TipParam tip = new TipParam();
        tip.Text = Global.GetTip("TIP_STOP_MATCHING");
        tip.LCallBack = Cancel_Stop_Match;
        tip.RCallBack = Stop_Match;
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tip, false);
        HideEffect(piPeiEffectName);
        GameObjectExpand.AFHide(mMatchingPanel);
       
    }
    private void Stop_Match()
    {
        var req = new PeakednessFight.Msg_C2S_CancelSignUp();
        Global.SendLuaMsg("peakedness_fight", 102, req);
        HideEffect(piPeiEffectName);
        GameObjectExpand.AFHide(mMatchingPanel);
        if (matchingCor != null)
            Global.uiMsgReceive.StopCoroutine(matchingCor);
    }
    private void Cancel_Stop_Match()
    {
        GameObjectExpand.AFShow(mMatchingPanel);
        // This restores only the visuals. The countdown coroutine was never stopped here, so it
        // has kept running on uiMsgReceive.
        LoadEffect(piPeiEffectName, matchEffectTf);
    }
    private void Dissolve()
    {
        Global.mInterClient.GroupDisband();
    }




    /// <summary>
    /// Integer division pairs the items: item i moves to (-(i/2)*34, -(i/2)*94). Items 2 and 3 both
    /// go to (-34, -94). A new 0.2-second tween starts every 0.1 seconds.
    /// </summary>
    IEnumerator Animation()
    {
        for (int i = 0; i < RoleItemList.Count; i++)
        {
            if (i % 2 == 0)
                RoleItemList[i].transform.DOLocalMove(new Vector3(-i / 2 * 34, -i / 2 * 94, 0f), 0.2f).SetEase(Ease.Linear);
            else
                RoleItemList[i].transform.DOLocalMove(new Vector3(-i / 2 * 34, -i / 2 * 94, 0f), 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
        }

    }

    /// <summary>
    /// 进入比赛倒计时
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator EnterTime(int time)
    {
        // The loop includes zero, so the countdown ends by showing 0 before the coroutine
        // finishes.
        while (time >= 0)
        {
            mEnterText.text = Global.GetTip("TIP_ENTER_MATCH_COUNTDOWN",time);
            yield return new WaitForSeconds(1);
            time--;
        }
    }
    /// <summary>
    /// 匹配倒计时
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator MatchingCountDown(float time)
    {
        float currentTime = 0;
        // Updates every frame. The label shows the remaining time rounded up, and the fill drops
        // from 1 toward 0. For example, after 12.3 s of 30 the label shows 18 and the fill is
        // about 0.59.
        while (time > currentTime)
        {
            mMacth.text = Global.GetTip("D_D_S_J", Mathf.Ceil(time - currentTime));
            mMacthSpr.fillAmount = (time - currentTime) / time;
            currentTime += Time.deltaTime;
            // Yielding 0 waits a single frame.
            yield return 0;
        }
        mMacth.text = Global.GetTip("MatchEnding");
    }



    //加载
    void LoadJson()
    {
        // Any exception is only logged. If reading the config or CreateReward throws, SetTime is
        // skipped and the time label keeps its previous text.
        try
        {
            int awardsFront = JsonDB.Get_peakedness_fight_configDB(1)._awards_front;
            CreateReward(awardsFront);

            SetTime();
        }
        catch (System.Exception ex)
        {
            Global.AFDebug(ex.Message);
        }
    }



    /// <summary>
    /// 加载特效
    /// </summary>
    private void LoadEffect()
    {
    }

    //奖励
    void CreateReward(int rewardData)
    {
    }

    void SetTime()
    {
        time_lbl.text = "";
        // Uses the first bigdeal entry with activity 30 in dictionary enumeration order. If none
        // matches, the label stays empty.
        foreach (bigdealDB b in JsonDB.bigdealDBDict.Values)
        {
            if (b._activityID == 30)
            {
                time_lbl.text = b._time;
                return;
            }
        }
    }

    /// <summary>
    /// 加载UI特效
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    private void LoadEffect(string effectName = "", Transform effTran = null, bool resetIs = false)
    {
        // A null parent makes this do nothing. A cached effect is reparented with its local
        // transform kept, then zeroed and shown again. Otherwise a load is requested and the
        // effect is cached when it arrives. resetIs also zeroes the first child's local position.
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                {
                    allEffectObjs[effectName].transform.GetChild(0).transform.localPosition = Vector3.zero;
                }
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam effParam = new UIEffectParam();
                effParam.effectName = effectName;
                effParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                effParam.parentTf = effTran;
                effParam.loadDoneAction = (GameObject go) =>
                {
                    // If two loads of the same name finish, only the first GameObject is cached
                    // and later calls never reach the second.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                        if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                        {
                            allEffectObjs[effectName].transform.GetChild(0).transform.localPosition = Vector3.zero;
                        }
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(effParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// 隐藏特效
    /// </summary>
    /// <param name="effectName"></param>
    private void HideEffect(string effectName = "")
    {
        // An effect whose load has not finished yet is not in the cache, so it cannot be hidden
        // here.
        if (allEffectObjs.ContainsKey(effectName))
        {
            GameObjectExpand.AFHide(allEffectObjs[effectName]);
        }
    }

    /// <summary>
    /// 隐藏所有特效
    /// </summary>
    private void HideAllEffect()
    {
        // The values are copied into a list before the loop runs.
        List<GameObject> objs = new List<GameObject>(allEffectObjs.Values);

        for (int i = 0; i < objs.Count; i++)
        {
            GameObjectExpand.AFHide(objs[i]);
        }
    }
    public void ShopBtnClick(GameObject go)
    {
        
    }
    public void BgClick(GameObject go)
    {
        
    }
    // 跳转至排名奖励
    public void RankAwardClick()
    {
        // The lists are cleared first so repeated clicks do not add the rank entries twice.
        rankNameList.Clear();
        rankAwardList.Clear();
        foreach (peakedness_fight_rank_awardDB item in JsonDB.peakedness_fight_rank_awardDBDict.Values)
        {
            rankNameList.Add(item._rank.ToString());
            rankAwardList.Add(item._awards_front);
        }
        Dictionary<string, object> tempDic = new Dictionary<string, object>();
        tempDic.Add("rankNameList", rankNameList);
        tempDic.Add("rankAwardList", rankAwardList);
        UIManager.GetInstance().Open("rankawardpanel", tempDic);
       
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ToShop()
    {
        SystemOpenUtil.OpenPanel(1044, 5);//商城
    }
    /// 刷新宝箱类型
    private void RefreshBaoXiangType()
    {
        // 0 shows neither the red point nor the claimed mark and hides the box effect. 1 shows the
        // red point and loads the box effect. 2 shows the claimed mark. Any other value leaves the
        // UI unchanged.
        switch (rewardType)
        {
            case 0:
                {
                    GameObjectExpand.AFHide(redPoint_spr.gameObject);
                    GameObjectExpand.AFHide(yiliqu_spr.gameObject);
                    HideEffect(boxEffectName);
                    break;
                }
            case 1:
                {
                    GameObjectExpand.AFShow(redPoint_spr.gameObject);
                    GameObjectExpand.AFHide(yiliqu_spr.gameObject);
                    LoadEffect(boxEffectName, boxEffectTf, true);
                    break;
                }
            case 2:
                {
                    GameObjectExpand.AFHide(redPoint_spr.gameObject);
                    GameObjectExpand.AFShow(yiliqu_spr.gameObject);
                    HideEffect(boxEffectName);
                    break;
                }
        }
    }

    /// 点击领取按钮
    public void GetReaward()
    {
        // State 0 opens a preview of the first-win award, state 1 sends claim request 108, and
        // state 2 only shows an alert.
        if (rewardType == 0)
        {
            GameObjectExpand.AFShow(AwardObj_go.gameObject);
            if (!isHave)
            {
                // The config string is split on '*' and the second part is used, so "x*y" passes
                // "y". With no '*' there is only one part, SetData is skipped, and isHave is still
                // set.
                var rewared = JsonDB.Get_peakedness_fight_configDB(1)._first_win_awards.Split('*');
                if (rewared.Length >= 2)
                    AwardObj_go.SetData(rewared[1], null);
                isHave = true;
            }
        }
        else if (rewardType == 1)
        {
            Global.SendLuaMsg("peakedness_fight", 108, "");
        }
        else if (rewardType == 2)
        {
            Global.Alert(Global.GetTip("TIP_VIPLEGEND_TIP2"), false, null);
        }
    }
}
