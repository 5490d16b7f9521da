/*
 * Drives a full-screen panel for an upgradeable player system: a 3D model, stars and a progress
 * bar, attributes and power, skills, cost and reward items, break conditions and a row of
 * equipment slots. Server and client updates arrive through MsgDispatch listeners registered in
 * Awake and removed in OnDestroy. UpdateSystemDate is the main path: it calls SetSystemDate, which
 * sets `def` and `mTypeID`, and then SetCountDownDate and CheckBreakStatus. IsFullLevel,
 * SetRightDate, ZZClick and DressEquip later read `def` and `mTypeID`. Outgoing requests go
 * through SendMsg, which routes by the Lua name chosen from `mType`. StepShow sets `mType` from
 * the menu after Requestor runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LogicLibrary;
using InterMsg;
using funcsystem;
using AllaNor;

public class HunHuanSystemPanelView : CustomBehavior
{
    public UILabel phaseNum_lbl;
    public UILabel name_lbl;
    public GameObject left_go;
    public GameObject right_go;
    public UILabel power_lbl;
    public UIScrollView rightAttrScroll_sv;
    public UIGrid rightAttr_grid;
    public GameObject operate_go;
    public GameObject upOneStar_go;
    public GameObject upOneStarRP_go;
    public UILabel countDown_lbl;
    public GameObject help_go;
    public Transform soul_tf;
    public GameObject attrPrefab;
    /// <summary>
    /// Shown while the progress bar is tweening. HideBarEffect hides it again after twice the tween
    /// duration.
    /// </summary>
    public GameObject BarEffect;
    public UISprite upOneStarSpr;
    public UILabel upOneStarLab;
    public UILabel mLevel;
    public UILabel mName;
    public Transform mModTran;
    public UISprite UseButtonBG;
    public UISprite ZZButtonBG;
    public BoxCollider upOneStarBox;
    public GameObject StarBarObj;
    public GameObject FullLevelObj;
    public UILabel mPoint;
    /// <summary>
    /// The progress bar is drawn by scaling this transform on x between 0.001 and 1. Its TweenScale
    /// component animates the changes, and code that sets the scale directly disables that
    /// component first.
    /// </summary>
    public Transform mBar;
    public GameObject CritObj;
    /// <summary>
    /// The active state of this checkmark acts as the "use currency" flag. SendMsg sends it as "1"
    /// or "0" with upgrade requests, AutoJJClick accepts it in place of a bag check, and an active
    /// checkmark stops auto mode on star or grade level up.
    /// </summary>
    public GameObject UseVcoinGou;
    public UILabel AutoJJFont;
    public UIPanel mEquipPanel;
    public GameObject mZBBtnGo;
    /// <summary>
    /// Set by Init from its int parameter. When it is 1, the next UpdateSystemDate resets it to 0
    /// and opens the equipment panel through ZBClick.
    /// </summary>
    private int OpenBag = 0;

    /// <summary>
    /// Star sprites in display order. SetStar lights the first `level` of them, and a star-up
    /// effect is attached to mStars[level - 1].
    /// </summary>
    public List<UISprite> mStars = new List<UISprite>();
    /// <summary>
    /// Indexed by position: [0] follows the medical counts and [1] the material count in
    /// UpdatePanelRedPointState, and [2] follows red points costId_7 to costId_9. The list needs at
    /// least three entries.
    /// </summary>
    public List<UISprite> YellowTips = new List<UISprite>();
    public GameObject zzdAttributePrefab;
    public Transform zzdAttributeTransform;
    public GameObject skillItem_prefab;
    /// <summary>
    /// Slot 0 holds the active skill widget. Slots 1 and up hold passive skills in the order Start
    /// collects them.
    /// </summary>
    public List<Transform> skillTranList = new List<Transform>();
    public GameObject skillTip_prefab;
    public Transform skillTip_transform;

    public GameObject bagItem_prefab;
    public Transform gradeAwardItem1_transform;
    public Transform gradeAwardItem2_transform;
    public Transform costItem_transform;
    public GameObject nullAward_go;

    public UIGrid breakCondition_grid;
    public UILabel breakCondition_label;
    public UILabel breakCondition2_label;
    public GameObject breakShow_go;
    public GameObject soul_go;

    /// <summary>
    /// These four lists run parallel to EquipUtil.jadeEquipPos, with slot i at index i in each.
    /// InitShow indexes equipLabList for every jadeEquipPos entry without a bound check.
    /// </summary>
    public List<Transform> equipParentList = new List<Transform>();
    public List<GameObject> equipLabList = new List<GameObject>();
    public List<GameObject> equipAddList = new List<GameObject>();
    public List<GameObject> equipBetterTagList = new List<GameObject>();

    /// <summary>
    /// Target of UpGradeEffectPlay. The effect loads only when this sprite already has children.
    /// </summary>
    public UISprite upGradeLevelSpr;

    #region 就地工程鬼宿·宝匣
    private ZZDAttributePanelView AttributeData;
    private WingSkillItemView activeSkillItemData;
    private WingSkillItemView upgradeSkillItemData;
    private S_C_SystemSkill activeSystemSkill;
    private S_C_SystemSkill preActiveSystemSkill;
    /// <summary>
    /// Passive skill widgets keyed by skill type id, filled once in Start. A skill id that appears
    /// twice makes Add throw.
    /// </summary>
    private Dictionary<int, WingSkillItemView> passiveSkillItemDataDict = new Dictionary<int, WingSkillItemView>();

    private PubItemView gradeAwardData1;
    private PubItemView gradeAwardData2;
    /// <summary>
    /// Created lazily by ShowCostItem. While it is null, an EURT_OK update builds the cost and
    /// award items. After that, only star and grade level-up updates rebuild them.
    /// </summary>
    private PubItemView costItemData;
    private WingSkillTipPanelView skillTipData;

    /// <summary>
    /// Used as red point ids, as an open-check uid (costId_7) and as a GetIntType result
    /// (costId_14). No other meaning is attached here.
    /// </summary>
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
    /// The crit label rises deltaPosY units over deltaAnimDuration seconds, linearly, from the
    /// start position that InitShow captures.
    /// </summary>
    private float deltaAnimDuration = 0.7f;
    private float deltaPosY = 60;
    /// <summary>
    /// Captured once in InitShow, so later moves of CritObj's rest position are not picked up.
    /// </summary>
    private Vector3 deltaStartLocalPos;
    private Vector3 deltaEndLocalPos;
    /// <summary>
    /// Kept so that BarAnim can stop a running bar sequence before starting a new one.
    /// </summary>
    private Coroutine barScaleChangeCor = null;
    private Coroutine hideThumbCor = null;

    /// <summary>
    /// _1 is the unlit star sprite and _2 is the lit one.
    /// </summary>
    public const string xingXingSprName_1 = "img_xingyinying";
    public const string xingXingSprName_2 = "img_xing1";

    #endregion
    #region 魂部灵兽
    /// <summary>
    /// Menu uid taken from FullShieldWindowMsg.menuUid. It selects the Lua route, the system type
    /// filter and the red point keys.
    /// </summary>
    private string mType = "";
    /// <summary>
    /// Holds def.id. SetUseButton compares it with mTypeID at hundreds granularity.
    /// </summary>
    private int showingTypeid = 0;
    private int usingAvata;
    /// <summary>
    /// Copied from upgradeLvParam[0]. ShowBreakCondition and OnBreakClick compare it with the break
    /// layer.
    /// </summary>
    private int currentLayerNum;
    /// <summary>
    /// Taken from windowparam[0]. It is the key into DisplayGround.playerSystemDefDic that yields
    /// `def`.
    /// </summary>
    private int mTypeID;
    /// <summary>
    /// Starts at -1, so a first update with any non-negative fashion id counts as a change and
    /// loads the model.
    /// </summary>
    private int nDressFashion = -1;
    private PlayerSystemDef def=null;

    /// <summary>
    /// Copied from def.item1ID and def.item2ID. ZZClick only sends its event when both are
    /// positive.
    /// </summary>
    private int NeedTypeID1 = 0;
    private int NeedTypeID2 = 0;
    /// <summary>
    /// Set when a star level-up arrives. The next SetStar consumes it to play the star effect once.
    /// </summary>
    private bool mIsStarUp = false;
    /// <summary>
    /// Star-up effects cached by star level. Each is loaded once and reused, and all of them are
    /// hidden on a grade level-up.
    /// </summary>
    private Dictionary<int, GameObject> mStarEffectDic = new Dictionary<int, GameObject>();
    private List<UILabel> mPointTitle = new List<UILabel>();
    private List<UILabel> mNextPoint = new List<UILabel>();
    private List<GameObject> mPointUpIcon = new List<GameObject>();
    #endregion

    #region 就地工程斗宿·宝匣
    private List<GameObject> attrObjList = new List<GameObject>();
    /// <summary>
    /// The last percent passed to BarAnim. A later non-level-up change animates only if it is
    /// larger than this; otherwise the bar snaps.
    /// </summary>
    private float targetScale;
    private bool _AutoJJ;
    /// <summary>
    /// Assigning this always calls ChangeAutoState, which relabels the auto button. The AutoSendMsg
    /// loop exits at its next check after this becomes false.
    /// </summary>
    private bool AutoJJ
    {
        get
        {
            return _AutoJJ;
        }
        set
        {
            _AutoJJ = value;
            ChangeAutoState();
        }
    }
    private UI3DModel ui3DModel;
    /// <summary>
    /// curIndex is an offset from curModelId used when browsing previews. It returns to 0 whenever
    /// the displayed model is reset.
    /// </summary>
    private int curModelId=0;
    private int curIndex=0;
    /// <summary>
    /// Maps an avatar id to a playersystem_lua_json id. When several rows share an avatar, the last
    /// one iterated wins.
    /// </summary>
    private Dictionary<int, int> dicAvata = new Dictionary<int, int>();
    /// <summary>
    /// Chosen by SetUpOneLevelDate as the owned star material with the smallest point value. 0
    /// means none is available.
    /// </summary>
    private int upOneLevelItemID;
    private Dictionary<int, int> upOneLeveItemDic = new Dictionary<int, int>();
    /// <summary>
    /// Grade needed for the ZZ feature. It defaults to 2 and InitShow replaces it from the sixth
    /// field of the "Zhizi_open" config.
    /// </summary>
    private int ziZhiOpenLv = 2;
    #endregion

    /// <summary>
    /// Cached by GetPanelLogic on first use.
    /// </summary>
    private HunHuanSystemLogic panelLogic;

    public const int helpId = 170;

    /// <summary>
    /// Last known state of each skill by type id. UpdateSkillList compares against it to flag level
    /// increases.
    /// </summary>
    private Dictionary<int, S_C_SystemSkill> skillCache = new Dictionary<int, S_C_SystemSkill>();
    /// <summary>
    /// Both coroutines are stopped and restarted on every SetCountDownDate call, so at most one of
    /// each runs from this panel.
    /// </summary>
    private Coroutine countdown;
    private Coroutine freshPanelInfoCor;

    private void AddUIListeners()
    {
        // Assignment replaces any handler already on these listeners instead of adding another
        // one.
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(upOneStar_go).onClick = UpOneStarClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
    }
    private void AddListeners()
    {
        // Registered in Awake and removed only in OnDestroy, so these handlers also fire while the
        // panel is disabled. Handlers that touch coroutines check activeInHierarchy themselves.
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
    private void RemoveListeners()
    {
        // Each registration in AddListeners must have a matching removal here, or the dispatcher
        // keeps calling into a destroyed object.
        MsgDispatch.RemoveListener((object)1000003, Process_Item_Change);
        MsgDispatch.RemoveListener(( object)100121, FRESH_RED_POINT);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_SYSTEM_DATE", UpdateSystemDate);


        MsgDispatch.RemoveListener("FaZhenSystemLogic_AUTO_JJ_STATUS", UpdateAutoStatus);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_RIGHT_DATE", UpdateRightDate);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_SKILL_LIST", UpdateSkillList);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);
        MsgDispatch.RemoveListener("ShowFourSystemEquipPanel", ShowFourSystemEquipPanel);
        MsgDispatch.RemoveListener("FourSystemEquip_Refresh", FourSystemEquipRefresh);
        MsgDispatch.RemoveListener("UpGradLevelEffectMsg300", UpGradeEffectPlay);
    }

    void Awake()
    {
        // InitShow runs last because it needs the serialized references and creates the widgets
        // that InitDefault and the handlers use later.
        AddUIListeners();
        AddListeners();
        InitAvataDic();
        InitShow();
    }

    void OnEnable()
    {
        // Asks the server for the panel state each time the panel is enabled. The reply arrives
        // through UpdateSystemDate.
        SendMsg(100);
    }

    void OnDisable()
    {
        // Clearing the flag also relabels the button, and any auto loop does not resume on the
        // next enable.
        if (AutoJJ)
        {
            AutoJJ = false;
        }
    }

    public override void Requestor(FullShieldWindowMsg menu)
    {
        try
        {
            // Any exception from starting the sequence or refreshing the equipment slots is
            // swallowed, so the window still opens.
            StartCoroutine(StepShow(menu));
            FourSystemEquipRefresh(null);
        }
        catch (System.Exception e)
        {
        }
    }

    IEnumerator StepShow(System.Object param)
    {
        // The reset comes before mType is read because InitDefault clears mType, which would
        // otherwise wipe the new value.
        InitDefault();
        yield return 1;
        try
        {
            // A parameter that is not a FullShieldWindowMsg is ignored, and mType stays empty from
            // the reset.
            mType = ((FullShieldWindowMsg)param).menuUid;
        }
        catch (Exception e)
        {
        }
        FRESH_RED_POINT();
        yield return 1;
        // Sent one frame later so the request uses the Lua route for the mType just set.
        SendMsg(100);
    }
    void Start()
    {
        playerSystemSkillDB playerSystemSkillDB = null;
        List<playerSystemSkillDB> passiveDBList = new List<playerSystemSkillDB>();
        // Scans every skill row for this panel's system id. The last row with _skill_type 1
        // becomes the active skill, and every other row is treated as passive in dictionary order.
        foreach (KeyValuePair<int, playerSystemSkillDB> pair in JsonDB.playerSystemSkillDBDict)
        {
            if (pair.Value._system_id == (int)GetPanelLogic().GetSystemId)
            {
                if (pair.Value._skill_type == 1)
                {
                    playerSystemSkillDB = pair.Value;
                }
                else
                {
                    passiveDBList.Add(pair.Value);
                }
            }
        }
        // Placeholders use level 0 until UpdateSkillList delivers real levels.
        if (activeSkillItemData == null)
        {
            activeSkillItemData = Global.AddWidget<WingSkillItemView>(skillTranList[0], skillItem_prefab);
            if (playerSystemSkillDB != null)
            {
                LoggerHelper.Debug("宝匣系统==技能==111==index-->" + 0);
                S_C_SystemSkill skillTmp = new S_C_SystemSkill();
                skillTmp.nSkillTypeID = playerSystemSkillDB._skill_id;
                skillTmp.nLevel = 0;
                skillTmp.nType = playerSystemSkillDB._skill_type;
                activeSystemSkill = skillTmp;
                activeSkillItemData.SetData((int)GetPanelLogic().GetSystemId, skillTmp, OnSkillItemClick, true, false);
            }
        }
        // Slot j shows passive entry j - 1. For example, with four slots and two passives, slots 1
        // and 2 get data and slot 3 gets an empty widget.
        for (int j = 1; j < skillTranList.Count; j++)
        {
            WingSkillItemView skillItemData = Global.AddWidget<WingSkillItemView>(skillTranList[j], skillItem_prefab);

            if (j - 1 < passiveDBList.Count)
            {
                LoggerHelper.Debug("宝匣系统==技能==222==index-->" + j);
                S_C_SystemSkill skillTmp = new S_C_SystemSkill();
                skillTmp.nSkillTypeID = passiveDBList[j - 1]._skill_id;
                skillTmp.nLevel = 0;
                skillTmp.nType = passiveDBList[j - 1]._skill_type;
                skillItemData.SetData((int)GetPanelLogic().GetSystemId, skillTmp, OnSkillItemClick, true, false);
                // Only slots that received data are registered, so UpdateSkillList ignores passive
                // ids without a slot.
                passiveSkillItemDataDict.Add(skillTmp.nSkillTypeID, skillItemData);
            }
        }

    }
    void OnDestroy()
    {
        RemoveListeners();
    }
    public override void Init(System.Object param)
    {
        if (param != null)
        {
            // The cast assumes a boxed int. Any other non-null type throws here.
            OpenBag = (int)param;
        }
    }
    private List<UILabel> Get_mPointTitle()
    {
        // Each Get_ helper replaces the field with a fresh empty list and returns it, discarding
        // the previous contents.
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
    void InitShow()
    {
		// The crit start and end positions are fixed here, before any tween has moved the object.
		deltaStartLocalPos = CritObj.transform.localPosition;
        deltaEndLocalPos = CritObj.transform.localPosition + new Vector3(0, deltaPosY, 0);

        AttributeData = Global.AddWidget<ZZDAttributePanelView>(zzdAttributeTransform, zzdAttributePrefab);
        AttributeData.SetSystem(GetPanelLogic().GetSystemId);
        skillTipData = Global.AddWidget<WingSkillTipPanelView>(skillTip_transform, skillTip_prefab);

        // The 3D model holder comes from a pool and allows rotation. ShowModel loads into it
        // later.
        ui3DModel = UI3DModelMgr.Pool(mModTran.gameObject);
        ui3DModel.SetRotateStatus(true);
        SettingPowerShow();

        // The equipment button and panel are shown only when the costId_7 uid is open.
        int jadeID = costId_7;
        if (SystemOpenUtil.CheckUIDOpen(jadeID.ToString()))
        {
            GameObjectExpand.AFShow(mZBBtnGo);
            GameObjectExpand.AFShow(mEquipPanel.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(mZBBtnGo);
            GameObjectExpand.AFHide(mEquipPanel.gameObject);
        }
        string zhiziOpenString = Global.GetGlobalConfig("Zhizi_open");
        if (!string.IsNullOrEmpty(zhiziOpenString))
        {
            string[] splits = zhiziOpenString.Split('|');
            // Fewer than six '|' fields keeps the default. For a made-up value "1|1|1|1|1|3",
            // splits[5] is "3", so ziZhiOpenLv becomes 3.
            if (splits.Length > 5)
            {
                ziZhiOpenLv = splits[5].AFToInt(0);
            }
        }

        // Slot labels are named from the positions in jadeEquipPos, in slot order.
        for (int i = 0; i < EquipUtil.jadeEquipPos.Length; ++i)
        {
            equipLabList[i].GetComponent<UILabel>().text = Global.GetFourSystemEquipNameByPos(EquipUtil.jadeEquipPos[i]);
        }
    }

    private void SettingPowerShow(string nCe = "0")
    {
        power_lbl.text = Global.GetTip("F_Z_AttrNce", nCe);
    }

    private int GetIntType()
    {
        // Produces the system type used to filter SystemAttNtfy and passed to BagUseItem. An uid
        // not listed here, including "1271", yields 0.
        switch (mType)
        {
            case "1234": return 100;
            case "1235": return 200;
            case "1040": return 400;
            case "1039": return (int)GetPanelLogic().GetSystemId;
            case "1146": return costId_14;
            case "1270": return 407;
        }

        return 0;
    }

    private string GetLuaName()
    {
        // The Lua route for every SendMsg and Send_C_S_ReqDirectUpOneStar call.
        switch (mType)
        {
            case "1234": return "wing";
            case "1235": return "mount";
            case "1040": return "totems";
            case "1039": return "matrix";
            case "1146": return "step";
            case "1270": return "jade";
            case "1271": return "cloak";
        }

        return "";
    }

    private void Process_Item_Change(System.Object param)
    {
        // Expects keys "clientmsg" and "position". The dictionary indexer throws if either is
        // missing.
        var param2 = param as Dictionary<string,int>;
        if (param2!=null)
        {
            // Updates flagged clientmsg 1 are skipped. Others refresh the break condition text and
            // then only the slot whose position matches.
            if (param2["clientmsg"]!=1)
            {
                ShowBreakCondition();
                int position = param2["position"];
                // Walks jadeEquipPos to find the slot index for the changed position. At most one
                // slot is redrawn per call.
                for(int i=0,imax= EquipUtil.jadeEquipPos.Length; i < imax;++i)
                {
                    if (position == EquipUtil.jadeEquipPos[i])
                    {
                        // A match beyond equipParentList stops the search without changing
                        // anything.
                        if (i < equipParentList.Count)
                        {
                            GameObjectExpand.AFHide(equipBetterTagList[i]);
                            // The slot's children and better tag are cleared first, so the redraw
                            // below starts from an empty slot.
                            NGUITools.DestroyChildren(equipParentList[i]);
                            System.Object obj = null;
                            // A filled position shows the item through message 100017 and hides
                            // both the label and the add marker.
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out obj))
                            {
                                InterItem item = obj as InterItem;
                                UtilItemParam iparam = new UtilItemParam();
                                iparam.mParent = equipParentList[i];
                                iparam.mTypeID = item.mTypeID;
                                iparam.mItem = item;
                                iparam.UIType = UtilPubItemUIType.FazhenSystem;
                                // Rendering is delegated to the 100017 handler with FazhenSystem
                                // UI type, parented under this slot.
                                MsgDispatch.SendMsg((object)100017, iparam, false);
                                GameObjectExpand.AFHide(equipLabList[i]);
                                GameObjectExpand.AFHide(equipAddList[i]);

                                itemdefDB jadeItemdef = JsonDB.Get_itemdefDB(item.mTypeID);
                                if (jadeItemdef != null)
                                {
                                    int jadeType = jadeItemdef._sub_type;
                                    int oldlevel = 0;
                                    // The level gate comes from mPlayerSystemLevelDic and stays 0
                                    // when no entry exists.
                                    Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(item.mPosition, out oldlevel);
                                    // The better tag appears on the first bag item of the same sub
                                    // type whose need_param is at most that level and whose phase
                                    // exceeds the worn item's phase. The method then returns.
                                    foreach (var _iter in Global.mInterClient.mMainCharacter.mItems.Values)
                                    {
                                        InterItem tmpItem = (InterItem)_iter;
                                        if (EquipUtil.IsInJadeEquipBag(tmpItem.mPosition))
                                        {
                                            itemdefDB itemdef = JsonDB.Get_itemdefDB(tmpItem.mTypeID);
                                            if (itemdef != null && jadeType == itemdef._sub_type && itemdef._need_param <= oldlevel && itemdef._phase > jadeItemdef._phase)
                                            {
                                                GameObjectExpand.AFShow(equipBetterTagList[i]);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bool isHaveAddTag = false;
                                // An empty slot's sub type is the absolute value of its position.
                                // For example, a position of -3 means sub type 3.
                                int jadeType = Mathf.Abs(EquipUtil.jadeEquipPos[i]);
                                foreach (var _iter in Global.mInterClient.mMainCharacter.mItems.Values)
                                {
                                    InterItem iobj = (InterItem)_iter;
                                    // Any matching item in the jade bag turns on the add marker.
                                    // This check has no level requirement.
                                    if (EquipUtil.IsInJadeEquipBag(iobj.mPosition) && JsonDB.Get_itemdefDB(iobj.mTypeID)._sub_type == jadeType)
                                    {
                                        GameObjectExpand.AFShow(equipAddList[i]);
                                        GameObjectExpand.AFHide(equipLabList[i]);
                                        isHaveAddTag = true;
                                        break;
                                    }
                                }

                                // With no candidate in the bag, the plain slot label is shown
                                // instead.
                                if (!isHaveAddTag)
                                {
                                    GameObjectExpand.AFShow(equipLabList[i]);
                                    GameObjectExpand.AFHide(equipAddList[i]);
                                }
                            }
                            return;
                        }
                        else
                        {
                            // The match is out of range of the slot lists, so the loop ends.
                            break;
                        }
                    }
                }
            }
        }
    }

    private void FRESH_RED_POINT(object Param = null)
    {
        bool isShow = false;
        try
        {
            switch (mType)
            {
                case "1270":
                    break;
                case "1234":
                    {
                        isShow = RedPointTipsData.HasRedPoint(10372) || RedPointTipsData.HasRedPoint(10373);
                    }
                    break;
                case "1235":
                    {
                        isShow = RedPointTipsData.HasRedPoint(10382) || RedPointTipsData.HasRedPoint(10383);
                    }
                    break;
                case "1039":
                    {
                        isShow = RedPointTipsData.HasRedPoint(10392) || RedPointTipsData.HasRedPoint(10393);
                    }
                    break;
                case "1040":
                    {
                        isShow = RedPointTipsData.HasRedPoint(10402) || RedPointTipsData.HasRedPoint(10403);
                    }
                    break;
                case "1146":
                    {
                        isShow = RedPointTipsData.HasRedPoint(11462) || RedPointTipsData.HasRedPoint(11463);
                    }
                    break;
                default:
                    {
                        isShow = false;
                    }
                    break;
            }

            isShow = YellowTips[0].gameObject.activeSelf;
            // The YellowTips[2] toggle uses the same test as FourSystemEquipRefresh, so both paths
            // keep the marker in sync.
            if (RedPointTipsData.HasRedPoint(costId_7) || RedPointTipsData.HasRedPoint(costId_8) || RedPointTipsData.HasRedPoint(costId_9))
            {
                GameObjectExpand.AFShow(YellowTips[2].gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(YellowTips[2].gameObject);
            }
        }
        catch
        {
        }

        try
        {
            int key = 0;
            switch(mType)
            {
                case "1234":
                    key = 10371;
                    break;
                case "1235":
                    key = 10381;
                    break;
                case "1039":
                    key = 10391;
                    break;
                case "1040":
                    key = 10401;
                    break;
                case "1146":
                    key = 10461;
                    break;
                // An mType outside these five cases leaves the method without touching the
                // level-up marker.
                default:
                    return;
            }

            int levelUpRedpointNum;
            isShow = Global.mInterClient.mRedPointDic.TryGetValue(key, out levelUpRedpointNum) && levelUpRedpointNum > 0;
        
            isShow = YellowTips[1].gameObject.activeSelf;
        }
        catch
        {
        }
    }
    void UpdateSystemDate(System.Object cmd)
    {
        funcsystem.funcsystem cmdInfo = cmd as funcsystem.funcsystem;
        if (cmdInfo != null)
        {
            if (cmdInfo.soulState > 0)
            {   
                SoulData data = new SoulData();
                data.soulState = cmdInfo.soulState;
                data.soulLevel = cmdInfo.soulLevel;
                data.soulDiscountCD = cmdInfo.soulDiscountCD;
                data.discount = cmdInfo.soulDiscount;
            }

            // upgradeLvParam must have at least one element, or this line throws outside any
            // catch.
            currentLayerNum = cmdInfo.upgradeLvParam[0];
            // mIsStarUp is raised before SetSystemDate so that the SetStar call inside it plays
            // the star-up effect.
            if (cmdInfo.nOpenType == (int)UpGradeRetType.EURT_STAR_LEVEL_UP)
            {
                mIsStarUp = true;
                // Auto mode stops on level up only while the currency checkmark is active.
                // Item-only auto keeps running.
                if (AutoJJ && UseVcoinGou.activeSelf)
                    AutoJJ = false;
            }
            else if (cmdInfo.nOpenType == (int)UpGradeRetType.EURT_GRADE_LVE_UP)
            {
                if (AutoJJ && UseVcoinGou.activeSelf)
                    AutoJJ = false;
                // A grade change hides every cached star effect, because the star row starts over.
                foreach(var go in mStarEffectDic.Values)
                {
                    GameObjectExpand.AFHide(go);
                }
            }
            // SetSystemDate must run first, because the two calls below and the cost and award
            // code read the `def` and IsFullLevel state it sets.
            SetSystemDate(cmdInfo);
            SetCountDownDate(cmdInfo);
            CheckBreakStatus(cmdInfo);

            #region 就地工程斗宿·宝匣
            // The first EURT_OK update builds the cost and award widgets. Later EURT_OK updates
            // leave them alone because costItemData already exists.
            if (cmdInfo.nOpenType == (int)UpGradeRetType.EURT_OK)
            {
                // This reads def.consumeID, so a null def throws here, and nothing in this method
                // catches it.
                if (costItemData == null)
                {
                    ShowCostItem(def.consumeID, def.consumeNum);
                    ShowGradeAwardItem(def);
                }
            }
            else if (cmdInfo.nOpenType == (int)UpGradeRetType.EURT_STAR_LEVEL_UP || cmdInfo.nOpenType == (int)UpGradeRetType.EURT_GRADE_LVE_UP)
            {
                // Star and grade level-ups rebuild cost and rewards for the new def and raise the
                // "upgradequality" message.
                ShowCostItem(def.consumeID, def.consumeNum);
                ShowGradeAwardItem(def);
                MsgDispatch.SendMsg((object)100206, "upgradequality", true);
            }
            // Only crit values above 1 show the floating crit label.
            PlayCritEffect(cmdInfo.nCrit);

            #endregion
        }

    
        // The deferred equipment open runs after the first state update has arrived, so curModelId
        // and the system id are already set.
        if (OpenBag == 1)
        {
            OpenBag = 0;
            ZBClick();
        }
    }

    void PlayCritEffect(int crit)
    {
        // Crit values of 0 or 1 do nothing.
        if (crit > 1)
        {
            // Snapping back to the start lets a new crit replay the rise even while an earlier
            // tween is still moving.
            ResetTween();
            GameObjectExpand.AFShow(CritObj);
            // Linear move to the end offset. TweenCompleteCb then hides the label and returns it
            // to the start.
            CritObj.transform.DOLocalMove(deltaEndLocalPos, deltaAnimDuration, false).SetEase(Ease.Linear).OnComplete(TweenCompleteCb);
        }
    }

    /// <summary> 重置补偿特效位移动画 </summary>
    void ResetTween()
    {
        CritObj.transform.localPosition = deltaStartLocalPos;
    }

    void TweenCompleteCb()
    {
        // Hiding and resetting together leave the label ready for the next PlayCritEffect.
        GameObjectExpand.AFHide(CritObj);
        CritObj.transform.localPosition = deltaStartLocalPos;
    }

    void UpdateAutoStatus(System.Object cmd)
    {
        // Any auto-status notice from the logic stops local auto mode. The message content is not
        // read.
        if (AutoJJ)
        {
            AutoJJ = false;
        }
    }
    void UpdateRightDate(System.Object cmd)
    {
        SystemAttNtfy att = cmd as SystemAttNtfy;
        // Notices for other systems are dropped. GetIntType's 0 for unmapped uids matches only a
        // SystemID of 0.
        if (att!=null && att.SystemID == GetIntType())
        {
            LoggerHelper.Debug("宝匣系统==魂环==SystemID-->"+att.SystemID);
            SetRightDate(att);
        }
        else
        {
            LoggerHelper.Debug("宝匣系统==魂环==att-->空");
        }
    }

    void UpdateSkillList(System.Object cmd)
    {
        S_C_SystemSkillInfo skillInfo = cmd as S_C_SystemSkillInfo;
        if (skillInfo != null)
        {
            // Handles the active skill (nType 1) and passive skills (nType 2). Other types only
            // update the cache.
            for (int i = 0; i < skillInfo.Size; i++)
            {
                S_C_SystemSkill skillTmp = skillInfo.skillList[i];

                // isNew is true only when a cached entry has a lower level. For example, cached
                // level 2 and incoming 3 gives true, while a skill seen for the first time gives
                // false.
                bool isNew = false;
                if (skillCache.ContainsKey(skillTmp.nSkillTypeID))
                {
                    isNew = skillCache[skillTmp.nSkillTypeID].nLevel < skillTmp.nLevel;
                }

                // The active widget gets the new skill data and the new-level flag.
                if (skillTmp.nType == 1)
                {
                    preActiveSystemSkill = skillTmp != null ? skillTmp : activeSystemSkill;
                    activeSystemSkill = skillTmp;
                    if (activeSkillItemData != null)
                    {
                        activeSkillItemData.SetData((int)GetPanelLogic().GetSystemId, skillTmp, OnSkillItemClick, true, isNew);
                    }
                }
                else if (skillTmp.nType == 2)
                {
                    WingSkillItemView skillItemData;
                    // A passive skill without a slot from Start is skipped silently.
                    passiveSkillItemDataDict.TryGetValue(skillTmp.nSkillTypeID, out skillItemData);
                    if (skillItemData != null)
                    {
                        skillItemData.SetData((int)GetPanelLogic().GetSystemId, skillTmp, OnSkillItemClick, true, isNew);
                    }
                }

                // The cache is updated after display, so the comparison above sees the previous
                // level.
                if (skillCache.ContainsKey(skillTmp.nSkillTypeID))
                    skillCache[skillTmp.nSkillTypeID] = skillTmp;
                else
                {
                    skillCache.Add(skillTmp.nSkillTypeID, skillTmp);
                }
            }
        }
    }


    void ShowFourSystemEquipPanel(System.Object param)
    {
        // The equipment window receives the model, system, job, gender and cloth ids as ints.
        var mMainCharacter=Global.mInterClient.mMainCharacter;
        Dictionary<string,int> posParam=new Dictionary<string, int>();
        posParam.Add("modelId",curModelId);
        posParam.Add("systemId",(int)GetPanelLogic().GetSystemId);
        posParam.Add("jobId",mMainCharacter.mJob);
        posParam.Add("genderId",mMainCharacter.mGender);
        posParam.Add("clothId",mMainCharacter.mCloth);
        // A non-null param must be a Dictionary<string, int>, or the cast throws. Only "tag" and
        // "clickpos" are copied across.
        if (param != null)
        {
            Dictionary<string,int> tParam = (Dictionary<string, int>) param;
            if (tParam.ContainsKey("tag"))
            {
                posParam.Add("tag", tParam["tag"]);
            }

            if (tParam.ContainsKey("clickpos"))
            {
                posParam.Add("clickpos", tParam["clickpos"]);
            }
        }

        // The panel is opened with 1000 as its third argument.
        UIManager.GetInstance().Open("foursystemequippanel", posParam, 1000);
    }

    void FourSystemEquipRefresh(System.Object param)
    {
        // Nothing is refreshed while the panel is hidden. Requestor calls this again when the
        // panel opens.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // Same test as in FRESH_RED_POINT: any of the three red points lights YellowTips[2].
        if (RedPointTipsData.HasRedPoint(costId_7) || RedPointTipsData.HasRedPoint(costId_8) || RedPointTipsData.HasRedPoint(costId_9))
        {
            GameObjectExpand.AFShow(YellowTips[2].gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(YellowTips[2].gameObject);
        }

        // All slot visuals and better tags are cleared before the two passes rebuild them.
        for (int i = 0, imax = equipParentList.Count; i < imax; ++i)
        {
            NGUITools.DestroyChildren(equipParentList[i]);
        }

        for (int i = 0, imax = equipBetterTagList.Count; i < imax; ++i)
        {
            GameObjectExpand.AFHide(equipBetterTagList[i]);
        }

        // jadeTypeList maps the sub type of each empty slot to its index. jadeBetterList maps the
        // sub type of each filled slot to {index: worn phase}. Add throws if two slots share a sub
        // type.
        Dictionary<int,int> jadeTypeList=new Dictionary<int, int>();
        Dictionary<int,Dictionary<int,int>> jadeBetterList=new Dictionary<int, Dictionary<int, int>>();
        // The first pass draws worn items and records empty slots. Slots beyond equipParentList
        // are skipped.
        for (int i = 0, imax = EquipUtil.jadeEquipPos.Length; i < imax; ++i)
        {
            if (i < equipParentList.Count)
            {
                int jadeType = Mathf.Abs(EquipUtil.jadeEquipPos[i]);
                System.Object obj = null;
                // Same rendering path as Process_Item_Change: message 100017 with FazhenSystem UI
                // type.
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(EquipUtil.jadeEquipPos[i], out obj))
                {
                    InterItem item = obj as InterItem;
                    UtilItemParam iparam = new UtilItemParam();
                    iparam.mParent = equipParentList[i];
                    iparam.mTypeID = item.mTypeID;
                    iparam.mItem = item;
                    iparam.UIType = UtilPubItemUIType.FazhenSystem;
                    MsgDispatch.SendMsg((object)100017, iparam, false);
                    GameObjectExpand.AFHide(equipLabList[i]);
                    GameObjectExpand.AFHide(equipAddList[i]);

                    itemdefDB jadeItemdef = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (jadeItemdef != null)
                    {
                        Dictionary<int, int> jadePhaseList=new Dictionary<int, int>();
                        jadePhaseList.Add(i,jadeItemdef._phase);
                        // A worn item whose definition is missing is drawn but never gets a better
                        // tag.
                        jadeBetterList.Add(jadeType,jadePhaseList);
                    }
                }
                else
                {
                    // Empty slots are recorded so the bag scan can choose between the add marker
                    // and the label.
                    jadeTypeList.Add(jadeType,i);
                }
            }
        }

        // The bag scan, including better-item tags, runs only when at least one slot is empty.
        if (jadeTypeList.Count > 0)
        {
            int gameLevel = 0;
            // The level gate comes from mPlayerSystemLevelDic under the system id and stays 0 when
            // no entry exists.
            Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue((int)GetPanelLogic().GetSystemId, out gameLevel);
            foreach (var _iter in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                InterItem tmpItem = (InterItem)_iter;
                // The same item can't both mark a better filled slot and fill an empty one. The
                // filled-slot check runs first.
                if (EquipUtil.IsInJadeEquipBag(tmpItem.mPosition))
                {
                    itemdefDB jadeItemDef = JsonDB.Get_itemdefDB(tmpItem.mTypeID);
                    // A bag item counts as better when its sub type matches a filled slot, its
                    // need_param is within the level gate and its phase is above the worn phase.
                    if (jadeBetterList.ContainsKey(jadeItemDef._sub_type) && jadeItemDef._need_param <= gameLevel )
                    {
                        foreach (var subiter in jadeBetterList[jadeItemDef._sub_type])
                        {
                            if (jadeItemDef._phase > subiter.Value)
                            {
                                int pos = subiter.Key;
                                if (pos < equipBetterTagList.Count)
                                {
                                    GameObjectExpand.AFShow(equipBetterTagList[pos]);
                                }
                                // Each sub type is tagged at most once, so its entry is removed
                                // after the first hit.
                                jadeBetterList.Remove(jadeItemDef._sub_type);
                                break;
                            }
                        }
                    }
                    else if (jadeTypeList.ContainsKey(jadeItemDef._sub_type) && jadeItemDef._need_param <= gameLevel)
                    {
                        // An empty slot gets its add marker from the first eligible bag item of
                        // its sub type, then leaves the pending set.
                        int buttonPos = jadeTypeList[jadeItemDef._sub_type];
                        GameObjectExpand.AFShow(equipAddList[buttonPos]);
                        GameObjectExpand.AFHide(equipLabList[buttonPos]);
                        jadeTypeList.Remove(jadeItemDef._sub_type);
                    }

                    // The scan stops early once every empty slot and filled slot has been
                    // resolved.
                    if (jadeTypeList.Count == 0 && jadeBetterList.Count == 0)
                    {
                        break;
                    }
                }
            }

            // Empty slots with no eligible bag item fall back to showing their name label.
            if (jadeTypeList.Count > 0)
            {
                foreach (var _iter in jadeTypeList.Values)
                {
                    GameObjectExpand.AFShow(equipLabList[_iter]);
                    GameObjectExpand.AFHide(equipAddList[_iter]);
                }
            }
        }
    }

    public void UseModClick()
    {
        // This button only plays the sound and shows the "Function_OpenTip" alert.
        Global.OpenCloseSound();
        Global.Alert(Global.GetTip("Function_OpenTip"));
    }

    /// <summary> 点击ZZButton </summary>
    public void ZZClick()
    {
        Global.OpenCloseSound();
        
        // The feature is allowed when no def is loaded yet or the grade has reached ziZhiOpenLv.
        // Otherwise the required grade is shown through NumberToCharacter.
        if(def == null || def.grade >= ziZhiOpenLv)
        {
            // Sends only when mType is known and both required item ids are positive, which
            // SetSystemDate fills from def.
            if (!string.IsNullOrEmpty(mType) && NeedTypeID1 > 0 && NeedTypeID2 > 0)
            {
                Dictionary<string, object> eventParam = new Dictionary<string, object>();
                eventParam.Add("type",mType);
                eventParam.Add("typeid1",NeedTypeID1);
                eventParam.Add("typeid2",NeedTypeID2);
                eventParam.Add("systemId",GetPanelLogic().GetSystemId);

                MsgDispatch.SendMsg("ZZDAttribute_ShowZZDAttr", eventParam);
            }
        }
        else
        {
            // ziZhiOpenLv indexes NumberToCharacter directly, so it must be within that table's
            // range.
            Global.Alert(Global.GetTip("F_Z_S_D_11549", Global.NumberToCharacter[ziZhiOpenLv]));
        }
    }

    public void ZBClick()
    {
        ShowFourSystemEquipPanel(null);
    }
    public void UseMoneyClick()
    {
        Global.OpenCloseSound();
        try
        {
            // Toggling the checkmark changes the data that the next upgrade request sends and the
            // rule AutoJJClick uses to allow auto mode.
            UseVcoinGou.SetActive(!UseVcoinGou.activeSelf);
        }
        catch { }
    }

    public void JJClick()
    {
        Global.OpenCloseSound();
        // Auto mode is switched off first, so the single request below goes out as 101 rather than
        // 102.
        AutoJJ = false;
        SendMsg(101);
    }

    public void AutoJJClick()
    {
        Global.OpenCloseSound();
        // Auto mode can be toggled when the currency checkmark is on or the bag and currency cover
        // def's consume item and count.
        if ((UseVcoinGou != null && UseVcoinGou.activeSelf) || (def != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(def.consumeID, def.consumeNum, true, true)))
        {
            // Turning auto on starts a new send loop. Turning it off lets the running loop end at
            // its next check.
            AutoJJ = !AutoJJ;
            if (AutoJJ)
                StartCoroutine(AutoSendMsg());
        }
    }

    /// <summary> 点击BreakButton </summary>
    public void OnBreakClick()
    {
        // Breaking goes ahead when there is no failure or only the item count is short. Other
        // results show the open tip instead.
        FaZhenSystemLogic.EBreakFailType result = ModelManager.Instance.Get<FaZhenSystemLogic>().CheckCanBreak(currentLayerNum, mTypeID);
        if (result == FaZhenSystemLogic.EBreakFailType.None || result == FaZhenSystemLogic.EBreakFailType.ItemNumFail)
        {
            // This request always uses the "jade" route with id 107, whatever the current mType.
            Global.mInterClient.LuaMsg("jade", 107, "0");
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

    public void OnBreakItemClick()
    {
        // The returned vector carries the break item's type id in x, and its tip is shown.
        Vector2 resultDic = ModelManager.Instance.Get<FaZhenSystemLogic>().GetBreakItem(mTypeID);
        Dictionary<string, object> eventParam = new Dictionary<string, object>();
        eventParam.Add("typeid", (int)resultDic.x);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", eventParam);
    }

    void UpGradeEffectPlay(System.Object obj)
    {
        if (upGradeLevelSpr != null)
        {
            // With no child yet, AFHideShow is applied to the sprite object and no effect is
            // loaded.
            if (upGradeLevelSpr.transform.childCount == 0)
            {
                GameObjectExpand.AFHideShow(upGradeLevelSpr.transform.gameObject);
            }
            else
            {
                // The upgrade effect loads centred on and parented to upGradeLevelSpr.
                UIEffectParam ueParam = new UIEffectParam();
                ueParam.effectName = "buzhen_effect";
                ueParam.uiCenterSprite = upGradeLevelSpr;
                ueParam.parentTf = upGradeLevelSpr.transform;
                UIEffectManager.Instance.LoadUIEffect(ueParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
    }

    void UpdatePanelRedPointState(System.Object obj)
    {
        // A null message is ignored. A message of the wrong type becomes null below.
        if (obj == null)
        {
            return;
        }

        S_C_PanelRedPoint ptInfo = obj as S_C_PanelRedPoint;
        int highMedical = 0, lowMedical = 0;
        // Only system 407 updates these markers.
        if (ptInfo.nSystemID == 407)
        {
            // YellowTips[1] changes only when the material count is present, and stays as it was
            // otherwise.
            if (ptInfo.nMaterialsSpecified)
            {
                YellowTips[1].gameObject.SetActive(ptInfo.nMaterials > 0);
            }
            // Medical counts that are absent count as 0, so YellowTips[0] shows only when a
            // present count is positive.
            if (ptInfo.nHighMedicalSpecified)
            {
                highMedical = ptInfo.nHighMedical;
            }

            if (ptInfo.nLowMedicalSpecified)
            {
                lowMedical = ptInfo.nLowMedical;
            }


            YellowTips[0].gameObject.SetActive(highMedical > 0 || lowMedical > 0);
        }
    }

    private void OnSkillItemClick(S_C_SystemSkill systemSkill)
    {
        // Clicking the skill already shown in the tip closes the tip. This is a reference
        // comparison against the tip's current skill.
        S_C_SystemSkill feedSysSkill = skillTipData.SystemSkill;
        if (systemSkill == feedSysSkill)
        {
            skillTipData.OnCloseClick();
            return;
        }

        // The tip always uses FAZHEN_SYSTEM as its skill type, whatever this panel's system id.
        skillTipData.SetData((int)SystemSkillType.FAZHEN_SYSTEM, systemSkill);
        GameObjectExpand.AFShow(skillTipData.gameObject);
    }
    void SetSystemDate(funcsystem.funcsystem msg)
    {
        try
        {
            // windowparam layout used here: [0] type id, [2] current points, [3] points needed,
            // [4] countdown seconds. The body sits inside a catch that swallows failures.
            if(msg.windowparam.Count > 0)
            {
                // def and the model are reloaded only when the type id or the dressed fashion
                // changed.
                if (mTypeID != msg.windowparam[0] || msg.nDressFashion != nDressFashion)
                {
                    mTypeID = msg.windowparam[0];
                    def = GetPlayerSystemMattri(mTypeID);
                    if (def != null)
                    {
                        showingTypeid = def.id;
                    }

                    // Name and model are rebuilt on a fashion change or a grade level-up. Both
                    // reset the preview offset to 0.
                    if (msg.nDressFashion != nDressFashion || msg.nOpenType == (int)UpGradeRetType.EURT_GRADE_LVE_UP)
                    {
                        string name = "";
                        curModelId = 0;
                        curIndex = 0;
                        // Fashion 0 uses def's own name and avatar. Any other value is looked up
                        // in the fashion table.
                        if (msg.nDressFashion == 0)
                        {
                            if (def != null)
                            {
                                name = def.name;
                                curModelId = def.avata;
                            }
                        }
                        else
                        {
                            // A missing fashion row leaves the name empty and curModelId at 0, and
                            // ShowModel then does nothing.
                            fashionsystemDB model = JsonDB.Get_fashionsystemDB(msg.nDressFashion);
                            if (model != null)
                            {
                                name = model._name;
                                curModelId = model._avata;
                            }
                        }
                        mName.text = name;
                        ShowModel(curModelId);

                        mLevel.text = def.grade.ToString() + Global.GetTip("p_10181");
                    }
                    // The fashion id is stored only after the comparisons above have used the old
                    // value.
                    nDressFashion = msg.nDressFashion;
                    SetUseButton();
                }

                if(def != null)
                {
                    // The ZZ button greys out while def's grade is below ziZhiOpenLv.
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, def.grade < ziZhiOpenLv);
                    NeedTypeID1 = def.item1ID;
                    NeedTypeID2 = def.item2ID;
                }
                else
                {
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, false);
                }

                // Full level hides the star bar and rewards, fills the bar and shows the points as
                // max/max.
                if (IsFullLevel())
                {
                    GameObjectExpand.AFHide(StarBarObj);
                    GameObjectExpand.AFShow(FullLevelObj);
                    // Nine stars are lit regardless of def.star.
                    SetStar(9);
                    mBar.GetComponent<TweenScale>().enabled = false;
                    mBar.localScale = new Vector3(1, 1, 1);

                    GameObjectExpand.AFHide(gradeAwardItem1_transform.gameObject);
                    GameObjectExpand.AFHide(gradeAwardItem2_transform.gameObject);
                    GameObjectExpand.AFShow(nullAward_go);
                    GameObjectExpand.AFHide(breakShow_go);

                    Global.SetGrey(upOneStarSpr, upOneStarLab, true, false, UILabel.Effect.None);
                    upOneStarBox.enabled = true;
                    GameObjectExpand.AFHide(upOneStarRP_go);
                    if (msg.windowparam.Count > 3)
                    {
                        // Both sides show windowparam[3]. For example, 500 needed reads "500/500".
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
                    // Progress fraction is windowparam[2] / windowparam[3], clamped to 0.001..1.
                    // For example, 30/120 gives 0.25, 0/120 gives 0.001, and a zero divisor keeps
                    // 0.001.
                    if (msg.windowparam.Count > 3)
                    {
                        mPoint.text = msg.windowparam[2] + "/" + msg.windowparam[3];
                        // 0.001 instead of 0 keeps the bar's x scale from collapsing to zero.
                        float perc = 0.001f;
                        if (msg.windowparam[3] != 0)
                        {
                            perc = (float)msg.windowparam[2] / (float)msg.windowparam[3];
                            if (perc < 0.001f)
                                perc = 0.001f;
                            else if (perc > 1)
                                perc = 1;
                        }
                        // A plain state refresh sets the bar directly. Any other open type
                        // animates it through BarAnim.
                        if (msg.nOpenType == (int)UpGradeRetType.EURT_OK)
                        {
                            mBar.localScale = new Vector3(perc, 1, 1);
                            mLevel.text = def.grade.ToString() + Global.GetTip("p_10181");
                            GameObjectExpand.AFHide(BarEffect.gameObject);
                        }
                        else
                        {
                            // Star and grade level-ups pass true, so the bar fills up before
                            // restarting at the new fraction.
                            BarAnim(perc, msg.nOpenType == (int)UpGradeRetType.EURT_STAR_LEVEL_UP || msg.nOpenType == (int)UpGradeRetType.EURT_GRADE_LVE_UP);
                            GameObjectExpand.AFShow(BarEffect.gameObject);
                        }

                        // When current points reach the requirement, one more star is lit. For
                        // example, 120/120 at def.star 3 lights four.
                        if (msg.windowparam[2] >= msg.windowparam[3] && def != null)
                            SetStar(def.star + 1);
                    }
                    // The quick star-up button is refreshed only below full level. The full-level
                    // branch greys it itself.
                    SetUpOneLevelDate(msg);
                }
            }

        }
        catch { }
    }

    void SettAttrUpIconState()
    {
        // Up icons on the attribute rows are shown only below full level.
        for(int i=0,imax=attrObjList.Count;i < imax; ++i)
        {
            attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingUpIconState(!IsFullLevel());
        }
    }

    void SetUpOneLevelDate(funcsystem.funcsystem msg)
    {
        if (msg.windowparam.Count > 0)
        {
            // The button starts grey with no red point and an empty choice. It is re-enabled below
            // only if an owned material exists.
            upOneLevelItemID = 0;
            Global.SetGrey(upOneStarSpr, upOneStarLab, true, false, UILabel.Effect.None);
            upOneStarBox.enabled = true;
            GameObjectExpand.AFHide(upOneStarRP_go);
            upOneLeveItemDic.Clear();
            // Materials come from _up_star_material, formatted as "itemId;points;x" entries joined
            // by '|'. Entries without exactly three fields are ignored.
            playersystem_lua_jsonDB psLuaDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
            if (psLuaDB != null && !string.IsNullOrEmpty(psLuaDB._up_star_material))
            {
                string[] sArry = psLuaDB._up_star_material.Split('|');
                foreach (string s in sArry)
                {
                    string[] tempArry = s.Split(';');
                    if (tempArry.Length == 3)
                    {
                        int itemID = tempArry[0].AFToInt(0);
                        int upPoint = tempArry[1].AFToInt(0);
                        // Only owned items are considered. A repeated item id makes Add throw.
                        if (InterMsg.InterItemDef.GetItemNumInBag(itemID) > 0)
                        {
                            upOneLeveItemDic.Add(itemID, upPoint);
                        }
                    }
                }
                if (upOneLeveItemDic.Count > 0)
                {
                    // Picks the owned material with the smallest point value, keeping the first
                    // one iterated on ties. For example, A at 50 and B at 20 selects B.
                    int minPoint = -1;
                    foreach (KeyValuePair<int, int> kvp in upOneLeveItemDic)
                    {
                        if (upOneLevelItemID == 0)
                        {
                            upOneLevelItemID = kvp.Key;
                            minPoint = kvp.Value;
                        }
                        else if (minPoint > kvp.Value)
                        {
                            upOneLevelItemID = kvp.Key;
                            minPoint = kvp.Value;
                        }
                    }
                    // Bag count is re-read for the chosen item before the button is enabled.
                    int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID);

                    if (itemNumInBag > 0)
                    {
                        Global.SetGrey(upOneStarSpr, upOneStarLab, false, false, UILabel.Effect.None);
                        upOneStarBox.enabled = true;
                        GameObjectExpand.AFShow(upOneStarRP_go);
                    }
                }
            }
        }
    }

    void SetCountDownDate(funcsystem.funcsystem msg)
    {
        // Both timers stop on every update, so a fresh countdown never runs beside an old one.
        if (countdown != null)
            StopCoroutine(countdown);
        if (freshPanelInfoCor != null)
            StopCoroutine(freshPanelInfoCor);
        // Fewer than five window params leaves the label unchanged and no timers running.
        if (msg.windowparam.Count > 4)
        {
            playersystem_lua_jsonDB psLuaDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
            if (psLuaDB != null)
            {
                // A row with _counttime of 0 or less shows a fixed tip instead of a countdown.
                if (psLuaDB._counttime <= 0)
                {
                    countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_DONNOTEMPTYBLESSNUM");

                }
                else
                {
                    // A positive remaining time starts the per-second countdown and the 60-second
                    // refresh. Coroutines start only while the panel is active.
                    if (msg.windowparam[4] > 0)
                    {
                        if (gameObject.activeInHierarchy)
                        {
                            // One second is added to the remaining time. For example, 5 starts the
                            // label at 6 and reaches 0 after six one-second waits.
                            countdown = StartCoroutine(Countdown(msg.windowparam[4] + 1));
                            freshPanelInfoCor = StartCoroutine(FreshPanelInfoCor());
                        }
                    }
                    else
                    {
                        // With no time remaining, the label shows the configured count.
                        countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMTIPS",psLuaDB._counttime);
                    }
                }
            }
        }
    }

    IEnumerator Countdown(int time)
    {
        // Updates the label each second. At 0 it asks the server for state (100) and ends, and
        // SetCountDownDate then handles the reply.
        while (true)
        {
            countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMCOUNTDOWN", TimeFormatHelper.Second2Display(time));
            // The label is written before this check, so a value of 0 is shown once before the
            // request goes out.
            if (time <= 0)
            {
                SendMsg(100);
                yield break;
            }
            else
            {
                yield return WaitForSecondsCache.WaitForSeconds_1;
                time -= 1;
            }
        }
    }

    IEnumerator FreshPanelInfoCor()
    {
        while (true)
        {
            // Re-requests state every 60 seconds until SetCountDownDate stops it or the object is
            // deactivated.
            yield return WaitForSecondsCache.WaitForSeconds_60;
            SendMsg(100);
        }
    }

    void CheckBreakStatus(funcsystem.funcsystem msg)
    {
        // Only below full level does this reset the break area. At full level the visibility set
        // by SetSystemDate stays.
        if (!IsFullLevel())
        {
            GameObjectExpand.AFHide(breakShow_go);
            GameObjectExpand.AFShow(StarBarObj);
        }
    }

    void ShowBreakCondition()
    {
        string colorStr;
        int maxLayer = ModelManager.Instance.Get<FaZhenSystemLogic>().GetBreakLayerNum(mTypeID);
        if (currentLayerNum >= maxLayer)
        {
            // The [rrggbb] prefix and [-] suffix are NGUI colour tags that wrap the whole line.
            colorStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6) + "]";
        }
        else
        {
            colorStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4) + "]";
        }
        string current = currentLayerNum + "/" + maxLayer;
        string strDesc = Global.GetTip("ID_FAZHEN_BREAK_INFO", maxLayer, current);
        breakCondition_label.text = colorStr + "1." + strDesc + "[-]";
        Vector2 breakItem = ModelManager.Instance.Get<FaZhenSystemLogic>().GetBreakItem(mTypeID);
        InterMsg.InterItemDef item;
        if (InterClient.mItemDesp2.TryGetValue((int)breakItem.x, out item))
        {
            int needNum = (int)breakItem.y;
            int hasNum = InterMsg.InterItemDef.GetItemNumInBag((int)breakItem.x);
            if (hasNum >= needNum)
            {
                colorStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6) + "]";
            }
            else
            {
                colorStr = "[" + ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4) + "]";
            }
            GameObjectExpand.AFShow(breakCondition2_label.gameObject);
            breakCondition2_label.text = colorStr + "2." + item._DB._name + "(" + hasNum + "/" + needNum + ")[-]";
        }
        else
        {
            GameObjectExpand.AFHide(breakCondition2_label.gameObject);
        }

        // The grid repositions on its next update, so the hidden or shown second line does not
        // leave a gap.
        breakCondition_grid.repositionNow = true;
    }

    void ShowCostItem(int itemID, int itemNum)
    {
        // The widget is created once and refilled on each call through Create.
        if (costItemData == null)
        {
            costItemData = Global.AddWidget<PubItemView>(costItem_transform,
                bagItem_prefab);
        }
        UtilItemParam iparam = new UtilItemParam();
        iparam.mParent = costItem_transform;
        iparam.mLocalScale = Vector3.one;
        iparam.mLocalPos = Vector3.zero;
        iparam.mTypeID = itemID;
        iparam.mZipNum = itemNum;
        // The cost slot shows the bag count and refreshes it, unlike the reward slots.
        iparam.ShowNumInBag = true;
        iparam.freshNum = true;
        costItemData.Create(iparam);
    }

    void ShowGradeAwardItem(PlayerSystemDef psDef)
    {
        // Both reward widgets are created once and refilled from psDef, which must be non-null.
        if (gradeAwardData1 == null)
        {
            gradeAwardData1 = Global.AddWidget<PubItemView>(gradeAwardItem1_transform,
                bagItem_prefab);
        }
        UtilItemParam iparam = new UtilItemParam();
        iparam.mParent = gradeAwardItem1_transform;
        iparam.mLocalScale = Vector3.one;
        iparam.mLocalPos = Vector3.zero;
        iparam.mTypeID = psDef.gradeAwardItem1ID;
        iparam.mZipNum = psDef.gradeAwardItem1Num;
        iparam.freshNum = false;
        gradeAwardData1.Create(iparam);

        if (gradeAwardData2 == null)
        {
            gradeAwardData2 = Global.AddWidget<PubItemView>(gradeAwardItem2_transform,
            bagItem_prefab);
        }
        UtilItemParam iparam2 = new UtilItemParam();
        iparam2.mParent = gradeAwardItem2_transform;
        iparam2.mLocalScale = Vector3.one;
        iparam2.mLocalPos = Vector3.zero;
        iparam2.mTypeID = psDef.gradeAwardItem2ID;
        iparam2.mZipNum = psDef.gradeAwardItem2Num;
        iparam2.freshNum = false;
        gradeAwardData2.Create(iparam2);
    }

    private void BarAnim(float percent, bool levelup)
    {
        // Any running bar sequence is stopped first, so stale callbacks can't override the new
        // target.
        if (hideThumbCor != null)
            StopCoroutine(hideThumbCor);
        if (barScaleChangeCor != null)
            StopCoroutine(barScaleChangeCor);
        // Level up tweens the bar to full. ContinuBarAnim then restarts it from 0.001 to the new
        // fraction after one tween duration.
        if (levelup)
        {
            var barFromScale = mBar.localScale;
            var barToScale = new Vector3(1, 1, 1);
            var barTween = mBar.GetComponent<TweenScale>();
            barTween.from = barFromScale;
            barTween.to = barToScale;
            barTween.ResetToBeginning();
            barTween.PlayForward();
            // ContinuBarAnim waits for the fill tween to finish before resetting the bar.
            barScaleChangeCor = StartCoroutine(ContinuBarAnim(percent, barTween.duration));
            GameObjectExpand.AFShow(BarEffect.gameObject);
            // The effect is hidden after twice the tween duration.
            hideThumbCor = StartCoroutine(HideBarEffect(barTween.duration));
        }
        else
        {
            // A non-level-up change animates only when the fraction grew past the last target. A
            // drop or an equal value snaps.
            if (targetScale < percent)
            {
                var barFromScale = mBar.localScale;
                // When the bar is currently beyond the new fraction, the tween starts from empty.
                // For example, a bar at 0.8, target 0.2 and new 0.3 tweens 0 to 0.3.
                if (mBar.localScale.x > percent)
                {
                    barFromScale = new Vector3(0, 1, 1);
                }
                var barToScale = new Vector3(percent, 1, 1);
                var barTween = mBar.GetComponent<TweenScale>();
                barTween.from = barFromScale;
                barTween.to = barToScale;
                barTween.ResetToBeginning();
                barTween.PlayForward();
                GameObjectExpand.AFShow(BarEffect.gameObject);
                barScaleChangeCor = StartCoroutine(HideBarEffect(barTween.duration));
            }
            else
            {
                // Disabling the tween first stops it from overwriting the scale set on the next
                // line.
                mBar.GetComponent<TweenScale>().enabled = false;
                mBar.localScale = new Vector3(percent, 1, 1);
                GameObjectExpand.AFHide(BarEffect.gameObject);
            }
        }
        // Stored for the next BarAnim comparison in every branch.
        targetScale = percent;
    }

    IEnumerator ContinuBarAnim(float percent, float time)
    {
        // Runs after the fill tween. The bar is reset to 0.001 and then tweened up to the new
        // fraction.
        yield return new WaitForSeconds(time);
        try
        {
            // The failure catch below swallows errors, for example if the object is torn down
            // while waiting.
            mBar.localScale = new Vector3(0.001f, 1, 1);
            Vector3 barFromScale = mBar.localScale;
            Vector3 barToScale = new Vector3(percent, 1, 1);
            TweenScale barTween = mBar.GetComponent<TweenScale>();
            barTween.from = barFromScale;
            barTween.to = barToScale;
            barTween.ResetToBeginning();
            barTween.PlayForward();
            GameObjectExpand.AFShow(BarEffect.gameObject);
            if (hideThumbCor != null)
                StopCoroutine(hideThumbCor);
            hideThumbCor = StartCoroutine(HideBarEffect(barTween.duration));
        }
        catch { }
    }

    IEnumerator HideBarEffect(float wait)
    {
        // Waits twice the tween duration, so the effect stays a little after the bar stops.
        yield return new WaitForSeconds(wait * 2);
        try
        {
            GameObjectExpand.AFHide(BarEffect.gameObject);
        }
        catch { }
    }

    void ChangeAutoState()
    {
        try
        {
            // Shows "C_cancel2" while auto mode is on and "F_Z_S_P_6" while it is off.
            AutoJJFont.text = AutoJJ ? Global.GetTip("C_cancel2") : Global.GetTip("F_Z_S_P_6");
        }
        catch { }
    }

    IEnumerator AutoSendMsg()
    {
        // Sends an upgrade request every 0.1 s. SendMsg turns 101 into 102 while auto mode is on.
        while (AutoJJ)
        {
            SendMsg(101);
            yield return new WaitForSeconds(0.1f);
        }
    }

    private int GetCurFeature(int id)
    {
        int feature;
        try
        {
            // A missing id or any other failure yields 0.
            feature = DisplayGround.playerSystemDefDic[id].features;
        }
        catch
        {
            feature = 0;
        }
        return feature;
    }

    private int GetNextFeature(int id)
    {
        int feature;
        try
        {
            // Looks up the next hundred block. For example, id 1234 becomes 1234 / 100 = 12, plus
            // one is 13, times 100 is 1300. A missing entry yields 0.
            feature = DisplayGround.playerSystemDefDic[(id / 100 + 1) * 100].features;
        }
        catch
        {
            feature = 0;
        }
        return feature;
    }

    private bool IsFullLevel()
    {
        // True when def is null or def.next_id has no definition.
        if(def != null && GetPlayerSystemMattri(def.next_id) != null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    private PlayerSystemDef GetPlayerSystemMattri(int id)
    {
        try
        {
            // Any lookup failure, such as a missing key, returns null instead of throwing.
            return DisplayGround.playerSystemDefDic[id];
        }
        catch
        {
            return null;
        }
    }

    private void SetRightDate(SystemAttNtfy att)
    {
        // Attributes can't be laid out until SetSystemDate has loaded def.
        if (def != null)
        {
            SetCurrentProp(att, def);
            // With a next level, per-attribute increases fill the second column. At full level,
            // the next-point labels are cleared.
            PlayerSystemDef next = GetPlayerSystemMattri(def.next_id);
            if (next != null)
            {
                SetNextProp(att, def, next);
            }
            else
            {
                // Destroyed labels are skipped by the Unity object truth test.
                foreach (UILabel label in mNextPoint)
                {
                    if (label)
                        label.text = "";
                }
            }
        }
        else
        {
            LoggerHelper.Debug("宝匣系统==魂环==属性==空");
        }
    }

    private int ComparedPeiYang(int left, int right)
    {
        character_attributeDB leftSort = JsonDB.Get_character_attributeDB(left);
        character_attributeDB rightSort = JsonDB.Get_character_attributeDB(right);

        // Orders attribute ids ascending by _sort. Both ids need rows in character_attributeDB.
        if (leftSort._sort > rightSort._sort)
        {
            return 1;
        }

        return -1;
    }

    private void SetCurrentProp(SystemAttNtfy att, PlayerSystemDef matt1)
    {
        // Values come from FaZhenSystemLogic.attriDict and keys from def.attributecolumn. Keys
        // missing from the dictionary show 0.
        Dictionary<int, long> attriDict = ModelManager.Instance.Get<FaZhenSystemLogic>().attriDict;
        List<int> qKey = new List<int>(matt1.attributecolumn.Keys);

        long power = att.CE;
        SettingPowerShow(power.ToString());

        // Rows follow _sort order, not the column order of def.
        qKey.Sort(ComparedPeiYang);
        LoggerHelper.Debug("宝匣系统==魂环==属性==Count-->" + qKey.Count);

        for (int i = 0; i < qKey.Count; i++)
        {
            long content = 0; ;
            // The displayed value is the dictionary total, not the per-level column value.
            attriDict.TryGetValue(qKey[i], out content);

            GameObject obj;
            // Rows are reused by index and instantiated under the grid only when more are needed.
            if (i < attrObjList.Count)
            {
                obj = attrObjList[i];
            }
            else
            {
                obj = GameObject.Instantiate(attrPrefab);
                obj.name = attrPrefab.name;
                obj.transform.SetParent(rightAttr_grid.transform, false);
                attrObjList.Add(obj);
            }
            obj.SetActive(true);
            obj.transform.GetComponent<FaZhenRightAttrView>().SettingInfo(Global.GetTip("F_Z_AttrColor1", Global.GetAttributeNameWithSpace(qKey[i])), Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(qKey[i], content)), "", false);
        }
        // Up icons, grid layout and scroll position are refreshed once, after all rows are filled.
        SettAttrUpIconState();
        rightAttr_grid.Reposition();
        rightAttrScroll_sv.ResetPosition();
    }

    private void SetNextProp(SystemAttNtfy att, PlayerSystemDef matt1, PlayerSystemDef matt2)
    {
        Dictionary<int, long> attriDict = ModelManager.Instance.Get<FaZhenSystemLogic>().attriDict;
        List<int> qKey = new List<int>(matt1.attributecolumn.Keys);

        // The shown increase is the next level's column value minus the current one, floored at 0.
        // For example, 100 to 150 shows 50.
        for (int i = 0; i < qKey.Count; i++)
        {
            long content = 0;;
            attriDict.TryGetValue(qKey[i], out content);
            int sec = 0;
            matt1.attributecolumn.TryGetValue(qKey[i], out sec);
            int thir = 0;
            matt2.attributecolumn.TryGetValue(qKey[i], out thir);

            int value = thir - sec;
            if (value < 0)
                value = 0;

            // Writes the second column of row i. Rows are only updated, never created, here.
            if (i < attrObjList.Count)
            {
                attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingAttrName2(Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(qKey[i], value)));
            }
        }
    }

    private void SetStar(int level)
    {
        float delayTime = 0;
        // Lights stars [0, level) and dims the rest.
        for (int i = 0; i < mStars.Count; i++)
        {
            UISprite star = mStars[i];
            if (i < level)
            {
                star.spriteName = xingXingSprName_2;
            }
            else
            {
                star.spriteName = xingXingSprName_1;
            }
        }
        // A star-up shows the effect for this level and keeps it for 0.5 s before ShowStar hides
        // it. Level 0 has no star to attach to.
        if (mIsStarUp)
        {
            delayTime = 0.5f;
            mIsStarUp = false;
            // A cached effect is reused. A new one loads under the star at index level - 1 and is
            // cached by the callback.
            if (mStarEffectDic.ContainsKey(level))
            {
                GameObjectExpand.AFShow(mStarEffectDic[level]);
            }
            else
            {
                if (level > 0)
                {
                    UIEffectParam effectParam = new UIEffectParam();
                    effectParam.effectName = "starup_effect";
                    effectParam.parentTf = mStars[level - 1].transform;
                    // The effect is cached only once loading finishes. A second star-up at the
                    // same level before that would reach Add again.
                    effectParam.loadDoneAction = (go) =>
                    {
                        mStarEffectDic.Add(level, go);
                    };
                    UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
                }


            }
        }
        // Without a star-up, the delay stays 0 and any cached effect for this level is hidden
        // immediately.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(ShowStar(delayTime, level));
        }
    }

    IEnumerator ShowStar(float time, int level)
    {
        // Realtime wait, so a changed time scale does not stretch the effect.
        yield return new WaitForSecondsRealtime(time);
        if (mStarEffectDic.ContainsKey(level))
        {
            GameObjectExpand.AFHide(mStarEffectDic[level]);
        }
    }

    private void PreviewModel(bool isNext)
    {
        int avata;
        PlayerSystemDef dataDef;
        // The preview id is curModelId + curIndex, looked up in dicAvata. Moving forward is
        // allowed only up to one grade above the current def.
        if (isNext)
        {
            curIndex++;
            avata = 0;
            // For example, curModelId 500 and curIndex 1 tries avatar 501. A missing key undoes
            // the step.
            if (dicAvata.TryGetValue(curModelId + curIndex, out avata))
            {
                dataDef = GetPlayerSystemMattri(avata);
                // Previews beyond the next grade are refused, and the offset is restored with the
                // "H_D_S_Tip_7" alert.
                if (dataDef != null && def != null && dataDef.grade <= def.grade + 1)
                {
                    ShowModel(curModelId + curIndex, 0);
                    mLevel.text = dataDef.grade.ToString() + Global.GetTip("p_10181");
                    mName.text = dataDef.name;
                }
                else
                {
                    // Also restores the offset when either definition is missing. The alert
                    // appears only for grade overshoot.
                    curIndex--;
                    if (dataDef != null && def != null && dataDef.grade > def.grade + 1)
                    {
                        Global.Alert(Global.GetTip("H_D_S_Tip_7"));
                    }
                }
            }
            else
            {
                curIndex--;
            }
        }
        else
        {
            // Moving back has no grade limit. It undoes only when the avatar or its definition is
            // missing.
            curIndex--;
            avata = 0;
            if (dicAvata.TryGetValue(curModelId + curIndex, out avata))
            {
                dataDef = GetPlayerSystemMattri(avata);
                if (dataDef != null)
                {
                    ShowModel(curModelId + curIndex, 0);
                    mLevel.text = dataDef.grade.ToString() + Global.GetTip("p_10181");
                    mName.text = dataDef.name;
                }
                else
                {
                    curIndex++;
                }
            }
            else
            {
                curIndex++;
            }
        }
    }

    void ShowModel(int avata, int type = 0)
    {
        // Avatar 0 means no model and leaves the current one displayed.
        if (avata == 0)
            return;
        if (ui3DModel != null)
        {
            InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = (int)mMainCharacter.mJob;
            param.gender = (int)mMainCharacter.mGender;
            // The avatar id serves as both hunHuanId and instanceID. The body comes from the main
            // character's job, gender, cloth and weapon.
            param.hunHuanId = avata;
            param.instanceID = avata;
            param.clothID = mMainCharacter.mCloth;
            param.lWeaponID = mMainCharacter.mWeapon;
            // The model is tilted 90 degrees on x with systemUId 1337 and centred on mModTran's
            // sprite.
            param.modelRotate = new Vector3(90f, 0, 0);
            param.systemUId = 1337;
            param.centerSprite = mModTran.GetComponent<UISprite>();

            ui3DModel.LoadClothModel(param);
        }
    }

    void InitAvataDic()
    {
        // Built once in Awake from every playersystem_lua_json row.
        foreach (playersystem_lua_jsonDB temp in JsonDB.playersystem_lua_jsonDBDict.Values)
        {
            if (!dicAvata.ContainsKey(temp._avata))
            {
                dicAvata.Add(temp._avata, temp._id);
            }
            else
            {
                dicAvata[temp._avata] = temp._id;
            }
        }
    }

    private void SetUseButton()
    {
        // Compares at hundreds. For example, showing 1205 against using 1310 compares 12 with 13,
        // so the button is usable.
        int showingType = showingTypeid / 100;
        int usingType = mTypeID / 100;
        bool bUsuable = showingType <= usingType;
        Global.SetGrey(UseButtonBG, !bUsuable);
        // Greying and the button's collider follow the same result, so a grey button can't be
        // clicked.
        UseButtonBG.transform.parent.GetComponent<BoxCollider>().enabled = bUsuable;
    }

    private void InitDefault()
    {
        try
        {
            // Resets to a blank state before each open. All failures are swallowed, so a missing
            // reference stops the reset partway.
            mType = "";
            mTypeID = 0;
            def = null;
            showingTypeid = 0;
            NeedTypeID1 = 0;
            NeedTypeID2 = 0;
            // Going through the property also relabels the auto button.
            AutoJJ = false;
            mLevel.text = "";
            mName.text = "";
            SettingPowerShow();
            mPoint.text = "";
            countDown_lbl.text = "";
            mBar.GetComponent<TweenScale>().enabled = false;
            // The bar uses 0.001 instead of 0, the same floor that SetSystemDate uses.
            mBar.localScale = new Vector3(0.001f, 1, 1);
            GameObjectExpand.AFHide(UseVcoinGou);
            AutoJJFont.text = Global.GetTip("F_Z_S_P_6");
            GameObjectExpand.AFHide(BarEffect.gameObject);
            GameObjectExpand.AFShow(StarBarObj);
            GameObjectExpand.AFHide(FullLevelObj);

            Global.SetGrey(upOneStarSpr, upOneStarLab, true, false, UILabel.Effect.None);
            upOneStarBox.enabled = true;
            GameObjectExpand.AFHide(upOneStarRP_go);
            for (int i = 0; i < mNextPoint.Count; i++)
            {
                if (mNextPoint[i])
                    mNextPoint[i].text = "";
            }

            for(int i=0,imax=attrObjList.Count;i < imax;++i)
            {
                FaZhenRightAttrView attrView = attrObjList[i].transform.GetComponent<FaZhenRightAttrView>();
                attrView.SettingAttrName2("");
                attrView.SettingUpIconState(false);
            }

            for (int i = 0; i < mStars.Count; i++)
            {
                if (mStars[i])
                    mStars[i].spriteName = xingXingSprName_1;
            }

            for (int i = 0; i < YellowTips.Count; i++)
            {
                GameObjectExpand.AFHide(YellowTips[i].gameObject);
            }

            GameObjectExpand.AFHide(CritObj);
			breakCondition_label.text = string.Empty;
            GameObjectExpand.AFHide(breakShow_go);
            // skillTipData comes from InitShow, so this reset depends on Awake having run.
            GameObjectExpand.AFHide(skillTipData.gameObject);
        }
        catch { }
    }

    private void SendMsg(int msgid, string data = "")
    {
        // For message 101, auto mode switches the id to 102, and the data is replaced by the
        // currency flag "1" or "0" whatever was passed.
        if (msgid == 101)
        {
            if (AutoJJ)
            {
                msgid = 102;
            }
            data = UseVcoinGou.activeSelf ? "1" : "0";
        }

        LoggerHelper.Debug("宝匣系统==魂环==luaName-->"+GetLuaName());

        // Routed by GetLuaName, so the target depends on mType at send time.
        Global.mInterClient.LuaMsg(GetLuaName(), msgid, data);
    }

    void Send_C_S_ReqDirectUpOneStar(System.Object num)
    {
        C_S_ReqDirectUpOneStar directUpStar = new C_S_ReqDirectUpOneStar();
        // Called back by the batch-use panel with a boxed int count. The item is whichever
        // upOneLevelItemID holds when the callback fires.
        directUpStar.nUseNum = (int)num;
        directUpStar.nItemId = upOneLevelItemID;
        Global.SendLuaMsg<C_S_ReqDirectUpOneStar>(GetLuaName(), 110, directUpStar);
    }

    public void ClickEquipEmpty()
    {
        Global.OpenSystemEquipSourceUI((int)UtilMgr.ItemSourceJumpType.OpenPanel, 1000);
    }

    /// <summary>
    /// 将多余的装备放到格子里面去
    /// </summary>
    public void DressEquip(GameObject go)
    {
        // The clicked object's parent must exist. Its name, parsed with AFToInt(0), is the slot
        // index.
        if (go == null || go.transform.parent == null)
        {
            return;
        }

        // For example, a parent named "2" selects slot 2. Indices at or past jadeEquipPos.Length
        // are ignored.
        int jadeParentIndex = go.transform.parent.name.AFToInt(0);
        if (jadeParentIndex < EquipUtil.jadeEquipPos.Length)
        {
            // The slot's item sub type is the absolute value of its position.
            int itemsubtype = Mathf.Abs(EquipUtil.jadeEquipPos[jadeParentIndex]);
            InterItem choseItem = null;
            foreach (var _iter in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                InterItem item = (InterItem)_iter;
                if (EquipUtil.IsInJadeEquipBag(item.mPosition))
                {
                    itemdefDB itemTempdef = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (itemTempdef != null)
                    {
                        // Needs def loaded. Candidates must match the sub type and have need_param
                        // at most def.grade.
                        if (itemTempdef._need_param <= def.grade && itemTempdef._sub_type == itemsubtype)
                        {
                            if (choseItem == null)
                            {
                                choseItem = item;
                            }
                            else
                            {
                                itemdefDB temp = JsonDB.Get_itemdefDB(choseItem.mTypeID);
                                if (temp != null)
                                {
                                    // Keeps the highest phase, and on equal phase the higher item
                                    // level. The first candidate found wins a full tie.
                                    if (temp._phase < itemTempdef._phase || (temp._phase == itemTempdef._phase && choseItem.mLevel < item.mLevel))
                                    {
                                        choseItem = item;
                                    }
                                }
                            }
                        }

                    }
                }

            }

            if (choseItem != null)
            {
                // Uses one of the chosen item, tagged with GetIntType's system type.
                Global.mInterClient.BagUseItem(choseItem.mPosition, choseItem.mTypeID, 1, GetIntType());
            }
        }
    }

    /// <summary> 获取容器逻辑 </summary>
    private HunHuanSystemLogic GetPanelLogic()
    {
        // The logic object is looked up once and reused afterwards.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<HunHuanSystemLogic>();
        }

        return panelLogic;
    }

    /// <summary> 点击进阶一级按钮 </summary>
    private void UpOneStarClickEvent()
    {
        // The batch panel opens with the chosen material and its bag count, and its result is sent
        // by Send_C_S_ReqDirectUpOneStar.
        if (upOneLevelItemID > 0)
        {
            UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, delegate (GameObject go, object parame)
            {
                if (go != null)
                {
                    go.GetComponent<BatchUseItemPanelView>().SetInfo(upOneLevelItemID, InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID),
                        Send_C_S_ReqDirectUpOneStar);
                }
            });
        }
        else
        {
            // No owned star-up material, so only the "NoItemTips" alert is shown.
            Global.Alert(Global.GetTip("NoItemTips"));
        }
    }

    /// <summary> 魂环左滑动 </summary>
    public void LeftClick(GameObject go)
    {
        PlaySound();
        // Steps the preview back one avatar. PreviewModel undoes the step if no entry exists.
        PreviewModel(false);
    }

    /// <summary> 魂环右滑动 </summary>
    public void RightClick(GameObject go)
    {
        PlaySound();
        // Steps the preview forward, up to one grade above the current def.
        PreviewModel(true);
    }

    /// <summary> 点击快速进阶 </summary>
    public void UpOneStarClick(GameObject go)
    {
        PlaySound();
        UpOneStarClickEvent();
    }

    /// <summary> 点击帮助按钮 </summary>
    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
