/*
 * Drives a two-page recruitment panel: page 1 (left) and page 2 (right) each have a single and a
 * five-times button. Panel data is an S_C_RecruitPanel whose nodes carry nType 1 or 2. It arrives
 * through Init or the refreshShowInfo_ZM / refreshFreeInfo_ZM messages and fills the cost labels
 * from HeroRecruitRuleDB consume strings, the remaining-count tips and the free-use state. Update
 * ticks one countdown per page every frame, recomputes whether a free use is available and redraws
 * both pages and the tab red dots. Button clicks check the remaining count, parse the stored cost
 * strings, save the choice in static fields and send a recruit request through XiaKePanelLogic.
 * Message listeners are added in Awake and removed in OnDestroy, and Start requests the panel
 * data.
 */
using hero;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using DG.Tweening;

public class XiaKeZhaoMuPanelView : CustomBehavior
{
    public GameObject rightBtnRp_go;
    //选择按钮小红点
    public GameObject leftBtnRp_go;
    //选择按钮小红点
    public GameObject right_go;

    public GameObject left_go;

    public GameObject contentLeft_go;
    //免费提示
    public GameObject costInfo2_go;
    //消费信息
    public GameObject zhaoMu2_go;
    //消费信息
    public UILabel zhaoMuBtn2_lbl;
    //召唤按钮信息文本
    public UILabel tip1_lbl;
    //10次召唤可获得......
    public GameObject costInfo1_go;
    //消费信息
    public UILabel freeTimes1_lbl;
    //免费次数
    public UILabel zhaoMuBtn1_lbl;
    //召唤一次按钮文本
    public UISprite zhaoMuRp1_spr;
    //召唤一次按钮小红点 
    public UILabel freeTimer1_lbl;
    //免费时间显示文本
    public GameObject contentRight_go;
    //提示.........
    public UILabel freeTimes3_lbl;
    //免费次数
    public GameObject costInfo3_go;
    //消费信息
    public GameObject zhaoMu3_go;
    //消费信息
    public UILabel zhaoMuBtn3_lbl;
    //按钮信息文本
    public UISprite zhaoMuRp3_spr;
    //召唤按钮小红点
    public UILabel freeTimer3_lbl;
    //免费时间文本显示
    public GameObject costInfo4_go;
    //消费信息
    public GameObject zhaoMu4_go;
    //消费信息
    public UILabel zhaoMuBtn4_lbl;
    //召唤按钮信息
    public UILabel tip2_lbl;
    //10次披仿可获得......
    public GameObject gou_go;
    //点勾点钩
    public UISprite gouIcon_spr;
    //点勾图片
    public UILabel left_Info2_lbl;
    //10次召唤提示
    public UILabel rightInfo2_lbl;
    //10次拜访提示
    public UISprite goldIcon1_spr;
    //一次召唤材料图片
    public UILabel costGold1_lbl;
    //一次召唤材料数量
    public UISprite goldIcon2_spr;
    //10次召唤材料图片
    public GameObject zhaoMu5_go;

    public GameObject zhaoMu1_go;

    public UILabel costGold2_lbl;
    //10次召唤材料数量
    public UILabel zhaoMuTip_lbl;
    //提示剩余召唤次数
    public UISprite goldIcon3_spr;
    //一次拜访图片
    public UILabel costGold3_lbl;
    //一次拜访材料数量
    public GameObject baiFang5_go;

    public GameObject baiFang1_go;

    public UISprite goldIcon4_spr;
    //10次拜访图片
    public UILabel costGold4_lbl;
    //10次拜访材料数量
    public UILabel baiFangTip_lbl;
    //提示剩余拜访次数

    public static bool openIs = false;
    /// <summary>
    /// Set to true by each of the four recruit click handlers just before the request is sent;
    /// nothing in this class resets it.
    /// </summary>
    public static bool zhaoMuIs = false;

    //确认弹框之后会再跳转购买界面,这里保存一下,避免数据混乱
    public static string curSelect_GoldId;
    public static int curSelect_GoldNum;
    public static string curSelect_Desc;
    /// <summary>
    /// curSelect_Type is 1 for the left page and 2 for the right page, and curSelect_Num is 1 or 5.
    /// All of these statics are written only by the click handlers.
    /// </summary>
    public static int curSelect_Type;
    public static int curSelect_Num;
    public static int curSelect_MsgId;

