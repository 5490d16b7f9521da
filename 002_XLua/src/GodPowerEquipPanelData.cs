/*
 * Drives the god-power equipment screen for either the local player (Main) or an inspected player
 * (Other), and uiType picks which data set of the shared GodPowerEquipPanelLogic is read. Awake
 * fetches that logic and registers click and message handlers. Start then builds one slot record
 * per child of equipPos_tf, turns the JSON tables into keyed lookups, creates a type item per
 * level-unlocked subsystem and auto-selects the lowest one, and finally fills power, strength
 * levels, the skill and the model effect. Selecting a type (ClickTypeItem) redraws the slots and
 * the two-piece and eight-piece suit blocks in InitEquipAttrData, and in Main mode sends a request
 * whose reply UpdateGodPowerEquipPanelData lays out as attribute rows. Later messages about items,
 * strengthening, upgrades and power value re-run parts of that same refresh path, and
 * posEquipDataDic and lastSelectTypeItemData are the state these paths share.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataLibrary;
using GodPowerEquip;
using InterMsg;
using static GarteRel.StaticData;
using AllaNor;

/// <summary>
/// Panel component. Init may switch it to Other mode from its open parameter, while Unity's Awake,
/// Start and OnDestroy drive setup and teardown.
/// </summary>
public class GodPowerEquipPanelData : CustomBehavior
{
    #region Property

    public GameObject rightPanel_go;
    public GameObject noAttrTips_go;//无数据提示
    public UILabel effectTitle_lbl;//提升模型属性
    public GameObject suitAttrPanel_go;
    public UIScrollView suit_sv;
    public GameObject nextPanel_go;
    public UILabel nextPartDesp_lbl;
    public UIGrid nextSuitAttr_grid;
    public UILabel nextSuitName_lbl;
    public UILabel suitName_lbl;
    public UILabel partDesp_lbl;
    public UIGrid suitAttr_grid;
    public GameObject suitNoActive_go;
    public GameObject suitHasMaxLv_go;
    public GameObject closeSuitPanel_go;
    public GameObject phaseGradeBg_go;
    public UILabel phaseGradeName_lbl;
    public UISprite previewModel_spr;
    public GameObject leftEffect_go;
    public GameObject rightEffect_go;
    public GameObject model_go;
    public UIGrid btn_grid;
    public UISprite centerFrontEffect_spr;
    public UISprite centerEffect_spr;
    public GameObject maxSkillLvTips_go;
    public GameObject skillClick_go;
    public UISprite skillIcon_spr;
    public Transform typeSelect_tf;
    public GameObject help_go;
    public GameObject closeSkillTips_go;
    public GameObject upPhase_go;
    public GameObject upgrade_go;
    public UITexture center_tex;
    public UILabel skillLv_lbl;
    public UILabel skillName_lbl;
    public GameObject skillTipsPanel_go;
    public UILabel skillTipsLv_lbl;
    public UILabel skillTipsName_lbl;
    public UILabel skillTipsDesp_lbl;
    public GameObject skillLevelUpPanel_go;
    public UILabel skillLvUpTitle_lbl;
    public UILabel skillLvUpDesp_lbl;
    public UISprite skillBg_spr;
    public Transform twoSuitParent_tf;
    public Transform eightSuitParent_tf;
    public Transform basicAttrParent_tf;
    public Transform suitAttrParent_tf;
    public GameObject upPhaseRP_go;
    public GameObject upgradeRP_go;
    public UILabel twoSuitName_lbl;
    public UILabel eightSuitName_lbl;
    public UIGrid eightSuitAttrItem_grid;
    public UIGrid twoSuitAttrItem_grid;
    public Transform basicAttrNoTips_tf;
    public UIScrollView attrAll_sv;
    public UIScrollBar attrAll_sbar;
    public GameObject attrArrow_go;
    public UIGrid attrItem_grid;
    public UILabel score_lbl;
    public Transform power_tf;
    public Transform equipPos_tf;
    public UISprite model_spr;
    public UIScrollView typeItem_sv;
    public UIGrid typeItem_grid;
    public GameObject GodPowerEquipTypeItem_pref;
    public GameObject GodPowerEquipSuitItem_pref;
    public GameObject CommonAttrItem_pref;
    /// <summary>
    /// Label colors for suit members and suit titles: the first when the piece or the full set is
    /// present, the second otherwise.
    /// </summary>
    public Color enoughSuitColor;
    public Color notEnoughSuitColor;
    /// <summary>
    /// Model view. SetModelSystemID sets its systemPanelUID, and in Other mode Init tells it to
    /// show the inspected player's model.
    /// </summary>
    public RoleModeChangeData mModelPanel;


    /// <summary>
    /// Name labels of the two-piece suit members, filled by index from the suit row's ';'-separated
    /// member names; only indices below two are written.
    /// </summary>
    public List<UILabel> twoSuitMemberNameLblList;
    /// <summary>
    /// Name labels of the eight-piece suit members, filled the same way; only indices below eight
    /// are written.
    /// </summary>
    public List<UILabel> eightSuitMemberNameLblList;
    /// <summary>
    /// One entry per child of equipPos_tf, keyed by the child's name parsed as an int. The key is
    /// also the slot index (0-7 eight-piece, 8-9 two-piece) and the index into the table's
    /// ';'-separated position names.
    /// </summary>
    private Dictionary<int, GodPowerEquipPosData> posEquipDataDic = new Dictionary<int, GodPowerEquipPosData>();

    /// <summary>
    /// Strengthen rows keyed "systemId_dressPos_level", so the next level of a position can be
    /// probed by building the same key with level + 1.
    /// </summary>
    private Dictionary<string, GodPowerEquipStrengthenDB> strengthenDBDic = new Dictionary<string, GodPowerEquipStrengthenDB>();
    private Dictionary<int, GodPowerEquipTypeItemData> equipTypeItemDic = new Dictionary<int, GodPowerEquipTypeItemData>();//大类型Item
    /// <summary>
    /// Key is "systemId_grade_isSpecialPart", and a later row with the same key replaces the
    /// earlier one. InitEquipAttrData reads suffix 1 for the two-piece suit and suffix 0 for the
    /// eight-piece suit.
    /// </summary>
    private Dictionary<string, GodPowerEquipSuitDB> equipSuitDBDic = new Dictionary<string, GodPowerEquipSuitDB>();//套装的套装属性
    /// <summary>
    /// Rebuilt from scratch out of Strengthenlist on each refresh; when a position repeats, the
    /// last entry wins.
    /// </summary>
    private Dictionary<int, int> equipStrengthenLevelDic = new Dictionary<int, int>();//装备的强化等级key是位置,value是等级
    /// <summary>
    /// Row widgets are pooled: rows beyond the count needed are hidden, never destroyed, and reused
    /// on the next draw.
    /// </summary>
    private List<CommonAttrItemData> basicAttrItemList = new List<CommonAttrItemData>();
    private List<CommonAttrItemData> eightSuitAttrItemList = new List<CommonAttrItemData>();
    private List<CommonAttrItemData> twoSuitAttrItemList = new List<CommonAttrItemData>();

    /// <summary>
    /// Created on the first SetPower call and only updated by later calls.
    /// </summary>
    private PubPowerData pubPowerData;
    private GodPowerEquipPanelLogic logic;
    /// <summary>
    /// Most refresh and click paths return early while no type has been selected.
    /// </summary>
    private GodPowerEquipTypeItemData lastSelectTypeItemData;//最后选中的
    //技能中心特效
    private Dictionary<string, GameObject> centerBackEffectDic = new Dictionary<string, GameObject>();
    /// <summary>
    /// Both center-effect caches map an effect name to its loaded instance, and LoadEffect shows at
    /// most one entry of each cache at a time.
    /// </summary>
    private Dictionary<string, GameObject> centerFrontEffectDic = new Dictionary<string, GameObject>();

    //预览特效
    private Dictionary<string, GameObject> previewEffectDic = new Dictionary<string, GameObject>();
    /// <summary>
    /// Level shown in the skill tips. SkillClick and the arrow clicks keep it within
    /// [minGodPowerLv, maxGodPowerLv].
    /// </summary>
    private int curPreviewLevel = 0;
    /// <summary>
    /// Smallest and largest keys of the god-power level table, computed in LoadJsonDB; they bound
    /// the preview arrows.
    /// </summary>
    private int minGodPowerLv = 0;
    private int maxGodPowerLv = 0;

    //神力等级特效
    private GameObject curGodPowerEffect = null;
    /// <summary>
    /// Name of the model effect whose asynchronous load is in flight, or empty. It stops
    /// ShowGodPowerEffect from queuing the same effect twice while the load is pending.
    /// </summary>
    private string isLoadingEffectName = "";
    /// <summary>
    /// Row prefab for the phase-grade suit popup. Its rows live in curSuitAttrList and
    /// nextSuitAttrList and are pooled like the other attribute lists.
    /// </summary>
    public GameObject GodPowerEquipSuitAttr_pref;
    private List<GodPowerEquipSuitAttrView> curSuitAttrList = new List<GodPowerEquipSuitAttrView>();
    private List<GodPowerEquipSuitAttrView> nextSuitAttrList = new List<GodPowerEquipSuitAttrView>();
    /// <summary>
    /// Holds only the suit rows whose _isSpecialPart is 2, under the keys they have in
    /// JsonDB.GodPowerEquipSuitDBDict. PhaseGradeBgClick walks them in ascending key order.
    /// </summary>
    private Dictionary<int, GodPowerEquipSuitDB> phaseGradeSuitDBDic = new Dictionary<int, GodPowerEquipSuitDB>();//key是grade
    /// <summary>
    /// Filled from the table's _phaseGradeName. CheckPhaseGradeName picks the name shown on
    /// phaseGradeBg_go from it.
    /// </summary>
    private Dictionary<int, PhaseGradeSuitData> phaseGradeSuitDic = new Dictionary<int, PhaseGradeSuitData>();//key是grade

    /// <summary>
    /// Stays Main unless Init receives the string "123302". Every data read in the panel branches
    /// on it.
    /// </summary>
    public GodPowerUIType uiType = GodPowerUIType.Main;
    /// <summary>
    /// Static, so the value outlives a single panel instance. Main mode overwrites it in Init,
    /// while Other mode reads whatever was stored before Init runs.
    /// </summary>
    public static uint curPlayerId;
    public static long curPlayerRoleId;
    #endregion


    #region Method

    #region Behaviour Method

    private void Awake()
    {
        // The logic is fetched before any handler is registered, because the message callbacks
        // read it.
        logic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        AddUIListeners();
        AddListeners();
    }
    private void Start()
    {
        // Order matters. Slot records must exist before LoadJsonDB, which writes slot names into
        // them and auto-selects the first type item. Power, strength levels, skill and effect
        // follow once the tables are loaded.
        LoadPosParents();
        LoadJsonDB();
        LoadGodPowerEquipData();
        SetSkillData();
        ShowGodPowerEffect();
    }
    private void OnDestroy()
    {
        // Removes exactly the pairs registered in AddListeners, so a destroyed panel no longer
        // receives dispatched messages.
        RemoveListeners();
    }
    #endregion

    #region Add&Remove Listeners
    private void AddUIListeners()
    {
        // Plain assignment replaces any delegate already on these listeners rather than adding to
        // it.
        UIEventListener.Get(skillClick_go).onClick = SkillClick;
        UIEventListener.Get(closeSkillTips_go).onClick = CloseSkillTipsClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(leftEffect_go).onClick = LeftEffectClick;
        UIEventListener.Get(rightEffect_go).onClick = RightEffectClick;
        UIEventListener.Get(phaseGradeBg_go).onClick = PhaseGradeBgClick;
        UIEventListener.Get(closeSuitPanel_go).onClick = CloseSuitPanelClick;
    }

    private void AddListeners()
    {
        // Each registration here must have a matching name and handler in RemoveListeners, or the
        // handler would stay registered after the panel is destroyed.
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_EnterGameSendData", UpdateEnterGameSendData);
        //神装框内数据更新
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateGodPowerEquipPanelData", UpdateGodPowerEquipPanelData);

        //点击大类型
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_ClickTypeItem", ClickTypeItem);
        //物品更新数据
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        //强化数据回来了
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateStrengthenData", UpdateStrengthenData);
        //升阶数据回来了
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateUpgradeSuccData", UpdateUpPhaseData);
        // Neither handler is limited to one mode when registered. UpdatePowerValue filters itself
        // to Main, while UpdateSystemIDOpen refreshes every type item in either mode.
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateSubSystemData", UpdateSystemIDOpen);
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdatePowerValueData", UpdatePowerValue);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_EnterGameSendData", UpdateEnterGameSendData);
        //神装框内数据更新
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateGodPowerEquipPanelData", UpdateGodPowerEquipPanelData);

        //点击大类型
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_ClickTypeItem", ClickTypeItem);
        //物品更新数据
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        //强化数据回来了
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateStrengthenData", UpdateStrengthenData);
        //升阶数据回来了
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateUpgradeSuccData", UpdateUpPhaseData);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateSubSystemData", UpdateSystemIDOpen);
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdatePowerValueData", UpdatePowerValue);
    }

    #endregion

    #region Callback
    private void UpdatePowerValue(object param)
    {
        // Power value and skill level here come from the local player's data, so the panel of an
        // inspected player ignores this message.
        if (uiType != GodPowerUIType.Main)
        {
            return;
        }
        score_lbl.text = logic.godPowerEquipData.nGodPowerValue.ToString();
        // SetSkillData also reloads the model effect, since the god-power level may have changed
        // along with the value.
        SetSkillData();
    }
    #endregion

    #region Core Method


    #region Initialization
    //对自带的Item赋值
    public override void Init(object param)
    {
        LoggerHelper.Debug("神装页面==param-->" + param);
        // Only a non-empty string equal to "123302" switches to Other mode; null, other types and
        // other strings leave Main.
        if (param != null && param.GetType() == typeof(string))
        {
            if (!string.IsNullOrEmpty(param.ToString()))
            {
                if (param.ToString().Equals("123302"))
                {
                    uiType = GodPowerUIType.Other;
                }
            }
        }
        // Runs after the mode is decided, so the model panel gets the id matching that mode.
        SetModelSystemID();
        if (uiType==GodPowerUIType.Main)
        {
            // Main mode stores the local character id in the static field.
            curPlayerId= Global.mInterClient.mMainCharacter.mID;
        }else if (uiType == GodPowerUIType.Other)
        {
            // Other mode relies on curPlayerId having been set before the panel opened, and passes
            // the looked-up player to the model view as it is.
            InterGhost ig = Global.GetMiniPlayer(curPlayerId);
            mModelPanel.GetScrid = curPlayerId;
            mModelPanel.isMain = false;
            mModelPanel.ShowOtherPlayerModel(ig);
        }
        
    }
    private void LoadPosParents()
    {
        // Every child needs posName, strLv, dressBtn and betterBtn children and a name that parses
        // to an int. A missing child makes Find return null so the following call throws, and a
        // repeated name makes Add throw.
        foreach (Transform child in equipPos_tf) 
        {
            GodPowerEquipPosData posData = new GodPowerEquipPosData();
            posData.itemParent = child;
            posData.posNameLbl = child.Find("posName").GetComponent<UILabel>();
            posData.strLvLbl = child.Find("strLv").GetComponent<UILabel>();
            posData.dressBtn = child.Find("dressBtn").gameObject;
            posData.betterBtn = child.Find("betterBtn").gameObject;
            // Clicking the slot name opens an acquisition panel; the dress and better buttons
            // share one handler that equips the best bag item for the slot.
            UIEventListener.Get(posData.posNameLbl.gameObject).onClick = ClickNameToGetEquip;
            UIEventListener.Get(posData.dressBtn).onClick = ClickQuickDressEquip;
            UIEventListener.Get(posData.betterBtn).onClick = ClickQuickDressEquip;
            posEquipDataDic.Add(child.name.AFToInt(), posData);
        }
    }
    /// <summary>
    /// 查看神装框里面的衣服特有
    /// </summary>
    private void SetModelSystemID()
    {
        if (mModelPanel != null)
        {
            // Main uses 2213 and Other overrides it with 123301. Nothing happens when no model
            // panel is assigned.
            mModelPanel.systemPanelUID = 2213;
            if (uiType == GodPowerUIType.Other)
            {
                mModelPanel.systemPanelUID = 123301;
            }
        }
    }
    #endregion

    #region Click

    //快捷装备
    private void ClickNameToGetEquip(GameObject go)
    {
        if (uiType != GodPowerUIType.Main)
        {
            return;
        }
        // Config format: entries separated by '$', each "positions#offers". Positions are slot
        // names separated by ';'. Offers are separated by '|' and are either
        // "panelId;needLevel;taskId" or a bare panel id.
        string configStr = Global.GetGlobalConfig("GodPowerEquipGet");
        if (!string.IsNullOrEmpty(configStr))
        {
            if (go != null)
            {
                int openPanelId = 0;
                int maxCount = 0;
                int taskId = 0;
                // The clicked label's parent is the slot object, whose name is the slot key, so it
                // is compared as text against each position list.
                string posName = go.transform.parent.name;
                string[] configArr = configStr.Split('$');
                for (int i = 0; i < configArr.Length; i++)
                {
                    bool isEquip = false;
                    if (!string.IsNullOrEmpty(configArr[i]))
                    {
                        string[] subArr = configArr[i].Split('#');
                        string[] posArr = subArr[0].Split(';');
                        for (int j = 0; j < posArr.Length; j++)
                        {
                            if (posName.Equals(posArr[j]))
                            {
                                isEquip = true;
                                break;
                            }
                        }
                        if (isEquip)
                        {
                            // A matching entry must contain '#', since subArr[1] is read without a
                            // length check.
                            string[] openItemArr = subArr[1].Split('|');
                            foreach (string openStr in openItemArr)
                            {
                                string[] openDataArr = openStr.Split(';');
                                // Example: offers "500;10;7|600;20;8" at player level 12. The
                                // first offer needs level 10, so panel 500 with task 7 is chosen
                                // and the scan stops. At level 5 both offers are skipped and
                                // nothing opens. The first offer whose level is met wins, not the
                                // highest one.
                                if (openDataArr.Length > 2)//获取任务
                                {
                                    int lv = openDataArr[0].AFToInt();
                                    int needLv = openDataArr[1].AFToInt();
                                    int tId = openDataArr[2].AFToInt();
                                    if (maxCount < needLv)
                                    {
                                        if (Global.mInterClient.mMainCharacter.mLevel >= needLv)
                                        {
                                            openPanelId = lv;
                                            maxCount = needLv;
                                            taskId = tId;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // An offer with one or two fields opens its first field as a
                                    // panel with no task and ends the scan at once.
                                    taskId = 0;
                                    openPanelId = openDataArr[0].AFToInt();
                                    break;
                                }
                            }
                            // Only the first entry that lists this slot is used, whether or not it
                            // produced a panel.
                            break;
                        }
                    }
                }
                if (openPanelId > 0)
                {
                    // The task id is passed only when the chosen offer had one.
                    if (taskId > 0)
                    {
                        SystemOpenUtil.OpenPanel(openPanelId, taskId);
                    }
                    else
                    {
                        SystemOpenUtil.OpenPanel(openPanelId);
                    }
                }
            }
        }
    }
    //快捷换装
    private void ClickQuickDressEquip(GameObject go)
    {
        if (uiType != GodPowerUIType.Main)
        {
            return;
        }
        // Needs a selected type, because the request carries its subsystem id.
        if (lastSelectTypeItemData == null)
        {
            return;
        }
        // Slot key comes from the button's parent name. betterEquipItem was chosen for this slot
        // by the last InitEquipAttrData pass.
        int pos = go.transform.parent.name.AFToInt();
        if (posEquipDataDic.ContainsKey(pos) && posEquipDataDic[pos].betterEquipItem != null)
        {
            // Message 103 on the GodPowerEquip channel carries the subsystem, the bag item's type
            // id and its bag position.
            C_S_DressEquip c_S_ClickStrengthen = new C_S_DressEquip();
            c_S_ClickStrengthen.nSystemId = lastSelectTypeItemData.SubSystemId;
            c_S_ClickStrengthen.nEquipId = posEquipDataDic[pos].betterEquipItem.mTypeID;
            c_S_ClickStrengthen.nPos = posEquipDataDic[pos].betterEquipItem.mPosition;
            Global.SendLuaMsg("GodPowerEquip", 103, c_S_ClickStrengthen);
        }
    }
    #endregion

    //读取数据
    private void LoadJsonDB()
    {
        // The panel of an inspected player gets no upgrade entry points. For the local player the
        // phase button depends on the GodPowerEquipPhaseOpenLv config level, and the button grid
        // is re-laid out after setting it.
        if (uiType!=GodPowerUIType.Main)
        {
            GameObjectExpand.AFHide(upPhase_go);
            GameObjectExpand.AFHide(upgrade_go);
        }
        else
        {
            string configStr = Global.GetGlobalConfig("GodPowerEquipPhaseOpenLv");
            if (!string.IsNullOrEmpty(configStr))
            {
                int needLv = configStr.AFToInt();
                upPhase_go.SetActive(Global.mInterClient.mMainCharacter.mLevel >= needLv);
                btn_grid.Reposition();
            }
        }
        
        // Subsystem unlocking below is judged by the viewed player's level. That is the local
        // character's level, or the inspected player's level when that player is found; otherwise
        // it falls back to the local level.
        int level = Global.mInterClient.mMainCharacter.mLevel;
        if (uiType==GodPowerUIType.Other)
        {
            InterGhost igost = Global.GetMiniPlayer((uint)logic.otherPlayerData.nId);
            if (igost !=null)
            {
                level = igost.mLevel;
            }
        }
        // Row 1 of the public table holds the panel-wide settings.
        GodPowerEquipPublicDB publicDB = JsonDB.Get_GodPowerEquipPublicDB(1);
        if (publicDB != null)
        {
            // Name i goes to slot key i, so slot children are expected to be named 0, 1, 2 and so
            // on. Names without a matching slot are dropped.
            string[] posNameArr = publicDB._equipPosName.Split(';');
            for (int i = 0; i < posNameArr.Length; i++)
            {
                if (posEquipDataDic.ContainsKey(i))
                {
                    posEquipDataDic[i].posNameLbl.text = posNameArr[i];
                }
            }
            if (!string.IsNullOrEmpty(publicDB._phaseGradeName))
            {
                string[] phaseGradeArr = publicDB._phaseGradeName.Split('|');
                foreach (string str in phaseGradeArr)
                {
                    string[] curPhaseData = str.Split(';');//阶级$套装名字$套装激活数量
                    // Entries with fewer than three fields are skipped, and a repeated grade
                    // replaces the earlier entry.
                    if (curPhaseData.Length > 2)
                    {
                        PhaseGradeSuitData pData = new PhaseGradeSuitData();
                        pData.pahseGrade = curPhaseData[0].AFToInt();
                        pData.suitName = curPhaseData[1];
                        pData.needNum = curPhaseData[2].AFToInt();
                        phaseGradeSuitDic[curPhaseData[0].AFToInt()] = pData;
                    }
                }
            }
        }
        foreach (GodPowerEquipStrengthenDB db in JsonDB.GodPowerEquipStrengthenDBDict.Values)
        {
            // Example: system 3, dress position 2 and level 5 give the key "3_2_5".
            string key = StringHelper.BuildString(db._nSystemId, "_", db._dressPos, "_", db._level);
            strengthenDBDic[key] = db;
        }
        // The type strip stays hidden unless more than one type is unlocked.
        GameObjectExpand.AFHide(typeItem_sv.gameObject);
        int typeCount = 0;
        //动态产生大类型
        List<GodPowerSubSystemDB> subSysDBList = JsonDB.GodPowerSubSystemDBDict.Values.ToList();
        // Sorted by ascending subsystem id, so the first list entry has the lowest id.
        subSysDBList.Sort((left, right) =>
        {
            return left._subSystemId.CompareTo(right._subSystemId);
        });
        for (int i = 0; i < subSysDBList.Count; i++)
        {
            GodPowerSubSystemDB subDB = subSysDBList[i];
            if (subDB._openNeedPlyLevel > level)
            {
                continue;
            }
            GodPowerEquipTypeItemData itemData = Global.AddWidget<GodPowerEquipTypeItemData>(typeItem_grid.transform, GodPowerEquipTypeItem_pref);
            bool isOpen = false;
            
            if (uiType==GodPowerUIType.Main && logic.godPowerEquipData!=null)
            {
                // Open state comes from nOpenSystem of whichever data set the mode uses. If that
                // data is null, the item is built as closed.
                isOpen = logic.godPowerEquipData.nOpenSystem.Contains(subDB._subSystemId);
            }else if (uiType == GodPowerUIType.Other && logic.otherPlayerData != null)
            {
                isOpen = logic.otherPlayerData.nOpenSystem.Contains(subDB._subSystemId);
            }
            itemData.InitData(subDB, isOpen, strengthenDBDic);
            // Add throws if two table rows share a subsystem id.
            equipTypeItemDic.Add(subSysDBList[i]._subSystemId, itemData);
            typeItem_grid.Reposition();
            // Tests the list index, not typeCount. The auto-select therefore happens only when the
            // lowest-id subsystem passes the level filter.
            if (i == 0)
            {
                itemData.ItemClick();
            }
            typeCount++;
        }
        if (typeCount > 1)
        {
            GameObjectExpand.AFShow(typeItem_sv.gameObject);
            // Example: 4 types are centered in the strip, while 7 are laid out from the left edge.
            if (typeCount <= 5)//数量大于5就左对齐
            {
                typeItem_grid.pivot = UIWidget.Pivot.Center;
                typeItem_sv.contentPivot = UIWidget.Pivot.Center;
            }
            else
            {
                typeItem_grid.pivot = UIWidget.Pivot.Left;
                typeItem_sv.contentPivot = UIWidget.Pivot.Left;
            }
            typeItem_grid.Reposition();
            typeItem_sv.ResetPosition();
        }

        foreach (KeyValuePair<int, GodPowerEquipSuitDB> item in JsonDB.GodPowerEquipSuitDBDict)
        {
            GodPowerEquipSuitDB suitDB = item.Value;
            //由于大概是阶级，可能会有重复的，排除以下几部分装备
            string key = StringHelper.BuildString(suitDB._systemId, "_", suitDB._grade, "_", suitDB._isSpecialPart);
            // A later row with the same system, grade and part flag replaces the earlier one.
            equipSuitDBDic[key] = suitDB;

            // Rows flagged 2 are the phase-grade suits used by the popup. They also stay in
            // equipSuitDBDic under suffix 2, which InitEquipAttrData does not read.
            if (suitDB._isSpecialPart == 2)
            {
                phaseGradeSuitDBDic.Add(item.Key, suitDB);
            }
        }



        // Min and Max throw InvalidOperationException if the god-power level table is empty.
        minGodPowerLv = JsonDB.GodPowerValueLevelDBDict.OrderBy(d => d.Key).Select(d => d.Key).Min();
        maxGodPowerLv = JsonDB.GodPowerValueLevelDBDict.OrderBy(d => d.Key).Select(d => d.Key).Max();

    }

    /// <summary>
    /// 获取数据
    /// </summary>
    private void LoadGodPowerEquipData()
    {
        // Returns while the mode's data set is missing. UpdateEnterGameSendData calls this method
        // again when that message arrives.
        if (!HasData())
        {
            return;
        }
        switch (uiType)
        {
            case GodPowerUIType.Main:
                // Power comes from the character's mAllce, and the score label shows the god-power
                // value.
                SetPower(Global.mInterClient.mMainCharacter.mAllce);
                score_lbl.text = logic.godPowerEquipData.nGodPowerValue.ToString();
                equipStrengthenLevelDic.Clear();
                // Rebuilt so that levels dropped from the list don't linger; a repeated position
                // keeps the last level.
                for (int i = 0; i < logic.godPowerEquipData.Strengthenlist.Count; i++)
                {
                    equipStrengthenLevelDic[logic.godPowerEquipData.Strengthenlist[i].nPos] = logic.godPowerEquipData.Strengthenlist[i].nLevel;
                }
                break;
            case GodPowerUIType.Other:
                // If the inspected player isn't found, power is not set, but the score and
                // strength levels still come from otherPlayerData.
                InterGhost igost = Global.GetMiniPlayer((uint)logic.otherPlayerData.nId);
                if (igost!=null)
                {
                    LoggerHelper.Debug("神装页面==其他玩家数据==mAllce-->"+ igost.mAllce);
                    SetPower(igost.mAllce);
                }
                score_lbl.text = logic.otherPlayerData.nGodPowerValue.ToString();
                equipStrengthenLevelDic.Clear();
                for (int i = 0; i < logic.otherPlayerData.Strengthenlist.Count; i++)
                {
                    equipStrengthenLevelDic[logic.otherPlayerData.Strengthenlist[i].nPos] = logic.otherPlayerData.Strengthenlist[i].nLevel;
                }
                break;

        }
    }
    //更新神力数据
    private void SetSkillData()
    {
        if (logic==null)
        {
            return;
        }
        if (!HasData())
        {
            return;
        }
        int gLv = 0;
        switch (uiType)
        {
            case GodPowerUIType.Main:
                gLv = logic.godPowerEquipData.nGodPowerLevel;
                break;
            case GodPowerUIType.Other:
                gLv = logic.otherPlayerData.nGodPowerLevel;
                break;
        }
          
        //等级为0，使用等级为1的第一个
        if (gLv == 0)
        {
            // Example: level 0 shows "1", the level-1 name and a greyed icon; level 4 shows "4",
            // the level-4 row's name and a normal icon.
            skillLv_lbl.text = "1";
            Global.SetGrey(skillIcon_spr, true);
            GodPowerValueLevelDB levelDB = JsonDB.Get_GodPowerValueLevelDB(1);
            if (levelDB != null)
            {
                skillName_lbl.text = levelDB._name;
            }
        }
        else
        {
            Global.SetGrey(skillIcon_spr, false);
            skillLv_lbl.text = StringHelper.BuildString("", gLv);
            GodPowerValueLevelDB levelDB = JsonDB.Get_GodPowerValueLevelDB(gLv);
            if (levelDB != null)
            {
                skillName_lbl.text = levelDB._name;
            }
        }
        // Keeps the model effect in step with the level just shown.
        ShowGodPowerEffect();
    }
    private void SetPower(long power)
    {
        // The first call creates the shared power widget under power_tf with the value; later
        // calls only update it.
        if (pubPowerData == null)
        {
            pubPowerData = Global.uiMsgReceive.AddPubPower(power_tf, power);
            return;
        }
        pubPowerData.SetPower(power);
    }
    private int GetEquipPosInUI(int pos)
    {
        // Example: 18005 gives 5, and 18025 also gives 5, since the offset from 18000 is reduced
        // modulo 20.
        return (pos - 18000) % 20;
    }


    /// <summary>
    /// 显示神力预览特效
    /// </summary>
    private void ShowPreviewEffect()
    {
        // Shows the effect of curPreviewLevel on previewModel_spr. A level with no table row
        // changes nothing, not even the arrows.
        GodPowerValueLevelDB levelDB = JsonDB.Get_GodPowerValueLevelDB(curPreviewLevel);
        if (levelDB == null)
        {
            return;
        }
        // A level without an effect hides every cached preview effect.
        if (string.IsNullOrEmpty(levelDB._godPowerEffect))
        {
            foreach (GameObject go in previewEffectDic.Values)
            {
                GameObjectExpand.AFHide(go);
            }
        }
        else
        {
            string effectName = levelDB._godPowerEffect;
            // For a cached effect, the others are hidden only when this one is not already active,
            // so repeated calls for the same level change nothing.
            if (previewEffectDic.ContainsKey(effectName))
            {
                if (!previewEffectDic[effectName].gameObject.activeSelf)
                {
                    foreach (KeyValuePair<string, GameObject> keyValue in previewEffectDic)
                    {
                        if (keyValue.Key.Equals(effectName))
                        {
                            GameObjectExpand.AFShow(keyValue.Value);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(keyValue.Value);
                        }
                    }
                }
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.parentTf = previewModel_spr.transform;
                param.uiCenterSprite = previewModel_spr;
                // Loads are asynchronous, so two quick clicks can start two loads of one name. The
                // callback hides all cached effects, keeps the first instance and destroys a late
                // duplicate, then shows the stored one.
                param.loadDoneAction = (go) =>
                {
                    foreach (GameObject g in previewEffectDic.Values)
                    {
                        GameObjectExpand.AFHide(g);
                    }
                    if (previewEffectDic.ContainsKey(effectName))
                    {
                        Destroy(go);
                    }
                    else
                    {
                        previewEffectDic[effectName] = go;
                        // Scale and Z are set once, when the instance first enters the cache.
                        go.transform.AFSetScaleAll(240);
                        go.transform.AFSetZ(450);
                    }
                    GameObjectExpand.AFShow(previewEffectDic[effectName]);
                };
                UIEffectManager.Instance.LoadUIEffect(param);
            }
        }



        // Arrow visibility: at the minimum level the left arrow hides, and at the maximum the
        // right one hides. With a one-entry table both hide.
        if (curPreviewLevel <= minGodPowerLv)
        {
            GameObjectExpand.AFHide(leftEffect_go);
        }
        else
        {
            GameObjectExpand.AFShow(leftEffect_go);
        }

        if (curPreviewLevel >= maxGodPowerLv)
        {
            GameObjectExpand.AFHide(rightEffect_go);
        }
        else
        {
            GameObjectExpand.AFShow(rightEffect_go);
        }
    }


    /// <summary>
    /// 显示不同神力的模型特效
    /// </summary>
    private void ShowGodPowerEffect()
    {
        if (logic==null)
        {
            return;
        }
        if (!HasData())
        {
            return;
        }
        // Reads the real level from the mode's data, not the preview level.
        int gLv = 0;
        switch (uiType)
        {
            case GodPowerUIType.Main:
                gLv = logic.godPowerEquipData.nGodPowerLevel;
                break;
            case GodPowerUIType.Other:
                gLv = logic.otherPlayerData.nGodPowerLevel;
                break;
        }

        string effectName = "";
        GodPowerValueLevelDB levelDB = JsonDB.Get_GodPowerValueLevelDB(gLv);
        if (levelDB != null)
        {
            effectName = levelDB._godPowerEffect;
        }
        // Skips when the level has no effect, when the same effect is already loading, or when it
        // is already shown. The name check works because the load callback renames the instance to
        // the effect name.
        if (string.IsNullOrEmpty(effectName) || isLoadingEffectName.Equals(effectName) || (curGodPowerEffect != null && curGodPowerEffect.name.Equals(effectName)))
        {
            return;
        }
        // The old effect is destroyed before the new load starts, so no level effect shows while
        // loading.
        if (curGodPowerEffect != null)
        {
            Destroy(curGodPowerEffect);
            curGodPowerEffect = null;
        }
        // Recorded before loading so that a second call during the load is ignored; the callback
        // clears it.
        isLoadingEffectName = effectName;
        UIEffectParam param = new UIEffectParam();
        param.effectName = effectName;
        param.parentTf = model_go.transform;
        // mModelPanel must be assigned here, since its sprite is read without a null check.
        param.uiCenterSprite = mModelPanel.GetComponent<UISprite>();
        param.loadDoneAction = (go) =>
        {
            isLoadingEffectName = "";
            curGodPowerEffect = go;
            go.name = effectName;
            go.transform.AFSetScaleAll(240);
            go.transform.AFSetZ(450);
        };
        UIEffectManager.Instance.LoadUIEffect(param);
    }
    /// <summary>
    /// 显示神力技能的描述
    /// </summary>
    private void ShowSkillMsg()
    {
        if (logic==null)
        {
            return;
        }
        if (!HasData())
        {
            return;
        }
        // The tips panel is raised to internal layer 10 before it is filled.
        GameObjectExpand.AFShow(skillTipsPanel_go);
        UIManager.GetInstance().ChangeInternalLayer(skillTipsPanel_go,10);
        int gLv=0;
        switch (uiType)
        {
            case GodPowerUIType.Main:
                gLv = logic.godPowerEquipData.nGodPowerLevel;
                break;
            case GodPowerUIType.Other:
                gLv = logic.otherPlayerData.nGodPowerLevel;
                break;
        }
        // Unlock state uses the real level, while everything displayed below follows
        // curPreviewLevel.
        bool isNotGet = gLv  == 0;
        int curLv = curPreviewLevel;
        skillTipsLv_lbl.text = StringHelper.BuildString("Lv.", curLv);
        GodPowerValueLevelDB levelDB = JsonDB.Get_GodPowerValueLevelDB(curLv);
        if (levelDB != null)
        {
            skillTipsName_lbl.text = levelDB._name;
            // When the buff trigger row for the preview level is missing, nothing past the title
            // is filled, and the description label keeps its previous text.
            bufftriggerDB buffDB = DisplayGround.GetBufftriggerDB(levelDB._buffId, curLv);
            if (buffDB != null)
            {
                StringBuilder desp = new StringBuilder();
                // The text uses NGUI color tags: "[FFFDE5]" opens a color and "[-]" closes it.
                desp.Append(Global.GetTip("P&G_P_E_P&8"));
                desp.Append("\n\n[FFFDE5]");//颜色描述
                desp.Append(Global.GetBuffDesc(levelDB._buffId, buffDB._desc));
                // Not yet unlocked: shows the requirement of the previewed level itself.
                if (isNotGet)
                {
                    //显示升级条件
                    GameObjectExpand.AFShow(skillLevelUpPanel_go);
                    skillLvUpTitle_lbl.text = Global.GetTip("P&G_P_E_P&12");
                    skillLvUpDesp_lbl.text = Global.GetTip("P&G_P_E_P&11", levelDB._needValue);
                }
                else
                {
                    // Unlocked: the next level's buff text is appended and its requirement shown,
                    // and at the top level the max-level tip replaces the requirement panel.
                    // Example: previewing level 3 of 5 shows level 4's buff and _needValue.
                    int nextLv = curLv + 1;
                    GodPowerValueLevelDB nextLevelDB = JsonDB.Get_GodPowerValueLevelDB(nextLv);
                    if (nextLevelDB != null)
                    {
                        GameObjectExpand.AFHide(maxSkillLvTips_go);
                        GameObjectExpand.AFShow(skillLevelUpPanel_go);
                        desp.Append("[-]\n\n");
                        desp.Append(Global.GetTip("P&G_P_E_P&9"));

                        bufftriggerDB nextBuffDB = DisplayGround.GetBufftriggerDB(nextLevelDB._buffId, nextLv);
                        if (nextBuffDB != null)
                        {
                            desp.Append("[-]\n\n[FFFDE5]");//颜色描述
                            desp.Append(Global.GetBuffDesc(nextLevelDB._buffId, nextBuffDB._desc));
                        }

                        skillLvUpTitle_lbl.text = Global.GetTip("P&G_P_E_P&10");
                        skillLvUpDesp_lbl.text = Global.GetTip("P&G_P_E_P&11", nextLevelDB._needValue);
                    }
                    else
                    {
                        GameObjectExpand.AFHide(skillLevelUpPanel_go);
                        //显示顶级
                        GameObjectExpand.AFShow(maxSkillLvTips_go);
                    }
                }
                skillTipsDesp_lbl.text = desp.ToString();
            }
        }
        // Preview effect and arrows are refreshed after the text.
        ShowPreviewEffect();
    }

    /// <summary>
    /// 点击关闭套装属性提示
    /// </summary>
    /// <param name="go"></param>
    public void CloseSuitPanelClick(GameObject go)
    {
        GameObjectExpand.AFHide(suitAttrPanel_go);
    }

    /// <summary>
    /// 点击阶级套装
    /// </summary>
    /// <param name="go"></param>
    public void PhaseGradeBgClick(GameObject go)
    {
        // Opens the popup; its contents are rebuilt from the slot states on each click.
        GameObjectExpand.AFShow(suitAttrPanel_go);
        //获得最大的公开阶级
        List<int> keys = phaseGradeSuitDBDic.Keys.ToList();
        keys.Sort();
        GodPowerEquipSuitDB curDB = null;
        GodPowerEquipSuitDB nextDB = null;

        bool canShowNext = true;
        // Finds the highest phase-grade suit that every slot meets, and the row after it. Example
        // with keys 1, 2, 3 where all slots meet 1 and 2 but one misses 3: passes 1 and 2 each set
        // cur and next, and pass 3 fails with cur already set and is left alone, giving cur 2 and
        // next 3.
        for (int i = 0; i < keys.Count; i++)
        {
            GodPowerEquipSuitDB tempDB = phaseGradeSuitDBDic[keys[i]];
            bool everyProg = true;
            foreach (KeyValuePair<int, GodPowerEquipPosData> keyValue in posEquipDataDic)
            {
                GodPowerEquipPosData posData = keyValue.Value;
                // Any empty or hidden slot ends the search at the first row with canShowNext
                // false, so the popup shows only that row and the not-active marker.
                if (posData.pubItemData == null || !posData.pubItemData.gameObject.activeSelf)
                {
                    canShowNext = false;
                    break;
                }
                itemdefDB defDB = JsonDB.Get_itemdefDB(posData.itemID);
                // A slot meets a row when its item's _phase_grade and _phase reach the row's
                // _phase_grade and _grade.
                if (defDB == null || defDB._phase_grade < tempDB._phase_grade || defDB._phase < tempDB._grade)
                {
                    everyProg = false;
                    // A miss before any row was met also clears canShowNext, so the first row
                    // becomes current with no next panel.
                    if (curDB != null)
                    {
                        break;
                    }
                    else
                    {
                        canShowNext = false;
                        break;
                    }
                }
            }
            //下一行可以显示的显示在第二行，同时更新当前进度行
            if ((!canShowNext || curDB == null) || everyProg)
            {
                curDB = tempDB;
                if (i < keys.Count - 1)
                {
                    nextDB = phaseGradeSuitDBDic[keys[i + 1]];
                }
                else
                {
                    nextDB = null;
                }
            }
            // Once canShowNext is cleared, the search stops right after that row has been taken as
            // current.
            if (!canShowNext)
            {
                break;
            }
        }
        //调整数值
        GodPowerEquipPublicDB publicDB = JsonDB.Get_GodPowerEquipPublicDB(1);
        if (publicDB == null)
        {
            return;
        }
        string[] posNameArr = publicDB._equipPosName.Split(';');
        List<int> curProgressList = new List<int>();
        List<int> nextProgressList = new List<int>();
        if (curDB != null)
        {
            // Slots are scored in posEquipDataDic key order and paired by index with posNameArr; a
            // 1 means the slot meets the row.
            List<int> curOrderPos = posEquipDataDic.Keys.ToList();
            for (int i = 0; i < curOrderPos.Count; i++)
            {
                itemdefDB defDB = JsonDB.Get_itemdefDB(posEquipDataDic[curOrderPos[i]].itemID);
                if (defDB != null && defDB._phase_grade >= curDB._phase_grade && defDB._phase >= curDB._grade)
                {
                    curProgressList.Add(1);
                }
                else
                {
                    curProgressList.Add(0);
                }
                // Progress for the next row is collected only when the next panel will be shown.
                if (canShowNext && nextDB != null)
                {
                    if (defDB != null && defDB._phase_grade >= nextDB._phase_grade && defDB._phase >= nextDB._grade)
                    {
                        nextProgressList.Add(1);
                    }
                    else
                    {
                        nextProgressList.Add(0);
                    }
                }
            }
            //当前进度
            int activeCount = 0;
            string activeStr = "";
            for (int i = 0; i < curProgressList.Count; i++)
            {
                if (i < posNameArr.Length)
                {
                    string color = "";
                    // Met slots get the first color tag and count toward activeCount.
                    if (curProgressList[i] == 1)
                    {
                        activeCount += 1;
                        color = "[45BC55]";
                    }
                    else
                    {
                        color = "[8A8A8A]";
                    }
                    // The current row wraps every three names, with spaces between names on a
                    // line. Example with 8 names: lines of 3, 3 and 2.
                    if (i>0)
                    {
                        if (i % 3 == 0)
                        {
                            activeStr += "\n";
                        }
                        else
                        {
                            activeStr += "       ";
                        }
                    }
                    activeStr += color + posNameArr[i];
                }
            }
            // Example: 5 of 8 slots met gives "suitName（5/8）". The total is the number of
            // configured names, not the number of slots.
            suitName_lbl.text = StringHelper.BuildString(curDB._suitName, "（", activeCount, "/", posNameArr.Length, "）");
            partDesp_lbl.text = activeStr;
            // Pooled rows are grown as needed and extras are hidden; canShowNext is passed through
            // to each current row.
            for (int i = 0; i < curDB._fixedAttr.Length; i++)
            {
                if (i >= curSuitAttrList.Count)
                {
                    GodPowerEquipSuitAttrView view = Global.AddWidget<GodPowerEquipSuitAttrView>(suitAttr_grid.transform, GodPowerEquipSuitAttr_pref);
                    curSuitAttrList.Add(view);
                }
                else
                {
                    GameObjectExpand.AFShow(curSuitAttrList[i].gameObject);
                }
                curSuitAttrList[i].InitData(curDB._fixedAttr[i]._key, curDB._fixedAttr[i]._value, canShowNext);
                suitAttr_grid.repositionNow = true;
            }
            for (int i = curDB._fixedAttr.Length; i < curSuitAttrList.Count; i++)
            {
                GameObjectExpand.AFHide(curSuitAttrList[i].gameObject);
            }
        }
        //下一阶级
        GameObjectExpand.AFHide(suitNoActive_go);
        GameObjectExpand.AFHide(suitHasMaxLv_go);
        // Without a next row, the not-active marker shows when some slot blocks the first row, and
        // the max-level marker shows when the last row is current.
        if (!canShowNext || nextDB == null)
        {
            GameObjectExpand.AFHide(nextPanel_go);
            if (!canShowNext)
            {
                GameObjectExpand.AFShow(suitNoActive_go);
            }
            else
            {
                GameObjectExpand.AFShow(suitHasMaxLv_go);
            }
        }
        else
        {
            GameObjectExpand.AFShow(nextPanel_go);
            // Places the next block right under the current rows. Example: grid at y 0 and 3 rows
            // of height 30 give −96. curDB is set here, because nextDB is only ever assigned
            // together with it.
            nextPanel_go.transform.AFSetY(suitAttr_grid.transform.localPosition.y - curDB._fixedAttr.Length * suitAttr_grid.cellHeight - 6);
            int activeCount = 0;
            string activeStr = "";
            for (int i = 0; i < nextProgressList.Count; i++)
            {
                if (i < posNameArr.Length)
                {
                    string color = "";
                    if (nextProgressList[i] == 1)
                    {
                        activeCount += 1;
                        color = "[45BC55]";
                    }
                    else
                    {
                        color = "[8A8A8A]";
                    }
                    if (i>0)
                    {
                        // The next row wraps every four names, so 8 names make two lines of four.
                        if (i % 4 == 0)
                        {
                            activeStr += "\n";
                        }
                        else
                        {
                            activeStr += "       ";
                        }
                    }
                    activeStr += color + posNameArr[i];
                }
            }
            nextSuitName_lbl.text = StringHelper.BuildString(nextDB._suitName, "（", activeCount, "/", posNameArr.Length, "）");
            nextPartDesp_lbl.text = activeStr;
            for (int i = 0; i < nextDB._fixedAttr.Length; i++)
            {
                if (i >= nextSuitAttrList.Count)
                {
                    GodPowerEquipSuitAttrView view = Global.AddWidget<GodPowerEquipSuitAttrView>(nextSuitAttr_grid.transform, GodPowerEquipSuitAttr_pref);
                    nextSuitAttrList.Add(view);
                }
                else
                {
                    GameObjectExpand.AFShow(nextSuitAttrList[i].gameObject);
                }
                // Attributes of the next row are always drawn with false.
                nextSuitAttrList[i].InitData(nextDB._fixedAttr[i]._key, nextDB._fixedAttr[i]._value, false);
                nextSuitAttr_grid.repositionNow = true;
            }
            for (int i = nextDB._fixedAttr.Length; i < nextSuitAttrList.Count; i++)
            {
                GameObjectExpand.AFHide(nextSuitAttrList[i].gameObject);
            }
        }
        suit_sv.ResetPosition();
    }

    /// <summary>
    /// 检测最高阶级名字
    /// </summary>
    private void CheckPhaseGradeName()
    {
        //获得最大的公开阶级
        List<int> keys = phaseGradeSuitDic.Keys.ToList();
        keys.Sort((left, right) =>
        {
            return right.CompareTo(left);
        });//调整至从大到小
        //计算
        Dictionary<int, int> countNumDic = new Dictionary<int, int>();
        // Counts, for each grade, the visible slots whose item _phase_grade reaches it, so a
        // grade-3 item counts toward grades 3, 2 and 1.
        for (int i = 0; i < keys.Count; i++)
        {
            countNumDic[keys[i]] = 0;
        }
        for (int i = 0; i < keys.Count; i++)
        {
            foreach (KeyValuePair<int, GodPowerEquipPosData> keyValue in posEquipDataDic)
            {
                GodPowerEquipPosData posData = keyValue.Value;
                if (posData.pubItemData == null || !posData.pubItemData.gameObject.activeSelf)
                {
                    continue;
                }
                itemdefDB defDB = JsonDB.Get_itemdefDB(posData.itemID);
                if (defDB != null)
                {
                    if (defDB._phase_grade >= keys[i])
                    {
                        countNumDic[keys[i]] += 1;
                    }
                }
            }
        }
        bool hasActive = false;
        string phaseName = "";
        // The highest grade whose count reaches needNum wins. Example: needNum 4 for grades 3, 2
        // and 1 with item grades 3, 3, 2, 2, 1 gives counts 2, 4 and 5, so grade 2's name is shown
        // in color.
        for (int i = 0; i < keys.Count; i++)
        {
            int curKey = keys[i];
            if (countNumDic[curKey] >= phaseGradeSuitDic[curKey].needNum)
            {
                hasActive = true;
                phaseName = phaseGradeSuitDic[curKey].suitName;
                break;
            }
            else
            {
                if (i == keys.Count - 1)//如果已经是最后一个，最后一个一定是init
                {
                    // If no grade reached its count, the lowest grade's name is shown and the
                    // badge is greyed. With no grades configured, the label is empty and greyed.
                    phaseName = phaseGradeSuitDic[curKey].suitName;
                }
            }
        }
        phaseGradeName_lbl.text = phaseName;
        Global.SetGreyRecursively(phaseGradeBg_go, !hasActive);
    }

    //左右设置预览神力效果
    public void LeftEffectClick(GameObject go)
    {
        // Bounded step; each step redraws the tips and preview for the new level.
        if (curPreviewLevel<=minGodPowerLv)
        {
            return;
        }
        curPreviewLevel--;
        ShowSkillMsg();
    }
    public void RightEffectClick(GameObject go)
    {
        if (curPreviewLevel >= maxGodPowerLv)
        {
            return;
        }
        curPreviewLevel++;
        ShowSkillMsg();
    }

    public void SkillClick(GameObject go)
    {
        if (logic==null)
        {
            return;
        }
        if (!HasData())
        {
            return;
        }
        // Starts at the viewed player's real level, raised to the table minimum when lower; for
        // example, level 0 becomes the smallest key.
        curPreviewLevel = minGodPowerLv;//设置为最小等级
        switch(uiType)
        {
            case GodPowerUIType.Main:
                curPreviewLevel = logic.godPowerEquipData.nGodPowerLevel;
                break;
            case GodPowerUIType.Other:
                curPreviewLevel = logic.otherPlayerData.nGodPowerLevel;
                break;
        }
        // Hides the main model with zero scale while the tips are open; CloseSkillTipsClick
        // restores scale 1.
        model_go.transform.AFSetScaleAll(0);
        if (uiType==GodPowerUIType.Other)
        {
             // Other mode shows the inspected player's model inside the preview sprite, using the
             // static curPlayerId.
             RoleModeChangeData model = previewModel_spr.transform.GetComponent<RoleModeChangeData>();
            if (model != null)
            {
               InterGhost ig = Global.GetMiniPlayer(curPlayerId);
               model.GetScrid = curPlayerId;
               model.isMain = false;
               model.ShowOtherPlayerModel(ig);
            }
        }
        if (curPreviewLevel < minGodPowerLv)
        {
            curPreviewLevel = minGodPowerLv;
        }
        ShowSkillMsg();
    }
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(265);
    }
    public void CloseSkillTipsClick(GameObject go)
    {
        model_go.transform.AFSetScaleAll(1);
        GameObjectExpand.AFHide(skillTipsPanel_go);
    }
    //进阶界面开启
    public void UpPhaseClick()
    {
        // lastSelectTypeItemData must be set. The same panel opens with tag 2 here and with tag 1
        // from UpgradeClick.
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("systemID", lastSelectTypeItemData.SubSystemId);
        dic.Add("tag", 2);
        UIManager.GetInstance().Open("godpowerequipupphasepanel", dic);
    }
    //升级界面开启
    public void UpgradeClick()
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("systemID", lastSelectTypeItemData.SubSystemId);
        dic.Add("tag", 1);
        UIManager.GetInstance().Open("godpowerequipupphasepanel", dic);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }



    /// <summary>
    /// 点击类型控件
    /// </summary>
    /// <param name="param"> GodPowerEquipTypeItemData </param>
    private void ClickTypeItem(object param)
    {
        if (param == null)
        {
            return;
        }
        // Moves the selection flag and marker to the new item; the marker is reparented and placed
        // at the item's local origin.
        if (lastSelectTypeItemData != null)
        {
            lastSelectTypeItemData.Select = false;
        }
        lastSelectTypeItemData = (GodPowerEquipTypeItemData)param;
        lastSelectTypeItemData.Select = true;
        typeSelect_tf.transform.parent = lastSelectTypeItemData.transform;
        typeSelect_tf.AFSetXYZ(0, 0, 0);
        GameObjectExpand.AFHideShow(typeSelect_tf.gameObject);
        // Slots, suits and the center image are drawn at once from local data; the attribute list
        // is filled separately.
        InitEquipAttrData();
        LoadCenterTex();
        if (uiType==GodPowerUIType.Main)
        {
            // Main mode sends request 100 for the selected subsystem.
            GodPowerEquip.C_S_GetGodPowerPanelData c_S_GetGodPowerPanelData = new GodPowerEquip.C_S_GetGodPowerPanelData();
            c_S_GetGodPowerPanelData.nSystemId = lastSelectTypeItemData.SubSystemId;
            Global.SendLuaMsg("GodPowerEquip", 100, c_S_GetGodPowerPanelData);
        }else if (uiType == GodPowerUIType.Other)
        {
            // Other mode already holds panel data for every subsystem, so the matching entry is
            // drawn directly. Entries must be S_C_GodPowerPanelData, because the handler casts
            // them. If no entry matches, the previous attribute list stays in place.
            if (logic.otherPlayerData!=null)
            {
                for (int i = 0; i < logic.otherPlayerData.GodPowerEquipList.Count; i++)
                {
                    if (logic.otherPlayerData.GodPowerEquipList[i].nSystemId == lastSelectTypeItemData.SubSystemId)
                    {
                        UpdateGodPowerEquipPanelData(logic.otherPlayerData.GodPowerEquipList[i]);
                        break;
                    }
                }
            }
        }
    }




    //中心图片
    private void LoadCenterTex()
    {
        if (lastSelectTypeItemData == null)
        {
            return;
        }
        // Image path is the common texture folder plus the subsystem row's _pic.
        UITextureParam param = new UITextureParam(center_tex.gameObject);
        param.texture = center_tex;
        param.texturePath = AssetsManager.data_CommonTexPath + lastSelectTypeItemData.SubSysDB._pic;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param);
    }
    //加载中心特效
    private void LoadEffect()
    {
        if (lastSelectTypeItemData == null || lastSelectTypeItemData.SubSysDB==null || string.IsNullOrEmpty(lastSelectTypeItemData.SubSysDB._effectName))
        {
            return;
        }
        // _effectName holds "back;front".
        string[] effectName = lastSelectTypeItemData.SubSysDB._effectName.Split(';');
        string backEffect = "";
        string frontEffect = "";
        if (effectName.Length >= 1)
        {
            backEffect = effectName[0];
        }
        if (effectName.Length >= 2)
        {
            frontEffect = effectName[1];
        }
        //中部
        if (centerBackEffectDic.ContainsKey(backEffect))
        {
            if (!centerBackEffectDic[backEffect].activeSelf)
            {
                foreach (KeyValuePair<string, GameObject> item in centerBackEffectDic)
                {
                    GameObjectExpand.AFHide(item.Value);
                }
                GameObjectExpand.AFShow(centerBackEffectDic[backEffect]);
            }
        }
        else
        {
            foreach (KeyValuePair<string, GameObject> item in centerBackEffectDic)
            {
                GameObjectExpand.AFHide(item.Value);
            }
            UIEffectParam param = new UIEffectParam();
            param.effectName = backEffect;
            param.parentTf = centerEffect_spr.transform;
            param.uiCenterSprite = centerEffect_spr;
            param.loadDoneAction = (go) =>
            {
                if (!centerBackEffectDic.ContainsKey(backEffect))
                {
                    centerBackEffectDic.Add(backEffect, go);
                }
                else
                {
                    //已经有过了，则销毁
                    GameObjectExpand.AFShow(centerBackEffectDic[backEffect]);
                    Destroy(go);
                }
            };
            UIEffectManager.Instance.LoadUIEffect(param);
        }
        //中部前面
        if (centerFrontEffectDic.ContainsKey(frontEffect))
        {
            if (!centerFrontEffectDic[frontEffect].activeSelf)
            {
                foreach (KeyValuePair<string, GameObject> item in centerFrontEffectDic)
                {
                    GameObjectExpand.AFHide(item.Value);
                }
                GameObjectExpand.AFShow(centerFrontEffectDic[frontEffect]);
            }
        }
        else
        {
            foreach (KeyValuePair<string, GameObject> item in centerFrontEffectDic)
            {
                GameObjectExpand.AFHide(item.Value);
            }
            UIEffectParam param = new UIEffectParam();
            param.effectName = frontEffect;
            param.parentTf = centerFrontEffect_spr.transform;
            param.uiCenterSprite = centerFrontEffect_spr;
            param.loadDoneAction = (go) =>
            {
                if (!centerFrontEffectDic.ContainsKey(frontEffect))
                {
                    centerFrontEffectDic.Add(frontEffect, go);
                }
                else
                {
                    //已经有过了，则销毁
                    GameObjectExpand.AFShow(centerFrontEffectDic[frontEffect]);
                    Destroy(go);
                }
            };
            UIEffectManager.Instance.LoadUIEffect(param);
        }
        
    }
    /// <summary>
    /// 检测装备红点
    /// </summary>
    private void CheckEquipRedPoint()
    {
        // Both dots start hidden, so every early return leaves them off.
        GameObjectExpand.AFHide(upgradeRP_go);
        GameObjectExpand.AFHide(upPhaseRP_go);
        if (uiType!=GodPowerUIType.Main)
        {
            return;
        }
        if (lastSelectTypeItemData == null||logic==null||logic.godPowerEquipData==null)
        {
            return;
        }
        
        bool hasStrengthen = false;
        bool hasUpPhase = false;
        foreach (var item in posEquipDataDic)
        {
            GodPowerEquipPosData posData = item.Value;
            // Strengthen rows use 1-based dress positions, so slot key 0 is position 1.
            int posKey = item.Key + 1;
            if (posData.pubItemData == null || !posData.pubItemData.gameObject.activeSelf)
            {
                continue;
            }
            // Checks go slot by slot until one slot qualifies for each dot.
            if (!hasStrengthen)//第一个
            {
                itemdefDB defDB = JsonDB.Get_itemdefDB(posData.itemID);
                // Example: subsystem 3, slot key 1 and level 5 look up "3_2_5", and "3_2_6" must
                // also exist. Then the item's _phase must reach the current row's _phaseLimit, and
                // every consume pair must be covered by the bag.
                string key = StringHelper.BuildString(lastSelectTypeItemData.SubSystemId, "_", posKey, "_", posData.strLevel);
                if (strengthenDBDic.ContainsKey(key))
                {
                    //查看是否有下一等级
                    string nextKey = StringHelper.BuildString(lastSelectTypeItemData.SubSystemId, "_", posKey, "_", posData.strLevel + 1);
                    if (strengthenDBDic.ContainsKey(nextKey))
                    {
                        //检测条件满足
                        GodPowerEquipStrengthenDB strengthenDB = strengthenDBDic[key];
                        if (defDB != null && defDB._phase >= strengthenDB._phaseLimit)
                        {
                            bool isEnough = true;
                            for (int i = 0; i < strengthenDB._consume.Length; i++)
                            {
                                if (InterMsg.InterItemDef.GetItemNumInBag(strengthenDB._consume[i]._key) < strengthenDB._consume[i]._value)
                                {
                                    isEnough = false;
                                    break;
                                }
                            }
                            if (isEnough)
                            {
                                hasStrengthen = true;
                                GameObjectExpand.AFShow(upgradeRP_go);
                            }
                        }
                    }
                }
            }
            if (!hasUpPhase)//进阶
            {
                GodPowerEquipConfigDB configDB = JsonDB.Get_GodPowerEquipConfigDB(posData.itemID);
                // Upgrade dot: the item's config row needs a positive _getEqpId, the player's
                // god-power value must reach _upGradeNeedGodPowerVal, and every material count
                // must be met.
                if (configDB != null && configDB._getEqpId > 0 && logic.godPowerEquipData.nGodPowerValue >= configDB._upGradeNeedGodPowerVal)
                {
                    //检测升阶材料
                    bool isEnough = true;
                    for (int i = 0; i < configDB._upGradeConsume.Length; i++)
                    {
                        if (InterMsg.InterItemDef.GetItemNumInBag(configDB._upGradeConsume[i]._key) < configDB._upGradeConsume[i]._value)
                        {
                            isEnough = false;
                            break;
                        }
                    }
                    if (isEnough)
                    {
                        hasUpPhase = true;
                        GameObjectExpand.AFShow(upPhaseRP_go);
                    }
                }
            }
            if (hasStrengthen&&hasUpPhase)
            {
                break;
            }
        }
    }
    //背包物品发生改变
    private void Process_Item_Change(object param)
    {
        // The payload is a string-to-int map that must contain "position"; messages flagged
        // clientmsg 1 are ignored.
        Dictionary<string, int> data = (Dictionary<string, int>)param;
        if (data.ContainsKey("clientmsg") && data["clientmsg"] == 1)
        {
            return;
        }
        int mPos = data["position"];
        // Refreshes only when the character item at that position is god-power equipment; a
        // position absent from mItems triggers nothing.
        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(mPos) && InterItemDef.IsGodPowerEquip(((InterMsg.InterItem)(Global.mInterClient.mMainCharacter.mItems[mPos])).mTypeID))
        {
            InitEquipAttrData();
            //大类型红点
            foreach (GodPowerEquipTypeItemData item in equipTypeItemDic.Values)
            {
                item.CheckRedPoint();
            }
        }
    }
    //更新强化数据
    private void UpdateStrengthenData(object param)
    {
        if (uiType != GodPowerUIType.Main)
        {
            return;
        }
        // Same rebuild as LoadGodPowerEquipData, then the type red dots, then the slots, so the
        // +level labels and dots use the new map.
        equipStrengthenLevelDic.Clear();
        for (int i = 0; i < logic.godPowerEquipData.Strengthenlist.Count; i++)
        {
            equipStrengthenLevelDic[logic.godPowerEquipData.Strengthenlist[i].nPos] = logic.godPowerEquipData.Strengthenlist[i].nLevel;
        }
        //检测红点
        foreach (GodPowerEquipTypeItemData item in equipTypeItemDic.Values)
        {
            item.CheckRedPoint();
        }
        InitEquipAttrData();
    }
    //更新升阶
    private void UpdateUpPhaseData(object param)
    {
        if (uiType != GodPowerUIType.Main)
        {
            return;
        }
        InitEquipAttrData();

        //检测红点
        foreach (GodPowerEquipTypeItemData item in equipTypeItemDic.Values)
        {
            item.CheckRedPoint();
        }
        // Redraws the phase-grade badge after the slot refresh.
        CheckPhaseGradeName();
    }

    /// <summary>
    /// 更新系统ID
    /// </summary>
    /// <param name="param"></param>
    private void UpdateSystemIDOpen(object param)
    {
        // Runs in either mode; each item rechecks its own open state.
        foreach (var pair in equipTypeItemDic)
        {
            pair.Value.UpdateOpen();
        }
    }
    #region private method
    //更新装备拥有情况
    private void InitEquipAttrData()
    {
        if (!HasData())
        {
            return;
        }

        // Other mode: if no subsystem entry of the inspected player has attributes, the right
        // panel is swapped for a no-data tip and nothing else is drawn.
        if (uiType==GodPowerUIType.Other)
        {
            bool otherPlayerHasEquip = false;
            //检测当前的套装信息种有没有属性信息，有则说明玩家有穿
            for (int i = 0; i < logic.otherPlayerData.GodPowerEquipList.Count; i++)
            {
                if (logic.otherPlayerData.GodPowerEquipList[i].attrList.Count > 0)
                {
                    otherPlayerHasEquip = true;
                    break;
                }
            }
            if (!otherPlayerHasEquip)
            {
                //刷新阶级套装的数值
                CheckPhaseGradeName();
                GameObjectExpand.AFHide(rightPanel_go);
                GameObjectExpand.AFShow(noAttrTips_go);
                // The tip is created only once; later calls find the existing child and skip it.
                if (noAttrTips_go.transform.childCount<=0)
                {
                    Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("P&G_P_E_P&14"), noAttrTips_go.transform, "");
                }
                return;
            }
        }
        else
        {
            GameObjectExpand.AFShow(rightPanel_go);
            GameObjectExpand.AFHide(noAttrTips_go);
        }
        if (lastSelectTypeItemData == null)
        {
            return;
        }
        int[] twoSuitPosArr = new int[2];//两件套装，只需要前2
        int[] eightSuitPosArr = new int[8];//后八件套装，只需要前8
        // For each slot: find the best bag candidate, show the strength level, draw the equipped
        // item or the empty state, and record its _phase for the suit counts.
        foreach (var item in posEquipDataDic)
        {
            GodPowerEquipPosData posData = item.Value;
            // Example: subsystem 3 and slot key 0 give (3 + 75) * 100 + 1 = 7801, matched against
            // each bag item's _sub_type. pos is the equipment position GetGodPowerEquipPos derives
            // from it.
            int nPos = (lastSelectTypeItemData.SubSystemId + 75) * 100 + (item.Key + 1);
             int pos=InterItemDef.GetGodPowerEquipPos(nPos);
            posData.betterEquipItem = null;
            itemdefDB bestDB=null;
            foreach (InterItem iItem in Global.mInterClient.BagItemDic.Values)
            {
                itemdefDB _iteDef = JsonDB.Get_itemdefDB(iItem.mTypeID);
                if (_iteDef != null && _iteDef._sub_type == nPos)
                {
                    // Keeps the candidate with the highest _phase; on a tie the first one found
                    // stays.
                    if (posData.betterEquipItem==null||_iteDef._phase>bestDB._phase)
                    {
                        posData.betterEquipItem = iItem;
                        bestDB = _iteDef;
                    }
                }
            }
            // A level of 0 or an absent position hides the label and resets strLevel, which
            // CheckEquipRedPoint reads.
            if (equipStrengthenLevelDic.ContainsKey(pos))
            {
                //显示下强化等级
                int strengthenLv = equipStrengthenLevelDic[pos];
                if (strengthenLv>0)
                {
                    GameObjectExpand.AFShow(posData.strLvLbl.gameObject);
                    posData.strLvLbl.text = StringHelper.BuildString("+", strengthenLv);
                    posData.strLevel = strengthenLv;
                }
                else
                {
                    GameObjectExpand.AFHide(posData.strLvLbl.gameObject);
                    posData.strLevel = 0;
                }
            }
            else
            {
                GameObjectExpand.AFHide(posData.strLvLbl.gameObject);
                posData.strLevel = 0;
            }
            //显示对应的装备
            Dictionary<object, object> itemDic = new Dictionary<object, object>();
            // In Other mode, if the inspected player is not found the map stays empty, so every
            // slot draws as empty.
            switch (uiType)
            {
                case GodPowerUIType.Main:
                    itemDic = Global.mInterClient.mMainCharacter.mItems;
                    break;
                case GodPowerUIType.Other:
                    InterGhost igost = Global.GetMiniPlayer((uint)logic.otherPlayerData.nId);
                    if (igost!=null)
                    {
                        itemDic = igost.mInfoItems;
                    }
                    break;
            }
            // Empty slot: the dress button appears when the bag holds a candidate; otherwise the
            // slot name shows, which links to acquisition.
            if (!itemDic.ContainsKey(pos))
            {
                //显示空的按钮
                if (posData.pubItemData != null)
                {
                    GameObjectExpand.AFHide(posData.pubItemData.gameObject);
                }
                GameObjectExpand.AFHide(posData.betterBtn);
                if (posData.betterEquipItem != null)
                {
                    GameObjectExpand.AFShow(posData.dressBtn.gameObject);
                    GameObjectExpand.AFHide(posData.posNameLbl.gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(posData.dressBtn.gameObject);
                    GameObjectExpand.AFShow(posData.posNameLbl.gameObject);
                }
            }
            else
            {
                GameObjectExpand.AFHide(posData.dressBtn);
                GameObjectExpand.AFHide(posData.posNameLbl.gameObject);
                //显示装备
                InterItem ii = (InterItem)itemDic[pos];
                UtilItemParam uitemp = new UtilItemParam();
                uitemp.mParent = posData.itemParent;
                uitemp.mItem = ii;
                uitemp.mTypeID = ii.mTypeID;
                posData.itemID = ii.mTypeID;
                if (uiType==GodPowerUIType.Other)
                {
                    var ig = Global.GetMiniPlayer((uint)logic.otherPlayerData.nId);
                    if (ig!=null)
                    {
                        uitemp.otherIg = ig;
                    }
                }
                // The item widget is created once per slot and reused with new data afterwards.
                if (posData.pubItemData == null)
                {
                    posData.pubItemData = Global.uiMsgReceive.CreatPubItem(uitemp);
                }
                else
                {
                    GameObjectExpand.AFShow(posData.pubItemData.gameObject);
                    posData.pubItemData.Create(uitemp);
                }
                //计算套装信息
                itemdefDB defDB = JsonDB.Get_itemdefDB(ii.mTypeID);
                if (defDB != null)
                {
                    // Slot keys 0-7 feed the eight-piece array and keys 8-9 the two-piece array;
                    // other keys are ignored. An empty slot leaves 0 in its cell.
                    if (item.Key < 8)
                    {
                        if (item.Key < eightSuitPosArr.Length)
                        {
                            eightSuitPosArr[item.Key] = defDB._phase;
                        }
                    }
                    else
                    {
                        if (item.Key - 8 < twoSuitPosArr.Length)
                        {
                            twoSuitPosArr[item.Key - 8] = defDB._phase;
                        }
                    }
                    //显示替换按钮
                    if (posData.betterEquipItem != null)
                    {
                        // The better button appears only when the bag candidate's
                        // mComat_effectiveness beats the equipped item's.
                        if (posData.betterEquipItem.mComat_effectiveness > ii.mComat_effectiveness)
                        {
                            GameObjectExpand.AFShow(posData.betterBtn.gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(posData.betterBtn.gameObject);
                        }
                    }
                    else
                    {
                        GameObjectExpand.AFHide(posData.betterBtn.gameObject);
                    }
                }
            }
            // Whatever was decided above, an inspected player's slots never show the better
            // button.
            if (uiType!=GodPowerUIType.Main)
            {
                GameObjectExpand.AFHide(posData.betterBtn.gameObject);
            }
        }
        //检测套装
        int twoSuitLv = int.MaxValue;
        for (int i = 0; i < twoSuitPosArr.Length; i++)
        {
            if (twoSuitPosArr[i]< twoSuitLv)
            {
                twoSuitLv = twoSuitPosArr[i];
            }
        }
        if (twoSuitLv==0)
        {
            twoSuitLv = 1;
        }
        string twoSuitKey = StringHelper.BuildString(lastSelectTypeItemData.SubSystemId, "_", twoSuitLv, "_1");
        int attrIndex = 0;

        // When no row matches, the two-piece block keeps its earlier content and attrIndex stays
        // 0.
        if (equipSuitDBDic.ContainsKey(twoSuitKey))
        {
            //策划要求永远显示2件套
            attrIndex = 0;
            GodPowerEquipSuitDB suitDB = equipSuitDBDic[twoSuitKey];
            int suitNum = 0;
            string[] suitMemberNameArr = suitDB._suitMemberName.Split(';');
            for (int i = 0; i < suitMemberNameArr.Length; i++)
            {
                if (i < twoSuitMemberNameLblList.Count && i < twoSuitPosArr.Length)
                {
                    twoSuitMemberNameLblList[i].text = suitMemberNameArr[i];
                    twoSuitMemberNameLblList[i].color = twoSuitPosArr[i] > 0 ? enoughSuitColor : notEnoughSuitColor;
                }
                if (i<twoSuitPosArr.Length)
                {
                    if (twoSuitPosArr[i] > 0)
                    {
                        suitNum++;
                    }
                }
            }
            // "/" + 2 + ")" concatenates to "/2)", so a label reads like "name(1/2)".
            twoSuitName_lbl.text = StringHelper.BuildString(suitDB._suitName, "(", suitNum, "/" + 2 + ")");
            
            twoSuitName_lbl.color = suitNum>=2 ? enoughSuitColor : notEnoughSuitColor;
            // Attributes go two per row. Example: 5 fixed attributes fill rows at i = 0, 2 and 4,
            // the last with no second value, giving 3 rows.
            for (int i = 0; i < suitDB._fixedAttr.Length; i += 2)
            {
                if (attrIndex >= twoSuitAttrItemList.Count)
                {
                    CommonAttrItemData temp = Global.AddWidget<CommonAttrItemData>(twoSuitAttrItem_grid.transform, CommonAttrItem_pref);
                    twoSuitAttrItemList.Add(temp);
                }
                else
                {
                    GameObjectExpand.AFShow(twoSuitAttrItemList[attrIndex].gameObject);
                }
                CommonAttrData one = new CommonAttrData(suitDB._fixedAttr[i]._key, suitDB._fixedAttr[i]._value);
                CommonAttrData another = null;
                if (i < suitDB._fixedAttr.Length - 1)
                {
                    another = new CommonAttrData(suitDB._fixedAttr[i + 1]._key, suitDB._fixedAttr[i + 1]._value);
                }
                twoSuitAttrItemList[attrIndex].InitData(one, another, true);
                twoSuitAttrItem_grid.Reposition();
                attrIndex++;
            }
            // A positive _addBaseAttrScale adds one more row that shows its description alone.
            if (suitDB._addBaseAttrScale>0)//套装属性
            {
                CommonAttrData one = new CommonAttrData(suitDB._addBaseAttrScaleDesc);
                CommonAttrData another = null;
                if (attrIndex >= twoSuitAttrItemList.Count)
                {
                    CommonAttrItemData temp = Global.AddWidget<CommonAttrItemData>(twoSuitAttrItem_grid.transform, CommonAttrItem_pref);
                    twoSuitAttrItemList.Add(temp);
                }
                else
                {
                    GameObjectExpand.AFShow(twoSuitAttrItemList[attrIndex].gameObject);
                }
                twoSuitAttrItemList[attrIndex].InitData(one, another, true);
                twoSuitAttrItem_grid.Reposition();
                attrIndex++;
            }
            for (int i = attrIndex; i < twoSuitAttrItemList.Count; i++)
            {
                GameObjectExpand.AFHide(twoSuitAttrItemList[i].gameObject);
            }
        }
        // Moves the eight-piece block down by the number of two-piece rows. Example: 3 rows of
        // height 30 place it at −290.
        eightSuitParent_tf.AFSetY(-200 - attrIndex * twoSuitAttrItem_grid.cellHeight);
        //八件套装属性
        int eightSuitLv = int.MaxValue;
        for (int i = 0; i < eightSuitPosArr.Length; i++)
        {
            if (eightSuitPosArr[i] < eightSuitLv)
            {
                eightSuitLv = eightSuitPosArr[i];
            }
        }
        if (eightSuitLv==0)
        {
            eightSuitLv = 1;
        }
        // Eight-piece rows use suffix 0; a miss leaves the eight-piece block as it was.
        string eightSuitKey = StringHelper.BuildString(lastSelectTypeItemData.SubSystemId, "_", eightSuitLv, "_0");
        if (equipSuitDBDic.ContainsKey(eightSuitKey))
        {
            attrIndex = 0;
            GodPowerEquipSuitDB suitDB = equipSuitDBDic[eightSuitKey];

            int suitNum = 0;
            string[] suitMemberNameArr = suitDB._suitMemberName.Split(';');
            for (int i = 0; i < suitMemberNameArr.Length; i++)
            {
                if (i < eightSuitMemberNameLblList.Count&&i< eightSuitPosArr.Length)
                {
                    eightSuitMemberNameLblList[i].text = suitMemberNameArr[i];
                    eightSuitMemberNameLblList[i].color = eightSuitPosArr[i] > 0 ? enoughSuitColor : notEnoughSuitColor;
                }
                if (i < eightSuitPosArr.Length && eightSuitPosArr[i] > 0)
                {
                    suitNum++;
                }
            }
            eightSuitName_lbl.text = StringHelper.BuildString(suitDB._suitName, "(", suitNum, "/" + 8 + ")");
            eightSuitName_lbl.color = suitNum >= 8 ? enoughSuitColor : notEnoughSuitColor;
            for (int i = 0; i < suitDB._fixedAttr.Length; i += 2)
            {
                if (attrIndex >= eightSuitAttrItemList.Count)
                {
                    CommonAttrItemData temp = Global.AddWidget<CommonAttrItemData>(eightSuitAttrItem_grid.transform, CommonAttrItem_pref);
                    eightSuitAttrItemList.Add(temp);
                }
                else
                {
                    GameObjectExpand.AFShow(eightSuitAttrItemList[attrIndex].gameObject);
                }
                CommonAttrData one = new CommonAttrData(suitDB._fixedAttr[i]._key, suitDB._fixedAttr[i]._value);
                CommonAttrData another = null;
                if (i < suitDB._fixedAttr.Length - 1)
                {
                    another = new CommonAttrData(suitDB._fixedAttr[i + 1]._key, suitDB._fixedAttr[i + 1]._value);
                }
                eightSuitAttrItemList[attrIndex].InitData(one, another, true);
                eightSuitAttrItem_grid.Reposition();
                attrIndex++;
            }
            if (suitDB._addBaseAttrScale > 0)//套装属性
            {
                CommonAttrData one = new CommonAttrData(suitDB._addBaseAttrScaleDesc);
                CommonAttrData another = null;

                if (attrIndex >= eightSuitAttrItemList.Count)
                {
                    CommonAttrItemData temp = Global.AddWidget<CommonAttrItemData>(eightSuitAttrItem_grid.transform, CommonAttrItem_pref);
                    eightSuitAttrItemList.Add(temp);
                }
                else
                {
                    GameObjectExpand.AFShow(eightSuitAttrItemList[attrIndex].gameObject);
                }
                eightSuitAttrItemList[attrIndex].InitData(one, another, true);
                eightSuitAttrItem_grid.Reposition();
                attrIndex++;
            }
            for (int i = attrIndex; i < eightSuitAttrItemList.Count; i++)
            {
                GameObjectExpand.AFHide(eightSuitAttrItemList[i].gameObject);
            }
        }
        //刷新红点
        CheckEquipRedPoint();
        //刷新阶级套装的数值
        LoggerHelper.Debug("玩家的神力数据==CheckPhaseGradeName");
        // Ends with the red dots and the phase-grade badge, both of which read the slot states
        // just drawn.
        CheckPhaseGradeName();
    }
    private void UpdateEnterGameSendData(object param)
    {
        // HasData gates the load, so when this message arrives power, score and strength levels
        // are loaded if the mode's data is present.
        LoadGodPowerEquipData();
    }
    private void UpdateGodPowerEquipPanelData(object param)
    {
        // Ignores replies for any subsystem other than the selected one.
        S_C_GodPowerPanelData data = (S_C_GodPowerPanelData)param;
        if (lastSelectTypeItemData != null && lastSelectTypeItemData.SubSystemId == data.nSystemId)
        {
            attrAll_sv.ResetPosition();
            int attrIndex = 0;
            //排序
            data.attrList.Sort(BasicAttrSort);
            // Sorted by each attribute's _sort in the character attribute table. Zero values are
            // skipped, and each row pairs a value with the next later entry above zero, jumping i
            // past that entry. Example: values 5, 0, 7, 3 give rows (5, 7) and (3, none).
            for (int i = 0; i < data.attrList.Count; i++)
            {

                AttributeNode curNode = data.attrList[i];
                if (curNode.nValue == 0)
                {
                    continue;
                }


                if (attrIndex >= basicAttrItemList.Count)
                {
                    CommonAttrItemData temp = Global.AddWidget<CommonAttrItemData>(attrItem_grid.transform, CommonAttrItem_pref);
                    basicAttrItemList.Add(temp);
                }
                else
                {
                    GameObjectExpand.AFShow(basicAttrItemList[attrIndex].gameObject);
                }
                CommonAttrData one = new CommonAttrData(curNode.nAttrType, curNode.nValue);
                CommonAttrData another = null;
                for (int j = i + 1; j < data.attrList.Count; j++)
                {
                    if (data.attrList[j].nValue > 0)
                    {
                        AttributeNode nextNode = data.attrList[j];
                        another = new CommonAttrData(nextNode.nAttrType, nextNode.nValue);
                        i = j;
                        break;
                    }
                }
                basicAttrItemList[attrIndex].InitData(one, another, true);
                attrItem_grid.Reposition();
                attrIndex++;
            }
            for (int i = attrIndex; i < basicAttrItemList.Count; i++)
            {
                GameObjectExpand.AFHide(basicAttrItemList[i].gameObject);
            }
            //在ui上实时显示列表
            if (data.attrList.Count == 0)
            {
                // The no-data tip depends on the raw list being empty; a list of only zero values
                // hides the tip and shows no rows.
                GameObjectExpand.AFShow(basicAttrNoTips_tf.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(basicAttrNoTips_tf.gameObject);
            }
            // Past three rows, the suit section moves down one row height per extra row. Example:
            // 5 rows of height 30 put it at 76 − 60 = 16.
            if (attrIndex > 3)
            {
                suitAttrParent_tf.transform.AFSetY(76 - attrItem_grid.cellHeight * (attrIndex - 3));
            }
            else
            {
                suitAttrParent_tf.transform.AFSetY(76);
            }
        }
    }


    #endregion

    #region Tools
    /// <summary>
    /// 属性附加
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private int BasicAttrSort(AttributeNode left, AttributeNode right)
    {
        // Both attribute types need a table row, since _sort is read from each without a null
        // check.
        character_attributeDB leftDB = JsonDB.Get_character_attributeDB(left.nAttrType);
        character_attributeDB rightDB = JsonDB.Get_character_attributeDB(right.nAttrType);
        return leftDB._sort.CompareTo(rightDB._sort);
    }
    /// <summary>
    /// 根据类型检测合法性
    /// </summary>
    /// <returns></returns>
    private bool HasData()
    {
        bool hasData = false;
        // logic must be non-null here; only the data set of the current mode is checked.
        if ((uiType==GodPowerUIType.Main&&logic.godPowerEquipData != null)||(uiType == GodPowerUIType.Other && logic.otherPlayerData != null))
        {
            hasData = true;
        }
        return hasData;
    }
    #endregion

    #endregion
    #endregion
}
