/*
 * Holds the inspector references for the main arena panel, while the panel's behaviour lives in
 * the hot-loaded ArenaPanelLogic. Awake, OnEnable, Start and OnDestroy each send a message
 * carrying this component, so the logic follows the panel's lifecycle. The panel also subscribes
 * to ArenaPanel_SettingModeShow, which shows or hides the role container. Two static fields are
 * shared outside the panel. FightingIsWin makes Start request the highest historical rank once.
 * selfPanelZ records the panel's depth.
 */
using Arena;
using Zenvetec;
using UnityEngine;
using AllaNor;

public class ArenaPanelData : MonoBehaviour
{
    public GameObject warReportClose_go;
    public GameObject rewardClose_go;
    //角色容器
    public GameObject containerRole_go;
    public UIScrollView reward_sv;
    public GameObject rewardMaskClose_go;
    public GameObject warMaskClose_go;
    public UIScrollView warReport_sv;
    public UILabel changeOneTitle_lbl;
    public UISprite helpBtn_spr;
    public UILabel myRank_lbl;
    public UILabel myFightValue_lbl;
    public UILabel challengeTimes_lbl;
    public GameObject refreshChallengeTimes_go;
    public UISprite rewardPanelClose_spr; //面板关闭按钮
    //排 行 榜
    public UISprite rank_spr;
    //战 斗 记 录
    public UISprite warReport_spr;
    public UISprite warReportRedPoint_spr;
    //领 取 奖 励
    public UISprite reward_spr;
    public UISprite rewardRedPoint_spr;
    //挑 战 商 店
    public UISprite exchange_spr;
    public UISprite exchangeRedPoint_spr;
    //换 一 批
    public UISprite changeOne_spr;
    //返回主界面
    public UISprite backMain_spr;
	//金钱
    public UILabel gold_lbl;
    public UISprite goldIcon_spr;
    //战力
    public Transform power_tf;
    //擂台挑战商店的小红点
    public UISprite ExchangeRed;
    public UISprite GetRewardEffect_Spr;
    //更换挑战目标的名字
    public string[] sprNames1;
    public string[] sprNames2;
    public string[] sprNames3;
    public Transform ChallengeTargetPrefab;
    public UIGrid Grid;
    //战报
    public ArenaWarReport ArenaWarReportFun;
    public UISprite wartPanelBg;
    public Transform warTF;
    //奖励
    public ArenaRewardPanel ArenaRewardPanelFun;
    public UISprite rewardPanelBg;
    public Transform rewardTF;

    /// <summary>
    /// Read and then cleared in Start, so one win triggers at most one rank request.
    /// </summary>
    public static bool FightingIsWin = false;//竞技挑战成功标识
    /// <summary>
    /// 本面板的Z值,在外部要用到此值
    /// </summary>
    public static float selfPanelZ = -1000f;
    public const string panelName = "arenanewpanel";
    public const string systemName = "arena";
    public int buyIsIntoFighting = 0;//购买是否进入战场 0:否 1是

    /// <summary>
    /// Message name subscribed in AddListeners and unsubscribed in RemoveListeners, which Awake and
    /// OnDestroy call as a pair.
    /// </summary>
    public const string ArenaPanel_SettingModeShow = "ArenaPanel_SettingModeShow";

    void AddUIListeners()
    {
        
    }
    void AddListeners()
    {
        MsgDispatch.AddListener(ArenaPanel_SettingModeShow, this.SettingModeShowState);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(ArenaPanel_SettingModeShow, this.SettingModeShowState);
    }
    public void WarReportCloseClick(GameObject go)
    {
    }
    public void RewardCloseClick(GameObject go)
    {
    }
    /// <summary>
    /// 奖励的 mask 关闭面板
    /// </summary>
    public void RewardMaskCloseClick(GameObject go)
    {
    }
    public void WarMaskCloseClick(GameObject go)
    {
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.ArenaPanelLogic");
        //向逻辑脚本发消息
        MsgDispatch.SendMsg("ArenaPanelLogic_Awake", this, true);
        this.AddListeners();

        // An argument of 1 does not match "0", so the role container is shown. OnEnable repeats
        // this call, so every re-enable shows the container again.
        SettingModeShowState(1);
    }
    void OnEnable()
    {
        MsgDispatch.SendMsg("ArenaPanelLogic_OnEnable", this, true);
        SettingModeShowState(1);
    }
	
	void Start()
	{
        //向逻辑脚本发消息
        MsgDispatch.SendMsg("ArenaPanelLogic_Start", this, true);
        //挑战成功,后台通知,重新请求最高历史排名
        if (FightingIsWin)
        {
            LoggerHelper.Debug("竞技==请求最高历史排名");
            // The request goes to the arena system with an empty payload.
            Global.SendLuaMsg(systemName, 108, "");
        }
        // The flag is cleared whether or not a request was sent.
        FightingIsWin = false;
        // Replaces the -1000 default with this panel's actual local z once Start runs.
        selfPanelZ = this.transform.localPosition.z;
        LoggerHelper.Debug("页面Z==111-->"+ this.transform.localPosition.z);

    }
    void OnDestroy()
    {
        MsgDispatch.SendMsg("ArenaPanelLogic_OnDestroy", this, true);
        this.RemoveListeners();
    }
    #region 显示或隐藏角色容器
    /// <summary>
    /// 根据参数显示或隐藏角色容器,参数为"0"时隐藏
    /// </summary>
    private void SettingModeShowState(object param = null)
    {
		// A null argument shows the container. Otherwise the argument's text is compared with "0":
		// an int 0 also becomes "0" and hides it, while any other value shows it.
		if (param == null)
        {
            GameObjectExpand.AFShow(containerRole_go);
            return;
        }

        if (param.ToString() == "0")
        {
            GameObjectExpand.AFHide(containerRole_go);
        }
        else
        {
            GameObjectExpand.AFShow(containerRole_go);
        }
    }

    #endregion

    #region 左侧菜单
    /// <summary>
    /// 左侧菜单点击事件
    /// </summary>
    /// <param name="param"></param>
    private void LeftMenuButtonEvents(object param)
    {
        // The argument is matched on its text. Values other than "1", "2" and "3" fall through and
        // do nothing.
        switch (param.ToString())
        {
            //擂台争霸
            case "1":
                LoggerHelper.Debug("擂台争霸==菜单栏按钮==擂台争霸");
                break;
            //凉莽战场
            case "2":
                LoggerHelper.Debug("擂台争霸==菜单栏按钮==凉莽战场");
                //不调用凉莽 只提示功能开放
                Global.Alert(Global.GetTip("Function_OpenTip"));
                break;
            //飞升之战
            case "3":
                LoggerHelper.Debug("擂台争霸==菜单栏按钮==飞升之战");
                //不调用飞升之战, 只提示功能开放
                Global.Alert(Global.GetTip("Function_OpenTip"));
                break;
        }
    }
    /// <summary>
    /// 刷新高亮状态
    /// </summary>
    /// <param name="msgInfo"></param>
    private void RefreshLeftMenuButtonState(string msgInfo)
    {
        switch (msgInfo)
        {
            //擂台争霸
            case "1":

                break;
            //凉莽战场
            case "2":

                break;
            //飞升之战
            case "3":

                break;
        }
    }
    #endregion
}