    /// <summary>
    /// Raw cost strings taken from the consume entries: 1 and 2 are the left page's single and
    /// five-times costs, 3 and 4 the right page's. While they are still empty, int.TryParse fails
    /// and the matching click does nothing.
    /// </summary>
    private string goldId_1 = "";
    private string goldNum_1 = "";
    private string goldId_2 = "";
    private string goldNum_2 = "";
    private string goldId_3 = "";
    private string goldNum_3 = "";
    private string goldId_4 = "";
    private string goldNum_4 = "";

    /// <summary>
    /// Message names under which RefreshPanelShowInfo and RefreshFreeInfo are registered in
    /// AddListeners.
    /// </summary>
    public const string refreshShowInfo_ZM = "refreshShowInfo_ZM";
    public const string refreshFreeInfo_ZM = "refreshFreeInfo_ZM";

    /// <summary>
    /// Filled lazily by GetPanelLogic; read it only through that method.
    /// </summary>
    private LogicLibrary.XiaKePanelLogic panelLogic;
    //界面逻辑类

    private RecruitPanelNode recruitPanelNode_ZM;
    //招募数据
    private RecruitPanelNode recruitPanelNode_BF;
    //拜访数据
    private int curShowIndex = 1;
    //当前显示的界面 1.召唤 2.拜访

    private float _timeL = 0.0f;
    //免费倒计时时间,这里是以秒为单位
    private float _timerL = 0f;
    //计时器
    private int _freeCountTimesL = 0;
    //免费次数
    private bool _bFreeL = false;

    /// <summary>
    /// Right-page counterparts of the four left-page fields above, driven by StartTimer2.
    /// </summary>
    private float _timeR = 0.0f;
    //免费倒计时时间,这里是以秒为单位
    private float _timerR = 0f;
    //计时器
    private int _freeCountTimesR = 0;
    //免费次数
    private bool _bFreeR = false;

    /// <summary>
    /// Every page switch goes through this setter, so the tab red dots are redrawn whenever the
    /// index changes.
    /// </summary>
    public int GetCurShowIndex
    {
        get { return curShowIndex; }
        set
        {
            curShowIndex = value;
            RefreshChangeBtnRpShowState();
        }
    }

    //刷新面板显示信息.
    private void RefreshPanelShowInfo(object param)
    {
        // Init and the message handlers can pass null; without data, the labels keep their current
        // values.
        if (param == null)
        {
            return;
        }

        // Any exception below is swallowed, for example a null list, a consume entry with fewer
        // than three fields or a missing rule. In that case RefreshFreeInfo at the end is skipped
        // as well.
        try
        {
            // The 'as' cast yields null for any other parameter type, so reading .list then throws
            // and the exception is caught below.
            List<RecruitPanelNode> list = (param as hero.S_C_RecruitPanel).list;

            for (int i = 0; i < list.Count; i++)
            {
                RecruitPanelNode node = list[i];
                // Type 1 feeds the left page and type 2 the right page; nodes of any other type
                // are ignored.
                switch (node.nType)
                {
                    case 1:
                        this.recruitPanelNode_ZM = node;

                        HeroRecruitRuleDB ruleDB = JsonDB.Get_HeroRecruitRuleDB(1);
                        // Each consume entry is split on ';'. Its second field is used both as the
                        // sprite name and as the cost item id, and its third field is the amount.
                        // The first field is not read.
                        var goldInfo_ZM = ruleDB._consume[0].Split(';');
                        goldIcon1_spr.spriteName = goldInfo_ZM[1];
                        costGold1_lbl.text = goldInfo_ZM[2];
                        this.goldId_1 = goldInfo_ZM[1];
                        this.goldNum_1 = goldInfo_ZM[2];

                        // The second consume entry is the five-times cost, which ZhaoMu5Click
                        // later reads through goldId_2 and goldNum_2.
                        var goldInfo_ZM2 = ruleDB._consume[1].Split(';');
                        goldIcon2_spr.spriteName = goldInfo_ZM2[1];
                        costGold2_lbl.text = goldInfo_ZM2[2];

                        this.goldId_2 = goldInfo_ZM2[1];
                        this.goldNum_2 = goldInfo_ZM2[2];

                        GetPanelLogic().MyDebugLog("刷新招募页面数据==招募剩余次数==" + node.nRemainCnt);

                        this.zhaoMuTip_lbl.text = Global.GetTip("Xk_ZhaoMu_RemainTimesTip", node.nRemainCnt);
                        break;
                    case 2:
                        this.recruitPanelNode_BF = node;
                        HeroRecruitRuleDB ruleDB_BF = JsonDB.Get_HeroRecruitRuleDB(2);
                        var goldInfo_BF = ruleDB_BF._consume[0].Split(';');
                        goldIcon3_spr.spriteName = goldInfo_BF[1];
                        costGold3_lbl.text = goldInfo_BF[2];
                        this.goldId_3 = goldInfo_BF[1];
                        this.goldNum_3 = goldInfo_BF[2];

                        var goldInfo_BF2 = ruleDB_BF._consume[1].Split(';');
                        goldIcon4_spr.spriteName = goldInfo_BF2[1];
                        costGold4_lbl.text = goldInfo_BF2[2];

                        this.goldId_4 = goldInfo_BF2[1];
                        this.goldNum_4 = goldInfo_BF2[2];

                        GetPanelLogic().MyDebugLog("刷新招募页面数据==拜访剩余次数==" + node.nRemainCnt);
                        this.baiFangTip_lbl.text = Global.GetTip("Xk_ZhaoMu_RemainTimesTip", node.nRemainCnt);
                        break;
                }
            }

            // The same data also updates the free-use state, so one message refreshes costs,
            // counts and free timers together.
            RefreshFreeInfo(param);
        }
        catch
        {

        }
    }

