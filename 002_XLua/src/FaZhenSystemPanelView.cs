/*
 * Runs the upgrade panel for the player system whose id is 300 (costId_13). It asks the server for
 * state with SendMsg, takes replies through MsgDispatch listeners, and redraws level, stars,
 * blessing bar, attributes, skills, equipment slots and cost and award items. Awake wires the
 * click handlers and message listeners, builds the avatar lookup and creates the child widgets.
 * Requestor then resets the view, stores the menu id in mType (which picks the Lua channel and
 * protocol type) and requests data. UpdateSystemDate is the central handler: it caches the level
 * row in def and mTypeID, and attribute, break, star-up and equip-dress logic all read those
 * fields afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using InterMsg;
using LogicLibrary;
using AllaNor;

public class FaZhenSystemPanelView : CustomBehavior
{
    #region 控件
    // 1234翅膀，1235座驾，1040帅印，1039法阵，1146进阶
    private string mType = "";
    /// <summary>
    /// Clicking this runs LeftClick, which steps the model preview one avatar back.
    /// </summary>
    public GameObject left_go;
    public GameObject right_go;
    /// <summary>
    /// Label written by SetCountDownDate and by the Countdown coroutine.
    /// </summary>
    public UILabel countDown_lbl;
    public Transform soul_tf;
    public UILabel phaseNum_lbl;
    public UILabel name_lbl;
    public GameObject help_go;
    public UILabel power_lbl;
    public UIScrollView rightAttrScroll_sv;
    public UIGrid rightAttr_grid;
    public GameObject operate_go;
    /// <summary>
    /// Button whose click opens the batch-use panel for the item that SetUpOneLevelDate chose.
    /// </summary>
    public GameObject upOneStar_go;
    /// <summary>
    /// Red point that SetUpOneLevelDate shows when a usable star item is in the bag; it is hidden
    /// on every reset.
    /// </summary>
    public GameObject upOneStarRP_go;
    public GameObject attrPrefab;
    /// <summary>
    /// Glow on the blessing bar, shown while a bar tween plays and hidden later by HideBarEffect.
    /// </summary>
    public GameObject BarEffect;
    public UISprite upOneStarSpr;
    public UILabel upOneStarLab, mLevel, mName;
    public Transform mModTran;
    public UISprite UseButtonBG, ZZButtonBG;
    /// <summary>
    /// Every path that greys the button still leaves this collider enabled, so a click always
    /// reaches UpOneStarClickEvent, which alerts when no item is chosen.
    /// </summary>
    public BoxCollider upOneStarBox;
    /// <summary>
    /// StarBarObj and FullLevelObj are swapped by SetSystemDate depending on IsFullLevel.
    /// </summary>
    public GameObject StarBarObj;
    public GameObject FullLevelObj;
    /// <summary>
    /// Shows blessing progress as "current/max", taken from windowparam[2] and windowparam[3].
    /// </summary>
    public UILabel mPoint;
    /// <summary>
    /// The bar fill is this transform's x scale (0.001 to 1), animated through its TweenScale
    /// component.
    /// </summary>
    public Transform mBar;
    /// <summary>
    /// Floating effect that PlayCritEffect moves up deltaPosY units and hides when the tween
    /// completes.
    /// </summary>
    public GameObject CritObj;
    /// <summary>
    /// The active state of this object is the "use currency" toggle; SendMsg turns it into the "1"
    /// or "0" payload of request 101.
    /// </summary>
    public GameObject UseVcoinGou;
    /// <summary>
    /// Auto button label, switched by ChangeAutoState between cancel text and the start text.
    /// </summary>
    public UILabel AutoJJFont;
    public UIPanel mEquipPanel;
    /// <summary>
    /// Shown or hidden in InitShow, together with mEquipPanel, according to whether uid costId_1 is
    /// open.
    /// </summary>
    public GameObject mZBBtnGo;

    /// <summary>
    /// Set by Init; when it is 1, the next UpdateSystemDate opens the equipment panel once and
    /// resets it to 0.
    /// </summary>
    private int OpenBag = 0;
    /// <summary>
    /// Created in InitShow and bound to system costId_13.
    /// </summary>
    private ZZDAttributePanelView AttributeData;
    /// <summary>
    /// SetStar gives the first "level" sprites the lit name and the rest the empty name.
    /// </summary>
    public List<UISprite> mStars = new List<UISprite>();
    /// <summary>
    /// Index 0 tracks LowNum/HighNum, index 1 the material flag and index 2 the costId_1 to
    /// costId_3 red points, so the list needs at least three entries.
    /// </summary>
    public List<UISprite> YellowTips = new List<UISprite>();
    public GameObject zzdAttributePrefab;
    public Transform zzdAttributeTransform;
    public GameObject skillItem_prefab;
    /// <summary>
    /// Slot 0 holds the active skill and every later slot holds one passive skill, as laid out in
    /// Start.
    /// </summary>
    public List<Transform> skillTranList = new List<Transform>();
    public GameObject skillTip_prefab;
    public Transform skillTip_transform;
    /// <summary>
    /// Widget in slot 0, created once in Start and refreshed by UpdateSkillList for type-1 skills.
    /// </summary>
    private WingSkillItemView activeSkillItemData;
    private WingSkillItemView upgradeSkillItemData;
    public GameObject bagItem_prefab;
    /// <summary>
    /// Parents for the two grade-award widgets and the cost widget; full level hides the two award
    /// parents.
    /// </summary>
    public Transform gradeAwardItem1_transform, gradeAwardItem2_transform, costItem_transform;
    public GameObject nullAward_go;
    /// <summary>
    /// Grid holding the two break-condition labels; ShowBreakCondition asks it to reposition after
    /// it changes them.
    /// </summary>
    public UIGrid breakCondition_grid;
    public UILabel breakCondition_label;
    public UILabel breakCondition2_label;
    public GameObject breakShow_go;
    public GameObject soul_go;
    /// <summary>
    /// equipParentList, equipLabList, equipAddList and equipBetterTagList are indexed in step with
    /// EquipUtil.fazhenEquipPos, so slot i in each list is the same equipment position.
    /// </summary>
    public List<Transform> equipParentList;
    public List<GameObject> equipLabList;
    public List<GameObject> equipAddList;
    public List<GameObject> equipBetterTagList;
    /// <summary>
    /// UpGradeEffectPlay plays its effect centred on this sprite.
    /// </summary>
    public UISprite upGradeLevelSpr;
    /// <summary>
    /// Last active skill sent by the server, or the zero-level placeholder set in Start.
    /// </summary>
    private funcsystem.S_C_SystemSkill activeSystemSkill;
    private funcsystem.S_C_SystemSkill preActiveSystemSkill;
    /// <summary>
    /// Keyed by skill type id; it holds only the passives that Start could place in a slot, so
    /// UpdateSkillList ignores passives missing from it.
    /// </summary>
    private Dictionary<int, WingSkillItemView> passiveSkillItemDataDict = new Dictionary<int, WingSkillItemView>();
    /// <summary>
    /// Created lazily on first draw; a null costItemData tells UpdateSystemDate that the cost and
    /// award items have not been drawn yet.
    /// </summary>
    private PubItemView gradeAwardData1, gradeAwardData2, costItemData;
    private WingSkillTipPanelView skillTipData;
    /// <summary>
    /// The crit effect tween lasts 0.7 s and moves the effect 60 units up from its start.
    /// </summary>
    private float deltaAnimDuration = 0.7f;
    private float deltaPosY = 60;
    /// <summary>
    /// Starts at -1, so the first server message carrying any other fashion value triggers a model
    /// load.
    /// </summary>
    private int nDressFashion = -1;
    /// <summary>
    /// Captured in InitShow from CritObj; the end point is start + (0, 60, 0).
    /// </summary>
    private Vector3 deltaStartLocalPos;
    private Vector3 deltaEndLocalPos;
    /// <summary>
    /// Handles kept so BarAnim can stop the previous bar coroutines before it starts new ones.
    /// </summary>
    private Coroutine barScaleChangeCor;
    private Coroutine hideThumbCor;
    //内部数据○
    public const int costId_1 = 1247;
    public const int costId_2 = 1248;
    public const int costId_3 = 1249;
    public const int costId_4 = 1250;
    public const int costId_5 = 1251;
    public const int costId_6 = 1252;
    public const int costId_7 = 1259;
    public const int costId_8 = 1260;
    public const int costId_9 = 1261;
    public const int costId_10 = 1262;
    public const int costId_11 = 1263;
    public const int costId_12 = 1264;
    public const int costId_13 = 300;
    public const int costId_14 = 401;
    /// <summary>
    /// Sprite names for an empty star and a lit star.
    /// </summary>
    public const string xingXingSprName_1 = "img_xingyinying";
    public const string xingXingSprName_2 = "img_xing1";
    public const int helpId = 172;//法阵帮助

    private int showingTypeid;//预览id
    private int usingAvata;//最后一级时，右下显示模型为showingAvata
    /// <summary>
    /// Layer count taken from upgradeLvParam[0]; ShowBreakCondition compares it with the break
    /// limit.
    /// </summary>
    private int currentLayerNum;
    /// <summary>
    /// Row id of the current level (windowparam[0]); id/100 is compared in SetUseButton, and
    /// GetNextFeature steps ids by 100.
    /// </summary>
    private int mTypeID = 0;//当前等级
    /// <summary>
    /// Null until the first system message arrives; IsFullLevel treats null as full.
    /// </summary>
    private PlayerSystemDef def;//等级配表
    /// <summary>
    /// Item ids copied from def; ZZClick sends nothing unless both are greater than zero.
    /// </summary>
    private int NeedTypeID1;
    private int NeedTypeID2;
    /// <summary>
    /// Set by an nOpenType 2 reply and cleared by the next SetStar, which plays the star effect
    /// once.
    /// </summary>
    private bool mIsStarUp = false;
    /// <summary>
    /// Keyed by star count; each effect is loaded once and then shown or hidden again on later
    /// star-ups.
    /// </summary>
    private Dictionary<int, GameObject> mStarEffectDic = new Dictionary<int, GameObject>();
    //按顺序创建的UI
    private List<UILabel> mPointTitle = new List<UILabel>();
    /// <summary>
    /// Labels for next-level values; SetRightDate and InitDefault blank any entries present.
    /// </summary>
    private List<UILabel> mNextPoint = new List<UILabel>();
    private List<GameObject> mPointUpIcon = new List<GameObject>();
    /// <summary>
    /// Attribute rows pooled by index: SetCurrentProp reuses row i and instantiates rows only when
    /// the list is too short.
    /// </summary>
    private List<GameObject> attrObjList = new List<GameObject>();
    /// <summary>
    /// Last percent passed to BarAnim; it decides between a grow tween and a snap.
    /// </summary>
    private float targetScale;
    /// <summary>
    /// Kept between red-point messages because each message may update only one of the two counts.
    /// </summary>
    private int LowNum;
    private int HighNum;
    private bool _AutoJJ;
    private UI3DModel ui3DModel;
    /// <summary>
    /// Avatar id of the look currently worn; preview navigation adds curIndex to it.
    /// </summary>
    private int curModelId = 0;
    /// <summary>
    /// Offset from curModelId for the previewed avatar; reset to 0 whenever the model reloads.
    /// </summary>
    private int curIndex = 0;
    /// <summary>
    /// Maps avatar id to level row id; when two rows share an avatar, the row enumerated last wins.
    /// </summary>
    private Dictionary<int, int> dicAvata = new Dictionary<int, int>();
    /// <summary>
    /// Countdown and FreshPanelInfoCor handles, stopped and replaced on each SetCountDownDate call.
    /// </summary>
    private Coroutine countdown;
    private Coroutine freshPanelInfoCor;

    /// <summary>
    /// Every assignment refreshes the button label through ChangeAutoState, even when the value
    /// does not change.
    /// </summary>
    private bool AutoJJ { get { return _AutoJJ; } set { _AutoJJ = value; ChangeAutoState(); } }

    #endregion 控件
    
    #region 事件
    /// <summary>
    /// UIEventListener onClick is assigned rather than added, so these replace any handler already
    /// set on the objects.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(upOneStar_go).onClick = UpOneStarClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
    }

    /// <summary>
    /// Registered in Awake, and RemoveListeners is called from OnDestroy, so these handlers still
    /// fire while the panel is disabled; FourSystemEquipRefresh checks activeInHierarchy for that
    /// reason.
    /// </summary>
    private void AddListeners()
    {
        // Process_Item_Change expects its payload to be a Dictionary<string,int> with "clientmsg"
        // and "position" keys.
        MsgDispatch.AddListener((object)1000003, Process_Item_Change);
        MsgDispatch.AddListener((object)100121, FRESH_RED_POINT);
        MsgDispatch.AddListener("FaZhenSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.AddListener("FaZhenSystemLogic_AUTO_JJ_STATUS", UpdateAutoStatus);
        MsgDispatch.AddListener("FaZhenSystemLogic_RIGHT_DATE", UpdateRightDate);
        MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_SKILL_LIST", UpdateSkillList);
        MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);
        MsgDispatch.AddListener("ShowFourSystemEquipPanel", ShowFourSystemEquipPanel);
        MsgDispatch.AddListener("FourSystemEquip_Refresh", FourSystemEquipRefresh);
        MsgDispatch.AddListener("UpGradLevelEffectMsg300", UpGradeEffectPlay);
    }

    /// <summary>
    /// Must mirror AddListeners key for key so no handler survives the destroyed object.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((object)1000003, Process_Item_Change);
        MsgDispatch.RemoveListener((object)100121, FRESH_RED_POINT);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_AUTO_JJ_STATUS", UpdateAutoStatus);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_RIGHT_DATE", UpdateRightDate);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_SKILL_LIST", UpdateSkillList);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);
        MsgDispatch.RemoveListener("ShowFourSystemEquipPanel", ShowFourSystemEquipPanel);
        MsgDispatch.RemoveListener("FourSystemEquip_Refresh", FourSystemEquipRefresh);
        MsgDispatch.RemoveListener("UpGradLevelEffectMsg300", UpGradeEffectPlay);
    }
    #endregion

    #region 初始化

    /// <summary>
    /// InitShow creates skillTipData, which InitDefault and OnSkillItemClick later use, so Awake
    /// must run before the first StepShow.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        InitAvataDic();
        InitShow();
    }

    /// <summary>
    /// Requests state every time the panel is re-enabled, using whatever mType holds to pick the
    /// channel.
    /// </summary>
    private void OnEnable()
    {
        SendMsg(100);
    }

    /// <summary>
    /// Clearing AutoJJ also resets the label; the AutoSendMsg loop stops anyway because coroutines
    /// end when the object is deactivated.
    /// </summary>
    private void OnDisable()
    {
        if (AutoJJ)
            AutoJJ = false;
    }
    //第一次根据参数请求数据刷新界面
    public override void Requestor(FullShieldWindowMsg menu)
    {
        // StartCoroutine runs StepShow synchronously up to its first yield, so InitDefault has run
        // before FourSystemEquipRefresh below; exceptions from either are discarded.
        try
        {
            StartCoroutine(StepShow(menu));
            FourSystemEquipRefresh(null);
        }
        catch { }
    }

    /// <summary>
    /// Spreads initialisation over frames: reset first, then read the menu id into mType, then
    /// update the red point, and request data last.
    /// </summary>
    IEnumerator StepShow(object param)
    {
        InitDefault();
        // Yielding a non-null value waits one frame.
        yield return 1;
        try
        {
            // If param is not a FullShieldWindowMsg the cast throws, and mType stays "" after the
            // reset in InitDefault.
            mType = ((FullShieldWindowMsg)param).menuUid;
        }
        catch { }
        FRESH_RED_POINT();
        yield return 1;
        // Sent after mType is set, so GetLuaName and GetIntType see the requested system.
        SendMsg(100);
    }

    /// <summary>
    /// Builds the skill slots from every playerSystemSkillDB row whose system is costId_13. A row
    /// with skill type 1 becomes the active skill, and if several exist the last one enumerated
    /// wins; every other row is passive, kept in dictionary order. Each skill starts at level 0
    /// until UpdateSkillList sends real levels.
    /// </summary>
    private void Start()
    {
        playerSystemSkillDB activeSkillDb = null;
        List<playerSystemSkillDB> passiveSkillDbList = new List<playerSystemSkillDB>();
        foreach (KeyValuePair<int, playerSystemSkillDB> pair in JsonDB.playerSystemSkillDBDict)
            if (pair.Value._system_id == costId_13)
                if (pair.Value._skill_type == 1)
                    activeSkillDb = pair.Value;
                else
                    passiveSkillDbList.Add(pair.Value);
        if (activeSkillItemData == null)
        {
            // Slot 0 widget is created even when no active skill row exists, in which case it gets
            // no data.
            activeSkillItemData = Global.AddWidget<WingSkillItemView>(skillTranList[0], skillItem_prefab);
            if (activeSkillDb != null)
            {
                LoggerHelper.Debug("宝匣系统==技能==111==index-->0");
                funcsystem.S_C_SystemSkill systemSkill = new funcsystem.S_C_SystemSkill();
                systemSkill.nSkillTypeID = activeSkillDb._skill_id;
                systemSkill.nLevel = 0;
                systemSkill.nType = activeSkillDb._skill_type;
                activeSystemSkill = systemSkill;
                activeSkillItemData.SetData(costId_13, systemSkill, OnSkillItemClick);
            }
        }
        // Passive i-1 goes into slot i. For example, with four slot transforms and two passives,
        // slots 1 and 2 get data and slot 3 gets an empty widget; passives beyond the slot count
        // are not shown.
        for (int i = 1; i < skillTranList.Count; i++)
        {
            WingSkillItemView passiveSkillItemData = Global.AddWidget<WingSkillItemView>(skillTranList[i], skillItem_prefab);
            if (i - 1 < passiveSkillDbList.Count)
            {
                LoggerHelper.Debug($"宝匣系统==技能==222==index-->{i}");
                funcsystem.S_C_SystemSkill objSkillInfo = new funcsystem.S_C_SystemSkill();
                objSkillInfo.nSkillTypeID = passiveSkillDbList[i - 1]._skill_id;
                objSkillInfo.nLevel = 0;
                objSkillInfo.nType = passiveSkillDbList[i - 1]._skill_type;
                passiveSkillItemData.SetData(costId_13, objSkillInfo, OnSkillItemClick);
                passiveSkillItemDataDict.Add(objSkillInfo.nSkillTypeID, passiveSkillItemData);
            }
        }
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// param must be a boxed int; a value of 1 makes the next system update open the equipment
    /// panel.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
            OpenBag = (int)param;
    }

    /// <summary>
    /// Each of these three helpers replaces its list with a new empty one and returns it, dropping
    /// the earlier entries.
    /// </summary>
    private List<UILabel> Get_mPointTitle()
    {
        mPointTitle = new List<UILabel>();
        return mPointTitle;
    }

    private List<UILabel> Get_mNextPoint()
    {
        mNextPoint = new List<UILabel>();
        return mNextPoint;
    }

    private List<GameObject> Get_mPointUpIcon()
    {
        mPointUpIcon = new List<GameObject>();
        return mPointUpIcon;
    }

    /// <summary>
    /// Runs once from Awake. It records the crit effect path, creates the attribute and skill-tip
    /// widgets and the pooled 3D model, shows power 0, toggles the equipment UI by open state,
    /// reads the aptitude level from config and labels the equipment slots.
    /// </summary>
    private void InitShow()
    {
        deltaStartLocalPos = CritObj.transform.localPosition;
        deltaEndLocalPos = (CritObj.transform.localPosition) + (new Vector3(0, deltaPosY, 0));
        AttributeData = Global.AddWidget<ZZDAttributePanelView>(zzdAttributeTransform, zzdAttributePrefab);
        AttributeData.SetSystem(costId_13);
        skillTipData = Global.AddWidget<WingSkillTipPanelView>(skillTip_transform, skillTip_prefab);
        // The model is taken from UI3DModelMgr's pool with mModTran's object as its parent;
        // rotation is switched on.
        ui3DModel = UI3DModelMgr.Pool(mModTran.gameObject);
        ui3DModel.SetRotateStatus(true);
        SettingPowerShow();
        int i = costId_1;
        if (SystemOpenUtil.CheckUIDOpen(i.ToString()))
        {
            GameObjectExpand.AFShow(mZBBtnGo);
            GameObjectExpand.AFShow(mEquipPanel.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(mZBBtnGo);
            GameObjectExpand.AFHide(mEquipPanel.gameObject);
        }
        // The config is '|' separated and its fourth field overrides ziZhiOpenLv. For example
        // "a|b|c|5" gives 5, fewer than four fields keeps the default 2, and a non-numeric field
        // gives 0.
        string globalConfigStr = Global.GetGlobalConfig("Zhizi_open");
        if (!string.IsNullOrEmpty(globalConfigStr))
        {
            string[] value = globalConfigStr.Split('|');
            if (value.Length > 3)
                ziZhiOpenLv = StringExpand.AFToInt(value[3], 0);
        }
        // equipLabList needs at least as many entries as fazhenEquipPos has positions.
        for (int index = 0; index < EquipUtil.fazhenEquipPos.Length; index++)
            equipLabList[index].GetComponent<UILabel>().text = Global.GetFourSystemEquipNameByPos(EquipUtil.fazhenEquipPos[index]);
    }
    #endregion
    #region 界面显示

    /// <summary>
    /// Writes the combat power through a tip format; the default "0" is used on init and reset.
    /// </summary>
    private void SettingPowerShow(string nCe = "0")
    {
        power_lbl.text = Global.GetTip("F_Z_AttrNce", nCe);
    }

    //协议stype，为0则无此功能
    private int GetIntType()
    {
        // Only "1039" maps to 300, which equals costId_13, so UpdateRightDate accepts attribute
        // messages only when mType is "1039"; any other value gives 0.
        switch (mType)
        {
            case "1234": return 100;
            case "1235": return 200;
            case "1040": return 400;
            case "1039": return 300;
            case "1146": return 401;
            default:
                return 0;
        }
    }

    private string GetLuaName()
    {
        // Channel name for Global.mInterClient.LuaMsg. "1270" and "1338" have channels here but
        // map to type 0 in GetIntType; an unknown mType gives "".
        switch (mType)
        {
            case "1234": return "wing";
            case "1235": return "mount";
            case "1040": return "totems";
            case "1039": return "matrix";
            case "1146": return "step";
            case "1270": return "jade";
            case "1338": return "cloak";
            default:
                return "";
        }
    }
    #endregion
    #region 数据逻辑
    /// <summary>
    /// Item id mapped to its star value from _up_star_material, holding only items currently in the
    /// bag; rebuilt by SetUpOneLevelDate.
    /// </summary>
    Dictionary<int, int> upOneLeveItemDic = new Dictionary<int, int>();
    /// <summary>
    /// Item used by one-star upgrades; 0 means none is available.
    /// </summary>
    private int upOneLevelItemID = 0;
    /// <summary>
    /// Grade at or above which the aptitude button works; InitShow may overwrite it from config.
    /// </summary>
    private int ziZhiOpenLv = 2; //资质打开等级配置

    /// <summary>
    /// Redraws one equipment slot when the bag changes at that slot's position, and refreshes the
    /// break-condition text on every non-client message. An occupied slot gets a new icon and shows
    /// its better tag if some bag item has the same sub type, a need level within the system level
    /// and a higher phase. An empty slot shows the add marker when any bag item of its sub type
    /// exists, and shows the slot label otherwise.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        // 背包中的物品发生变化，则刷新法阵界面背包中操作区域的显示。
        Dictionary<string, int> msg = param as Dictionary<string, int>;
        // Payloads that are not the expected dictionary, or that carry clientmsg 1, are ignored.
        if (msg != null && msg["clientmsg"] != 1)
        {
            ShowBreakCondition();
            int pos = msg["position"];
            for (int i = 0; i < EquipUtil.fazhenEquipPos.Length; i++)
            {
                if (pos != EquipUtil.fazhenEquipPos[i])
                    continue;

                // A matching position with no UI slot behind it ends the search.
                if (i >= equipParentList.Count)
                    break;

                GameObjectExpand.AFHide(equipBetterTagList[i]);

                // Old icon children are destroyed before message 100017 builds the new icon under
                // the same parent.
                NGUITools.DestroyChildren(equipParentList[i]);
                object objItem = null;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(pos, out objItem))
                {
                    InterItem item = (InterItem)objItem;
                    UtilItemParam equipParam = new UtilItemParam();
                    equipParam.mParent = equipParentList[i];
                    equipParam.mTypeID = item.mTypeID;
                    equipParam.mItem = item;
                    equipParam.UIType = UtilPubItemUIType.FazhenSystem;
                    MsgDispatch.SendMsg((object)100017, (object)equipParam, false);

                    GameObjectExpand.AFHide(equipLabList[i]);
                    GameObjectExpand.AFHide(equipAddList[i]);

                    itemdefDB itemDef = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (itemDef == null)
                        break;

                    int itemSubType = itemDef._sub_type;
                    int uplvLimit = 0;
                    // System level for costId_13; a missing entry leaves 0, so only items with
                    // need level 0 or less qualify.
                    Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(costId_13, out uplvLimit);
                    foreach (System.Object objLoopItem in Global.mInterClient.mMainCharacter.mItems.Values)
                    {
                        InterItem loopItem = (InterItem)objLoopItem;
                        if (EquipUtil.IsInFazhenEquipBag(loopItem.mPosition))
                        {
                            itemdefDB loopItemDef = JsonDB.Get_itemdefDB(loopItem.mTypeID);
                            //此类型位置装备
                            //道具可升级等级小于等于该系统装备可消耗道具的等级
                            //道具品质大于当前装备品质，显示类型位置升级红点。
                            if (itemSubType == loopItemDef._sub_type
                             && loopItemDef._need_param <= uplvLimit
                             && loopItemDef._phase > itemDef._phase)
                            {
                                GameObjectExpand.AFShow(equipBetterTagList[i]);
                                // One better item is enough to show the tag, so the method ends
                                // here.
                                return;
                            }
                        }
                    }
                    break;
                }
                else
                {
                    //检测增加阵法装备
                    bool isFindEquipWeaponGodBooks = false;
                    // The slot's sub type is the absolute value of its position; for example a
                    // position of -5 gives sub type 5.
                    int itemSubTypeGodBooks = Mathf.Abs(EquipUtil.fazhenEquipPos[i]);
                    foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
                    {
                        if (EquipUtil.IsInFazhenEquipBag(item.mPosition) && JsonDB.Get_itemdefDB(item.mTypeID)._sub_type == itemSubTypeGodBooks)
                        {
                            GameObjectExpand.AFShow(equipAddList[i]);
                            GameObjectExpand.AFHide(equipLabList[i]);

                            isFindEquipWeaponGodBooks = true;
                            break;
                        }
                    }

                    if (isFindEquipWeaponGodBooks)
                    {
                        break;
                    }
                    else
                    {
                        GameObjectExpand.AFShow(equipLabList[i]);
                        GameObjectExpand.AFHide(equipAddList[i]);
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// The payload is ignored; YellowTips[2] follows the three red-point ids, and any exception
    /// such as a short YellowTips list is discarded.
    /// </summary>
    private void FRESH_RED_POINT(object param = null)
    {
        try
        {
            if (RedPointTipsData.HasRedPoint(costId_1)
                || RedPointTipsData.HasRedPoint(costId_2)
                || RedPointTipsData.HasRedPoint(costId_3))
                GameObjectExpand.AFShow(YellowTips[2].gameObject);
            else
                GameObjectExpand.AFHide(YellowTips[2].gameObject);
        }
        catch { }
    }

    //刷新更新接口报文
    private void UpdateSystemDate(object cmd)
    {
        // nOpenType selects the case: 2 marks a star-up and stops auto mode when the currency
        // toggle is on; 3 stops auto the same way and hides all cached star effects; 0 is a plain
        // refresh. SetSystemDate runs before the cost, award and break steps, because it loads the
        // def those steps read.
        funcsystem.funcsystem msg = cmd as funcsystem.funcsystem;
        if (msg != null)
        {
            currentLayerNum = msg.upgradeLvParam[0];

            if (msg.nOpenType == 2)
            {
                mIsStarUp = true;
                // With the currency toggle off, auto mode keeps running after a star-up.
                if (AutoJJ && UseVcoinGou.activeSelf == true)
                    AutoJJ = false;
            }
            else if (msg.nOpenType == 3)
            {
                if (AutoJJ && UseVcoinGou.activeSelf == true)
                    AutoJJ = false;
                foreach (var item in mStarEffectDic.Values)
                {
                    GameObjectExpand.AFHide(item);
                }
            }
            // 右侧属性刷新
            SetSystemDate(msg);

            SetCountDownDate(msg);

            CheckBreakStatus(msg);

            // A type-0 refresh draws the cost and award items only when they have never been
            // drawn; later type-0 replies leave them as they are.
            if (msg.nOpenType == 0)
            {
                if (costItemData == null)
                {
                    ShowCostItem(def.consumeID, def.consumeNum);
                    ShowGradeAwardItem(def);
                }
            }
            else if (msg.nOpenType == 2 || msg.nOpenType == 3)
            {
                // Types 2 and 3 redraw cost and awards because def may have moved to a new row.
                ShowCostItem(def.consumeID, def.consumeNum);
                ShowGradeAwardItem(def);
                //突破成功关闭突破提示界面
                MsgDispatch.SendMsg((object)100206, (object)"upgradequality", true);
            }

            PlayCritEffect(msg.nCrit);
        }
        // Checked even when the payload is not a funcsystem message.
        if (OpenBag == 1)
        {
            OpenBag = 0;
            ZBClick();
        }
    }

    /// <summary>
    /// Plays only when crit is above 1; for example 1 does nothing and 2 plays. The position is
    /// reset first so the float always starts from the recorded start point.
    /// </summary>
    private void PlayCritEffect(int crit)
    {
        if (crit > 1)
        {
            ResetTween();
            GameObjectExpand.AFShow(CritObj);
            CritObj.transform.DOLocalMove(deltaEndLocalPos, deltaAnimDuration).SetEase(Ease.Linear).OnComplete(TweenCompleteCb);
        }
    }

    private void ResetTween()
    {
        CritObj.transform.localPosition = deltaStartLocalPos;
    }

    /// <summary>
    /// Hides the effect and puts it back at the start so the next crit can play again.
    /// </summary>
    private void TweenCompleteCb()
    {
        GameObjectExpand.AFHide(CritObj);
        CritObj.transform.localPosition = deltaStartLocalPos;
    }

    /// <summary>
    /// Server notice that ends auto mode; the payload is not read.
    /// </summary>
    private void UpdateAutoStatus(object cmd)
    {
        if (AutoJJ == true)
            AutoJJ = false;
    }

    /// <summary>
    /// Attribute messages for another system id are dropped.
    /// </summary>
    private void UpdateRightDate(object cmd)
    {
        funcsystem.SystemAttNtfy att = cmd as funcsystem.SystemAttNtfy;
        if (att != null)
        {
            if (att.SystemID != GetIntType())
                return;
            SetRightDate(att);
        }
    }

    /// <summary>
    /// Applies a server skill list. isUpCurSkill is true only when the cached level of that skill
    /// id is lower than the new level, so the first time a skill is seen it is never flagged as
    /// upgraded. Type 1 updates the active slot and type 2 the matching passive slot. The cache is
    /// written last so the comparison uses the previous level.
    /// </summary>
    private void UpdateSkillList(object cmd)
    {
        funcsystem.S_C_SystemSkillInfo msg = cmd as funcsystem.S_C_SystemSkillInfo;
        if (msg != null)
        {
            // msg.Size is used as the count, so skillList must hold at least Size entries.
            for (int i = 0; i < msg.Size; i++)
            {
                funcsystem.S_C_SystemSkill objSkill = msg.skillList[i];
                bool isUpCurSkill = false;
                if (skillCache.ContainsKey(objSkill.nSkillTypeID))
                    isUpCurSkill = skillCache[objSkill.nSkillTypeID].nLevel < objSkill.nLevel;

                if (objSkill.nType == 1)
                {
                    if (objSkill != null)
                        preActiveSystemSkill = objSkill;
                    else
                        preActiveSystemSkill = activeSystemSkill;
                    activeSystemSkill = objSkill;
                    if (activeSkillItemData != null)
                        activeSkillItemData.SetData(costId_13, objSkill, OnSkillItemClick, true, isUpCurSkill);
                }
                else if (objSkill.nType == 2)
                {
                    WingSkillItemView passiveSkillItemData;
                    passiveSkillItemDataDict.TryGetValue(objSkill.nSkillTypeID, out passiveSkillItemData);
                    if (passiveSkillItemData != null)
                        passiveSkillItemData.SetData(costId_13, objSkill, OnSkillItemClick, true, isUpCurSkill);
                }
                if (skillCache.ContainsKey(objSkill.nSkillTypeID))
                    skillCache[objSkill.nSkillTypeID] = objSkill;
                else
                    skillCache.Add(objSkill.nSkillTypeID, objSkill);

            }
        }
    }
    /// <summary>
    /// 将四系身上装备状态刷新消息广播出去
    /// </summary>
    private void ShowFourSystemEquipPanel(object param)
    {
        // The equipment panel gets the current model id and system 300. Optional "tag" and
        // "clickpos" are copied from param, which must be a Dictionary<string,int> when it is not
        // null.
        Dictionary<string, int> data = new Dictionary<string, int>();
        data.Add("modelId", curModelId);
        data.Add("systemId", costId_13);//法阵
        if (param != null)
        {
            Dictionary<string, int> dic = (Dictionary<string, int>)param;
            if (dic.ContainsKey("tag"))
                data.Add("tag", dic["tag"]);
            if (dic.ContainsKey("clickpos"))
                data.Add("clickpos", dic["clickpos"]);
        }

        UIManager.GetInstance().Open("foursystemequippanel", data, 1000, null, null, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Rebuilds every equipment slot. It clears icons and better tags, then draws each occupied
    /// slot and records its phase by sub type, and records each empty slot by sub type. One pass
    /// over bag items then marks the first upgrade found for each occupied sub type and the first
    /// fitting item for each empty one, stopping once both records are empty. Empty slots left over
    /// show their plain label.
    /// </summary>
    private void FourSystemEquipRefresh(object param)
    {
        // The listener stays registered while the panel is hidden, so work is skipped unless the
        // panel is active.
        if (!this.gameObject.activeInHierarchy)
            return;

        //刷新法阵系统图标
        if (RedPointTipsData.HasRedPoint(costId_1)
         || RedPointTipsData.HasRedPoint(costId_2)
         || RedPointTipsData.HasRedPoint(costId_3))
            GameObjectExpand.AFShow(YellowTips[2].gameObject);
        else
            GameObjectExpand.AFHide(YellowTips[2].gameObject);

        for (int i = 0; i < equipParentList.Count; i++)
            NGUITools.DestroyChildren(equipParentList[i]);

        for (int i = 0; i < equipBetterTagList.Count; i++)
            GameObjectExpand.AFHide(equipBetterTagList[i]);

        Dictionary<int, int> equipCaseDic = new Dictionary<int, int>();
        Dictionary<int, Dictionary<int, int>> equipBetterTagDic = new Dictionary<int, Dictionary<int, int>>();

        //刷新装备栏信息

        for (int index = 0; index < EquipUtil.fazhenEquipPos.Length; index++)
        {
            if (index >= equipParentList.Count)
                continue;

            // Sub type is the absolute slot position, as in Process_Item_Change.
            int itemSubType = Mathf.Abs(EquipUtil.fazhenEquipPos[index]);
            System.Object objItem = null;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(EquipUtil.fazhenEquipPos[index], out objItem))
            {
                InterItem item = (InterItem)objItem;
                UtilItemParam equipParam = new UtilItemParam();
                equipParam.mParent = equipParentList[index];
                equipParam.mTypeID = item.mTypeID;
                equipParam.mItem = item;
                equipParam.UIType = UtilPubItemUIType.FazhenSystem;
                MsgDispatch.SendMsg((object)100017, (object)equipParam, false);

                GameObjectExpand.AFHide(equipLabList[index]);
                GameObjectExpand.AFHide(equipAddList[index]);

                itemdefDB itemDef = JsonDB.Get_itemdefDB(item.mTypeID);
                if (itemDef != null)
                    equipBetterTagDic.Add(itemSubType, new Dictionary<int, int> { { index, itemDef._phase } });
            }
            else
                equipCaseDic.Add(itemSubType, index);
        }

        if (equipCaseDic.Count > 0 || equipBetterTagDic.Count > 0)
        {
            int uplvLimit = 0;
            Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(costId_13, out uplvLimit);
            foreach (System.Object objLoopItem in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                InterItem loopItem = (InterItem)objLoopItem;
               if (EquipUtil.IsInFazhenEquipBag(loopItem.mPosition))
                {
                    itemdefDB loopItemDef = JsonDB.Get_itemdefDB(loopItem.mTypeID);

                    //检测是否可以升级
                    if (equipBetterTagDic.ContainsKey(loopItemDef._sub_type) && loopItemDef._need_param <= uplvLimit)
                    {
                        foreach (var pair in equipBetterTagDic[loopItemDef._sub_type])
                        {
                            if (loopItemDef._phase > pair.Value)
                            {
                                int index = pair.Key;
                                if(index < equipBetterTagList.Count)
                                    GameObjectExpand.AFShow(equipBetterTagList[index]);

                                // The entry is removed after the first higher-phase match, so
                                // later items of that sub type are not compared with it.
                                equipBetterTagDic.Remove(loopItemDef._sub_type);
                                break;
                            }
                        }
                        // An item whose sub type belongs to an occupied slot is not checked
                        // against empty slots.
                        continue;
                    }

                    //检测是否可增加装备
                    if (equipCaseDic.ContainsKey(loopItemDef._sub_type) && loopItemDef._need_param <= uplvLimit)
                    {
                        int index = equipCaseDic[loopItemDef._sub_type];

                        GameObjectExpand.AFShow(equipAddList[index]);
                        GameObjectExpand.AFHide(equipLabList[index]);

                        equipCaseDic.Remove(loopItemDef._sub_type);
                    }

                    if (equipCaseDic.Count == 0 && equipBetterTagDic.Count == 0)
                        break;
                }
            }

            // Empty slots with no fitting bag item show the slot label instead of the add marker.
            if (equipCaseDic.Count > 0)
            {
                foreach (int value in equipCaseDic.Values)
                {
                    GameObjectExpand.AFShow(equipLabList[value]);
                    GameObjectExpand.AFHide(equipAddList[value]);
                }
            }
        }
    }
    #endregion
    #region 界面逻辑

    /// <summary>
    /// Plays the click sound and shows the Function_OpenTip alert; nothing else.
    /// </summary>
    public void UseModClick()
    {
        Global.OpenCloseSound();
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    /// <summary>
    /// Works when def is missing or its grade has reached ziZhiOpenLv; it then needs a non-empty
    /// mType and both item ids, and otherwise does nothing. Below that grade it alerts with the
    /// level text looked up by ziZhiOpenLv in NumberToCharacter.
    /// </summary>
    public void ZZClick()
    {
        Global.OpenCloseSound();
        //资质未开启
        if (def == null || def.grade >= ziZhiOpenLv)
        {
            if (!string.IsNullOrEmpty(mType) && NeedTypeID1 > 0 && NeedTypeID2 > 0)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("type", mType);
                data.Add("typeid1", NeedTypeID1);
                data.Add("typeid2", NeedTypeID2);
                data.Add("systemId", costId_13);//法阵
                MsgDispatch.SendMsg("ZZDAttribute_ShowZZDAttr", data);
            }
        }
        else
        {
            Global.Alert(Global.GetTip("F_Z_S_D_11549", Global.NumberToCharacter[ziZhiOpenLv]));
        }
    }

    public void ZBClick()
    {
        ShowFourSystemEquipPanel(null);
    }

    /// <summary>
    /// Flips the currency toggle that SendMsg reads for requests 101 and 102.
    /// </summary>
    public void UseMoneyClick()
    {
        Global.OpenCloseSound();
        try
        {
            UseVcoinGou.SetActive(!UseVcoinGou.activeSelf);
        }
        catch { }
    }

    /// <summary>
    /// AutoJJ is cleared first, so SendMsg sends a single 101 and not 102.
    /// </summary>
    public void JJClick()
    {
        Global.OpenCloseSound();
        AutoJJ = false;
        SendMsg(101);

    }

    /// <summary>
    /// Turning auto on requires the currency toggle, or enough of def.consumeID for def.consumeNum;
    /// turning it off needs the same condition. Each switch to on starts a new AutoSendMsg loop.
    /// </summary>
    public void AutoJJClick()
    {
        Global.OpenCloseSound();
        if ((UseVcoinGou != null && UseVcoinGou.activeSelf == true)
            || (def != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(def.consumeID, def.consumeNum)))
        {
            AutoJJ = !AutoJJ;
            if (AutoJJ)
                StartCoroutine(AutoSendMsg());
        }
    }

    /// <summary>
    /// 检查是否可以突破，可以则发送突破请求，不可以则弹出提示。
    /// </summary>
	public void OnBreakClick()
    {
        // None and ItemNumFail both send request 107 on the "matrix" channel, whatever mType
        // holds; every other result shows the Function_OpenTip alert and calls OpenFuBenPanel.
        LogicLibrary.FaZhenSystemLogic.EBreakFailType result = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().CheckCanBreak(currentLayerNum, mTypeID);
        if (result == LogicLibrary.FaZhenSystemLogic.EBreakFailType.None || result == LogicLibrary.FaZhenSystemLogic.EBreakFailType.ItemNumFail)
        {
            Global.mInterClient.LuaMsg("matrix", 107, "0");
        }
        else
        {
            Global.Alert(Global.GetTip("Function_OpenTip"));
            OpenFuBenPanel();
        }
    }

    private void OpenFuBenPanel()
    {

    }

    /// <summary>
    /// 弹出突破所需物品的tips。
    /// </summary>
    public void OnBreakItemClick()
    {
        // In the break item vector, x holds the item type id and y the required count, as
        // ShowBreakCondition reads it.
        Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(mTypeID);
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("typeid", (int)breakItem.x);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", data);
    }

    /// <summary>
    /// When the sprite has no children, its object goes through GameObjectExpand.AFHideShow;
    /// otherwise "buzhen_effect" is loaded under it, centred on the sprite.
    /// </summary>
    private void UpGradeEffectPlay(object obj)
    {
        if (upGradeLevelSpr != null)
        {
            if (upGradeLevelSpr.transform.childCount == 0)
            {
                GameObjectExpand.AFHideShow(upGradeLevelSpr.transform.gameObject);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = "buzhen_effect";
                param.uiCenterSprite = upGradeLevelSpr;
                param.parentTf = upGradeLevelSpr.transform;
                UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// 更新红点状态
    /// </summary>
    /// <param name="obj"></param>
    private void UpdatePanelRedPointState(object obj)
    {
        // Only messages for system 300 apply. Each field is used only when its Specified flag is
        // set, so a message with only the low count set to 3 updates LowNum, keeps HighNum, and
        // shows YellowTips[0].
        if (obj == null)
            return;
        funcsystem.S_C_PanelRedPoint msg = obj as funcsystem.S_C_PanelRedPoint;
        if (msg.nSystemID == costId_13)
        {
            if (msg.nMaterialsSpecified)
                YellowTips[1].gameObject.SetActive(msg.nMaterials > 0);
            if (msg.nHighMedicalSpecified)
                HighNum = msg.nHighMedical;
            if (msg.nLowMedicalSpecified)
                LowNum = msg.nLowMedical;

            YellowTips[0].gameObject.SetActive((LowNum > 0 || HighNum > 0));
        }
    }

    /// <summary>
    /// Toggles the tip: clicking the skill the tip already shows (compared with ==) closes it, and
    /// any other skill fills and shows it.
    /// </summary>
    private void OnSkillItemClick(funcsystem.S_C_SystemSkill systemSkill)
    {
        funcsystem.S_C_SystemSkill curSkill = skillTipData.SystemSkill;
        //点击的是当前打开技能，则关闭
        if (systemSkill == curSkill)
        {
            skillTipData.OnCloseClick();
            return;
        }

        skillTipData.SetData(costId_13, systemSkill);
        GameObjectExpand.AFShow(skillTipData.gameObject);
    }

    /// <summary>
    /// Everything runs inside one try, so a failure at any step silently skips the rest.
    /// windowparam[0] is the level row id and [2]/[3] are current and maximum blessing. The model
    /// reloads when the fashion changes or nOpenType is 3. After that either the full-level layout
    /// or the bar, star and one-star-upgrade layout is drawn.
    /// </summary>
    private void SetSystemDate(funcsystem.funcsystem msg)
    {
        try
        {
            if (msg.windowparam.Count > 0)
            {
                // 进入系统的时候初始化界面
                if (mTypeID != msg.windowparam[0] || nDressFashion != msg.nDressFashion)
                {
                    mTypeID = msg.windowparam[0];
                    def = GetPlayerSystemMattri(mTypeID);
                    if (def != null)
                        showingTypeid = def.id;
                    if (msg.nDressFashion != nDressFashion || msg.nOpenType == 3)
                    {
                        string modName = "";
                        curModelId = 0;
                        curIndex = 0;
                        // Fashion 0 uses the level row's own name and avatar; any other value
                        // reads them from the fashion table.
                        if (msg.nDressFashion == 0)
                        {
                            if (def != null)
                            {
                                modName = def.name;
                                // 本身使用的模型
                                curModelId = def.avata;
                            }
                        }
                        else
                        {
                            fashionsystemDB fashionDef = JsonDB.Get_fashionsystemDB(msg.nDressFashion);
                            if (fashionDef != null)
                            {
                                modName = fashionDef._name;
                                curModelId = fashionDef._avata;
                            }
                        }
                        mName.text = modName;
                        ShowModel(curModelId);
                        mLevel.text = def.grade + Global.GetTip("p_10181");
                    }
                    nDressFashion = msg.nDressFashion;
                    // Called after showingTypeid and mTypeID are both updated for the new row.
                    SetUseButton();
                }
                if (def != null)
                {
                    // The aptitude button is greyed below ziZhiOpenLv and not greyed when def is
                    // missing.
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, def.grade < ziZhiOpenLv);
                    NeedTypeID1 = def.item1ID;
                    NeedTypeID2 = def.item2ID;
                }
                else
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, false);
                // At full level the bar is shown full, nine stars are lit, awards give way to the
                // empty-award object, the break display is hidden and the one-star button is
                // greyed.
                if (IsFullLevel())
                {
                    GameObjectExpand.AFHide(StarBarObj);
                    GameObjectExpand.AFShow(FullLevelObj);
                    SetStar(9);
                    mBar.GetComponent<TweenScale>().enabled = false;
                    mBar.localScale = new Vector3(1, 1, 1);
                    GameObjectExpand.AFHide(gradeAwardItem1_transform.gameObject);//满阶则不显示进阶奖励物品
                    GameObjectExpand.AFHide(gradeAwardItem2_transform.gameObject);//满阶则不显示进阶奖励物品
                    GameObjectExpand.AFShow(nullAward_go);
                    GameObjectExpand.AFHide(breakShow_go);                         //满阶,突破规则隐藏

                    Global.SetGrey(upOneStarSpr, upOneStarLab, true);
                    upOneStarBox.enabled = true;
                    GameObjectExpand.AFHide(upOneStarRP_go);
                    // At full level the text repeats the maximum, for example "500/500".
                    if (msg.windowparam.Count > 3)
                    {
                        LoggerHelper.Debug("宝匣系统==法阵==祝福值==111==" + msg.windowparam[3]);
                        mPoint.text = msg.windowparam[3] + "/" + msg.windowparam[3];
                    }
                }
                else
                {
                    GameObjectExpand.AFShow(StarBarObj);
                    GameObjectExpand.AFHide(FullLevelObj);
                    GameObjectExpand.AFShow(gradeAwardItem1_transform.gameObject);
                    GameObjectExpand.AFShow(gradeAwardItem2_transform.gameObject);
                    GameObjectExpand.AFHide(nullAward_go);
                    if (def != null)
                    {
                        SetStar(def.star);
                    }
                    if (msg.windowparam.Count > 3)
                    {
                        LoggerHelper.Debug("宝匣系统==法阵==祝福值==222==" + msg.windowparam[2] + "==" + msg.windowparam[3]);
                        mPoint.text = msg.windowparam[2] + "/" + msg.windowparam[3];
                        //资质动画
                        float percent = 0.001f;
                        if (msg.windowparam[3] != 0)
                        {
                            percent = (float)msg.windowparam[2] / (float)msg.windowparam[3];
                            if (percent < 0.001f)
                                percent = 0.001f;
                            else if (percent > 1)
                                percent = 1;
                        }
                        // A plain refresh snaps the bar without animation; types 2 and 3 make
                        // BarAnim first fill the bar to 1.
                        if (msg.nOpenType == 0)
                        {
                            mBar.localScale = new Vector3(percent, 1, 1);
                            mLevel.text = def.grade + Global.GetTip("p_10181");
                            GameObjectExpand.AFHide(BarEffect);
                        }
                        else
                        {
                            BarAnim(percent, msg.nOpenType == 2 || msg.nOpenType == 3);
                            GameObjectExpand.AFShow(BarEffect);
                        }
                        // A full bar lights one extra star; for example star 3 with 450/450 shows
                        // four stars.
                        if (msg.windowparam[2] >= msg.windowparam[3])
                        {
                            if (def != null)
                                SetStar(def.star + 1);
                        }
                    }
                    SetUpOneLevelDate(msg);
                }

            }
        }
        catch { }
    }

    /// <summary>
    /// Up arrows on all attribute rows are shown unless the system is at full level.
    /// </summary>
    private void SettAttrUpIconState()
    {
        bool nFull = IsFullLevel();
        for (int i = 0; i < attrObjList.Count; i++)
            attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingUpIconState(!nFull);
    }

    /// <summary>
    /// 设置强化信息
    /// </summary>
    /// <param name="msg"></param>
    private void SetUpOneLevelDate(funcsystem.funcsystem msg)
    {
        // First resets the button to greyed with no item. Entries of _up_star_material are '|'
        // separated "id;value;third" triples; triples with a different field count are skipped and
        // the third field is not read. Items present in the bag are collected, and the one with
        // the smallest value wins. For example "A;5;1|B;2;1" with both owned picks B; on a tie the
        // item enumerated first stays.
        if (msg.windowparam.Count > 0)
        {
            upOneLevelItemID = 0;
            Global.SetGrey(upOneStarSpr, upOneStarLab, true);
            upOneStarBox.enabled = true;
            GameObjectExpand.AFHide(upOneStarRP_go);
            upOneLeveItemDic.Clear();
            playersystem_lua_jsonDB jsonDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
            if (jsonDB != null && !string.IsNullOrEmpty(jsonDB._up_star_material))
            {
                //可进行强化的道具字典
                string[] itemArray = jsonDB._up_star_material.Split('|');
                foreach (string item in itemArray)
                {
                    string[] array = item.Split(';');
                    if (array.Length != 3)
                        continue;
                    int itemId = StringExpand.AFToInt(array[0], 0);
                    int addStarNum = StringExpand.AFToInt(array[1], 0);
                    if (InterMsg.InterItemDef.GetItemNumInBag(itemId) > 0)
                    {
                        upOneLeveItemDic.Add(itemId, addStarNum);
                    }
                }
                if (upOneLeveItemDic.Count > 0)
                {
                    int needNum = -1;
                    foreach (var item in upOneLeveItemDic)
                    {
                        if (upOneLevelItemID == 0)
                        {
                            upOneLevelItemID = item.Key;
                            needNum = item.Value;
                        }
                        else
                        {
                            if (needNum > item.Value)
                            {
                                upOneLevelItemID = item.Key;
                                needNum = item.Value;
                            }
                        }

                    }
                    // A chosen item un-greys the button and shows its red point.
                    int bagNum = InterItemDef.GetItemNumInBag(upOneLevelItemID);
                    if (bagNum > 0)
                    {
                        Global.SetGrey(upOneStarSpr, upOneStarLab, false);
                        upOneStarBox.enabled = true;
                        GameObjectExpand.AFShow(upOneStarRP_go);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops both old coroutines first so at most one countdown and one refresh loop run. A
    /// configured count time of zero or less shows the inactive label; a positive remaining time in
    /// windowparam[4] starts the countdown and the 60 s refresh (only while active); a remaining
    /// time of 0 shows the static tip with the configured count.
    /// </summary>
    private void SetCountDownDate(funcsystem.funcsystem msg)
    {
        if (countdown != null)
            StopCoroutine(countdown);

        if (freshPanelInfoCor != null)
            StopCoroutine(freshPanelInfoCor);

        if (msg.windowparam.Count > 4)
        {
            playersystem_lua_jsonDB psDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
            if (psDB != null)
            {
                if (psDB._counttime <= 0)
                {
                    countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_DONNOTEMPTYBLESSNUM");// "未激活祝福";
                }
                else
                {
                    if (msg.windowparam[4] > 0)
                    {
                        if (this.gameObject.activeInHierarchy)
                        {
                            // One second is added: a remaining time of 3 shows 4, 3, 2, 1, 0 over
                            // four one-second waits and then requests a refresh.
                            countdown = StartCoroutine(Countdown(msg.windowparam[4] + 1));
                            freshPanelInfoCor = StartCoroutine(FreshPanelInfoCor());
                        }
                    }
                    else
                        countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMTIPS", psDB._counttime);
                }
            }
        }
    }

    /// <summary>
    /// Shows the remaining time once per second, shows 0 last, then sends request 100 so the server
    /// state replaces the expired countdown.
    /// </summary>
    private IEnumerator Countdown(int time)
    {
        while (true)
        {
            countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMCOUNTDOWN", TimeFormatHelper.Second2Display(time));
            if (time <= 0)
                break;
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }

        SendMsg(100);
    }

    //下一次刷新UI冗余信息，包含时间等
    private IEnumerator FreshPanelInfoCor()
    {
        // Each reply runs SetCountDownDate, which restarts this loop, so the 60 s period is
        // counted from the latest reply.
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_60;
            SendMsg(100);
        }
    }

    /// <summary>
    /// Last skill received for each type id; UpdateSkillList compares against it to detect a level
    /// increase.
    /// </summary>
    private Dictionary<int, funcsystem.S_C_SystemSkill> skillCache = new Dictionary<int, funcsystem.S_C_SystemSkill>();

    /// <summary>
    /// Below full level this hides the break display and shows the star bar; the full-level layout
    /// is set in SetSystemDate.
    /// </summary>
    private void CheckBreakStatus(funcsystem.funcsystem msg)
    {
        if (!IsFullLevel())
        {
            GameObjectExpand.AFHide(breakShow_go);
            GameObjectExpand.AFShow(StarBarObj);
        }
    }

    private void ShowBreakCondition()
    {
        string leftIconStr;
        int limitLayer = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakLayerNum(mTypeID);
        if (currentLayerNum >= limitLayer)
            leftIconStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6) + "]";
        else
            leftIconStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4) + "]";
        string layerNumCon = StringHelper.BuildString(currentLayerNum, "/", limitLayer);
        string defaultStr = Global.GetTip("ID_FAZHEN_BREAK_INFO", limitLayer, layerNumCon);
        breakCondition_label.text = StringHelper.BuildString(leftIconStr, "1.", defaultStr, "[-]");

        // x is the break item id and y the needed count.
        Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(mTypeID);
        InterItemDef def;
        if (InterClient.mItemDesp2.TryGetValue((int)breakItem.x, out def))
        {
            int needNum = (int)breakItem.y;
            int haveNum = InterItemDef.GetItemNumInBag((int)breakItem.x);
            if (haveNum >= needNum)
                leftIconStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6) + "]";
            else
                leftIconStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4) + "]";
            GameObjectExpand.AFShow(breakCondition2_label.gameObject);
            breakCondition2_label.text = StringHelper.BuildString(leftIconStr, "2.", def._DB._name, "(", haveNum, "/", needNum, ")[-]");
        }
        else
        {
            GameObjectExpand.AFHide(breakCondition2_label.gameObject);
        }
        breakCondition_grid.repositionNow = true;
    }

    /// <summary>
    /// The cost widget is created once and refilled on each call; it shows the bag count against
    /// the required count.
    /// </summary>
    private void ShowCostItem(int itemID, int itemNum)
    {
        if (costItemData == null)
            costItemData = Global.AddWidget<PubItemView>(costItem_transform, bagItem_prefab);
        UtilItemParam param = new UtilItemParam();
        param.mParent = costItem_transform;
        param.mLocalScale = Vector3.one;
        param.mLocalPos = Vector3.zero;
        param.mTypeID = itemID;
        param.mZipNum = itemNum;
        param.ShowNumInBag = true;
        param.freshNum = true;
        costItemData.Create(param);
    }

    /// <summary>
    /// Both award widgets are created once and refilled from the level row without bag counts.
    /// </summary>
    private void ShowGradeAwardItem(PlayerSystemDef psDef)
    {
        // 进阶可得
        if (gradeAwardData1 == null)
            gradeAwardData1 = Global.AddWidget<PubItemView>(gradeAwardItem1_transform, bagItem_prefab);
        UtilItemParam param = new UtilItemParam();
        param.mParent = gradeAwardItem1_transform;
        param.mLocalScale = Vector3.one;
        param.mLocalPos = Vector3.zero;
        param.mTypeID = psDef.gradeAwardItem1ID;
        param.mZipNum = psDef.gradeAwardItem1Num;
        param.freshNum = false;
        gradeAwardData1.Create(param);

        if (gradeAwardData2 == null)
            gradeAwardData2 = Global.AddWidget<PubItemView>(gradeAwardItem2_transform, bagItem_prefab);
        UtilItemParam param1 = new UtilItemParam();
        param1.mParent = gradeAwardItem2_transform;
        param1.mLocalScale = Vector3.one;
        param1.mLocalPos = Vector3.zero;
        param1.mTypeID = psDef.gradeAwardItem2ID;
        param1.mZipNum = psDef.gradeAwardItem2Num;
        param1.freshNum = false;
        gradeAwardData2.Create(param1);
    }

    /// <summary>
    /// Three cases. On a level-up the bar tweens to full and ContinuBarAnim then refills it from
    /// empty to the new percent. A higher percent than the last target tweens up, starting from
    /// zero when the bar is already past the target. Anything else snaps with no effect. For
    /// example a target of 0.4 and a new value of 0.6 tweens 0.4 to 0.6, while a new value of 0.3
    /// snaps.
    /// </summary>
    private void BarAnim(float percent, bool levelup)
    {
        // Stale coroutines are stopped so an older wait cannot hide the effect or restart the bar
        // after the new animation begins.
        if (hideThumbCor != null)
            StopCoroutine(hideThumbCor);
        if (barScaleChangeCor != null)
            StopCoroutine(barScaleChangeCor);
        if (levelup)
        {
            var from = mBar.localScale;
            var to = new Vector3(1, 1, 1);
            var tween = mBar.GetComponent<TweenScale>();
            tween.from = from;
            tween.to = to;
            tween.ResetToBeginning();
            tween.PlayForward();

            barScaleChangeCor = StartCoroutine(ContinuBarAnim(percent, tween.duration));
            GameObjectExpand.AFShow(BarEffect);
            hideThumbCor = StartCoroutine(HideBarEffect(tween.duration));
        }
        else if (targetScale < percent) // 涨经验的滚动条
        {
            var from = mBar.localScale;
            if (mBar.localScale.x > percent)
                from = new Vector3(0, 1, 1);
            var to = new Vector3(percent, 1, 1);
            var tween = mBar.GetComponent<TweenScale>();
            tween.from = from;
            tween.to = to;
            tween.ResetToBeginning();
            tween.PlayForward();
            GameObjectExpand.AFShow(BarEffect);

            barScaleChangeCor = StartCoroutine(HideBarEffect(tween.duration));
        }
        else
        {
            mBar.GetComponent<TweenScale>().enabled = false;
            mBar.localScale = new Vector3(percent, 1, 1);
            GameObjectExpand.AFHide(BarEffect);
        }
        // Stored after every case so the next call compares against this percent.
        targetScale = percent;
    }

    /// <summary>
    /// Runs after the fill-to-full tween; it restarts from 0.001 and tweens to the new percent,
    /// then schedules the glow to hide.
    /// </summary>
    private IEnumerator ContinuBarAnim(float percent, float time)
    {
        yield return new WaitForSeconds(time);
        try
        {
            // 防止外力调小滚动条，让滚动条重置到最小
            mBar.localScale = new Vector3(0.001f, 1, 1);

            var from = mBar.localScale;
            var to = new Vector3(percent, 1, 1);
            var tween = mBar.GetComponent<TweenScale>();
            tween.from = from;
            tween.to = to;
            tween.ResetToBeginning();
            tween.PlayForward();

            GameObjectExpand.AFShow(BarEffect);
            if (hideThumbCor != null)
                StopCoroutine(hideThumbCor);
            hideThumbCor = StartCoroutine(HideBarEffect(tween.duration));
        }
        catch { }
    }

    /// <summary>
    /// The glow stays for twice the tween duration before it is hidden.
    /// </summary>
    private IEnumerator HideBarEffect(float wait)
    {
        yield return new WaitForSeconds(wait * 2);
        try
        {
            GameObjectExpand.AFHide(BarEffect);
        }
        catch { }
    }

    private void ChangeAutoState()
    {
        try
        {
            AutoJJFont.text = AutoJJ ? Global.GetTip("C_cancel2") : Global.GetTip("F_Z_S_P_6");
        }
        catch { }
    }

    /// <summary>
    /// While auto mode is on, sends one request every 0.1 s (at most ten a second); SendMsg turns
    /// each 101 into 102 while AutoJJ holds.
    /// </summary>
    IEnumerator AutoSendMsg()
    {
        while (AutoJJ)
        {
            SendMsg(101);
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Any lookup failure, such as a missing id, gives 0.
    /// </summary>
    private int GetCurFeature(int id)
    {
        int nFeature = 0;
        try
        {
            nFeature = DisplayGround.playerSystemDefDic[id].features;
        }
        catch { nFeature = 0; }
        return nFeature;
    }

    /// <summary>
    /// Looks up the first row of the next hundred block: id 1203 gives (12 + 1) * 100 = 1300, using
    /// integer division.
    /// </summary>
    private int GetNextFeature(int id)
    {
        int nFeature = 0;
        try
        {
            nFeature = DisplayGround.playerSystemDefDic[((id / 100) + 1) * 100].features;
        }
        catch { nFeature = 0; }
        return nFeature;
    }

    /// <summary>
    /// Full when def is missing or its next_id has no row.
    /// </summary>
    private bool IsFullLevel()
    {
        if (def != null)
        {
            PlayerSystemDef nextDef = GetPlayerSystemMattri(def.next_id);
            if (nextDef == null)
                return true;
            return false;
        }
        return true;
    }

    /// <summary>
    /// A missing id is caught and gives null.
    /// </summary>
    private PlayerSystemDef GetPlayerSystemMattri(int id)
    {
        try
        {
            return DisplayGround.playerSystemDefDic[id];
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// 处理协议内的属性信息
    /// </summary>
    /// <param name="att"></param>
    private void SetRightDate(funcsystem.SystemAttNtfy att)
    {
        // Attribute messages arriving before the first system update, when def is null, change
        // nothing.
        if (def != null)
        {
            SetCurrentProp(att, def);
            PlayerSystemDef nextDef = GetPlayerSystemMattri(def.next_id);
            if (nextDef != null)
            {
                SetNextProp(att, def, nextDef);
            }
            else
            {
                for (int i = 0; i < mNextPoint.Count; i++)
                {
                    if (mNextPoint[i]) mNextPoint[i].text = "";
                }
            }
        }
    }

    /// <summary>
    /// Orders attribute ids by their _sort field, lowest first.
    /// </summary>
    private int ComparedPeiYang(int left, int right)
    {
        character_attributeDB leftDB = JsonDB.Get_character_attributeDB(left);
        character_attributeDB rightDB = JsonDB.Get_character_attributeDB(right);
        if (leftDB._sort > rightDB._sort)
            return 1;
        else
            return -1;
    }

    //设置当前属性
    private void SetCurrentProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1)
    {
        // Power comes from att.CE, but the attribute values come from the logic model's attriDict,
        // with 0 for missing ids. Rows follow def's attribute ids sorted by _sort and are reused
        // by index.
        long nCe = att.CE;
        SettingPowerShow(nCe.ToString());
        var attriDict = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().attriDict;
        var kList = new List<int>(matt1.attributecolumn.Keys);
        kList.Sort(ComparedPeiYang);
        for (int i = 0; i < kList.Count; i++)
        {
            long attrValue = 0;
            attriDict.TryGetValue(kList[i], out attrValue);

            GameObject fazhenAttr;
            if (i < attrObjList.Count)
            {
                fazhenAttr = attrObjList[i];
            }
            else
            {
                // A new row is parented to the grid without keeping world position, so it takes
                // the grid's local layout.
                fazhenAttr = UnityEngine.Object.Instantiate(attrPrefab);
                fazhenAttr.name = attrPrefab.name;
                fazhenAttr.transform.SetParent(rightAttr_grid.transform, false);
                attrObjList.Add(fazhenAttr);
            }
            fazhenAttr.SetActive(true);
            fazhenAttr.transform.GetComponent<FaZhenRightAttrView>().SettingInfo(Global.GetTip("F_Z_AttrColor1", Global.GetAttributeNameWithSpace(kList[i])), Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(kList[i], attrValue)), "", false);
        }

        SettAttrUpIconState();
        rightAttr_grid.Reposition();
        rightAttrScroll_sv.ResetPosition();
    }

    //设置下一阶属性
    private void SetNextProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1, PlayerSystemDef matt2)
    {
        // Each gain is next-level value minus current value, floored at 0, with a missing value
        // counted as 0; for example 120 to 150 shows 30. Only rows SetCurrentProp already created
        // are written.
        Dictionary<int, long> attriDict = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().attriDict;
        List<int> kList = new List<int>(matt1.attributecolumn.Keys);
        kList.Sort(ComparedPeiYang);
        for (int i = 0; i < kList.Count; i++)
        {
            long attrValue;
            attriDict.TryGetValue(kList[i], out attrValue);

            int att1;
            matt1.attributecolumn.TryGetValue(kList[i], out att1);
            int att2;
            matt2.attributecolumn.TryGetValue(kList[i], out att2);
            int upVal = att2 - att1;
            if (upVal < 0)
                upVal = 0;
            if (i < attrObjList.Count)
                attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingAttrName2(Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(kList[i], upVal)));
        }
    }
    /// <summary>
    /// Lights stars up to level. If a star-up is pending, it shows the effect on star level-1,
    /// loading it on first use and caching it by level, and ShowStar hides it after 0.5 s. Without
    /// a star-up the delay is 0.
    /// </summary>
    private void SetStar(int level)
    {
        for (int i = 0; i < mStars.Count; i++)
        {
            UISprite star = mStars[i];
            if (i < level)
                star.spriteName = xingXingSprName_2;
            else
                star.spriteName = xingXingSprName_1;
        }
        float time = 0;
        if (mIsStarUp)
        {
            time = 0.5f;
            mIsStarUp = false;
            if (mStarEffectDic.ContainsKey(level))
            {
                GameObjectExpand.AFShow(mStarEffectDic[level]);
            }
            else
            {
                if (level > 0)
                {
                    UIEffectParam eff = new UIEffectParam();
                    eff.effectName = "starup_effect";
                    eff.parentTf = mStars[level - 1].transform;
                    // The effect loads asynchronously, so it is cached only when loading
                    // completes.
                    eff.loadDoneAction = (GameObject go) =>
                    {
                        mStarEffectDic.Add(level, go);
                    };
                    UIEffectManager.Instance.LoadUIEffect(eff, GarteRel.StaticData.SourceLoderType.EFECT);
                }
            }
        }
        // The hide coroutine starts only while the panel is active.
        if (this.gameObject.activeInHierarchy)
            StartCoroutine(ShowStar(time, level));
    }

    /// <summary>
    /// Uses realtime waiting, so time scale does not stretch the delay.
    /// </summary>
    IEnumerator ShowStar(float time, int level)
    {
        yield return new WaitForSecondsRealtime(time);
        if (mStarEffectDic.ContainsKey(level))
        {
            GameObjectExpand.AFHide(mStarEffectDic[level]);
        }
    }

    /// <summary>
    /// Moves curIndex by one and treats curModelId + curIndex as an avatar id in dicAvata. Going
    /// forward is allowed up to one grade above the current grade; going back has no grade limit.
    /// Any failed step undoes the index change. For example, with curModelId 5000, Right checks
    /// 5001, and if its row is two grades higher the index returns to 0 and H_D_S_Tip_7 is shown.
    /// </summary>
    private void PreviewModel(bool isNext)
    {
        if (isNext)
        {
            curIndex++;
            int avata = 0;
            if (dicAvata.TryGetValue(curModelId + curIndex, out avata))
            {
                PlayerSystemDef pd = GetPlayerSystemMattri(avata);
                if (pd != null && def != null && pd.grade <= def.grade + 1)
                {
                    ShowModel(curModelId + curIndex);
                    mLevel.text = pd.grade + Global.GetTip("p_10181");
                    mName.text = pd.name;
                }
                else
                {
                    curIndex--;
                    if (pd != null && def != null && pd.grade > def.grade + 1)
                        Global.Alert(Global.GetTip("H_D_S_Tip_7"));
                }
            }
            else
                curIndex--;
        }
        else
        {
            curIndex--;
            int avata = 0;
            if (dicAvata.TryGetValue(curModelId + curIndex, out avata))
            {
                PlayerSystemDef pd = GetPlayerSystemMattri(avata);
                if (pd != null)
                {
                    ShowModel(curModelId + curIndex);
                    mLevel.text = pd.grade + Global.GetTip("p_10181");
                    mName.text = pd.name;
                }
                else
                    curIndex++;
            }
            else
                curIndex++;
        }
    }

    /// <summary>
    /// Avatar 0 is ignored; otherwise the model loads at scale 0.8 with a 90-degree X rotation
    /// under system uid 1039.
    /// </summary>
    private void ShowModel(int avata, int type = 0)
    {
        if (avata == 0)
            return;
        if (ui3DModel != null)
        {
            ui3DModel.LoadOtherModel(new PlayerSculptParam()
            {
                instanceID = avata,
                scale = 0.8f,
                modelRotate = new Vector3(90, 0, 0),
                systemUId = 1039,
                centerSprite = mModTran.GetComponent<UISprite>()
            });
        }
    }

    /// <summary>
    /// Built once in Awake from every playersystem_lua_jsonDB row.
    /// </summary>
    private void InitAvataDic()
    {
        foreach (playersystem_lua_jsonDB psDB in JsonDB.playersystem_lua_jsonDBDict.Values)
        {
            if (!dicAvata.ContainsKey(psDB._avata))
                dicAvata.Add(psDB._avata, psDB._id);
            else
                dicAvata[psDB._avata] = psDB._id;
        }
    }

    private void SetUseButton()
    {
        // Ids are compared in blocks of 100: 1203 and 1205 both give 12, so the collider stays
        // enabled and the background is not greyed.
        bool isGrey = showingTypeid / 100 <= mTypeID / 100;
        Global.SetGrey(UseButtonBG, !isGrey);
        UseButtonBG.transform.parent.GetComponent<BoxCollider>().enabled = isGrey;
    }

    /// <summary>
    /// Resets every display field to a blank state; the whole method sits in one try, so a missing
    /// reference stops the remaining resets.
    /// </summary>
    private void InitDefault()
    {
        try
        {
            mType = "";
            mTypeID = 0;
            def = null;
            showingTypeid = 0;
            NeedTypeID1 = 0;
            NeedTypeID2 = 0;
            AutoJJ = false;
            mLevel.text = "";
            mName.text = "";
            SettingPowerShow(); mPoint.text = "";
            countDown_lbl.text = "";
            mBar.GetComponent<TweenScale>().enabled = false;
            // 0.001 matches the smallest percent SetSystemDate ever sets, keeping the bar start
            // the same as an empty bar.
            mBar.localScale = new Vector3(0.001f, 1, 1);
            GameObjectExpand.AFHide(UseVcoinGou);
            AutoJJFont.text = Global.GetTip("F_Z_S_P_6");
            GameObjectExpand.AFHide(BarEffect);
            GameObjectExpand.AFShow(StarBarObj);
            GameObjectExpand.AFHide(FullLevelObj);
            Global.SetGrey(upOneStarSpr, upOneStarLab, true);
            upOneStarBox.enabled = true;
            GameObjectExpand.AFHide(upOneStarRP_go);
            for (int i = 0; i < mNextPoint.Count; i++)
            {
                if (mNextPoint[i]) mNextPoint[i].text = "";
            }
            for (int i = 0; i < attrObjList.Count; i++)
            {
                var frav = attrObjList[i].transform.GetComponent<FaZhenRightAttrView>();
                frav.SettingAttrName2("");
                frav.SettingUpIconState(false);
            }
            for (int i = 0; i < mStars.Count; i++)
            {
                if (mStars[i]) mStars[i].spriteName = xingXingSprName_1;
            }
            for (int i = 0; i < YellowTips.Count; i++)
                GameObjectExpand.AFHide(YellowTips[i].gameObject);

            GameObjectExpand.AFHide(CritObj);
            breakCondition_label.text = string.Empty;
            GameObjectExpand.AFHide(breakShow_go);
            GameObjectExpand.AFHide(skillTipData.gameObject);
        }
        catch { }
    }

    /// <summary>
    /// Request 101 is special: it becomes 102 while auto mode is on, and its payload is always "1"
    /// or "0" from the currency toggle, whatever data was passed.
    /// </summary>
    private void SendMsg(int msgid, string data = "")
    {
        if (msgid == 101)
        {
            if (AutoJJ)
                msgid = 102;
            data = UseVcoinGou.activeSelf == true ? "1" : "0";
        }
        Global.mInterClient.LuaMsg(GetLuaName(), msgid, data);
    }

    /// <summary>
    /// Callback from the batch-use panel; num must be a boxed int. It sends request 110 for the
    /// item chosen in SetUpOneLevelDate.
    /// </summary>
    private void Send_C_S_ReqDirectUpOneStar(System.Object num)
    {
        funcsystem.C_S_ReqDirectUpOneStar msg = new funcsystem.C_S_ReqDirectUpOneStar();
        msg.nUseNum = (int)num;
        msg.nItemId = upOneLevelItemID;
        Global.SendLuaMsg<funcsystem.C_S_ReqDirectUpOneStar>(GetLuaName(), 110, msg);
    }

    /// <summary>
    /// 点击进行第四系统的穿戴
    /// </summary>
    public void ClickEquipEmpty()
    {
        Global.OpenSystemEquipSourceUI(2, 1000);//系统装备系统打开界面为3，法阵是实际顺序2
    }

    /// <summary>
    /// The slot index is read from the parent object's name, and a non-numeric name gives slot 0.
    /// Among bag items of the slot's sub type with need level within def.grade, it picks the
    /// highest phase, breaking ties by higher item level, and asks to use that item with this
    /// panel's protocol type.
    /// </summary>
    public void DressEquip(GameObject go)
    {
        if (go == null || go.transform.parent == null)
            return;

        int index = StringExpand.AFToInt(go.transform.parent.name, 0);

        if (index >= EquipUtil.fazhenEquipPos.Length) return;
        int itemSubType = Mathf.Abs(EquipUtil.fazhenEquipPos[index]);

        InterItem resultItem = null;
        foreach (System.Object objLoopItem in Global.mInterClient.mMainCharacter.mItems.Values)
        {
            InterItem loopItem = (InterItem)objLoopItem;
            if (EquipUtil.IsInFazhenEquipBag(loopItem.mPosition))
            {
                itemdefDB loopItemDef = JsonDB.Get_itemdefDB(loopItem.mTypeID);
                if (loopItemDef != null && loopItemDef._need_param <= def.grade && loopItemDef._sub_type == itemSubType)
                {
                    if (resultItem == null)
                    {
                        resultItem = loopItem;
                    }
                    else
                    {
                        itemdefDB resultItemDB = JsonDB.Get_itemdefDB(resultItem.mTypeID);
                        if (resultItemDB != null)
                        {
                            if (resultItemDB._phase < loopItemDef._phase
                                   || (resultItemDB._phase == loopItemDef._phase && resultItem.mLevel < loopItem.mLevel))
                            {
                                resultItem = loopItem;
                            }
                        }
                    }
                }
            }
        }

        if (resultItem != null)
            Global.mInterClient.BagUseItem(resultItem.mPosition, resultItem.mTypeID, 1, GetIntType());
    }

    /// <summary>
    /// With an item chosen, the batch panel opens and, once it loads, is set up with the item id,
    /// its bag count and Send_C_S_ReqDirectUpOneStar; otherwise NoItemTips is shown.
    /// </summary>
    private void UpOneStarClickEvent()
    {
        if (upOneLevelItemID > 0)
            UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, (GameObject go, object parame) =>
            {
                if (go != null)
                    go.GetComponent<BatchUseItemPanelView>().SetInfo(upOneLevelItemID, InterItemDef.GetItemNumInBag(upOneLevelItemID), Send_C_S_ReqDirectUpOneStar);
            }, false, UIManager.UILayerType.Default);
        else
            Global.Alert(Global.GetTip("NoItemTips"));
    }

    /// <summary>
    /// 向左方向预览模型
    /// </summary>
    public void LeftClick(GameObject go)
    {
        PlaySound();
        PreviewModel(false);
    }

    /// <summary>
    /// 向右方向预览模型
    /// </summary>
    public void RightClick(GameObject go)
    {
        PlaySound();
        PreviewModel(true);
    }

    /// <summary>
    /// Shows help entry helpId after the click sound.
    /// </summary>
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }
    /// <summary>
    /// 点击升级
    /// </summary>
    public void UpOneStarClick(GameObject go)
    {
        PlaySound();
        UpOneStarClickEvent();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
