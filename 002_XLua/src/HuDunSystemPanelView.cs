/*
 * Runs an NGUI panel for one player growth system. It shows level, stars, a progress bar,
 * attributes, skills, cost and reward items, a 3D model and equipment slots, and it sends upgrade
 * requests. Requests go out as Lua messages whose module name comes from the menu uid in mType.
 * Replies come back as MsgDispatch events, which are registered in Awake and removed in OnDestroy.
 * UpdateSystemDate is the central handler: it stores the current level definition in def and
 * mTypeID, and these drive the stars, bar, cost items, break conditions and equipment checks.
 * Requestor clears state through InitDefault before it asks for data, and auto-advance keeps
 * sending upgrade requests from a coroutine while AutoJJ is true.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using LogicLibrary;
using funcsystem;
using InterMsg;
using XLua;
using MessageLibrary;
using AllaNor;
using DG.Tweening;

/// <summary>
/// XLua's Hotfix attribute marks the class so that its methods can be patched from Lua at runtime.
/// </summary>
[Hotfix]
public class HuDunSystemPanelView : CustomBehavior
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
	/// BarEffect is shown while the bar tweens and is hidden again by HideBarEffect, or directly
	/// when the bar is set without animation.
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

	/// <summary>
	/// StarBarObj and FullLevelObj are opposites: SetSystemDate shows exactly one of them,
	/// depending on IsFullLevel.
	/// </summary>
	public GameObject StarBarObj;
	public GameObject FullLevelObj;

	public UILabel mPoint;
	public Transform mBar;

	/// <summary>
	/// SetStar lights the first N entries. At full level it asks for nine lit stars, so fewer
	/// entries simply cap the count.
	/// </summary>
	public List<UISprite> mStars = new List<UISprite>();
	/// <summary>
	/// Positions are fixed by index. Entry 0 follows the medicine counts and entry 1 the materials
	/// count in UpdatePanelRedPointState; entry 2 is the equipment tip written by FRESH_RED_POINT
	/// and FourSystemEquipRefresh.
	/// </summary>
	public List<UISprite> YellowTips = new List<UISprite>();


	/// <summary>
	/// CritObj is shown only for critical results and floats up from its starting position before
	/// it hides itself.
	/// </summary>
	public GameObject CritObj;
	public GameObject UseVcoinGou;
	public UILabel AutoJJFont;

	public GameObject zzdAttributePrefab;
	public Transform zzdAttributeTransform;
	public GameObject skillItem_prefab;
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

	public UIPanel mEquipPanel;
	public GameObject mZBBtnGo;
	public List<Transform> equipParentList;
	public List<GameObject> equipLabList;
	public List<GameObject> equipAddList;
	public List<GameObject> equipBetterTagList;

	/// <summary>
	/// Set through Init. When it is 1, the next UpdateSystemDate resets it to 0 and opens the
	/// equipment panel once.
	/// </summary>
	private int OpenBag = 0;

    public UISprite upGradeLevelSpr;

	private ZZDAttributePanelView AttributeData;
	private WingSkillItemView activeSkillItemData;
	private WingSkillItemView upgradeSkillItemData;
	private funcsystem.S_C_SystemSkill activeSystemSkill;
	private funcsystem.S_C_SystemSkill preActiveSystemSkill;
	private Dictionary<int, WingSkillItemView> passiveSkillItemDataDict =
			new Dictionary<int, WingSkillItemView>();
	private PubItemView gradeAwardData1;
	private PubItemView gradeAwardData2;
	private PubItemView costItemData;
	private WingSkillTipPanelView skillTipData;

	/// <summary>
	/// The crit popup moves up deltaPosY pixels over this many seconds. InitShow fixes the start
	/// and end positions from CritObj's position in the scene.
	/// </summary>
	private float deltaAnimDuration = 0.7f;
	private float deltaPosY = 60f; // 向上飘多少像素
	private Vector3 deltaStartLocalPos;
	private Vector3 deltaEndLocalPos;
    
	/// <summary>
	/// These coroutine handles are kept so that BarAnim and ContinuBarAnim can stop an earlier bar
	/// animation or effect hide before starting a new one.
	/// </summary>
	private Coroutine barScaleChangeCor;
	private Coroutine hideThumbCor;

    #region CACHE
    /// <summary>
    /// Menu uid received in Requestor. GetLuaName and GetIntType map it to the Lua module and the
    /// system type; an empty or unknown value maps to "" and 0.
    /// </summary>
    private string mType = "";
    /// <summary>
    /// Id of def for the level on display. SetUseButton compares it with mTypeID by hundreds.
    /// </summary>
    private int showingTypeid = 0;
    private int usingAvata;
    // 当前信物层数
    private int currentLayerNum;
    /// <summary>
    /// Taken from windowparam[0] of each data reply; it is the key into
    /// DisplayGround.playerSystemDefDic for def.
    /// </summary>
    private int mTypeID;
    /// <summary>
    /// Starts at -1, so the first reply that carries any other fashion value rebuilds the model
    /// name and model.
    /// </summary>
    private int nDressFashion = -1;
    #endregion

    /// <summary>
    /// Definition of the current level. It is null before the first reply or when the id is
    /// missing, and most checks treat null as full level.
    /// </summary>
    private PlayerSystemDef def;
    /// <summary>
    /// Copied from def.item1ID and def.item2ID. ZZClick sends its request only when both are
    /// positive.
    /// </summary>
    private int NeedTypeID1;
    private int NeedTypeID2;
    /// <summary>
    /// Set on a breakthrough reply (nOpenType 2) and used up by the next SetStar call, which plays
    /// the star-up effect once.
    /// </summary>
    private bool mIsStarUp = false;
    /// <summary>
    /// Maps a star level to its loaded effect object, so a repeat star-up only shows the cached
    /// object again instead of loading another one.
    /// </summary>
    private Dictionary<int, GameObject> mStarEffectDic = new Dictionary<int, GameObject>();

	private List<UILabel> mPointTitle = new List<UILabel>();
	private List<UILabel> mNextPoint = new List<UILabel>();
	private List<GameObject> mPointUpIcon = new List<GameObject>();

	/// <summary>
	/// Pool of attribute rows. SetCurrentProp grows it on demand, and all readers address the rows
	/// by index.
	/// </summary>
	private List<GameObject> attrObjList = new List<GameObject>();
	/// <summary>
	/// The last bar fill passed to BarAnim. A new fill above it animates upward; any other value is
	/// set at once.
	/// </summary>
	private float targetScale = 0;
	private bool _AutoJJ = false;
	private UI3DModel ui3DModel;
	private int curModelId;
	private int curIndex;
	/// <summary>
	/// Maps an avatar id to a playersystem_lua_json row id and is built once in InitAvataDic.
	/// PreviewModel uses it to step through models by avatar id.
	/// </summary>
	private Dictionary<int, int> dicAvata = new Dictionary<int, int>();
	/// <summary>
	/// Default opening level for the aptitude button. InitShow replaces it with field 7 of the
	/// Zhizi_open config when that field exists.
	/// </summary>
	private int ziZhiOpenLv = 2;
	public const int costId_1 = 1247; // 进阶列表Id-1
	public const int costId_2 = 1248; // 进阶列表Id-2
	public const int costId_3 = 1249; // 进阶列表Id-3
	public const int costId_4 = 1250; // 进阶列表Id-4
	public const int costId_5 = 1251; // 进阶列表Id-5
	public const int costId_6 = 1252; // 进阶列表Id-6
	public const int costId_7 = 1259; // 宝匣系统护盾特殊令牌使用功能id
	public const int costId_8 = 1260; // 宝匣系统翅膀特殊令牌使用功能id
	public const int costId_9 = 1261; // 宝匣系统魂环特殊令牌使用功能id
	public const int costId_10 = 1262; // 宝匣系统宝箱特殊令牌使用功能id
	public const int costId_11 = 1263; // 宝匣系统契约特殊令牌使用功能id
	public const int costId_12 = 1264; // 宝匣系统斗篷特殊令牌使用功能id
	public const int costId_13 = 300; // 技能 升级
	public const int costId_14 = 401; // 培养界面养魂

	public const string xingXingSprName_1 = "img_xingyinying"; // 星星 成员名称-1
	public const string xingXingSprName_2 = "img_xing1"; // 星星 成员名称-2

	public const int helpId = 171; // 帮助HelpTips-Id
    public GameObject auto;

	/// <summary>
	/// Every assignment goes through ChangeAutoState so that the auto button text follows the flag.
	/// AutoSendMsg's loop also stops once the flag turns false.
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

	/// <summary>
	/// Assigning onClick replaces any handler already set on these listeners, so calling this twice
	/// does not stack calls.
	/// </summary>
	private void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(upOneStar_go).onClick = UpOneStarClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
	}

	/// <summary>
	/// Every subscription here must be matched by a RemoveListener with the same delegate. Because
	/// they live from Awake to OnDestroy, the panel still gets messages while hidden, which is why
	/// FourSystemEquipRefresh checks activeInHierarchy first.
	/// </summary>
	private void AddListeners()
	{
		// The numeric message id is handled by Process_Item_Change, which ignores messages flagged
		// as client-side.
		MsgDispatch.AddListener(1000003, Process_Item_Change);
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, this.FRESH_RED_POINT);
		MsgDispatch.AddListener("FaZhenSystemLogic_SYSTEM_DATE", UpdateSystemDate); // 宝箱系统等级信息
		MsgDispatch.AddListener("FaZhenSystemLogic_AUTO_JJ_STATUS", UpdateAutoStatus); // 宝箱系统自动进阶信息
		MsgDispatch.AddListener("FaZhenSystemLogic_RIGHT_DATE", UpdateRightDate);
		MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_SKILL_LIST", UpdateSkillList); // 宝箱系统技能刷新
		MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);

		MsgDispatch.AddListener("ShowFourSystemEquipPanel", this.ShowFourSystemEquipPanel); // 护盾系统显示装备界面
        MsgDispatch.AddListener("FourSystemEquip_Refresh", this.FourSystemEquipRefresh);

		MsgDispatch.AddListener("UpGradLevelEffectMsg300", this.UpGradeEffectPlay);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1000003, Process_Item_Change);
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, this.FRESH_RED_POINT);
		MsgDispatch.RemoveListener("FaZhenSystemLogic_SYSTEM_DATE", UpdateSystemDate); // 宝箱系统等级信息
		MsgDispatch.RemoveListener("FaZhenSystemLogic_AUTO_JJ_STATUS", UpdateAutoStatus); // 宝箱系统自动进阶信息
		MsgDispatch.RemoveListener("FaZhenSystemLogic_RIGHT_DATE", UpdateRightDate);
		MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_SKILL_LIST", UpdateSkillList); // 宝箱系统技能刷新
		MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);

		MsgDispatch.RemoveListener("ShowFourSystemEquipPanel", this.ShowFourSystemEquipPanel); // 宝箱系统显示装备界面
		MsgDispatch.RemoveListener("FourSystemEquip_Refresh", this.FourSystemEquipRefresh);

        MsgDispatch.RemoveListener("UpGradLevelEffectMsg300", this.UpGradeEffectPlay);
	}

    /// <summary>
    /// InitShow needs CritObj's scene position and the panel logic. InitAvataDic must run before
    /// any PreviewModel call, and both run before Start builds the skill widgets.
    /// </summary>
    void Awake()
    {
		AddUIListeners();
		AddListeners();
		InitAvataDic();
        InitShow();
    }

	/// <summary>
	/// Requests panel data (message 100) every time the panel is shown. The Lua module name is
	/// whatever mType holds at that moment.
	/// </summary>
	void OnEnable()
	{
		this.SendMsg(100);
	}

	/// <summary>
	/// Turning auto-advance off through the property also resets the button text and makes
	/// AutoSendMsg leave its loop at its next check.
	/// </summary>
	void OnDisable()
	{
		if (AutoJJ)
			AutoJJ = false;
	}

    /// <summary>
    /// Entry point from the window system. It starts the staged refresh and rebuilds the equipment
    /// slots at once; any exception is swallowed.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
	{
		try
		{
			StartCoroutine(StepShow(menu));
            FourSystemEquipRefresh(null);
		}
		catch
		{

		}

	}

	/// <summary>
	/// Order matters here. InitDefault clears mType, so the menu uid has to be read afterwards, and
	/// SendMsg needs mType to pick the Lua module. The one-frame yields spread the work over
	/// frames.
	/// </summary>
	IEnumerator StepShow(System.Object param)
	{
	    InitDefault();
		// Yielding any ordinary value, here 1, pauses the coroutine until the next frame.
		yield return 1;

		try
		{
			mType = ((FullShieldWindowMsg)param).menuUid;
		}
		catch
		{

		}

        FRESH_RED_POINT();
		yield return 1;

		//请求查询界面数据
		SendMsg(100);
	}
    #region 初始化表现

	/// <summary>
	/// Last known state for each skill type id. UpdateSkillList compares against it to tell whether
	/// a skill's level went up.
	/// </summary>
	private Dictionary<int, funcsystem.S_C_SystemSkill> skillCache = new Dictionary<int, funcsystem.S_C_SystemSkill>();

    /// <summary>
    /// Builds skill widgets from the playerSystemSkillDB rows of this system. A type 1 row fills
    /// slot 0; if several exist, the last one enumerated is used. Other rows fill slots 1 onward in
    /// dictionary order. Each is shown at level 0 until UpdateSkillList supplies real data.
    /// </summary>
    void Start()
    {
		var _skillTypeIDs = new List<playerSystemSkillDB>();
		var _activeSkilTypeID = default(playerSystemSkillDB);
		foreach (var _item in JsonDB.playerSystemSkillDBDict)
		{
			if (_item.Value._system_id == GetPanelLogic().GetSystemId)
			{
				if (_item.Value._skill_type == 1)
					_activeSkilTypeID = _item.Value;
				else
					_skillTypeIDs.Add(_item.Value);
			}
		}

		#region exe once，初始化技能组件
		// The guard makes the widgets get created only once, even if Start logic runs again
		// through a hotfix.
		if (this.activeSkillItemData == null)
		{
			this.activeSkillItemData = Global.AddWidget<WingSkillItemView>(this.skillTranList[0], this.skillItem_prefab);
			if (_activeSkilTypeID != null)
			{
				LoggerHelper.Debug("宝匣系统==技能==111==index-->0");
				funcsystem.S_C_SystemSkill _s_singleSkill = new funcsystem.S_C_SystemSkill();
                _s_singleSkill.nSkillTypeID = _activeSkilTypeID._skill_id;
                _s_singleSkill.nLevel = 0;
                _s_singleSkill.nType = _activeSkilTypeID._skill_type;
                this.activeSystemSkill = _s_singleSkill;
                this.activeSkillItemData.SetData(GetPanelLogic().GetSystemId, _s_singleSkill, this.OnSkillItemClick,true);
			}
			for (int i = 1; i < this.skillTranList.Count; i++)
			{
				var _skillItemData = Global.AddWidget<WingSkillItemView>(this.skillTranList[i], this.skillItem_prefab);
				// Example: with four slots and five non-active rows, slots 1 to 3 get rows 0 to 2;
				// rows 3 and 4 are not shown. With fewer rows, the extra slots keep an empty
				// widget.
				if (i - 1 < _skillTypeIDs.Count)
				{
					LoggerHelper.Debug("宝匣系统==技能==222==index-->" + i);
					funcsystem.S_C_SystemSkill _s_singleSkill = new funcsystem.S_C_SystemSkill();
					_s_singleSkill.nSkillTypeID = _skillTypeIDs[i - 1]._skill_id;
					_s_singleSkill.nLevel = 0;
					_s_singleSkill.nType = _skillTypeIDs[i - 1]._skill_type;
					_skillItemData.SetData(GetPanelLogic().GetSystemId, _s_singleSkill, this.OnSkillItemClick,true);
					// Registers the widget under its skill type id so UpdateSkillList can find it.
					// Dictionary.Add needs each id to be unique.
					passiveSkillItemDataDict.Add(_s_singleSkill.nSkillTypeID, _skillItemData);
				}
			}
		}
		#endregion
	}

	void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// The param has to be a boxed int; a value of 1 asks the next data refresh to open the
	/// equipment panel.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			this.OpenBag = (int)param;
		}
	}
	/// <summary>
	/// Each of these getters replaces its list with a new empty one and returns it, so earlier
	/// entries are dropped.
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
	/// Fixes the crit popup path (end = start + (0, 60, 0)), creates the attribute panel for this
	/// system, takes a pooled 3D model with rotation on, and resets the power text.
	/// </summary>
	private void InitShow()
	{
		deltaStartLocalPos = CritObj.transform.localPosition;
		deltaEndLocalPos = CritObj.transform.localPosition + new Vector3(0, deltaPosY, 0);

		this.AttributeData = Global.AddWidget<ZZDAttributePanelView>(this.zzdAttributeTransform, this.zzdAttributePrefab);
		this.AttributeData.SetSystem(GetPanelLogic().GetSystemId);

		ui3DModel = UI3DModelMgr.Pool(mModTran.gameObject);
		ui3DModel.SetRotateStatus(true);
		SettingPowerShow("0");
		int functionId = costId_10;
		// The equipment button and panel are shown only when the function keyed by costId_10 is
		// open.
		if(SystemOpenUtil.CheckUIDOpen(functionId.ToString()))
		{
			GameObjectExpand.AFShow(mZBBtnGo);
			GameObjectExpand.AFShow(mEquipPanel.gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(mZBBtnGo);
			GameObjectExpand.AFHide(mEquipPanel.gameObject);
		}

		// Example: "a|b|c|d|e|f|5" splits into seven fields, so ziZhiOpenLv becomes 5. An empty
		// config or one with fewer than seven fields keeps the default of 2.
		string ff = Global.GetGlobalConfig("Zhizi_open");
		if(!string.IsNullOrEmpty(ff))
		{
			var arr = ff.Split('|');
			if(arr.Length > 6)
			{
				ziZhiOpenLv = arr[6].AFToInt();
			}
		}

		// Labels each equipment slot by position. equipLabList must be at least as long as
		// EquipUtil.cloakEquipPos.
		for(int i = 0; i < EquipUtil.cloakEquipPos.Length; ++i)
		{
			equipLabList[i].GetComponent<UILabel>().text = Global.GetFourSystemEquipNameByPos(EquipUtil.cloakEquipPos[i]);
		}

	}

	/// <summary>
	/// The number is placed into the F_Z_AttrNce tip template.
	/// </summary>
	void SettingPowerShow(string nCe="0")
	{
		this.power_lbl.text = Global.GetTip("F_Z_AttrNce",nCe);
	}

	#endregion

	/// <summary>
	/// Maps the menu uid to the numeric system type that is compared against SystemAttNtfy.SystemID
	/// and passed to BagUseItem. "1039" uses the logic's system id, "1146" uses costId_14 (401),
	/// and any other value gives 0.
	/// </summary>
	private int GetIntType()
	{
		switch(mType)
		{
			case "1234": return 100;
			case "1235": return 200;
			case "1040": return 400;
			case "1039": return GetPanelLogic().GetSystemId;
			case "1146": return costId_14;
			case "1270": return 407;
			case "1271": return 408;

		}
		return 0;
	}

	/// <summary>
	/// Lua module name used for every SendMsg and Send_C_S_ReqDirectUpOneStar. An unknown mType
	/// gives an empty name.
	/// </summary>
	private string GetLuaName()
	{
		switch(mType)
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
	#region 事件回调

	/// <summary>
	/// Handles a change to one item. Messages flagged clientmsg 1 are skipped. Otherwise it
	/// refreshes the break conditions, then rebuilds only the equipment slot whose position matches
	/// the changed item, leaving the other slots untouched.
	/// </summary>
	void Process_Item_Change(object param)
	{
		var args = param as Dictionary<string, int>;
		if (args == null || args["clientmsg"] == 1) // in this case, no luamsg will trigger this call
			return;

        ShowBreakCondition();

		int positon = (int)args["position"];
		for(int i = 0; i < EquipUtil.cloakEquipPos.Length; ++i)
		{
			if(positon == EquipUtil.cloakEquipPos[i])
			{
				// Guards against equipParentList being shorter than the position table.
				if(i >= equipParentList.Count)
				    break;

				GameObjectExpand.AFHide(equipBetterTagList[i]);

				// Old children are destroyed first so the slot never shows two icons.
				NGUITools.DestroyChildren(equipParentList[i]);
				object obj = null;
				if(Global.mInterClient.mMainCharacter.mItems.TryGetValue(positon, out obj))
				{
					InterMsg.InterItem item = (InterMsg.InterItem)obj;

					UtilItemParam param1 = new UtilItemParam();
					param1.mParent = equipParentList[i];
					param1.mTypeID = item.mTypeID;
					param1.mItem = item;
					param1.UIType = UtilPubItemUIType.FazhenSystem;
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param1, false);
					GameObjectExpand.AFHide(equipLabList[i]);
					GameObjectExpand.AFHide(equipAddList[i]);

					var itemDef = JsonDB.Get_itemdefDB(item.mTypeID);
					if(itemDef == null)
					    break;
					int subType = itemDef._sub_type;
					int grade = 0;
					// When the system has no level entry, grade stays 0, so only bag items with
					// need_param 0 or less count as better.
					Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(GetPanelLogic().GetSystemId, out grade);
					foreach(var item1 in Global.mInterClient.mMainCharacter.mItems.Values)
					{
						InterMsg.InterItem item2 = (InterMsg.InterItem)item1;
						if(EquipUtil.IsInCloakEquipBag(item2.mPosition))
						{
							var itemDef1 = JsonDB.Get_itemdefDB(item2.mTypeID);
							// Example: the equipped item has phase 3 and grade is 5. A bag item of
							// the same subtype with phase 4 and need_param 5 shows the better tag;
							// with need_param 6 it does not.
							if(itemDef1 != null && subType == itemDef1._sub_type && itemDef1._need_param <= grade && itemDef1._phase > itemDef._phase)
							{
								GameObjectExpand.AFShow(equipBetterTagList[i]);
								break;
							}
						}
					}
					break;
				}
				else
				{
					bool showAddBtn = false;
					// The slot's subtype is the absolute value of its position; for example,
					// position -3 gives subtype 3.
					int subType = Mathf.Abs(EquipUtil.cloakEquipPos[i]);

					foreach(var item1 in Global.mInterClient.mMainCharacter.mItems.Values)
					{
						InterMsg.InterItem item2 = (InterMsg.InterItem)item1;
						// Any bag item of the matching subtype shows the add button, whatever its
						// need_param. FourSystemEquipRefresh also requires need_param to be no
						// higher than grade.
						if(EquipUtil.IsInCloakEquipBag(item2.mPosition) && JsonDB.Get_itemdefDB(item2.mTypeID)._sub_type == subType)
						{
							GameObjectExpand.AFShow(equipAddList[i]);
							GameObjectExpand.AFHide(equipLabList[i]);
							showAddBtn = true;
							break;
						}
					}

					// When an add button was shown, the loop ends here; otherwise the empty label
					// is shown instead.
					if(showAddBtn)
					    break;

					GameObjectExpand.AFShow(equipLabList[i]);
					GameObjectExpand.AFHide(equipAddList[i]);

					break;
                }
			}
		}


	}

    /// <summary>
    /// The only visible effect is YellowTips[2], shown when costId_10, costId_11 or costId_12 has a
    /// red point. FourSystemEquipRefresh writes the same tip from costId_7 to costId_9, so the
    /// later call wins. Exceptions in each block are swallowed.
    /// </summary>
    void FRESH_RED_POINT(object param = null)
    {
        try
        {
			bool tipFlag1 = false;
			switch(mType)
			{
				case "1270": 
					break;
				case "1234": 
					tipFlag1 = RedPointTipsData.HasRedPoint(10372) || RedPointTipsData.HasRedPoint(10373);
					break;
				case "1235": 
					tipFlag1 = RedPointTipsData.HasRedPoint(10382) || RedPointTipsData.HasRedPoint(10383);
					break;
				case "1039": 
					tipFlag1 = RedPointTipsData.HasRedPoint(10392) || RedPointTipsData.HasRedPoint(10393);
					break;
				case "1040": 
					tipFlag1 = RedPointTipsData.HasRedPoint(10402) || RedPointTipsData.HasRedPoint(10403);
					break;
				case "1146":
					tipFlag1 = RedPointTipsData.HasRedPoint(11462) || RedPointTipsData.HasRedPoint(11463);
					break;
				default:
					tipFlag1 = false;
					break;
			}
			
			bool activedFlag = YellowTips[0].gameObject.activeSelf;

			if (RedPointTipsData.HasRedPoint(costId_10) || RedPointTipsData.HasRedPoint(costId_11) || RedPointTipsData.HasRedPoint(costId_12))
			{
				GameObjectExpand.AFShow(YellowTips[2].gameObject);
			}
			else
			{
				GameObjectExpand.AFHide(YellowTips[2].gameObject);
			}
        }
        catch { }
        try
        {
			int nowRelateType = 0;
			switch(mType)
			{
				case "1234":
					nowRelateType = 10371;
					break;
				case "1235":
					nowRelateType = 10381;
					break;
				case "1039":
					nowRelateType = 10391;
					break;
				case "1040":
					nowRelateType = 10401;
					break;
				case "1146":
					nowRelateType = 10461;
					break;
				default:
					return;
			}
			int redcount = 0;
            bool tipFlag2 = Global.mInterClient.mRedPointDic.TryGetValue(nowRelateType, out redcount) && redcount > 0;
			bool activedFlag = YellowTips[1].gameObject.activeSelf;
        }
        catch { }
    }

	/// <summary>
	/// Central handler for system data replies. nOpenType 0 is a plain refresh, and 2 and 3 are
	/// level changes that stop vcoin auto-advance, rebuild cost and reward widgets and play a
	/// sound. Level and bar are updated first, because the cost items and break checks read the def
	/// they set.
	/// </summary>
	void UpdateSystemDate(object cmd)
	{
        funcsystem.funcsystem msg = cmd as funcsystem.funcsystem;
		if (msg != null)
		{
			if(msg.soulState > 0)
			{
				funcsystem.SoulData soulData = new funcsystem.SoulData();
				soulData.soulState = msg.soulState;
				soulData.soulLevel = msg.soulLevel;
				soulData.soulDiscountCD = msg.soulDiscountCD;
				soulData.discount = msg.soulDiscount;
			}
            // currentLayerNum is read by ShowBreakCondition and OnBreakClick to check the break
            // condition.
            currentLayerNum = msg.upgradeLvParam[0];

			if(msg.nOpenType == 2) // 突破时状态显示
			{
				mIsStarUp = true;
				// Auto-advance stops at a breakthrough only when paying with currency is switched
				// on.
				if(AutoJJ && UseVcoinGou.activeSelf)
					AutoJJ = false;
			}
            else if (msg.nOpenType == 3)
            {
                if (AutoJJ && UseVcoinGou.activeSelf)
                    AutoJJ = false;

                // Hides every cached star-up effect so that none stays visible after this kind of
                // change.
                foreach (var obj in mStarEffectDic.Values)
                {
                    GameObjectExpand.AFHide(obj);
                }
            }

			SetSystemDate(msg);
			SetCountDownDate(msg);

			CheckBreakStatus(msg);
			// On a plain data refresh, the cost and reward widgets are built only when the shown type id changes.
			// A level-up or breakthrough always rebuilds them, because def has changed.
			if (msg.nOpenType == 0)
			{
                if (costItemData == null || shownCostTypeID != mTypeID)
                {
					shownCostTypeID = mTypeID;
					ShowCostItem(def.consumeID, def.consumeNum);
                    ShowGradeAwardItem(def);
                }
            }
			else if(msg.nOpenType == 2 
                 || msg.nOpenType == 3)//点击突破
			{
				this.ShowCostItem(def.consumeID, def.consumeNum);
                this.ShowGradeAwardItem(def);
				MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "upgradequality", true);
            }

            // Plays the crit popup for this reply's crit multiplier.
            PlayCritEffect(msg.nCrit);
		}
		// The pending equipment-panel request is served even when the message could not be read.
		if(OpenBag == 1)
		{
			OpenBag = 0;
			ZBClick();
		}
	}

    /// <summary>
    /// Only multipliers above 1 play the popup: 2 floats the label up, 1 does nothing. The position
    /// is reset first so that a new crit starts from the bottom.
    /// </summary>
    void PlayCritEffect(int crit)
    {
        if(crit > 1)
        {
            ResetTween();
            GameObjectExpand.AFShow(CritObj);
            CritObj.transform.DOLocalMove(deltaEndLocalPos, deltaAnimDuration).SetEase(Ease.Linear).OnComplete(TweenCompleteCb);
        }
    }

    void ResetTween()
    {
        CritObj.transform.localPosition = deltaStartLocalPos;
    }

    /// <summary>
    /// Hides the popup and puts it back at its start so the next crit starts from the same place.
    /// </summary>
    void TweenCompleteCb()
    {
        GameObjectExpand.AFHide(CritObj);
        CritObj.transform.localPosition = deltaStartLocalPos;
    }


    /// <summary>
    /// Any auto-advance status message simply stops auto-advance on the client side.
    /// </summary>
    void UpdateAutoStatus(object cmd)
    {
        if(AutoJJ) AutoJJ = false;
    }

	/// <summary>
	/// Attribute notifications are applied only when their SystemID equals GetIntType for the
	/// current menu uid; all others are logged and ignored.
	/// </summary>
	void UpdateRightDate(object cmd)
	{

		funcsystem.SystemAttNtfy att = cmd as funcsystem.SystemAttNtfy;
        if(att != null && att.SystemID == GetIntType())
        {
            LoggerHelper.Debug("宝匣系统==魂环==SystemID-->" + att.SystemID);
            SetRightDate(att);
        }
        else
        {
            LoggerHelper.Debug("宝匣系统==魂环==att-->空");
        }
	}

	/// <summary>
	/// For each skill in the message, it flags an upgrade when the cached level is lower. Type 1
	/// goes to the active widget and type 2 to the passive widget found by id; other types are only
	/// cached. The cache is updated after display, so the next message compares against this level.
	/// Example: cached level 2 and new level 3 gives an upgrade flag.
	/// </summary>
	void UpdateSkillList(object cmd)
	{
		funcsystem.S_C_SystemSkillInfo singleSkills = cmd as funcsystem.S_C_SystemSkillInfo;
		if (singleSkills != null)
		{
			for (int i = 0; i < singleSkills.Size; i++)
			{
				funcsystem.S_C_SystemSkill item = singleSkills.skillList[i];
                var _isUpgrade = false;
				if (skillCache.ContainsKey(item.nSkillTypeID))
				{
					_isUpgrade = skillCache[item.nSkillTypeID].nLevel < item.nLevel;
				}
				if (item.nType == 1)
				{
                    if(item != null)
                        this.preActiveSystemSkill = item;
                    else
                        this.preActiveSystemSkill = this.activeSystemSkill;
					this.activeSystemSkill = item;
					if (this.activeSkillItemData != null)
					{
						this.activeSkillItemData.SetData(GetPanelLogic().GetSystemId, item, this.OnSkillItemClick, true, _isUpgrade);
					}
				}
				else if (item.nType == 2)
				{
					// Passive skills with no widget created in Start are cached but not shown.
					WingSkillItemView skillItemData;
					passiveSkillItemDataDict.TryGetValue(item.nSkillTypeID, out skillItemData);
					if (skillItemData != null)
					{
						skillItemData.SetData(GetPanelLogic().GetSystemId, item, this.OnSkillItemClick, true,_isUpgrade);
					}
				}

				if (skillCache.ContainsKey(item.nSkillTypeID))
				{
					skillCache[item.nSkillTypeID] = item;
				}
				else
				{
					skillCache.Add(item.nSkillTypeID, item);
				}
			}
		}
	}

	/// <summary>
	/// Opens the equipment panel with the model, system and character appearance it needs. When
	/// param is given, it must be a Dictionary&lt;string,int&gt;; its optional "tag" and "clickpos"
	/// entries are passed through.
	/// </summary>
	private void ShowFourSystemEquipPanel(System.Object param)
	{
		var player = Global.mInterClient.mMainCharacter;
		Dictionary<string, int> modelInfo = new Dictionary<string, int>();
		modelInfo.Add("modelId", curModelId);
		modelInfo.Add("systemId", GetPanelLogic().GetSystemId);
		modelInfo.Add("jobId", player.mJob);
		modelInfo.Add("genderId", player.mGender);
		modelInfo.Add("clothId", player.mCloth);
		if(param != null)
		{
			var dict = (Dictionary<String,int>)param;
			if(dict.ContainsKey("tag"))
				modelInfo.Add("tag", dict["tag"]);
			if(dict.ContainsKey("clickpos"))
				modelInfo.Add("clickpos", dict["clickpos"]);
		}
		UIManager.GetInstance().Open("foursystemequippanel", modelInfo, 1000, null, null);

	}

	/// <summary>
	/// Rebuilds all equipment slots in one go. It sorts slots into equipped and empty by subtype,
	/// then makes one pass over the equipment bag to mark better items and add buttons. Each
	/// subtype is removed once decided, so the pass can stop early.
	/// </summary>
	private void FourSystemEquipRefresh(System.Object param)
	{
		if(!gameObject.activeInHierarchy)
		    return;
		if (RedPointTipsData.HasRedPoint(costId_7) || RedPointTipsData.HasRedPoint(costId_8) || RedPointTipsData.HasRedPoint(costId_9))
		{
			GameObjectExpand.AFShow(YellowTips[2].gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(YellowTips[2].gameObject);
		}

		for(int i = 0; i < equipParentList.Count; ++i)
		{
			NGUITools.DestroyChildren(equipParentList[i]);
		}
		for(int i = 0; i < equipBetterTagList.Count; ++i)
		{
			GameObjectExpand.AFHide(equipBetterTagList[i]);
		}

		// noEquipSubType maps subtype to empty slot index; currEquip maps subtype to a single
		// slot-index-to-phase entry.
		Dictionary<int, int> noEquipSubType = new Dictionary<int, int>();
		Dictionary<int, Dictionary<int, int>> currEquip = new Dictionary<int, Dictionary<int, int>>();

		for(int i = 0; i < EquipUtil.cloakEquipPos.Length; ++i)
		{
			if(i < equipParentList.Count)
			{
				int subType = Mathf.Abs(EquipUtil.cloakEquipPos[i]);
				object obj = null;
				if(Global.mInterClient.mMainCharacter.mItems.TryGetValue(EquipUtil.cloakEquipPos[i], out obj))
				{
					InterMsg.InterItem item = (InterMsg.InterItem)obj;

					UtilItemParam par = new UtilItemParam();
					par.mParent = equipParentList[i];
					par.mTypeID = item.mTypeID;
					par.mItem = item;
					par.UIType = UtilPubItemUIType.FazhenSystem;
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, par, false);
					GameObjectExpand.AFHide(equipLabList[i]);
					GameObjectExpand.AFHide(equipAddList[i]);

					var itemDef = JsonDB.Get_itemdefDB(item.mTypeID);
					if(itemDef != null)
					{
						Dictionary<int, int> equippedSubTypeAndPhase = new Dictionary<int, int>();
						equippedSubTypeAndPhase.Add(i, itemDef._phase);
						// Each subtype may appear in only one slot, since Dictionary.Add needs
						// unique keys.
						currEquip.Add(subType, equippedSubTypeAndPhase);
					}
				}
				else
				{
					noEquipSubType.Add(subType, i);
				}
			}
		}

		if(noEquipSubType.Count > 0 || currEquip.Count > 0)
		{
			int grade =0;
			Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(GetPanelLogic().GetSystemId, out grade);
			foreach(var obj in Global.mInterClient.mMainCharacter.mItems.Values)
			{
				InterMsg.InterItem item = (InterMsg.InterItem)obj;
				if(EquipUtil.IsInCloakEquipBag(item.mPosition))
				{
					var itemDef = JsonDB.Get_itemdefDB(item.mTypeID);
					// Because of the else-if, an item whose subtype is equipped is never counted
					// toward an empty slot's add button.
					if(currEquip.ContainsKey(itemDef._sub_type) && itemDef._need_param <= grade)
					{
						foreach(var pair in currEquip[itemDef._sub_type])
						{
							if(itemDef._phase > pair.Value)
							{
								int pos = pair.Key;
								if(pos < equipBetterTagList.Count)
									GameObjectExpand.AFShow(equipBetterTagList[pos]);
								// The subtype is decided once a better item is found, and the
								// break leaves the inner loop before the changed dictionary is
								// enumerated again.
								currEquip.Remove(itemDef._sub_type);
								break;
							}
						}
					}
					else if(noEquipSubType.ContainsKey(itemDef._sub_type) && itemDef._need_param <= grade)
					{
						int pos = noEquipSubType[itemDef._sub_type];
						GameObjectExpand.AFShow(equipAddList[pos]);
						GameObjectExpand.AFHide(equipLabList[pos]);
						noEquipSubType.Remove(itemDef._sub_type);
					}
					if(noEquipSubType.Count == 0 && currEquip.Count == 0)
						break;
				}
			}
			// Empty slots with no usable bag item show their label instead of the add button.
			if(noEquipSubType.Count > 0)
			{
				foreach(int i in noEquipSubType.Values)
				{
					GameObjectExpand.AFShow(equipLabList[i]);
					GameObjectExpand.AFHide(equipAddList[i]);
				}
			}
		}
	}
	/// <summary>
	/// Plays the toggle sound and shows the Function_OpenTip alert; nothing else happens.
	/// </summary>
	public void UseModClick()
	{
		Global.OpenCloseSound();//播放开关的声音
		Global.Alert(Global.GetTip("Function_OpenTip"), false);
    }

    /// <summary>
    /// Below the aptitude opening level it shows an alert that names the level. For example, grade
    /// 1 with opening level 2 only alerts. When def is null the level check is skipped. The request
    /// is sent only with a menu uid and both item ids set.
    /// </summary>
    public void ZZClick()
    {
        Global.OpenCloseSound();//播放开关的声音
		if(def != null && def.grade < ziZhiOpenLv)
		{
			Global.Alert(Global.GetTip("F_Z_S_D_11549", Global.NumberToCharacter[ziZhiOpenLv]));
			return;
		}

        if (!string.IsNullOrEmpty(mType) && NeedTypeID1 > 0 && NeedTypeID2 > 0)
        {
            Dictionary<string,object> dict = new Dictionary<string,object>();
            dict.Add("type",mType);
            dict.Add("typeid1", NeedTypeID1);
            dict.Add("typeid2", NeedTypeID2);
			dict.Add("systemId", GetPanelLogic().GetSystemId);
            MsgDispatch.SendMsg("ZZDAttribute_ShowZZDAttr", dict);
        }
    }

	public void ZBClick()
	{
		ShowFourSystemEquipPanel(null);
	}

    /// <summary>
    /// Toggles the currency checkmark. Its active state becomes the "1" or "0" data of every
    /// upgrade request and decides whether a level change stops auto-advance.
    /// </summary>
    public void UseMoneyClick()
    {
        Global.OpenCloseSound();
        try
        {
            UseVcoinGou.SetActive(!UseVcoinGou.activeSelf);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Stops auto-advance first, so SendMsg sends a single 101 request rather than 102.
    /// </summary>
    public void JJClick()
    {
        Global.OpenCloseSound();

		AutoJJ = false;
		SendMsg(101);
    }

    /// <summary>
    /// Allowed when auto-advance is already running (to stop it), when currency use is on, or when
    /// the bag covers def's cost. Turning it on starts AutoSendMsg; turning it off lets that loop
    /// end.
    /// </summary>
    public void AutoJJClick()
    {
        Global.OpenCloseSound();
		if (AutoJJ || (UseVcoinGou != null && UseVcoinGou.activeSelf) || 
			(def != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(def.consumeID, def.consumeNum,true)))
		{
			AutoJJ = !AutoJJ;
			if (AutoJJ)
				StartCoroutine(AutoSendMsg());
		}	
	}

	/// <summary>
	/// The breakthrough request goes ahead when the only missing piece is the item count or nothing
	/// is missing. It always goes to the "jade" Lua module with message 107; any other failure
	/// shows an alert instead.
	/// </summary>
	public void OnBreakClick()
    {
        var failType = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().CheckCanBreak(this.currentLayerNum, this.mTypeID);
        if (failType == LogicLibrary.FaZhenSystemLogic.EBreakFailType.None
            || failType == LogicLibrary.FaZhenSystemLogic.EBreakFailType.ItemNumFail)
        {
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

    /// <summary>
    /// The x component of GetBreakItem's result is used as the item type id for the tips window.
    /// </summary>
    public void OnBreakItemClick()
    {
        var tempMsg = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(this.mTypeID);
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("typeid", (int)tempMsg.x);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dict);
    }

    /// <summary>
    /// Without child objects, the sprite itself is toggled. With children, the buzhen_effect is
    /// loaded centered on the sprite.
    /// </summary>
    private void UpGradeEffectPlay(System.Object obj)
    {
        if (upGradeLevelSpr != null)
        {
            if(upGradeLevelSpr.transform.childCount == 0)//兼容老特效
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
	/// Only messages for this panel's system id apply: entry 1 follows the materials count, and
	/// entry 0 follows either medicine count.
	/// </summary>
	private void UpdatePanelRedPointState(System.Object obj)
	{
		if (obj == null)
			return;

		var msg = obj as funcsystem.S_C_PanelRedPoint;
		if(msg.nSystemID == GetPanelLogic().GetSystemId)
		{
			YellowTips[1].gameObject.SetActive(msg.nMaterials > 0);
			YellowTips[0].gameObject.SetActive(msg.nLowMedical > 0 || msg.nHighMedical > 0);
			
		}
	}

	/// <summary>
	/// Clicking any skill shows the Function_OpenTip alert and nothing more.
	/// </summary>
	void OnSkillItemClick(funcsystem.S_C_SystemSkill systemSkill)
	{
		
		Global.Alert(Global.GetTip("Function_OpenTip"));
	}

	/// <summary>
	/// windowparam holds [0] the level type id, [2] current points, [3] points needed and [4]
	/// countdown seconds. Name, model and level label are rebuilt only when the fashion changes or
	/// on nOpenType 3. All errors are swallowed, so a failure leaves the rest of the panel as it
	/// was.
	/// </summary>
	void SetSystemDate(funcsystem.funcsystem msg)
	{
		try
		{
			if (msg.windowparam.Count > 0)
			{
                // def and the use button are refreshed only when the type id or the dressed
                // fashion changed since the last reply.
                if (mTypeID != msg.windowparam[0] || msg.nDressFashion != nDressFashion)
                {
                    mTypeID = msg.windowparam[0];
                    def = GetPlayerSystemMattri(mTypeID);
                    if (def != null)
                        showingTypeid = def.id;

                    if (msg.nDressFashion != nDressFashion || msg.nOpenType == 3)
                    {
                        string name = "";
                        curModelId = 0;
                        curIndex = 0;
                        // Fashion 0 shows the level's own name and avatar; any other value is
                        // looked up in the fashion table.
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
                            var fashionSystemDef = JsonDB.Get_fashionsystemDB(msg.nDressFashion);
                            if (fashionSystemDef != null)
                            {
                                name = fashionSystemDef._name;
                                curModelId = fashionSystemDef._avata;
                            }
                        }
                        this.mName.text = name;
                        ShowModel(curModelId);

                        this.mLevel.text = def.grade.ToString() + Global.GetTip("p_10181");
                    }

                    nDressFashion = msg.nDressFashion;
                    SetUseButton();
                }

                if(def != null)
                {
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, def.grade < ziZhiOpenLv);
                    NeedTypeID1 = def.item1ID;
                    NeedTypeID2 = def.item2ID;
                }
                else
                    Global.SetGreyRecursively(ZZButtonBG.gameObject, false);

				// At full level the star bar gives way to the full-level view, nine stars and a
				// full bar. The rewards and break view are hidden, and the points show the
				// requirement twice, for example 500/500.
				if (IsFullLevel())
				{
					GameObjectExpand.AFHide(StarBarObj);
					GameObjectExpand.AFShow(FullLevelObj);
					SetStar(9);
                    mBar.GetComponent<TweenScale>().enabled = false;
                    mBar.localScale = new Vector3(1, 1, 1);

					GameObjectExpand.AFHide(this.gradeAwardItem1_transform.gameObject);
					GameObjectExpand.AFHide(this.gradeAwardItem2_transform.gameObject);
					GameObjectExpand.AFHide(this.breakShow_go);
					GameObjectExpand.AFShow(this.nullAward_go);

					Global.SetGrey(upOneStarSpr, upOneStarLab, true);
					upOneStarBox.enabled = true;
					GameObjectExpand.AFHide(this.upOneStarRP_go);

					if (msg.windowparam.Count > 3)
					{
                        this.mPoint.text = msg.windowparam[3] + "/" + msg.windowparam[3];
					}
				}
				else
				{
					GameObjectExpand.AFShow(StarBarObj);
					GameObjectExpand.AFHide(FullLevelObj);

                    GameObjectExpand.AFShow(this.gradeAwardItem1_transform.gameObject);
                    GameObjectExpand.AFShow(this.gradeAwardItem2_transform.gameObject);
                    GameObjectExpand.AFHide(this.nullAward_go);

					if(def != null)
						SetStar(def.star);

				    if (msg.windowparam.Count > 3)
				    {
                        this.mPoint.text = msg.windowparam[2] + "/" + msg.windowparam[3];
                        
                        // Example: 30 of 120 gives 0.25. 0 of 120 is raised to 0.001 so the bar
                        // keeps some width, 150 of 120 is capped at 1, and a requirement of 0
                        // leaves 0.001.
                        var percent = 0.001f;
                        if (msg.windowparam[3] != 0)
                        {
                            percent = (float)msg.windowparam[2] / msg.windowparam[3];

					        if(percent < 0.001f) percent = 0.001f;
					        if(percent > 1) percent = 1;
                        }

                        #region
                        // A plain refresh sets the bar directly. Any other open type animates it,
                        // and types 2 and 3 first fill it to the end.
                        if (msg.nOpenType == 0)
						{
                            mBar.localScale = new Vector3(percent, 1, 1);
                            mLevel.text = def.grade.ToString() + Global.GetTip("p_10181");
                            GameObjectExpand.AFHide(BarEffect);
                        }
                        else
						{
                            BarAnim(percent, (msg.nOpenType == 2 || msg.nOpenType == 3));
							GameObjectExpand.AFShow(BarEffect);
						}
                        #endregion

                        // Once the points reach the requirement, one more star is lit ahead; for
                        // example, def.star 4 lights five.
                        if (msg.windowparam[2] >= msg.windowparam[3] && def != null)
					    {
					        SetStar(def.star + 1);
					    }
                    }
                    SetUpOneLevelDate(msg);
                }
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Attribute rows show their up icons except at full level.
	/// </summary>
	void SettAttrUpIconState()
	{
		for (int i = 0; i < attrObjList.Count; i++)
		{
			var view = attrObjList[i].transform.GetComponent<FaZhenRightAttrView>();
			view.SettingUpIconState(!IsFullLevel());
		}
	}

	/// <summary>
	/// Picks the item for the one-star upgrade. It parses "id;phase;x" entries separated by '|',
	/// keeps those with three fields that are in the bag, and chooses the lowest phase. Example:
	/// "101;3;1|102;2;1" with both owned chooses 102.
	/// </summary>
	void SetUpOneLevelDate(funcsystem.funcsystem msg)
	{
		if (msg.windowparam.Count > 0)
		{
		    upOneLevelItemID = 0;
			Global.SetGrey(upOneStarSpr, upOneStarLab, true);
			upOneStarBox.enabled = true;
			GameObjectExpand.AFHide(this.upOneStarRP_go);

			upOneLeveItemDic.Clear();
			var playersystem_lua_jsonDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
			if (playersystem_lua_jsonDB != null && !string.IsNullOrEmpty(playersystem_lua_jsonDB._up_star_material))
			{
				var itemArray = playersystem_lua_jsonDB._up_star_material.Split('|');
				foreach (var item in itemArray)
				{
					var arrayContent = item.Split(';');
				    if (arrayContent.Length == 3)
				    {
				        var itemId = arrayContent[0].AFToInt();
                        var phase = arrayContent[1].AFToInt();
                        if (InterMsg.InterItemDef.GetItemNumInBag(itemId) > 0)
				        {
                            upOneLeveItemDic.Add(itemId, phase);
				        }
                    }
				}

				if (upOneLeveItemDic.Count > 0)
				{
				    int minPhase = -1;
				    foreach (var pair in upOneLeveItemDic)
				    {
				        if (upOneLevelItemID == 0)
				        {
				            upOneLevelItemID = pair.Key;
				            minPhase = pair.Value;
				        }
				        else
				        {
				            // A strict comparison keeps the first entry met when two items share
				            // the lowest phase.
				            if (minPhase > pair.Value)
				            {
				                upOneLevelItemID = pair.Key;
				                minPhase = pair.Value;
				            }
				        }
				    }

					var bagNum = InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID);
					var needStar = playersystem_lua_jsonDB._star;
					if(msg.windowparam[2] >= msg.windowparam[3])
						needStar = playersystem_lua_jsonDB._star;

					// The button turns active with its red dot only when the chosen item is owned.
					// Its collider stays enabled either way, so a click with no item reaches the
					// NoItemTips alert.
					if (bagNum > 0 )
                    {
						Global.SetGrey(upOneStarSpr, upOneStarLab, false);
                        upOneStarBox.enabled = true;
                        GameObjectExpand.AFShow(this.upOneStarRP_go);
                    }
				}
			}
		}
	}

	/// <summary>
	/// Any running countdown and periodic refresh are stopped on every reply before new ones may
	/// start. A count time of 0 or less shows a fixed tip; a remaining time above 0 starts both
	/// coroutines, but only when the panel is active.
	/// </summary>
	void SetCountDownDate(funcsystem.funcsystem msg)
	{
		if (this.countdown != null)
		{
			StopCoroutine(this.countdown);
		}
        if(this.freshPanelInfoCor != null)
        {
            StopCoroutine(this.freshPanelInfoCor);
        }
		if (msg.windowparam.Count > 4)
		{
			var temp = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
			if (temp != null)
			{
				if(temp._counttime <= 0)
				{
				    countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_DONNOTEMPTYBLESSNUM");
				    return;
				}

				if(msg.windowparam[4] > 0)
                {
                    if (gameObject.activeInHierarchy)
                    {
                        // Example: a remaining time of 3 starts at 4, so the label shows 4, 3, 2,
                        // 1, 0, and the data request goes out when 0 is shown.
                        countdown = StartCoroutine(Countdown(msg.windowparam[4] + 1));
                        this.freshPanelInfoCor = StartCoroutine(FreshPanelInfoCor());
                    }
                }
                else
				{
					countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMTIPS", temp._counttime);
				}
			}
		}
	}

    /// <summary>
    /// Type id that the cost and reward widgets were last built for; UpdateSystemDate compares it
    /// on plain refreshes.
    /// </summary>
    private int shownCostTypeID;
    private Coroutine countdown;
    IEnumerator Countdown(int time)
    {
        while(true)
        {
            this.countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMCOUNTDOWN", TimeFormatHelper.Second2Display(time));
			if (time <= 0)
            {
                this.SendMsg(100);
                yield break;
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;
			time --;
        }
    }


    private Coroutine freshPanelInfoCor;
    /// <summary>
    /// Asks for panel data every 60 seconds until SetCountDownDate stops it.
    /// </summary>
    IEnumerator FreshPanelInfoCor()
    {
        while(true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_60;
            SendMsg(100);
        }
    }


	/// <summary>
	/// Below full level, it hides the break view and shows the star bar; at full level it leaves
	/// SetSystemDate's choice in place.
	/// </summary>
	void CheckBreakStatus(funcsystem.funcsystem msg)
	{
        if(!IsFullLevel())
        {
            GameObjectExpand.AFHide(breakShow_go);
            GameObjectExpand.AFShow(StarBarObj);
        }
    }

    private void ShowBreakCondition()
    {
        string colorStr;
        var needLayerNum = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakLayerNum(this.mTypeID);
        if (currentLayerNum >= needLayerNum)
        {
            colorStr = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), "]");
        }
        else
        {
            colorStr = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
        }
        var currStr = StringHelper.BuildString(currentLayerNum, "/", needLayerNum);

        breakCondition_label.text = colorStr + "1." + Global.GetTip("ID_FAZHEN_BREAK_INFO", needLayerNum, currStr) + "[-]";

        var tempMsg = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(this.mTypeID);
        InterMsg.InterItemDef item = null;
        if (InterClient.mItemDesp2.TryGetValue((int)tempMsg.x, out item))
        {
            var needNum = (int)tempMsg.y;
            var bagNum = InterMsg.InterItemDef.GetItemNumInBag((int)tempMsg.x);

            if (bagNum >= needNum)
            {
                colorStr = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), "]");
            }
            else
            {
                colorStr = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
            }

            GameObjectExpand.AFShow(breakCondition2_label.gameObject);
            breakCondition2_label.text = StringHelper.BuildString(colorStr, "2.", item._DB._name, "(", bagNum, "/", needNum, ")[-]");
        }
        else
        {
            GameObjectExpand.AFHide(breakCondition2_label.gameObject);
        }
        this.breakCondition_grid.repositionNow = true;
    }

	/// <summary>
	/// The widget is created once, then filled again with the new type id and count, showing how
	/// many the bag holds.
	/// </summary>
	private void ShowCostItem(int itemID, int itemNum)
	{
		if (this.costItemData == null)
        {
			this.costItemData = Global.AddWidget<PubItemView>(this.costItem_transform, this.bagItem_prefab);
        }
		UtilItemParam item = new UtilItemParam();
		item.mParent = this.costItem_transform;
		item.mLocalScale = Vector3.one;
		item.mLocalPos = Vector3.zero;
		item.mTypeID = itemID;
		item.mZipNum = itemNum;
        item.ShowNumInBag = true;
        item.freshNum = true;
		costItemData.Create(item);

	}

	/// <summary>
	/// Fills the two reward slots from def the same way as the cost item, but without bag counts.
	/// </summary>
	private void ShowGradeAwardItem(PlayerSystemDef psDef)
	{
		if (this.gradeAwardData1 == null)
        {
			this.gradeAwardData1 = Global.AddWidget<PubItemView>(this.gradeAwardItem1_transform, this.bagItem_prefab);
        }
		UtilItemParam item1 = new UtilItemParam();
		item1.mParent = this.gradeAwardItem1_transform;
		item1.mLocalScale = Vector3.one;
		item1.mLocalPos = Vector3.zero;
		item1.mTypeID = psDef.gradeAwardItem1ID;
		item1.mZipNum = psDef.gradeAwardItem1Num;
		item1.freshNum = false;
		this.gradeAwardData1.Create(item1);

		if (this.gradeAwardData2 == null)
        {
			this.gradeAwardData2 = Global.AddWidget<PubItemView>(this.gradeAwardItem2_transform, this.bagItem_prefab);
        }
		UtilItemParam item2 = new UtilItemParam();
		item2.mParent = this.gradeAwardItem2_transform;
		item2.mLocalScale = Vector3.one;
		item2.mLocalPos = Vector3.zero;
		item2.mTypeID = psDef.gradeAwardItem2ID;
		item2.mZipNum = psDef.gradeAwardItem2Num;
		item2.freshNum = false;
		this.gradeAwardData2.Create(item2);
	}



	/// <summary>
	/// There are three cases. On a level-up the bar tweens to full, then ContinuBarAnim refills it
	/// from near zero to the new fill. On a rise above the last fill it tweens upward. Otherwise it
	/// is set at once. Example: last fill 0.4 and new 0.6 tweens from 0.4 to 0.6.
	/// </summary>
	private void BarAnim(float percent, bool levelup)
	{
        if(this.hideThumbCor != null)
		    StopCoroutine(this.hideThumbCor);
		if(this.barScaleChangeCor != null)
            StopCoroutine(this.barScaleChangeCor);
        if (levelup)
        {
            var scaleFrom = mBar.localScale;
			var scaleTo = new Vector3(1, 1, 1);
			
            var tweenScale = mBar.GetComponent<TweenScale>();
            tweenScale.from = scaleFrom;
            tweenScale.to = scaleTo;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
			this.barScaleChangeCor = StartCoroutine(ContinuBarAnim(percent, tweenScale.duration));
			GameObjectExpand.AFShow(BarEffect);
			this.hideThumbCor = StartCoroutine(HideBarEffect(tweenScale.duration));
        }
		else if(targetScale < percent)
		{
		    var scaleFrom = mBar.localScale;
			// If the bar is already wider than the target while its last fill was lower, the tween
			// restarts from zero so it still grows.
			if(mBar.localScale.x > percent)
			    scaleFrom = new Vector3(0, 1, 1);
			var scaleTo = new Vector3(percent, 1, 1);
			
            var tweenScale = mBar.GetComponent<TweenScale>();
            tweenScale.from = scaleFrom;
            tweenScale.to = scaleTo;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
			GameObjectExpand.AFShow(BarEffect);
			this.barScaleChangeCor = StartCoroutine(HideBarEffect(tweenScale.duration));
		}
		else
		{
            mBar.GetComponent<TweenScale>().enabled = false;
			mBar.localScale = new Vector3(percent, 1, 1);
			GameObjectExpand.AFHide(BarEffect);
		}
        targetScale = percent;
    }

	/// <summary>
	/// Runs after the full-bar tween: it drops the bar to 0.001 and tweens it to the new fill,
	/// replacing any pending effect hide.
	/// </summary>
	IEnumerator ContinuBarAnim(float percent, float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
        try
        {
		    mBar.localScale = new Vector3(0.001f, 1, 1);
            var scaleFrom = mBar.localScale;
			var scaleTo = new Vector3(percent, 1, 1);
			
            var tweenScale = mBar.GetComponent<TweenScale>();
            tweenScale.from = scaleFrom;
            tweenScale.to = scaleTo;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
			GameObjectExpand.AFShow(BarEffect);
		    if(this.hideThumbCor != null)
			    StopCoroutine(this.hideThumbCor);
			this.hideThumbCor = StartCoroutine(HideBarEffect(tweenScale.duration));
        }
        catch
        {
            
        }
	}

	/// <summary>
	/// Waits twice the tween length before hiding the effect, so the glow lasts past the end of the
	/// tween.
	/// </summary>
	IEnumerator HideBarEffect(float wait)
	{
		yield return new UnityEngine.WaitForSeconds( wait * 2);
        try
        {
		    GameObjectExpand.AFHide(BarEffect);
        }
        catch
        {
        }

    }

    /// <summary>
    /// 自动连续升阶
    /// </summary>
	private void ChangeAutoState()
	{
        try
        {
		    AutoJJFont.text = AutoJJ ? Global.GetTip("C_cancel2") : Global.GetTip("F_Z_S_P_6");
        }
        catch
        {

        }
    }

    /// <summary>
    /// Sends an upgrade request every 0.1 seconds. SendMsg turns 101 into 102 while AutoJJ is on,
    /// and the flag is checked before each send.
    /// </summary>
    IEnumerator AutoSendMsg()
	{
		while (this.AutoJJ)
		{
            SendMsg(101);
            yield return new UnityEngine.WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// 获取特性
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	int GetCurFeature(int id)
	{
		try
		{
			return DisplayGround.playerSystemDefDic[id].features;
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Moves to the first id of the next hundred: for example, 305 becomes 400, then its features
	/// are read, or 0 when that id is missing.
	/// </summary>
	int GetNextFeature(int id)
	{
		try
		{
			var nextID = ((id / 100) + 1) * 100;
			return DisplayGround.playerSystemDefDic[nextID].features;
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// The level is full when def is null or when its next_id has no definition.
	/// </summary>
	private bool IsFullLevel()
	{
		if (def != null)
		{
			var next = GetPlayerSystemMattri(def.next_id);
			if (next != null)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The catch turns a missing id into null.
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
	/// Writes the current values and then the gain to the next level. At max level it clears the
	/// next-value labels instead.
	/// </summary>
	private void SetRightDate(funcsystem.SystemAttNtfy att)
	{
		if (def != null)
		{
            SetCurrentProp(att,def);
            var def1 = GetPlayerSystemMattri(def.next_id);
            if (def1 != null)
            {
                SetNextProp(att, def, def1);
            }
            else
            {
                foreach (var item in mNextPoint)
                {
                    if (item)
                    {
                        item.text = "";
                    }
                }
            }
		}
        else
        {
            LoggerHelper.Debug("宝匣系统==魂环==属性==空");
        }
    }

	/// <summary>
	/// Orders attribute ids by _sort ascending. Equal sort values return -1, never 0.
	/// </summary>
	private int ComparedPeiYang(int left, int right)
	{
		var def1 = JsonDB.Get_character_attributeDB(left);
		var def2 = JsonDB.Get_character_attributeDB(right);
		return def1._sort > def2._sort ? 1 : -1;
	}

	/// <summary>
	/// Shows combat power, then one row per attribute of def, sorted by _sort. Values come from
	/// FaZhenSystemLogic.attriDict, where a missing id reads 0, and rows are created whenever the
	/// pool is too short.
	/// </summary>
	private void SetCurrentProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1)
	{
		long power = att.CE;
		SettingPowerShow(power.ToString());

		var dict = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().attriDict;

		var attrIDs = new List<int>(matt1.attributecolumn.Keys);
		attrIDs.Sort(ComparedPeiYang);
		LoggerHelper.Debug("宝匣系统==魂环==属性==Count-->" + attrIDs.Count);

		for (int i = 0; i < attrIDs.Count; i++)
		{
			long attrValue = 0;
			dict.TryGetValue(attrIDs[i], out attrValue);

			if (i >= attrObjList.Count)
			{
				GameObject attrObj = GameObject.Instantiate(attrPrefab);
				attrObj.name = attrPrefab.name;
				attrObj.transform.SetParent(rightAttr_grid.transform, false);
				attrObjList.Add(attrObj);
			}

			attrObjList[i].SetActive(true);

			attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingInfo(Global.GetTip("F_Z_AttrColor1", Global.GetAttributeNameWithSpace(attrIDs[i])),
				Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(attrIDs[i], attrValue)));
		}

		SettAttrUpIconState();
		rightAttr_grid.Reposition();
        rightAttrScroll_sv.ResetPosition();
	}

	/// <summary>
	/// Writes the gain into row i as next minus current, never below zero. Example: 100 now and 150
	/// next shows 50; 80 next shows 0. Rows beyond the pool are skipped.
	/// </summary>
	private void SetNextProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1, PlayerSystemDef matt2)
	{
		var dict = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().attriDict;

		var attrIDs = new List<int>(matt1.attributecolumn.Keys);
		for (int i = 0; i < attrIDs.Count; i++)
		{
			long attrValue = 0;
			dict.TryGetValue(attrIDs[i], out attrValue);

			int curValue = 0;
			matt1.attributecolumn.TryGetValue(attrIDs[i], out curValue);
			int nextValue = 0;
			matt2.attributecolumn.TryGetValue(attrIDs[i], out nextValue);
			int gain = nextValue - curValue;
			if (gain < 0) gain = 0;

			if (i < attrObjList.Count)
			    attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingAttrName2(Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(attrIDs[i], gain)));
		}
	}


	/// <summary>
	/// Lights the first `level` stars. After a breakthrough it also shows the star-up effect on
	/// star level-1 for half a real-time second; otherwise ShowStar hides any cached effect for
	/// that level after no delay.
	/// </summary>
	private void SetStar(int level)
	{
		var sw = 0f;
		for (int i = 0; i < mStars.Count; i++)
		{
			var star = mStars[i];
			if (i < level)
			{
				star.spriteName = xingXingSprName_2;
			}
			else
			{
				star.spriteName = xingXingSprName_1;
			}
		}
        if(mIsStarUp)
        {
            sw = 0.5f;
            mIsStarUp = false;

            if(mStarEffectDic.ContainsKey(level))
            {
                GameObjectExpand.AFShow(mStarEffectDic[level]);
            }
            else if(level > 0)
            {
                var effectParam = new UIEffectParam()
                {
                    effectName = "starup_effect",
                    parentTf = mStars[level -1].transform,
                    loadDoneAction = (go) =>
                    {
                        // Effects load asynchronously, so the object is cached only once loading
                        // finishes; later star-ups with the same level reuse it.
                        mStarEffectDic.Add(level, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }

		if(gameObject.activeInHierarchy)
			StartCoroutine(ShowStar(sw, level));
	}

	IEnumerator ShowStar(float time, int level)
	{
		yield return new WaitForSecondsRealtime(time);
        if(mStarEffectDic.ContainsKey(level))
		    GameObjectExpand.AFHide(mStarEffectDic[level]);
	}

        /// <summary>
        /// Moves one avatar id forward or back from the current model and shows it if that avatar
        /// has a level definition. Moving forward may reach at most one grade above the current
        /// grade. Example: at grade 3, a grade 4 model shows, while a grade 5 model triggers an
        /// alert. Any rejected step undoes the index change.
        /// </summary>
        private void PreviewModel(bool isNext)
        {
            if (isNext)
            {
                ++curIndex;
                var paramId = 0;
                if(dicAvata.TryGetValue(curModelId + curIndex, out paramId))
                {
                    var aura = GetPlayerSystemMattri(paramId);
                    if (aura != null && def != null && aura.grade <= def.grade + 1)
                    {
                        ShowModel(curModelId + curIndex);
                        mLevel.text = aura.grade.ToString() + Global.GetTip("p_10181");
                        mName.text = aura.name;
                    }
                    else
                    {
                        --curIndex;
                        if (aura != null && def != null && aura.grade > def.grade + 1)
                        {
                            Global.Alert(Global.GetTip("H_D_S_Tip_7"));
                        }
                    }
                }
                else
                {
                    --curIndex;
                }
			}
			else
			{
				--curIndex;
				var paramId = 0;
				if(dicAvata.TryGetValue(curModelId + curIndex, out paramId))
                {
                    var aura = GetPlayerSystemMattri(paramId);
                    if (aura != null)
                    {
                        ShowModel(curModelId + curIndex);
                        mLevel.text = aura.grade.ToString() + Global.GetTip("p_10181");
                        mName.text = aura.name;
                    }
                    else
                    {
                        ++curIndex;
                    }
				}
				else
				{
					++curIndex;
				}
			}
		}

		/// <summary>
		/// Avatar 0 means there is nothing to show; any other id loads into the pooled model,
		/// centered on mModTran's sprite.
		/// </summary>
		private void ShowModel(int avata, int type = 0)
        {
            if (avata == 0)
                return;

            if (ui3DModel != null)
			{
				var player = Global.mInterClient.mMainCharacter;

                // 生成界面角色
				var param = new PlayerSculptParam
				{
					instanceID = avata,
					systemUId = 1338,
					centerSprite = mModTran.GetComponent<UISprite>(),
				};
                ui3DModel.LoadOtherModel(param);
			}
		}

		/// <summary>
		/// When several rows share an avatar, the last row enumerated wins.
		/// </summary>
		private void InitAvataDic()
		{
			foreach (var item in JsonDB.playersystem_lua_jsonDBDict.Values)
			{
				if (!dicAvata.ContainsKey(item._avata))
				{
					dicAvata.Add(item._avata, item._id);
				}
                else
                {
                    dicAvata[item._avata] = item._id;
                }
			}
		}

	/// <summary>
	/// Compares level ids by their hundreds. Example: showing 305 while the current id is 310 gives
	/// 3 &lt;= 3, so the button is enabled; showing 405 greys it and disables its collider.
	/// </summary>
	private void SetUseButton()
	{
        bool status = showingTypeid/100 <= mTypeID/100;


		Global.SetGrey(UseButtonBG, !status);
        UseButtonBG.transform.parent.GetComponent<BoxCollider>().enabled = status;
    }
    #endregion

#region REQ
/// <summary>
/// Item chosen by SetUpOneLevelDate for the one-star upgrade; 0 means none is owned.
/// </summary>
private int upOneLevelItemID;
private Dictionary<int, int> upOneLeveItemDic = new Dictionary<int, int>();
/// <summary>
/// Clears all cached state and resets every label, bar, star, tip and button before new data comes
/// in. Setting AutoJJ through the property also resets the auto text. Any failure is swallowed and
/// leaves the rest unreset.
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
        SettingPowerShow("0");
		mPoint.text = "";
		countDown_lbl.text = "";
        mBar.GetComponent<TweenScale>().enabled = false;
		mBar.localScale = new Vector3(0.001f, 1, 1);
        GameObjectExpand.AFHide(UseVcoinGou);
        AutoJJFont.text = Global.GetTip("F_Z_S_P_6");
        GameObjectExpand.AFHide(BarEffect);
        GameObjectExpand.AFShow(StarBarObj);
        GameObjectExpand.AFHide(FullLevelObj);


        Global.SetGrey(upOneStarSpr, upOneStarLab, true);
        upOneStarBox.enabled = true;
        GameObjectExpand.AFHide(this.upOneStarRP_go);

        for (int i = 0; i < mNextPoint.Count; i++)
        {
            if (mNextPoint[i])
            {
                mNextPoint[i].text = "";
            }
        }
        for (int i = 0; i < attrObjList.Count; i++)
        {
			var view = attrObjList[i].transform.GetComponent<FaZhenRightAttrView>();
			view.SettingAttrName2("");
			view.SettingUpIconState(false);
        }
        for (int i = 0; i < mStars.Count; i++)
        {
            if (mStars[i])
            {
                mStars[i].spriteName = xingXingSprName_1;
            }
        }
        for (int i = 0; i < YellowTips.Count; i++)
        {
            GameObjectExpand.AFHide(YellowTips[i].gameObject);
        }

        GameObjectExpand.AFHide(CritObj);

        breakCondition_label.text = string.Empty;
        GameObjectExpand.AFHide(breakShow_go);
    }
    catch
    {
        
    }
}

/// <summary>
/// For the upgrade request, 101 becomes 102 while auto-advance is on, and data is replaced by the
/// currency flag "1" or "0". Other ids go out with data unchanged.
/// </summary>
void SendMsg(int msgid, string data = "")
{
    if (msgid == 101)
    {
        if (AutoJJ)
            msgid = 102;

        data = UseVcoinGou.activeSelf ? "1" : "0";
    }

    LoggerHelper.Debug("宝匣系统==护盾==luaName-->" + GetLuaName());
    Global.mInterClient.LuaMsg(GetLuaName(), msgid,data);
}

	/// <summary>
	/// Callback from the batch-use panel. num must be a boxed int count, and the item sent is
	/// whatever upOneLevelItemID holds when the callback runs.
	/// </summary>
	void Send_C_S_ReqDirectUpOneStar(object num)
	{
		var reqMsg = new funcsystem.C_S_ReqDirectUpOneStar();
		reqMsg.nUseNum = (int)num;
		reqMsg.nItemId = this.upOneLevelItemID;

		Global.SendLuaMsg(GetLuaName(), 110, reqMsg);
	}


	/// <summary>
	/// Opens the equipment source window with fixed arguments.
	/// </summary>
	public void ClickEquipEmpty()
	{
	    Global.OpenSystemEquipSourceUI(2, 1000);
	}

	/// <summary>
	/// Takes the slot index from the parent object's name and equips the best eligible bag item of
	/// that subtype. It prefers a higher phase and, on equal phase, a higher item level. Example:
	/// phase 3 level 5 against phase 3 level 7 picks the second.
	/// </summary>
	public void DressEquip(GameObject go)
	{
		if(go == null || go.transform.parent == null)
		    return;
	    // The parent name must be numeric, such as "2", for the index to pick a slot.
	    int index = (int)go.transform.parent.name.AFToInt();
		if(index < EquipUtil.cloakEquipPos.Length)
		{
			int subType = Mathf.Abs(EquipUtil.cloakEquipPos[index]);
			InterMsg.InterItem item = null;
			foreach(var obj in Global.mInterClient.mMainCharacter.mItems.Values)
			{
				InterMsg.InterItem item2 = (InterMsg.InterItem)obj;
				if(EquipUtil.IsInCloakEquipBag(item2.mPosition))
				{
					var itemDef1 = JsonDB.Get_itemdefDB(item2.mTypeID);
					if(itemDef1 != null && itemDef1._need_param <= def.grade && itemDef1._sub_type == subType)
					{
						if(item == null)
						{
							item = item2;
						}
						else
						{
							var itemDef0 = JsonDB.Get_itemdefDB(item.mTypeID);
							if(itemDef0 != null)
							{
								if(itemDef0._phase < itemDef1._phase || (itemDef0._phase == itemDef1._phase && item.mLevel < item2.mLevel))
								{
									item = item2;
								}
							}
						}
					}
				}
			}
			if(item != null)
			{
				Global.mInterClient.BagUseItem(item.mPosition, item.mTypeID, 1, GetIntType());
			}
		}
	}
#endregion
	#region  Hotfix

	/// <summary>
	/// Fetches the logic once and caches it; every system id lookup in the panel goes through here.
	/// </summary>
	LogicLibrary.HuDunSystemLogic GetPanelLogic()
	{
		if(panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<LogicLibrary.HuDunSystemLogic>();
		}
		return panelLogic;
	}

	private LogicLibrary.HuDunSystemLogic panelLogic;

	/// <summary>
	/// With an owned item, it opens the batch-use panel set to that item and its bag count, which
	/// calls Send_C_S_ReqDirectUpOneStar on confirm. With none, it shows NoItemTips.
	/// </summary>
	private void UpOneStarClickEvent()
	{
		if (upOneLevelItemID > 0)
		{
			UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, (GameObject go, System.Object parame) =>
			{
				if (go != null)
				{
					go.GetComponent<BatchUseItemPanelView>().SetInfo(upOneLevelItemID, InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID), this.Send_C_S_ReqDirectUpOneStar);
				}
			});
		}
		else
		{
			Global.Alert(Global.GetTip("NoItemTips"));
		}
	}

    /// <summary>
    /// Steps the model preview back one avatar.
    /// </summary>
    public void LeftClick(GameObject go)
	{
		this.PlaySound();
		this.PreviewModel(false);
	}

	/// <summary>
	/// Steps the model preview forward one avatar, limited to one grade above the current one.
	/// </summary>
	public void RightClick(GameObject go)
	{
		this.PlaySound();
		this.PreviewModel(true);
	}
	
	public void UpOneStarClick(GameObject go)
	{
		this.PlaySound();
		this.UpOneStarClickEvent();
	}
	
	public void HelpClick(GameObject go)
	{
		this.PlaySound();
        Global.ShowHelp(helpId);
    }

    public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	#endregion
}