    private void AddUIListeners()
    {
        // Only these seven buttons are wired here; CloseClick and ZhaoMu2Click through
        // ZhaoMu4Click are public but are not attached by this class.
        UIEventListener.Get(zhaoMu5_go).onClick = ZhaoMu5Click;
        UIEventListener.Get(zhaoMu1_go).onClick = ZhaoMu1Click;
        UIEventListener.Get(baiFang5_go).onClick = BaiFang5Click;
        UIEventListener.Get(baiFang1_go).onClick = BaiFang1Click;
        UIEventListener.Get(gou_go).onClick = GouClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
    }

    private void AddListeners()
    {
        // Registered in Awake rather than Start, so messages sent between Awake and Start still
        // arrive. RemoveListeners must pass the same handlers to detach them.
        MsgDispatch.AddListener(refreshShowInfo_ZM, RefreshPanelShowInfo);
        MsgDispatch.AddListener(refreshFreeInfo_ZM, RefreshFreeInfo);
        MsgDispatch.AddListener("XiaKe_RefreshGouAnimState", RefreshGouAnimState);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(refreshShowInfo_ZM, RefreshPanelShowInfo);
        MsgDispatch.RemoveListener(refreshFreeInfo_ZM, RefreshFreeInfo);
        MsgDispatch.RemoveListener("XiaKe_RefreshGouAnimState", RefreshGouAnimState);
    }

    // Use this for initialization
    void Awake()
    {
        AddListeners();
    }

    // Use this for initialization
    void Start()
    {
        openIs = true;
        // The left and right soul-gain tips use one tip key but the _heroSoulNum values of rules 1
        // and 2.
        HeroRecruitRuleDB ruleDB_ZM = JsonDB.Get_HeroRecruitRuleDB(1);
        left_Info2_lbl.text = Global.GetTip("XK_ZhaoMuGetTip_3",ruleDB_ZM._heroSoulNum);

        HeroRecruitRuleDB ruleDB_BF = JsonDB.Get_HeroRecruitRuleDB(2);
        rightInfo2_lbl.text = Global.GetTip("XK_ZhaoMuGetTip_3", ruleDB_BF._heroSoulNum);

        // Asks the panel logic for panel data; the null arguments carry no recruit type or count.
        GetPanelLogic().SendMsg((int)RecruitOpType.RecruitOpType_GetRecruitPanel, null, null);

        AddUIListeners();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs the countdowns and the red-dot refresh every frame.
        StartTimer();
    }

    void OnDestroy()
    {
        openIs = false;
        RemoveListeners();
    }

    public override void Init(object param = null)
    {
        // param is expected to be the same S_C_RecruitPanel the message handlers take.
        // RefreshPanelShowInfo already calls RefreshFreeInfo itself, so free-use state is
        // processed twice here.
        RefreshPanelShowInfo(param);
        RefreshFreeInfo(param);
        // Each Init clears the check-mark flag and hides its icon.
        GetPanelLogic().GetGouAnimState = false;
        RefreshGouAnimState();
    }

    /// <summary>
    /// Builds a confirm dialog whose right button runs OpenChongZhi and sends it out as a
    /// PUBCONFIRMWINDOWS message.
    /// </summary>
    private void GoldNotEnoughTip(int goldId)
    {
        TipParam tipParam = new TipParam();
        tipParam.LButtonFont = Global.GetTip("C_cancel2");
        tipParam.Text = Global.GetTip("XZ_ZM_MoneyNoEnoughTip");
        tipParam.RButtonFont = Global.GetTip("B_S_P_3");///拜访兑换物
        tipParam.RCallBack = OpenChongZhi;

        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
    }

    private void OpenChongZhi()
    {
        SystemOpenUtil.OpenPanel(1108, 2);
    }
    private void RefreshGouAnimState(object param = null)
    {
        // GouClick only flips the flag. The icon follows it only when this method runs, on Init or
        // on the XiaKe_RefreshGouAnimState message.
        gouIcon_spr.gameObject.SetActive(GetPanelLogic().GetGouAnimState);
    }

    private LogicLibrary.XiaKePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            // Fetched once from ModelManager and cached in panelLogic.
            panelLogic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        }
        return panelLogic;
    }

    private void RightClickEvent()
    {
        // Pages are switched by scaling them to 0 or 1 rather than deactivating them, so both stay
        // active and keep receiving updates.
        TransformExpand.AFSetScaleAll(contentLeft_go.transform, 0);
        TransformExpand.AFSetScaleAll(contentRight_go.transform, 1);
    }

    private void LeftClickEvent()
    {
        TransformExpand.AFSetScaleAll(contentLeft_go.transform, 1);
        TransformExpand.AFSetScaleAll(contentRight_go.transform, 0);
    }

    private void RefreshFreeInfo(object param)
    {
        if (param == null)
        {
            return;
        }

        // Unlike RefreshPanelShowInfo, this method has no try block, so a wrong parameter type
        // throws out of here.
        List<RecruitPanelNode> list = (param as hero.S_C_RecruitPanel).list;

        for (int i = 0; i < list.Count; i++)
        {
            RecruitPanelNode node = list[i];
            switch (node.nType)
            {
                case 1:
                    // A page is free only when free uses remain and no countdown is running. For
                    // example, nFreeCnt 2 with nTime 0 is free; nFreeCnt 2 with nTime 300 is not
                    // free, and the page shows a 300-second countdown.
                    this._timeL = node.nTime;
                    LoggerHelper.Debug("山海经==1==计时=="+ _timeL);
                    this._freeCountTimesL = node.nFreeCnt;
                    if (this._freeCountTimesL > 0 && this._timeL <= 0)
                    {
                        this._bFreeL = true;
                    }
                    else
                    {
                        this._bFreeL = false;
                    }
                    break;
                case 2:
                    this._timeR = node.nTime;
                    LoggerHelper.Debug("山海经==2==计时==" + _timeR);
                    this._freeCountTimesR = node.nFreeCnt;
                    if (this._freeCountTimesR > 0 && this._timeR <= 0)
                    {
                        this._bFreeR = true;
                    }
                    else
                    {
                        this._bFreeR = false;
                    }
                    break;
            }
        }

        InitFreeShow();
    }

    /// <summary>
    /// Redraws both pages from the free flags and timers. It is also called from StartTimer1 and
    /// StartTimer2 on every frame in which a countdown runs.
    /// </summary>
    private void InitFreeShow()
    {
        if (this._bFreeL)
        {
            // In the free state, any leftover countdown is zeroed so the timers stop calling back
            // into this method.
            _timeL = 0.0f;
            costInfo1_go.SetActive(false);
            freeTimes1_lbl.text = Global.GetTip("P&B_F_P&1", _freeCountTimesL);
            zhaoMuBtn1_lbl.text = Global.GetTip("S_S_U_P_3");
            freeTimer1_lbl.text = "";
            zhaoMuRp1_spr.gameObject.SetActive(true);
        }
        else
        {
            costInfo1_go.SetActive(true);
            freeTimes1_lbl.text = "";
            // Paid state: the cost is shown, the free count and red dot are hidden, and the timer
            // label shows the countdown via tip U_P_D_11747 with empty first and third arguments.
            zhaoMuBtn1_lbl.text = Global.GetTip("P&X_K_Z_M_P&3");

            string time = TimeFormatHelper.Second2Display((int)_timeL);
            freeTimer1_lbl.text = Global.GetTip("U_P_D_11747", "", time,"");
            zhaoMuRp1_spr.gameObject.SetActive(false);
            // With no countdown and no free uses left, nothing is pending, so the timer text is
            // blanked instead of showing zero.
            if (_timeL <= 0f && _freeCountTimesL <= 0)
            {
                freeTimer1_lbl.text = "";
            }
        }

        if(this._bFreeR)
        {
            _timeR = 0.0f;
            costInfo3_go.SetActive(false);
            freeTimes3_lbl.text = Global.GetTip("P&B_F_P&1", _freeCountTimesR);
            zhaoMuBtn3_lbl.text = Global.GetTip("S_S_U_P_3");
            freeTimer3_lbl.text = "";
            zhaoMuRp3_spr.gameObject.SetActive(true);
        }
        else
        {
            costInfo3_go.SetActive(true);
            freeTimes3_lbl.text = "";
            zhaoMuBtn3_lbl.text = Global.GetTip("P&X_K_Z_M_P&8");

            string timeR = TimeFormatHelper.Second2Display((int)_timeR);
            freeTimer3_lbl.text = Global.GetTip("U_P_D_11747", "", timeR, "");
            zhaoMuRp3_spr.gameObject.SetActive(false);
            if (_timeR <= 0f && _freeCountTimesR <= 0)
            {
                freeTimer3_lbl.text = "";
            }
        }

        // The tab red dots depend on the free flags just drawn, so they are refreshed last.
        RefreshChangeBtnRpShowState();
    }

    private void StartTimer()
    {
        StartTimer1();
        StartTimer2();
        // Red dots are recomputed every frame, after both timers have updated their free flags.
        RefreshChangeBtnRpShowState();
    }

    private void StartTimer1()
    {
        // deltaTime is added up, and once it reaches 1 the accumulator resets to 0 and one second
        // is taken off, dropping any remainder. For example, with _timeL 2 and 0.4 s frames, the
        // third frame reaches 1.2, resets to 0 and leaves _timeL at 1.
        if (this._timeL > 0)
        {
            _timerL += Time.deltaTime;
            if (_timerL >= 1)
            {
                _timerL = 0.0f;
                _timeL -= 1.0f;
            }

            // The display truncates with (int), so 0.5 left is shown as 0.
            string time = TimeFormatHelper.Second2Display((int)_timeL);
            freeTimer1_lbl.text = Global.GetTip("U_P_D_11747", "", time,"");

            // When the countdown ends with no free uses left, the label is cleared and the time
            // clamped to exactly 0.
            if (_freeCountTimesL <= 0 && _timeL <= 0)
            {
                _timeL = 0.0f;
                freeTimer1_lbl.text = "";
            }

            if (this._freeCountTimesL > 0 && this._timeL <= 0)
            {
                this._bFreeL = true;
            }
            else
            {
                this._bFreeL = false;
            }

            // Redraws both pages on every frame of a running countdown, not only when the second
            // changes.
            InitFreeShow();
        }
        else if(_timeL != 0)
        {
            _timeL = 0;
        }

        // Rechecked outside the countdown branch so the flag also follows free-count changes while
        // no countdown is running.
        if (this._freeCountTimesL > 0 && this._timeL <= 0)
        {
            if(!this._bFreeL)
            {
                this._bFreeL = true;
            }
        }
        else
        {
            if(this._bFreeL)
            {
                this._bFreeL = false;
            }
        }
    }

    /// <summary>
    /// Mirror of StartTimer1 for the right page, using _timeR, _timerR, _freeCountTimesR, _bFreeR
    /// and freeTimer3_lbl.
    /// </summary>
    private void StartTimer2()
    {
        if (this._timeR > 0)
        {
            _timerR += Time.deltaTime;
            if (_timerR >= 1)
            {
                _timerR = 0.0f;
                _timeR -= 1.0f;
            }

            string time = TimeFormatHelper.Second2Display((int)_timeR);
            freeTimer3_lbl.text = Global.GetTip("U_P_D_11747", "", time,"");

            if (_freeCountTimesR <= 0 && _timeR <= 0)
            {
                _timeR = 0.0f;
                freeTimer3_lbl.text = "";
            }

            if (this._freeCountTimesR > 0 && this._timeR <= 0)
            {
                this._bFreeR = true;
            }
            else
            {
                this._bFreeR = false;
            }

            InitFreeShow();
        }
        else if (_timeR != 0)
        {
            _timeR = 0;
        }

        if (this._freeCountTimesR > 0 && this._timeR <= 0)
        {
            if (!this._bFreeR)
            {
                this._bFreeR = true;
            }
        }
        else
        {
            if (this._bFreeR)
            {
                this._bFreeR = false;
            }
        }
    }

    private void RefreshLeftBtnRpShow(bool showState = false)
    {
        leftBtnRp_go.SetActive(showState);
    }

    private void RefreshRightBtnRpShow(bool showState = false)
    {
        rightBtnRp_go.SetActive(showState);
    }

    /// <summary>
    /// Only the tab of the hidden page can show a red dot, and it mirrors that page's free flag.
    /// With index 1 (left page shown), the right tab shows _bFreeR and the left tab is off.
    /// </summary>
    private void RefreshChangeBtnRpShowState()
    {
        if (GetCurShowIndex == 1) //当前不是这个界面
        {
            RefreshRightBtnRpShow(this._bFreeR);

            RefreshLeftBtnRpShow(false);
        }
        else
        {
            RefreshLeftBtnRpShow(this._bFreeL);

            RefreshRightBtnRpShow(false);
        }
    }

    //招募、拜访.
    public void RightClick(GameObject go)
    {
        PlaySound();
        // Clicking the tab of the page already shown only plays the sound; assigning the property
        // also redraws the red dots.
        if (GetCurShowIndex == 1) //当前不是这个界面
        {
            RightClickEvent();
            GetCurShowIndex = 2;
        }
    }

    public void LeftClick(GameObject go)
    {
        PlaySound();
        if (GetCurShowIndex == 2) //当前不是这个界面
        {
            LeftClickEvent();
            GetCurShowIndex = 1;
        }
    }

    public void ZhaoMu2Click(GameObject go)
    {

    }

    public void ZhaoMu3Click(GameObject go)
    {

    }

    public void ZhaoMu4Click(GameObject go)
    {
    }

    public void GouClick(GameObject go)
    {
        PlaySound();
        // Only flips the flag in the panel logic; the icon is not redrawn here.
        GetPanelLogic().GetGouAnimState = !GetPanelLogic().GetGouAnimState;
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        // Closes the panel by its registered name "xiakezhaomupanel".
        UIManager.GetInstance().Close("xiakezhaomupanel");
    }

    public void ZhaoMu5Click(GameObject go)
    {
        PlaySound();
        // Does nothing until a type-1 node has arrived through RefreshPanelShowInfo.
        if (recruitPanelNode_ZM == null)
        {
            return;
        }

        // At least 5 remaining uses are needed for the five-times request, otherwise an alert is
        // shown.
        if (recruitPanelNode_ZM.nRemainCnt < 5)
        {
            Global.Alert(Global.GetTip("Xk_ZhaoMuTip2"));
            return;
        }

        int goldNum, goldId, currencyNum;
        // If either stored cost string fails to parse, for example while it is still empty, the
        // click does nothing. The owned amount is read from CurrencyNumDic, falling back to the
        // item count when the id is not a currency.
        if (int.TryParse(goldNum_2, out goldNum) && int.TryParse(goldId_2, out goldId))
        {
            if (!Global.mInterClient.CurrencyNumDic.TryGetValue(goldId, out currencyNum))
            {
                currencyNum = ItemUtil.CountItemNumber(goldId);
            }
            {
                // The choice is saved in the statics before the request is sent. curSelect_Desc is
                // the text of the first UILabel under the button.
                zhaoMuIs = true;
                curSelect_GoldId = goldId.ToString();
                curSelect_GoldNum = goldNum;
                curSelect_Desc = zhaoMu5_go.transform.GetComponentInChildren<UILabel>().text;
                curSelect_Type = 1;
                curSelect_Num = 5;
                curSelect_MsgId = (int)RecruitOpType.RecruitOpType_Recruit;

                // Arguments are the operation, the page type (1) and the count (5).
                GetPanelLogic().SendMsg((int)RecruitOpType.RecruitOpType_Recruit, 1, 5);
            }
        }
    }

    public void ZhaoMu1Click(GameObject go)
    {
        PlaySound();
        if (recruitPanelNode_ZM == null)
        {
            return;
        }

        // Same flow as ZhaoMu5Click, but for one use, using the first consume entry's cost
        // (goldId_1 and goldNum_1).
        if (recruitPanelNode_ZM.nRemainCnt < 1)
        {
            Global.Alert(Global.GetTip("Xk_ZhaoMuTip1"));
            return;
        }

        int goldNum, goldId, currencyNum;
        if (int.TryParse(goldNum_1, out goldNum) && int.TryParse(goldId_1, out goldId))
        {
            if (!Global.mInterClient.CurrencyNumDic.TryGetValue(goldId, out currencyNum))
            {
                currencyNum = ItemUtil.CountItemNumber(goldId);
            }

            {
                zhaoMuIs = true;
                curSelect_GoldId = goldId.ToString();
                curSelect_GoldNum = goldNum;
                curSelect_Desc = zhaoMu1_go.transform.GetComponentInChildren<UILabel>().text;
                curSelect_Type = 1;
                curSelect_Num = 1;
                curSelect_MsgId = (int)RecruitOpType.RecruitOpType_Recruit;

                GetPanelLogic().SendMsg((int)RecruitOpType.RecruitOpType_Recruit, 1, 1);
            }
        }
    }

    public void BaiFang5Click(GameObject go)
    {
        PlaySound();
        if (recruitPanelNode_BF == null)
        {
            return;
        }

        // Right-page five-times request: it needs 5 remaining uses and uses the second consume
        // entry of rule 2 (goldId_4 and goldNum_4).
        if (recruitPanelNode_BF.nRemainCnt < 5)
        {
            Global.Alert(Global.GetTip("Xk_BaiFangTip2"));
            return;
        }
        int goldNum, goldId, currencyNum;
        if (int.TryParse(goldNum_4, out goldNum) && int.TryParse(goldId_4, out goldId))
        {
            if (!Global.mInterClient.CurrencyNumDic.TryGetValue(goldId, out currencyNum))
            {
                currencyNum = ItemUtil.CountItemNumber(goldId);
            }

            {
                zhaoMuIs = true;
                curSelect_GoldId = goldId.ToString();
                curSelect_GoldNum = goldNum;
                curSelect_Desc = baiFang5_go.transform.GetComponentInChildren<UILabel>().text;
                curSelect_Type = 2;
                curSelect_Num = 5;
                curSelect_MsgId = (int)RecruitOpType.RecruitOpType_Recruit;

                // Page type 2 with count 5.
                GetPanelLogic().SendMsg((int)RecruitOpType.RecruitOpType_Recruit, 2, 5);
            }
        }
    }

    public void BaiFang1Click(GameObject go)
    {
        PlaySound();
        if (recruitPanelNode_BF == null)
        {
            return;
        }

        // Right-page single request, using the first consume entry of rule 2 (goldId_3 and
        // goldNum_3).
        if (recruitPanelNode_BF.nRemainCnt < 1)
        {
            Global.Alert(Global.GetTip("Xk_BaiFangTip1"));
            return;
        }

        int goldNum, goldId, currencyNum;
        if (int.TryParse(goldNum_3, out goldNum) && int.TryParse(goldId_3, out goldId))
        {
            if (!Global.mInterClient.CurrencyNumDic.TryGetValue(goldId, out currencyNum))
            {
                currencyNum = ItemUtil.CountItemNumber(goldId);
            }
            {
                zhaoMuIs = true;
                curSelect_GoldId = goldId.ToString();
                curSelect_GoldNum = goldNum;
                curSelect_Desc = baiFang1_go.transform.GetComponentInChildren<UILabel>().text;
                curSelect_Type = 2;
                curSelect_Num = 1;
                curSelect_MsgId = (int)RecruitOpType.RecruitOpType_Recruit;

                GetPanelLogic().SendMsg((int)RecruitOpType.RecruitOpType_Recruit, 2, 1);
            }
        }
    }

    public void PlaySound()
    {
        // Every click handler calls this first, so the sound plays even when the click is then
        // rejected.
        Global.OpenCloseSound();
    }
}
