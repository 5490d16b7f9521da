/*
 * Runs the upgrade panel for one player progression system, which the code queries as system 401.
 * It shows grade, stars, a progress bar, attributes, skills, cost and reward items, a 3D model
 * preview and equipment slots, and it sends upgrade requests. Requests go out through SendMsg as
 * Lua messages, routed by the Lua name chosen from mType. Replies come back through the
 * MsgDispatch listeners registered in Awake, chiefly UpdateSystemDate, UpdateRightDate and
 * UpdateSkillList. UpdateSystemDate sets def from the first window parameter, and most later
 * display steps read def, so attribute and cost display depend on it having run first.
 * Auto-upgrade is a coroutine loop that runs while the AutoJJ flag is set, and countdown
 * coroutines ask for fresh data every second or every minute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Most methods dereference the inspector references below without null checks, so they must all be
/// assigned. YellowTips is indexed directly at 0, 1 and 2, so it needs at least three entries.
/// </summary>
public class TraceSystemPanelView : CustomBehavior
{
	public GameObject left_go;
	public GameObject right_go;
	public UILabel phaseNum_lbl;
	public UILabel name_lbl;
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
	public Transform mBar;
	public GameObject CritObj;
	public GameObject UseVcoinGou;
	public UILabel AutoJJFont;
	public UIPanel mEquipPanel;
	public GameObject mZBBtnGo;
	/// <summary>
	/// Set by Init. When it is 1, the next UpdateSystemDate opens the equipment panel once and
	/// resets it to 0.
	/// </summary>
	private int OpenBag;
	/// <summary>
	/// SetStar lights the first `level` entries and dims the rest.
	/// </summary>
	public List<UISprite> mStars = new List<UISprite>();
	/// <summary>
	/// Index 0 follows the grade red points and the medicine counts. Index 1 follows whether cost
	/// or material items are sufficient. Index 2 follows the equipment red points.
	/// </summary>
	public List<UISprite> YellowTips = new List<UISprite>();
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
	public Transform breakItem_transform;
	public UILabel breakItemName_label;
	public UIGrid breakCondition_grid;
	public UILabel breakCondition_label;
	public UILabel breakCondition2_label;
	public GameObject breakShow_go;
	public GameObject soul_go;
	/// <summary>
	/// equipParentList, equipLabList, equipAddList and equipBetterTagList are indexed in parallel
	/// with EquipUtil.traceEquipPos, one entry per slot.
	/// </summary>
	public List<Transform> equipParentList;
	public List<GameObject> equipLabList;
	public List<GameObject> equipAddList;
	public List<GameObject> equipBetterTagList;
	public UISprite upGradeLevelSpr;
	private ZZDAttributePanelView AttributeData;
	private WingSkillItemView activeSkillItemData;
	private WingSkillItemView upgradeSkillItemData;
	private funcsystem.S_C_SystemSkill activeSystemSkill;
	private funcsystem.S_C_SystemSkill preActiveSystemSkill;
	/// <summary>
	/// Keyed by skill type id and filled in Start, so that UpdateSkillList can find the widget for
	/// a type-2 skill.
	/// </summary>
	private Dictionary<int, WingSkillItemView> passiveSkillItemDataDict = new Dictionary<int, WingSkillItemView>();
	private PubItemView gradeAwardData1;
	private PubItemView gradeAwardData2;
	private PubItemView costItemData;
	private PubItemView breakItemData;
	private WingSkillTipPanelView skillTipData;
	/// <summary>
	/// CritObj rises deltaPosY units over deltaAnimDuration seconds, starting from the position
	/// captured in InitShow.
	/// </summary>
	private float deltaAnimDuration = 0.7f;
	private float deltaPosY = 60f;
	private Vector3 deltaStartLocalPos;
	private Vector3 deltaEndLocalPos;
	private Coroutine barScaleChangeCor;
	private Coroutine hideThumbCor;
	/// <summary>
	/// Menu uid string taken from the window message. GetLuaName, GetIntType and FRESH_RED_POINT
	/// all switch on it.
	/// </summary>
	private string mType = "";
	/// <summary>
	/// The def.id of the grade definition currently shown. SetUseButton compares it with mTypeID.
	/// </summary>
	private int showingTypeid;
	private int usingAvata;
	/// <summary>
	/// The first upgradeLvParam from the last system message. ShowBreakCondition compares it with
	/// the break layer count.
	/// </summary>
	private int currentLayerNum;
	/// <summary>
	/// The first window parameter, used as the key of the current grade definition in
	/// DisplayGround.playerSystemDefDic.
	/// </summary>
	private int mTypeID;
	/// <summary>
	/// Starts at -1, so the first message whose fashion differs from -1 counts as a fashion change
	/// and loads the model.
	/// </summary>
	private int nDressFashion = -1;
	private PlayerSystemDef def;
	private int NeedTypeID1;
	private int NeedTypeID2;
	/// <summary>
	/// Set when a message has nOpenType 2. It is cleared by the next SetStar, which then plays the
	/// star effect.
	/// </summary>
	private bool mIsStarUp;
	private int mCostItemTypeId;
	private int mCostItemNum;
	/// <summary>
	/// Maps a star level to its loaded effect object, so later star-ups show the cached object
	/// instead of loading it again.
	/// </summary>
	private Dictionary<int, GameObject> mStarEffectDic = new Dictionary<int, GameObject>();
	private List<UILabel> mPointTitle = new List<UILabel>();
	private List<UILabel> mNextPoint = new List<UILabel>();
	private List<GameObject> mPointUpIcon = new List<GameObject>();
	private List<GameObject> attrObjList = new List<GameObject>();
	/// <summary>
	/// The last percent passed to BarAnim. A new percent above it animates forward; any other value
	/// snaps the bar.
	/// </summary>
	private float targetScale;
	/// <summary>
	/// Backing field for AutoJJ. Write through the property so the button label stays in step.
	/// </summary>
	private bool _AutoJJ;
	private UI3DModel ui3DModel;
	private bool isSelectDonTip;
	private int simulateTypeID;
	/// <summary>
	/// curModelId is the avata of the current grade or fashion. curIndex is the preview offset from
	/// it that PreviewModel steps through.
	/// </summary>
	private int curModelId;
	private int curIndex;
	/// <summary>
	/// Maps an avata to a playersystem_lua_jsonDB id. When several rows share an avata, the last
	/// row enumerated wins.
	/// </summary>
	private Dictionary<int, int> dicAvata = new Dictionary<int, int>();
	/// <summary>
	/// The material chosen by SetUpOneLevelDate for the one-star upgrade, with its candidates and
	/// phases in upOneLeveItemDic. Zero means none is available.
	/// </summary>
	private int upOneLevelItemID;
	private Dictionary<int, int> upOneLeveItemDic = new Dictionary<int, int>();
	/// <summary>
	/// The minimum grade at which ZZClick opens the aptitude view. It defaults to 2 and can be
	/// overridden by the Zhizi_open config in InitShow.
	/// </summary>
	private int ziZhiOpenLv = 2;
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
	/// Sprite names for an unlit and a lit star. SetStar and InitDefault use the same literals.
	/// </summary>
	public const string xingXingSprName_1 = "img_xingyinying";
	public const string xingXingSprName_2 = "img_xing1";
	public const int helpId = 173;
	/// <summary>
	/// The last seen state of each skill, keyed by type id. UpdateSkillList uses it to spot a level
	/// rise and play an effect.
	/// </summary>
	private Dictionary<int, funcsystem.S_C_SystemSkill> skillCache = new Dictionary<int, funcsystem.S_C_SystemSkill>();
	/// <summary>
	/// Both coroutines are started and stopped together in SetCountDownDate, so at most one
	/// countdown and one refresh loop run at a time.
	/// </summary>
	private Coroutine countdown;
	private Coroutine freshPanelInfoCor;

	/// <summary>
	/// Every set refreshes the button label, even when the value does not change. Setting it to
	/// false also ends the AutoSendMsg loop at its next check.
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
	/// Assigning onClick replaces any handler already on these objects rather than adding another
	/// one.
	/// </summary>
	private void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = new UIEventListener.VoidDelegate(HelpClick);
		UIEventListener.Get(upOneStar_go).onClick = new UIEventListener.VoidDelegate(UpOneStarClick);
		UIEventListener.Get(left_go).onClick = new UIEventListener.VoidDelegate(LeftClick);
		UIEventListener.Get(right_go).onClick = new UIEventListener.VoidDelegate(RightClick);
	}

	/// <summary>
	/// Added in Awake and removed only in OnDestroy, so these handlers still fire while the panel
	/// is disabled. FourSystemEquipRefresh checks activeInHierarchy for that reason.
	/// </summary>
	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener(1000003, new Action<object>(Process_Item_Change));
		AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(FRESH_RED_POINT));
		AllaNor.MsgDispatch.AddListener("TraceSystemLogic_SYSTEM_DATE", new Action<object>(UpdateSystemDate));
		AllaNor.MsgDispatch.AddListener("TraceSystemLogic_AUTO_JJ_STATUS", new Action<object>(UpdateAutoStatus));
		AllaNor.MsgDispatch.AddListener("TraceSystemLogic_RIGHT_DATE", new Action<object>(UpdateRightDate));
		AllaNor.MsgDispatch.AddListener("TraceSystemLogic_UPDATE_SKILL_LIST", new Action<object>(UpdateSkillList));
		AllaNor.MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", new Action<object>(UpdatePanelRedPointState));
		AllaNor.MsgDispatch.AddListener("ShowFourSystemEquipPanel", new Action<object>(ShowFourSystemEquipPanel));
		AllaNor.MsgDispatch.AddListener("FourSystemEquip_Refresh", new Action<object>(FourSystemEquipRefresh));
		AllaNor.MsgDispatch.AddListener("UpGradLevelEffectMsg300", new Action<object>(UpGradeEffectPlay));
	}

	/// <summary>
	/// The new delegate instances compare equal to the ones added, because they wrap the same
	/// method on the same instance, so the removal matches.
	/// </summary>
	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener(1000003, new Action<object>(Process_Item_Change));
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(FRESH_RED_POINT));
		AllaNor.MsgDispatch.RemoveListener("TraceSystemLogic_SYSTEM_DATE", new Action<object>(UpdateSystemDate));
		AllaNor.MsgDispatch.RemoveListener("TraceSystemLogic_AUTO_JJ_STATUS", new Action<object>(UpdateAutoStatus));
		AllaNor.MsgDispatch.RemoveListener("TraceSystemLogic_RIGHT_DATE", new Action<object>(UpdateRightDate));
		AllaNor.MsgDispatch.RemoveListener("TraceSystemLogic_UPDATE_SKILL_LIST", new Action<object>(UpdateSkillList));
		AllaNor.MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", new Action<object>(UpdatePanelRedPointState));
		AllaNor.MsgDispatch.RemoveListener("ShowFourSystemEquipPanel", new Action<object>(ShowFourSystemEquipPanel));
		AllaNor.MsgDispatch.RemoveListener("FourSystemEquip_Refresh", new Action<object>(FourSystemEquipRefresh));
		AllaNor.MsgDispatch.RemoveListener("UpGradLevelEffectMsg300", new Action<object>(UpGradeEffectPlay));
	}

	/// <summary>
	/// Listeners and the avata table are set up before InitShow. InitShow must run before Start,
	/// because it creates skillTipData.
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		InitAvataDic();
		InitShow();
	}

	/// <summary>
	/// Asks for the panel data (message 100) each time the panel becomes visible, using whatever
	/// Lua name the current mType gives.
	/// </summary>
	private void OnEnable()
	{
		SendMsg(100, "");
	}

	/// <summary>
	/// Stops auto-upgrade when the panel is hidden, so the request loop does not continue while the
	/// panel is off.
	/// </summary>
	private void OnDisable()
	{
		if (AutoJJ)
		{
			AutoJJ = false;
		}
	}

	/// <summary>
	/// Entry point when the window is opened. Any exception is swallowed, so a failure here leaves
	/// the panel partly initialised.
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
	/// Resets the display, waits one frame, and then takes mType from the menu uid. mType must be
	/// set before FRESH_RED_POINT and SendMsg, because both switch on it. The final request then
	/// fetches the data for that system.
	/// </summary>
	private IEnumerator StepShow(object param)
	{
		InitDefault();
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
		SendMsg(100, "");
	}

	/// <summary>
	/// Builds the skill widgets from the skill table rows of system 401. The row with skill_type 1
	/// goes in slot 0 as the active skill; if several match, the last one enumerated wins. The
	/// other rows fill slots 1 and up in dictionary order, all at level 0 until UpdateSkillList
	/// brings real levels.
	/// </summary>
	private void Start()
	{
		playerSystemSkillDB playerSystemSkillDB = null;
		List<playerSystemSkillDB> list = new List<playerSystemSkillDB>();
		foreach (KeyValuePair<int, playerSystemSkillDB> item in JsonDB.playerSystemSkillDBDict)
		{
			if (item.Value._system_id == 401)
			{
				if (item.Value._skill_type == 1)
				{
					playerSystemSkillDB = item.Value;
				}
				else
				{
					list.Add(item.Value);
				}
			}
		}
		if (activeSkillItemData == null)
		{
			activeSkillItemData = Global.AddWidget<WingSkillItemView>(skillTranList[0], skillItem_prefab);
			if (playerSystemSkillDB != null)
			{
				funcsystem.S_C_SystemSkill sC_C_SystemSkill = new funcsystem.S_C_SystemSkill();
				sC_C_SystemSkill.nSkillTypeID = playerSystemSkillDB._skill_id;
				sC_C_SystemSkill.nLevel = 0;
				sC_C_SystemSkill.nType = playerSystemSkillDB._skill_type;
				activeSystemSkill = sC_C_SystemSkill;
				activeSkillItemData.SetData(401, sC_C_SystemSkill, OnSkillItemClick, true);
			}
		}
		// Every slot after the first gets a widget. If there are more slots than passive skills,
		// the extra widgets get no data. If there are more skills than slots, the extra skills get
		// no widget.
		for (int i = 1; i < skillTranList.Count; i++)
		{
			WingSkillItemView wingSkillItemView = Global.AddWidget<WingSkillItemView>(skillTranList[i], skillItem_prefab);
			if (i - 1 < list.Count)
			{
				funcsystem.S_C_SystemSkill sC_C_SystemSkill2 = new funcsystem.S_C_SystemSkill();
				sC_C_SystemSkill2.nSkillTypeID = list[i - 1]._skill_id;
				sC_C_SystemSkill2.nLevel = 0;
				sC_C_SystemSkill2.nType = list[i - 1]._skill_type;
				wingSkillItemView.SetData(401, sC_C_SystemSkill2, OnSkillItemClick, true);
				// Add throws if two passive rows share a skill id.
				passiveSkillItemDataDict.Add(sC_C_SystemSkill2.nSkillTypeID, wingSkillItemView);
			}
		}
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// The param is unboxed as an int, so any other boxed type throws here.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			OpenBag = (int)param;
		}
	}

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
	/// Records the crit label's start position, creates the attribute and skill-tip widgets, and
	/// takes a 3D model from the pool with rotation enabled. It then shows or hides the equipment
	/// button and panel depending on whether uid 1250 is open, reads the aptitude grade from
	/// config, and labels each equipment slot.
	/// </summary>
	private void InitShow()
	{
		deltaStartLocalPos = CritObj.transform.localPosition;
		deltaEndLocalPos = CritObj.transform.localPosition + new Vector3(0f, deltaPosY);
		AttributeData = Global.AddWidget<ZZDAttributePanelView>(zzdAttributeTransform, zzdAttributePrefab);
		AttributeData.SetSystem(401);
		skillTipData = Global.AddWidget<WingSkillTipPanelView>(skillTip_transform, skillTip_prefab);
		ui3DModel = UI3DModelMgr.Pool(mModTran.gameObject);
		ui3DModel.SetRotateStatus(true);
		SettingPowerShow();
		if (SystemOpenUtil.CheckUIDOpen(1250.ToString()))
		{
			GameObjectExpand.AFShow(mZBBtnGo);
			GameObjectExpand.AFShow(mEquipPanel.gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(mZBBtnGo);
			GameObjectExpand.AFHide(mEquipPanel.gameObject);
		}
		// The config is pipe-separated, and its fifth field is the grade. For example "a|b|c|d|5"
		// gives 5. With fewer than five fields the default of 2 stays.
		string globalConfig = Global.GetGlobalConfig("Zhizi_open");
		if (!string.IsNullOrEmpty(globalConfig))
		{
			string[] array = globalConfig.Split('|');
			if (array.Length > 4)
			{
				ziZhiOpenLv = StringExpand.AFToInt(array[4]);
			}
		}
		// equipLabList must have at least as many entries as traceEquipPos.
		for (int i = 0; i < EquipUtil.traceEquipPos.Length; i++)
		{
			equipLabList[i].GetComponent<UILabel>().text = Global.GetFourSystemEquipNameByPos(EquipUtil.traceEquipPos[i]);
		}
	}

	private void SettingPowerShow(string nCe = "0")
	{
		power_lbl.text = Global.GetTip("F_Z_AttrNce", nCe);
	}

	/// <summary>
	/// Maps the menu uid to the numeric system id. For example, "1146" gives 401, which
	/// UpdateRightDate compares with the notified SystemID. An unknown uid gives 0.
	/// </summary>
	private int GetIntType()
	{
		if (mType != null)
		{
			switch (mType)
			{
			case "1234":
				return 100;
			case "1235":
				return 200;
			case "1040":
				return 400;
			case "1039":
				return 300;
			case "1146":
				return 401;
			}
		}
		return 0;
	}

	/// <summary>
	/// Maps the menu uid to the Lua module name used for requests. It knows two uids that
	/// GetIntType does not, and an unknown uid gives an empty string.
	/// </summary>
	private string GetLuaName()
	{
		if (mType != null)
		{
			switch (mType)
			{
			case "1234":
				return "wing";
			case "1235":
				return "mount";
			case "1040":
				return "totems";
			case "1039":
				return "matrix";
			case "1146":
				return "step";
			case "1270":
				return "jade";
			case "1338":
				return "cloak";
			}
		}
		return "";
	}

	/// <summary>
	/// Skips null payloads and those with clientmsg 1. Otherwise it refreshes the break item and
	/// the material tip, then updates only the slot whose position matches. The dictionary must
	/// contain "clientmsg" and "position", or the indexer throws.
	/// </summary>
	private void Process_Item_Change(object param)
	{
		Dictionary<string, int> dictionary = param as Dictionary<string, int>;
		if (dictionary == null || dictionary["clientmsg"] == 1)
		{
			return;
		}
		ShowBreakItem();
		if (InterMsg.InterItemDef.GetItemNumInBag(mCostItemTypeId) >= mCostItemNum)
		{
			GameObjectExpand.AFShow(YellowTips[1].gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(YellowTips[1].gameObject);
		}
		// The break at the end of the loop body means at most one slot is processed.
		int position = dictionary["position"];
		for (int i = 0; i < EquipUtil.traceEquipPos.Length; i++)
		{
			if (position != EquipUtil.traceEquipPos[i])
			{
				continue;
			}
			if (i >= equipParentList.Count)
			{
				break;
			}
			GameObjectExpand.AFHide(equipBetterTagList[i]);
			NGUITools.DestroyChildren(equipParentList[i]);
			object _iObj = null;
			// When an item sits at the position, its icon is rebuilt through the BUILDPUBLICITEM
			// message, and the empty-slot label and add button are hidden.
			if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out _iObj))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)_iObj;
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = equipParentList[i];
				utilItemParam.mTypeID = interItem.mTypeID;
				utilItemParam.mItem = interItem;
				utilItemParam.UIType = UtilPubItemUIType.TraceSystem;
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, false);
				GameObjectExpand.AFHide(equipLabList[i]);
				GameObjectExpand.AFHide(equipAddList[i]);
				itemdefDB itemdefDB = JsonDB.Get_itemdefDB(interItem.mTypeID);
				if (itemdefDB == null)
				{
					break;
				}
				int subType = itemdefDB._sub_type;
				int _phase = itemdefDB._phase;
				int traceLevel = 0;
				// A missing level leaves traceLevel at 0, so only items with need_param <= 0 can count
				// as better.
				Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(401, out traceLevel);
				{
					// Shows the better-item tag when any trace-bag item has the same sub type, a
					// need_param within the system level, and a higher phase than the equipped
					// item.
					foreach (InterMsg.InterItem value in Global.mInterClient.mMainCharacter.mItems.Values)
					{
						if (EquipUtil.IsInTraceEquipBag(value.mPosition))
						{
							itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(value.mTypeID);
							if (itemdefDB2 != null && subType == itemdefDB2._sub_type && itemdefDB2._need_param <= traceLevel && itemdefDB2._phase > _phase)
							{
								GameObjectExpand.AFShow(equipBetterTagList[i]);
								break;
							}
						}
					}
					// This break leaves the slot loop, so the add/label logic below runs only when
					// nothing is equipped at the position.
					break;
				}
			}
			// The slot's sub type is the absolute value of its position. The add button appears
			// when any trace-bag item has that sub type; otherwise the empty label shows.
			bool hasBagItem = false;
			int slotSubType = Mathf.Abs(EquipUtil.traceEquipPos[i]);
			foreach (InterMsg.InterItem bagItem in Global.mInterClient.mMainCharacter.mItems.Values)
			{
				if (EquipUtil.IsInTraceEquipBag(bagItem.mPosition) && JsonDB.Get_itemdefDB(bagItem.mTypeID)._sub_type == slotSubType)
				{
					GameObjectExpand.AFShow(equipAddList[i]);
					GameObjectExpand.AFHide(equipLabList[i]);
					hasBagItem = true;
					break;
				}
			}
			if (!hasBagItem)
			{
				GameObjectExpand.AFShow(equipLabList[i]);
				GameObjectExpand.AFHide(equipAddList[i]);
			}
			break;
		}
	}

	/// <summary>
	/// GetBreakItem returns the item type in x and the required count in y. The name turns red when
	/// the bag holds fewer than needed and green otherwise. For example, 3 held of 5 needed gives
	/// "[cc3634]name(3/5)[-]". The widget is created once and reused.
	/// </summary>
	private void ShowBreakItem()
	{
		Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.TraceSystemLogic>().GetBreakItem(simulateTypeID);
		InterMsg.InterItemDef value;
		if (InterClient.mItemDesp2.TryGetValue((int)breakItem.x, out value))
		{
			GameObjectExpand.AFShow(breakItem_transform.gameObject);
			int needNum = (int)breakItem.y;
			int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag((int)breakItem.x);
			string empty = string.Empty;
			empty = ((itemNumInBag < needNum) ? StringHelper.BuildString("[", "cc3634", "]") : StringHelper.BuildString("[", "43ba27", "]"));
			breakItemName_label.text = StringHelper.BuildString(empty, value._DB._name, "(", itemNumInBag, "/", needNum, ")[-]");
			if (breakItemData == null)
			{
				breakItemData = Global.AddWidget<PubItemView>(breakItem_transform, bagItem_prefab);
			}
			if (breakItem.x > 0f)
			{
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = breakItem_transform;
				utilItemParam.mLocalScale = Vector3.one;
				utilItemParam.mLocalPos = Vector3.zero;
				utilItemParam.mTypeID = (int)breakItem.x;
				utilItemParam.mZipNum = (int)breakItem.y;
				utilItemParam.ShowNumInBag = true;
				utilItemParam.freshNum = false;
				breakItemData.Create(utilItemParam);
			}
		}
		else
		{
			breakItemName_label.text = string.Empty;
			GameObjectExpand.AFHide(YellowTips[1].gameObject);
			GameObjectExpand.AFHide(breakItem_transform.gameObject);
		}
	}

	/// <summary>
	/// Each known menu uid has two red-point ids, and the tip shows if either is set. SetActive is
	/// called only when the state changes. Any exception, such as too few YellowTips, is swallowed.
	/// </summary>
	private void FRESH_RED_POINT(object param = null)
	{
		bool hasRedPoint;
		try
		{
			switch (mType)
			{
			default:
				hasRedPoint = false;
				break;
			case "1234":
				hasRedPoint = RedPointTipsData.HasRedPoint(10372) || RedPointTipsData.HasRedPoint(10373);
				break;
			case "1235":
				hasRedPoint = RedPointTipsData.HasRedPoint(10382) || RedPointTipsData.HasRedPoint(10383);
				break;
			case "1040":
				hasRedPoint = RedPointTipsData.HasRedPoint(10402) || RedPointTipsData.HasRedPoint(10403);
				break;
			case "1039":
				hasRedPoint = RedPointTipsData.HasRedPoint(10392) || RedPointTipsData.HasRedPoint(10393);
				break;
			case "1146":
				hasRedPoint = RedPointTipsData.HasRedPoint(11462) || RedPointTipsData.HasRedPoint(11463);
				break;
			}
			if (YellowTips[0].gameObject.activeSelf != hasRedPoint)
			{
				YellowTips[0].gameObject.SetActive(hasRedPoint);
			}
			if (RedPointTipsData.HasRedPoint(1250) || RedPointTipsData.HasRedPoint(1251) || RedPointTipsData.HasRedPoint(1252))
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
	}

	/// <summary>
	/// Main handler for system data. nOpenType 2 marks a star-up and 3 hides the star effects. In
	/// both cases auto-upgrade stops if the currency checkbox is ticked. SetSystemDate runs first
	/// because it sets def, which the cost and reward display reads.
	/// </summary>
	private void UpdateSystemDate(object cmd)
	{
		funcsystem.funcsystem msg = cmd as funcsystem.funcsystem;
		if (msg != null)
		{
			currentLayerNum = msg.upgradeLvParam[0];
			if (msg.nOpenType == 2)
			{
				mIsStarUp = true;
				if (AutoJJ && UseVcoinGou.activeSelf)
				{
					AutoJJ = false;
				}
			}
			else if (msg.nOpenType == 3)
			{
				if (AutoJJ && UseVcoinGou.activeSelf)
				{
					AutoJJ = false;
				}
				foreach (GameObject value in mStarEffectDic.Values)
				{
					GameObjectExpand.AFHide(value);
				}
			}
			SetSystemDate(msg);
			SetCountDownDate(msg);
			CheckBreakStatus(msg);
			if (msg.nOpenType == 0)
			{
				// For nOpenType 0, cost and reward items are built only once, the first time
				// costItemData is null. For types 2 and 3 they are rebuilt every time, together
				// with the upgrade sound.
				if (costItemData == null)
				{
					ShowCostItem(def.consumeID, def.consumeNum);
					ShowGradeAwardItem(def);
				}
			}
			else if (msg.nOpenType == 2 || msg.nOpenType == 3)
			{
				ShowCostItem(def.consumeID, def.consumeNum);
				ShowGradeAwardItem(def);
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "upgradequality", true);
			}
			PlayCritEffect(msg.nCrit);
		}
		// Opens the equipment panel once after data arrives, if Init asked for it.
		if (OpenBag == 1)
		{
			OpenBag = 0;
			ZBClick();
		}
	}

	/// <summary>
	/// Plays only when crit is above 1. The label snaps back to its start position and then tweens
	/// up, which restarts the effect even if it is already running.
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
	/// Hides the label and puts it back at its start position, ready for the next crit.
	/// </summary>
	private void TweenCompleteCb()
	{
		GameObjectExpand.AFHide(CritObj);
		CritObj.transform.localPosition = deltaStartLocalPos;
	}

	/// <summary>
	/// Any auto-status message ends auto-upgrade, whatever its payload.
	/// </summary>
	private void UpdateAutoStatus(object cmd)
	{
		if (AutoJJ)
		{
			AutoJJ = false;
		}
	}

	/// <summary>
	/// Ignores notifications for other systems, matched through the id that GetIntType gives for
	/// mType.
	/// </summary>
	private void UpdateRightDate(object cmd)
	{
		funcsystem.SystemAttNtfy att = cmd as funcsystem.SystemAttNtfy;
		if (att != null && att.SystemID == GetIntType())
		{
			SetRightDate(att);
		}
	}

	/// <summary>
	/// For each skill, the effect plays only when a cached level exists and is lower. For example,
	/// cached 2 and new 3 plays it, while a skill seen for the first time does not. Type 1 updates
	/// the active slot, and type 2 updates the passive widget found by type id. The cache is
	/// written last, so the comparison uses the previous state.
	/// </summary>
	private void UpdateSkillList(object cmd)
	{
		funcsystem.S_C_SystemSkillInfo sC_C_SystemSkillInfo = cmd as funcsystem.S_C_SystemSkillInfo;
		if (sC_C_SystemSkillInfo == null)
		{
			return;
		}
		for (int i = 0; i < sC_C_SystemSkillInfo.Size; i++)
		{
			funcsystem.S_C_SystemSkill sC_C_SystemSkill = sC_C_SystemSkillInfo.skillList[i];
			bool showEffect = false;
			if (skillCache.ContainsKey(sC_C_SystemSkill.nSkillTypeID))
			{
				showEffect = skillCache[sC_C_SystemSkill.nSkillTypeID].nLevel < sC_C_SystemSkill.nLevel;
			}
			if (sC_C_SystemSkill.nType == 1)
			{
				if (sC_C_SystemSkill != null)
				{
					preActiveSystemSkill = sC_C_SystemSkill;
				}
				else
				{
					preActiveSystemSkill = activeSystemSkill;
				}
				activeSystemSkill = sC_C_SystemSkill;
				if (activeSkillItemData != null)
				{
					activeSkillItemData.SetData(401, sC_C_SystemSkill, OnSkillItemClick, true, showEffect);
				}
			}
			else if (sC_C_SystemSkill.nType == 2)
			{
				WingSkillItemView value;
				passiveSkillItemDataDict.TryGetValue(sC_C_SystemSkill.nSkillTypeID, out value);
				if (value != null)
				{
					value.SetData(401, sC_C_SystemSkill, OnSkillItemClick, true, showEffect);
				}
			}
			if (skillCache.ContainsKey(sC_C_SystemSkill.nSkillTypeID))
			{
				skillCache[sC_C_SystemSkill.nSkillTypeID] = sC_C_SystemSkill;
			}
			else
			{
				skillCache.Add(sC_C_SystemSkill.nSkillTypeID, sC_C_SystemSkill);
			}
		}
	}

	/// <summary>
	/// Opens the equipment panel with the current model id and system 401, copying "tag" and
	/// "clickpos" when they are present. A non-null param must be a Dictionary&lt;string, int&gt;,
	/// or the cast throws.
	/// </summary>
	private void ShowFourSystemEquipPanel(object param)
	{
		Dictionary<string, int> dictionary = new Dictionary<string, int>();
		dictionary.Add("modelId", curModelId);
		dictionary.Add("systemId", 401);
		if (param != null)
		{
			Dictionary<string, int> dictionary2 = (Dictionary<string, int>)param;
			if (dictionary2.ContainsKey("tag"))
			{
				dictionary.Add("tag", dictionary2["tag"]);
			}
			if (dictionary2.ContainsKey("clickpos"))
			{
				dictionary.Add("clickpos", dictionary2["clickpos"]);
			}
		}
		UIManager.GetInstance().Open("foursystemequippanel", dictionary, 1000);
	}

	/// <summary>
	/// Rebuilds every equipment slot. `dictionary` maps each empty slot's sub type to its slot
	/// index. `dictionary2` maps each equipped sub type to its slot index and phase. One bag scan
	/// then marks better items and add buttons. A sub type appearing twice in traceEquipPos makes
	/// Add throw.
	/// </summary>
	private void FourSystemEquipRefresh(object param)
	{
		if (!((Component)this).gameObject.activeInHierarchy)
		{
			return;
		}
		if (RedPointTipsData.HasRedPoint(1250) || RedPointTipsData.HasRedPoint(1251) || RedPointTipsData.HasRedPoint(1252))
		{
			GameObjectExpand.AFShow(YellowTips[2].gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(YellowTips[2].gameObject);
		}
		for (int i = 0; i < equipParentList.Count; i++)
		{
			NGUITools.DestroyChildren(equipParentList[i]);
		}
		for (int j = 0; j < equipBetterTagList.Count; j++)
		{
			GameObjectExpand.AFHide(equipBetterTagList[j]);
		}
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		Dictionary<int, Dictionary<int, int>> dictionary2 = new Dictionary<int, Dictionary<int, int>>();
		for (int k = 0; k < EquipUtil.traceEquipPos.Length; k++)
		{
			if (k >= equipParentList.Count)
			{
				continue;
			}
			int key = Mathf.Abs(EquipUtil.traceEquipPos[k]);
			object _iObj = null;
			if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(EquipUtil.traceEquipPos[k], out _iObj))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)_iObj;
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = equipParentList[k];
				utilItemParam.mTypeID = interItem.mTypeID;
				utilItemParam.mItem = interItem;
				utilItemParam.UIType = UtilPubItemUIType.TraceSystem;
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, false);
				GameObjectExpand.AFHide(equipLabList[k]);
				GameObjectExpand.AFHide(equipAddList[k]);
				itemdefDB itemdefDB = JsonDB.Get_itemdefDB(interItem.mTypeID);
				if (itemdefDB != null)
				{
					Dictionary<int, int> value = new Dictionary<int, int>
					{
						{
							k,
							itemdefDB._phase
						}
					};
					dictionary2.Add(key, value);
				}
			}
			else
			{
				dictionary.Add(key, k);
			}
		}
		// With no empty slot and no worn item to compare, the method ends here, before the
		// better-item check below.
		if (dictionary.Count <= 0 && dictionary2.Count <= 0)
		{
			return;
		}
		// A missing level leaves traceLevel at 0, so only bag items with need_param of 0 or less
		// qualify.
		int traceLevel = 0;
		Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(401, out traceLevel);
		foreach (InterMsg.InterItem bagItem in Global.mInterClient.mMainCharacter.mItems.Values)
		{
			if (!EquipUtil.IsInTraceEquipBag(bagItem.mPosition))
			{
				continue;
			}
			itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(bagItem.mTypeID);
			// Example: slot 2 holds phase 3, and the bag has a usable item of the same sub type at
			// phase 4, so slot 2 gets the better tag. The sub type is then removed, so each one is
			// flagged at most once.
			if (dictionary2.ContainsKey(itemdefDB2._sub_type) && itemdefDB2._need_param <= traceLevel)
			{
				foreach (KeyValuePair<int, int> item in dictionary2[itemdefDB2._sub_type])
				{
					if (itemdefDB2._phase > item.Value)
					{
						int key2 = item.Key;
						if (key2 < equipBetterTagList.Count)
						{
							GameObjectExpand.AFShow(equipBetterTagList[key2]);
						}
						dictionary2.Remove(itemdefDB2._sub_type);
						break;
					}
				}
			}
			else if (dictionary.ContainsKey(itemdefDB2._sub_type) && itemdefDB2._need_param <= traceLevel)
			{
				int slotIndex = dictionary[itemdefDB2._sub_type];
				GameObjectExpand.AFShow(equipAddList[slotIndex]);
				GameObjectExpand.AFHide(equipLabList[slotIndex]);
				dictionary.Remove(itemdefDB2._sub_type);
			}
			// Stops scanning once every empty and equipped slot has been resolved.
			if (dictionary.Count == 0 && dictionary2.Count == 0)
			{
				break;
			}
		}
		if (dictionary.Count <= 0)
		{
			return;
		}
		// Empty slots left in `dictionary` have no usable bag item, so they show the label.
		foreach (int slotIndex in dictionary.Values)
		{
			GameObjectExpand.AFShow(equipLabList[slotIndex]);
			GameObjectExpand.AFHide(equipAddList[slotIndex]);
		}
	}

	public void UseModClick()
	{
		Global.OpenCloseSound();
		SystemOpenUtil.OpenPanel(1223, 500000, false);
	}

	/// <summary>
	/// Allowed when no definition is loaded or the grade has reached ziZhiOpenLv. It also needs
	/// mType and both item ids. Below that grade it shows an alert built from NumberToCharacter
	/// indexed by ziZhiOpenLv.
	/// </summary>
	public void ZZClick()
	{
		Global.OpenCloseSound();
		if (def == null || def.grade >= ziZhiOpenLv)
		{
			if (!string.IsNullOrEmpty(mType) && NeedTypeID1 > 0 && NeedTypeID2 > 0)
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				dictionary.Add("type", mType);
				dictionary.Add("typeid1", NeedTypeID1);
				dictionary.Add("typeid2", NeedTypeID2);
				dictionary.Add("systemId", 401);
				AllaNor.MsgDispatch.SendMsg("ZZDAttribute_ShowZZDAttr", dictionary);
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
	/// The checkbox state is sent as data "1" or "0" with each upgrade request (see SendMsg). It
	/// also decides whether star-ups stop auto-upgrade.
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
	/// Clears AutoJJ first, so SendMsg keeps id 101 instead of switching to 102.
	/// </summary>
	public void JJClick()
	{
		Global.OpenCloseSound();
		AutoJJ = false;
		SendMsg(101, "");
	}

	/// <summary>
	/// Toggling is allowed only when the currency checkbox is ticked or the bag holds enough of
	/// def's consumable. Turning it on starts a loop that sends a request every 0.1 s.
	/// </summary>
	public void AutoJJClick()
	{
		Global.OpenCloseSound();
		if ((UseVcoinGou != null && UseVcoinGou.activeSelf) || (def != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(def.consumeID, def.consumeNum)))
		{
			AutoJJ = !AutoJJ;
			if (AutoJJ)
			{
				StartCoroutine(AutoSendMsg());
			}
		}
	}

	/// <summary>
	/// With 50 or more of the break item, a confirmation dialog is shown unless "don't remind" was
	/// chosen on the same day of the year, in which case request 109 is sent directly. Otherwise
	/// request 107 is sent. The dialog's checkbox state arrives through GCallBack before RCallBack
	/// saves or clears the stored day.
	/// </summary>
	public void OnBreakClick()
	{
		Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.TraceSystemLogic>().GetBreakItem(simulateTypeID);
		int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag((int)breakItem.x);
		if (itemNumInBag >= 50)
		{
			int lastDay = PlayerPrefs.GetInt("TraceSystemBreakTip", -1);
			DateTime now = DateTime.Now;
			if (lastDay == now.DayOfYear)
			{
				Global.mInterClient.LuaMsg("step", 109, "0");
				return;
			}
			TipParam tipParam = new TipParam();
			InterMsg.InterItemDef value;
			if (InterClient.mItemDesp2.TryGetValue((int)breakItem.x, out value))
			{
				tipParam.Text = Global.GetTip("TIP_TRACE_ONEKEYBREAK", itemNumInBag, value._DB._name);
			}
			tipParam.RCallBack = delegate
			{
				if (isSelectDonTip)
				{
					PlayerPrefs.SetInt("TraceSystemBreakTip", DateTime.Now.DayOfYear);
				}
				else if (PlayerPrefs.HasKey("TraceSystemBreakTip"))
				{
					PlayerPrefs.DeleteKey("TraceSystemBreakTip");
				}
				Global.mInterClient.LuaMsg("step", 109, "0");
			};
			tipParam.GCallBack = delegate(bool select)
			{
				isSelectDonTip = select;
			};
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
		}
		else
		{
			Global.mInterClient.LuaMsg("step", 107, "0");
		}
	}

	private void OpenFuBenPanel()
	{
	}

	/// <summary>
	/// Looks up the break item through FaZhenSystemLogic with mTypeID and opens the item tip for
	/// its type.
	/// </summary>
	public void OnBreakItemClick()
	{
		Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(mTypeID);
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		dictionary.Add("typeid", (int)breakItem.x);
		AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary);
	}

	/// <summary>
	/// With no sprite assigned it does nothing. When the sprite has no children, it calls
	/// AFHideShow on the sprite's object. Otherwise it loads the buzhen_effect under the sprite.
	/// </summary>
	private void UpGradeEffectPlay(object obj)
	{
		if (!(upGradeLevelSpr != null))
		{
			return;
		}
		if (((Component)upGradeLevelSpr).transform.childCount == 0)
		{
			GameObjectExpand.AFHideShow(((Component)upGradeLevelSpr).transform.gameObject);
			return;
		}
		UIEffectParam uIEffectParam = new UIEffectParam();
		uIEffectParam.effectName = "buzhen_effect";
		uIEffectParam.uiCenterSprite = upGradeLevelSpr;
		uIEffectParam.parentTf = ((Component)upGradeLevelSpr).transform;
		UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
	}

	/// <summary>
	/// Reacts only to system 401. The material tip follows nMaterials, and the grade tip follows
	/// either medicine count.
	/// </summary>
	private void UpdatePanelRedPointState(object obj)
	{
		if (obj != null)
		{
			funcsystem.S_C_PanelRedPoint sC_C_PanelRedPoint = obj as funcsystem.S_C_PanelRedPoint;
			if (sC_C_PanelRedPoint.nSystemID == 401)
			{
				YellowTips[1].gameObject.SetActive(sC_C_PanelRedPoint.nMaterials > 0);
				YellowTips[0].gameObject.SetActive(sC_C_PanelRedPoint.nLowMedical > 0 || sC_C_PanelRedPoint.nHighMedical > 0);
			}
		}
	}

	/// <summary>
	/// Clicking the skill the tip already shows (same reference) closes the tip. Any other skill
	/// fills and shows it.
	/// </summary>
	private void OnSkillItemClick(funcsystem.S_C_SystemSkill systemSkill)
	{
		funcsystem.S_C_SystemSkill systemSkill2 = skillTipData.SystemSkill;
		if (systemSkill == systemSkill2)
		{
			skillTipData.OnCloseClick();
			return;
		}
		skillTipData.SetData(401, systemSkill);
		GameObjectExpand.AFShow(skillTipData.gameObject);
	}

	/// <summary>
	/// The window parameters hold the grade definition id at [0], current points at [2] and points
	/// needed at [3]. def is looked up again only when the id or the worn fashion changes. The
	/// model reloads when the fashion changes or nOpenType is 3. A fashion of 0 uses def's avata
	/// and name; otherwise the fashion row supplies them. Exceptions are swallowed.
	/// </summary>
	private void SetSystemDate(funcsystem.funcsystem msg)
	{
		try
		{
			if (msg.windowparam.Count <= 0)
			{
				return;
			}
			if (mTypeID != msg.windowparam[0] || msg.nDressFashion != nDressFashion)
			{
				mTypeID = msg.windowparam[0];
				def = GetPlayerSystemMattri(mTypeID);
				if (def != null)
				{
					showingTypeid = def.id;
				}
				if (msg.nDressFashion != nDressFashion || msg.nOpenType == 3)
				{
					string systemName = "";
					curModelId = 0;
					curIndex = 0;
					if (msg.nDressFashion == 0)
					{
						if (def != null)
						{
							systemName = def.name;
							curModelId = def.avata;
						}
					}
					else
					{
						fashionsystemDB fashionsystemDB = JsonDB.Get_fashionsystemDB(msg.nDressFashion);
						if (fashionsystemDB != null)
						{
							systemName = fashionsystemDB._name;
							curModelId = fashionsystemDB._avata;
						}
					}
					mName.text = systemName;
					ShowModel(curModelId);
					mLevel.text = def.grade + Global.GetTip("p_10181");
				}
				nDressFashion = msg.nDressFashion;
				SetUseButton();
			}
			if (def != null)
			{
				Global.SetGreyRecursively(ZZButtonBG.gameObject, def.grade < ziZhiOpenLv);
				NeedTypeID1 = def.item1ID;
				NeedTypeID2 = def.item2ID;
			}
			else
			{
				Global.SetGreyRecursively(ZZButtonBG.gameObject, false);
			}
			// At full level the bar is full, all 9 stars are lit, rewards are hidden, and the
			// points read as max/max.
			if (IsFullLevel())
			{
				GameObjectExpand.AFHide(StarBarObj);
				GameObjectExpand.AFShow(FullLevelObj);
				SetStar(9);
				((Component)mBar).GetComponent<TweenScale>().enabled = false;
				mBar.localScale = new Vector3(1f, 1f, 1f);
				GameObjectExpand.AFHide(gradeAwardItem1_transform.gameObject);
				GameObjectExpand.AFHide(gradeAwardItem2_transform.gameObject);
				GameObjectExpand.AFShow(nullAward_go);
				GameObjectExpand.AFHide(breakShow_go);
				Global.SetGrey(upOneStarSpr, upOneStarLab, true);
				upOneStarBox.enabled = true;
				GameObjectExpand.AFHide(upOneStarRP_go);
				if (msg.windowparam.Count > 3)
				{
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
					mPoint.text = msg.windowparam[2] + "/" + msg.windowparam[3];
					// Progress is current/needed, clamped to the range 0.001 to 1. For example,
					// 30/120 gives 0.25. A zero requirement keeps 0.001, so the bar never reaches
					// zero scale.
					float progress = 0.001f;
					if (msg.windowparam[3] != 0)
					{
						progress = (float)msg.windowparam[2] / (float)msg.windowparam[3];
						if (progress < 0.001f)
						{
							progress = 0.001f;
						}
						else if (progress > 1f)
						{
							progress = 1f;
						}
					}
					// Type 0 (a plain refresh) sets the bar directly. Other types animate it, with
					// types 2 and 3 treated as a level-up.
					if (msg.nOpenType == 0)
					{
						mBar.localScale = new Vector3(progress, 1f, 1f);
						mLevel.text = def.grade + Global.GetTip("p_10181");
						GameObjectExpand.AFHide(BarEffect);
					}
					else
					{
						BarAnim(progress, msg.nOpenType == 2 || msg.nOpenType == 3);
						GameObjectExpand.AFShow(BarEffect);
					}
					// When the points already meet the requirement, one more star is lit ahead of
					// the server's star count.
					if (msg.windowparam[2] >= msg.windowparam[3] && def != null)
					{
						SetStar(def.star + 1);
					}
				}
				SetUpOneLevelDate(msg);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// The upgrade arrows on the attribute rows show only while another grade exists.
	/// </summary>
	private void SettAttrUpIconState()
	{
		for (int i = 0; i < attrObjList.Count; i++)
		{
			attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingUpIconState(!IsFullLevel());
		}
	}

	/// <summary>
	/// Resets the one-star button to greyed. It then reads `_up_star_material`, a list of
	/// "id;phase;x" entries separated by pipes, ignores any entry without exactly three fields, and
	/// keeps the items the bag holds. The lowest phase wins, and on a tie the first one enumerated
	/// wins. For example, "11;2;1|12;1;1" with both held picks 12. A duplicate id makes Add throw.
	/// </summary>
	private void SetUpOneLevelDate(funcsystem.funcsystem msg)
	{
		if (msg.windowparam.Count <= 0)
		{
			return;
		}
		upOneLevelItemID = 0;
		Global.SetGrey(upOneStarSpr, upOneStarLab, true);
		upOneStarBox.enabled = true;
		GameObjectExpand.AFHide(upOneStarRP_go);
		upOneLeveItemDic.Clear();
		playersystem_lua_jsonDB playersystem_lua_jsonDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
		if (playersystem_lua_jsonDB == null || string.IsNullOrEmpty(playersystem_lua_jsonDB._up_star_material))
		{
			return;
		}
		string[] array = playersystem_lua_jsonDB._up_star_material.Split('|');
		foreach (string value in array)
		{
			string[] array2 = value.Split(';');
			if (array2.Length == 3)
			{
				int key = StringExpand.AFToInt(array2[0]);
				int phase = StringExpand.AFToInt(array2[1]);
				if (InterMsg.InterItemDef.GetItemNumInBag(key) > 0)
				{
					upOneLeveItemDic.Add(key, phase);
				}
			}
		}
		if (upOneLeveItemDic.Count <= 0)
		{
			return;
		}
		int minPhase = -1;
		foreach (KeyValuePair<int, int> item in upOneLeveItemDic)
		{
			if (upOneLevelItemID == 0)
			{
				upOneLevelItemID = item.Key;
				minPhase = item.Value;
			}
			else if (minPhase > item.Value)
			{
				upOneLevelItemID = item.Key;
				minPhase = item.Value;
			}
		}
		int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID);
		// Un-greys the button and shows its red point only when a material was chosen.
		if (itemNumInBag > 0)
		{
			Global.SetGrey(upOneStarSpr, upOneStarLab, false);
			upOneStarBox.enabled = true;
			GameObjectExpand.AFShow(upOneStarRP_go);
		}
	}

	/// <summary>
	/// Stops any running countdown first, so repeated messages never stack coroutines. It needs at
	/// least five window parameters. With no countdown configured, a fixed tip shows. Remaining
	/// seconds at [4] start a countdown and a minute refresh; otherwise the configured count is
	/// shown. The coroutines start only while the object is active.
	/// </summary>
	private void SetCountDownDate(funcsystem.funcsystem msg)
	{
		if (countdown != null)
		{
			StopCoroutine(countdown);
		}
		if (freshPanelInfoCor != null)
		{
			StopCoroutine(freshPanelInfoCor);
		}
		if (msg.windowparam.Count <= 4)
		{
			return;
		}
		playersystem_lua_jsonDB playersystem_lua_jsonDB = JsonDB.Get_playersystem_lua_jsonDB(msg.windowparam[0]);
		if (playersystem_lua_jsonDB != null)
		{
			if (playersystem_lua_jsonDB._counttime <= 0)
			{
				countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_DONNOTEMPTYBLESSNUM");
			}
			else if (msg.windowparam[4] > 0)
			{
				if (((Component)this).gameObject.activeInHierarchy)
				{
					countdown = StartCoroutine(Countdown(msg.windowparam[4] + 1));
					freshPanelInfoCor = StartCoroutine(FreshPanelInfoCor());
				}
			}
			else
			{
				countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMTIPS", playersystem_lua_jsonDB._counttime);
			}
		}
	}

	/// <summary>
	/// Shows the remaining time once per second. For example, a start of 3 shows 3, 2, 1 and 0,
	/// then requests fresh data and ends. SetCountDownDate passes the remaining seconds plus one.
	/// </summary>
	private IEnumerator Countdown(int time)
	{
		for (; ; time--)
		{
			countDown_lbl.text = Global.GetTip("TIP_FOURSYSTEM_BLESSNUMCOUNTDOWN", TimeFormatHelper.Second2Display(time, true, true, true));
			if (time <= 0)
			{
				SendMsg(100, "");
				break;
			}
			yield return WaitForSecondsCache.WaitForSeconds_1;
		}
	}

	/// <summary>
	/// Requests fresh data every 60 seconds until SetCountDownDate stops it.
	/// </summary>
	private IEnumerator FreshPanelInfoCor()
	{
		while (true)
		{
			yield return WaitForSecondsCache.WaitForSeconds_60;
			SendMsg(100, "");
		}
	}

	/// <summary>
	/// Only the not-full case is handled: the break panel is hidden and the star bar shown. The
	/// message is not read.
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
		string empty = string.Empty;
		int breakLayerNum = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakLayerNum(mTypeID);
		if (currentLayerNum >= breakLayerNum)
		{
			empty = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), "]");
		}
		else
		{
			empty = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
		}
		string layerText = StringHelper.BuildString(currentLayerNum, "/", breakLayerNum);
		string value = Global.GetTip("ID_FAZHEN_BREAK_INFO", breakLayerNum, layerText);
		breakCondition_label.text = StringHelper.BuildString(empty, "1.", value, "[-]");
		Vector2 breakItem = ModelManager.Instance.Get<LogicLibrary.FaZhenSystemLogic>().GetBreakItem(mTypeID);
		if (InterClient.mItemDesp2.TryGetValue((int)breakItem.x, out var itemDesp))
		{
			int needNum = (int)breakItem.y;
			int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag((int)breakItem.x);
			if (itemNumInBag >= needNum)
			{
				empty = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6), "]");
			}
			else
			{
				empty = StringHelper.BuildString("[", ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4), "]");
			}
			GameObjectExpand.AFShow(breakCondition2_label.gameObject);
			breakCondition2_label.text = StringHelper.BuildString(empty, "2.", itemDesp._DB._name, "(", itemNumInBag, "/", needNum, ")[-]");
		}
		else
		{
			GameObjectExpand.AFHide(breakCondition2_label.gameObject);
		}
		breakCondition_grid.repositionNow = true;
	}

	/// <summary>
	/// The widget is created once and reused, with freshNum on so the bag count stays live. The
	/// material tip shows when the bag holds at least itemNum.
	/// </summary>
	private void ShowCostItem(int itemID, int itemNum)
	{
		if (costItemData == null)
		{
			costItemData = Global.AddWidget<PubItemView>(costItem_transform, bagItem_prefab);
		}
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = costItem_transform;
		utilItemParam.mLocalScale = Vector3.one;
		utilItemParam.mLocalPos = Vector3.zero;
		utilItemParam.mTypeID = itemID;
		utilItemParam.mZipNum = itemNum;
		utilItemParam.ShowNumInBag = true;
		utilItemParam.freshNum = true;
		costItemData.Create(utilItemParam);
		if (InterMsg.InterItemDef.GetItemNumInBag(itemID) >= itemNum)
		{
			GameObjectExpand.AFShow(YellowTips[1].gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(YellowTips[1].gameObject);
		}
	}

	/// <summary>
	/// Both reward widgets are created once and reused, and each shows the definition's item id and
	/// amount.
	/// </summary>
	private void ShowGradeAwardItem(PlayerSystemDef psDef)
	{
		if (gradeAwardData1 == null)
		{
			gradeAwardData1 = Global.AddWidget<PubItemView>(gradeAwardItem1_transform, bagItem_prefab);
		}
		UtilItemParam utilItemParam = new UtilItemParam();
		utilItemParam.mParent = gradeAwardItem1_transform;
		utilItemParam.mLocalScale = Vector3.one;
		utilItemParam.mLocalPos = Vector3.zero;
		utilItemParam.mTypeID = psDef.gradeAwardItem1ID;
		utilItemParam.mZipNum = psDef.gradeAwardItem1Num;
		utilItemParam.freshNum = false;
		gradeAwardData1.Create(utilItemParam);
		if (gradeAwardData2 == null)
		{
			gradeAwardData2 = Global.AddWidget<PubItemView>(gradeAwardItem2_transform, bagItem_prefab);
		}
		UtilItemParam utilItemParam2 = new UtilItemParam();
		utilItemParam2.mParent = gradeAwardItem2_transform;
		utilItemParam2.mLocalScale = Vector3.one;
		utilItemParam2.mLocalPos = Vector3.zero;
		utilItemParam2.mTypeID = psDef.gradeAwardItem2ID;
		utilItemParam2.mZipNum = psDef.gradeAwardItem2Num;
		utilItemParam2.freshNum = false;
		gradeAwardData2.Create(utilItemParam2);
	}

	/// <summary>
	/// Stops pending bar coroutines first. On a level-up, the bar fills to full and then, after one
	/// tween duration, restarts from nearly empty up to the new percent. Otherwise, a rise tweens
	/// from the current scale, or from 0 if the bar is already past the target. For example, 0.4 to
	/// 0.6 tweens between them. Anything else snaps with the effect hidden.
	/// </summary>
	private void BarAnim(float percent, bool levelup)
	{
		if (hideThumbCor != null)
		{
			StopCoroutine(hideThumbCor);
		}
		if (barScaleChangeCor != null)
		{
			StopCoroutine(barScaleChangeCor);
		}
		if (levelup)
		{
			Vector3 localScale = mBar.localScale;
			Vector3 to = new Vector3(1f, 1f, 1f);
			TweenScale component = ((Component)mBar).GetComponent<TweenScale>();
			component.from = localScale;
			component.to = to;
			component.ResetToBeginning();
			component.PlayForward();
			barScaleChangeCor = StartCoroutine(ContinuBarAnim(percent, component.duration));
			GameObjectExpand.AFShow(BarEffect);
			hideThumbCor = StartCoroutine(HideBarEffect(component.duration));
		}
		else if (targetScale < percent)
		{
			Vector3 from = mBar.localScale;
			if (mBar.localScale.x > percent)
			{
				from = new Vector3(0f, 1f, 1f);
			}
			Vector3 to2 = new Vector3(percent, 1f, 1f);
			TweenScale component2 = ((Component)mBar).GetComponent<TweenScale>();
			component2.from = from;
			component2.to = to2;
			component2.ResetToBeginning();
			component2.PlayForward();
			GameObjectExpand.AFShow(BarEffect);
			barScaleChangeCor = StartCoroutine(HideBarEffect(component2.duration));
		}
		else
		{
			((Component)mBar).GetComponent<TweenScale>().enabled = false;
			mBar.localScale = new Vector3(percent, 1f, 1f);
			GameObjectExpand.AFHide(BarEffect);
		}
		targetScale = percent;
	}

	/// <summary>
	/// Second stage of the level-up animation. It waits for the fill-to-full tween, then grows from
	/// 0.001 to the new percent and hides the effect later.
	/// </summary>
	private IEnumerator ContinuBarAnim(float percent, float time)
	{
		yield return new WaitForSeconds(time);
		try
		{
			mBar.localScale = new Vector3(0.001f, 1f, 1f);
			Vector3 localScale = mBar.localScale;
			Vector3 to = new Vector3(percent, 1f, 1f);
			TweenScale component = ((Component)mBar).GetComponent<TweenScale>();
			component.from = localScale;
			component.to = to;
			component.ResetToBeginning();
			component.PlayForward();
			GameObjectExpand.AFShow(BarEffect);
			if (hideThumbCor != null)
			{
				StopCoroutine(hideThumbCor);
			}
			hideThumbCor = StartCoroutine(HideBarEffect(component.duration));
		}
		catch
		{
		}
	}

	/// <summary>
	/// Keeps the bar effect visible for twice the tween duration before hiding it.
	/// </summary>
	private IEnumerator HideBarEffect(float wait)
	{
		yield return new WaitForSeconds(wait * 2f);
		try
		{
			GameObjectExpand.AFHide(BarEffect);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Shows the cancel text while auto-upgrade runs and the start text otherwise.
	/// </summary>
	private void ChangeAutoState()
	{
		try
		{
			AutoJJFont.text = (AutoJJ ? Global.GetTip("C_cancel2") : Global.GetTip("F_Z_S_P_6"));
		}
		catch
		{
		}
	}

	/// <summary>
	/// Each request goes out as 101, which SendMsg turns into 102 while AutoJJ is set. The loop
	/// ends once AutoJJ is cleared, for example by a star-up, JJClick, a status message or
	/// disabling the panel.
	/// </summary>
	private IEnumerator AutoSendMsg()
	{
		while (AutoJJ)
		{
			SendMsg(101, "");
			yield return new WaitForSeconds(0.1f);
		}
	}

	private int GetCurFeature(int id)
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
	/// The next tier id is the next multiple of 100. For example, 305 gives 400. A missing id gives
	/// 0.
	/// </summary>
	private int GetNextFeature(int id)
	{
		try
		{
			return DisplayGround.playerSystemDefDic[(id / 100 + 1) * 100].features;
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Also true when def is null, so callers treat an unloaded panel as full level.
	/// </summary>
	private bool IsFullLevel()
	{
		if (def != null && GetPlayerSystemMattri(def.next_id) != null)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns null for a missing id, because the lookup exception is caught.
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
	/// Does nothing until def is loaded. With a next grade it fills the gains column; at full level
	/// it blanks the next-value labels.
	/// </summary>
	private void SetRightDate(funcsystem.SystemAttNtfy att)
	{
		if (def != null)
		{
			SetCurrentProp(att, def);
			PlayerSystemDef playerSystemMattri = GetPlayerSystemMattri(def.next_id);
			if (playerSystemMattri != null)
			{
				SetNextProp(att, def, playerSystemMattri);
				return;
			}
			foreach (UILabel item in mNextPoint)
			{
				if ((bool)item)
				{
					item.text = "";
				}
			}
		}
	}

	/// <summary>
	/// Sorts attribute ids by ascending _sort. It never returns 0, so equal sort values are ordered
	/// by call order alone.
	/// </summary>
	private int ComparedPeiYang(int left, int right)
	{
		character_attributeDB character_attributeDB = JsonDB.Get_character_attributeDB(left);
		character_attributeDB character_attributeDB2 = JsonDB.Get_character_attributeDB(right);
		if (character_attributeDB._sort > character_attributeDB2._sort)
		{
			return 1;
		}
		return -1;
	}

	/// <summary>
	/// Shows the combat power. It then lists the current definition's attributes in sort order with
	/// values from the logic's attriDict, where a missing value counts as 0. Existing rows are
	/// reused and extra rows are instantiated under the grid.
	/// </summary>
	private void SetCurrentProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1)
	{
		long cE = att.CE;
		SettingPowerShow(cE.ToString());
		Dictionary<int, long> attriDict = ModelManager.Instance.Get<LogicLibrary.TraceSystemLogic>().attriDict;
		List<int> list = new List<int>(matt1.attributecolumn.Keys);
		list.Sort(ComparedPeiYang);
		for (int i = 0; i < list.Count; i++)
		{
			long value = 0L;
			attriDict.TryGetValue(list[i], out value);
			GameObject gameObject;
			if (i < attrObjList.Count)
			{
				gameObject = attrObjList[i];
			}
			else
			{
				gameObject = UnityEngine.Object.Instantiate(attrPrefab);
				gameObject.name = attrPrefab.name;
				gameObject.transform.SetParent(rightAttr_grid.transform, false);
				attrObjList.Add(gameObject);
			}
			gameObject.SetActive(true);
			gameObject.transform.GetComponent<FaZhenRightAttrView>().SettingInfo(Global.GetTip("F_Z_AttrColor1", Global.GetAttributeNameWithSpace(list[i])), Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(list[i], value)));
		}
		SettAttrUpIconState();
		rightAttr_grid.Reposition();
		rightAttrScroll_sv.ResetPosition();
	}

	/// <summary>
	/// The gain is the next value minus the current value, floored at 0. For example, 120 to 150
	/// shows 30. Only rows that already exist are filled.
	/// </summary>
	private void SetNextProp(funcsystem.SystemAttNtfy att, PlayerSystemDef matt1, PlayerSystemDef matt2)
	{
		List<int> list = new List<int>(matt1.attributecolumn.Keys);
		for (int i = 0; i < list.Count; i++)
		{
			int curValue = 0;
			matt1.attributecolumn.TryGetValue(list[i], out curValue);
			int nextValue = 0;
			matt2.attributecolumn.TryGetValue(list[i], out nextValue);
			int gain = nextValue - curValue;
			if (gain < 0)
			{
				gain = 0;
			}
			if (i < attrObjList.Count)
			{
				attrObjList[i].transform.GetComponent<FaZhenRightAttrView>().SettingAttrName2(Global.GetTip("F_Z_AttrColor2", Global.GetAttributeNum(list[i], gain)));
			}
		}
	}

	/// <summary>
	/// Lights stars below `level`. On a star-up it shows the cached effect, or loads one under star
	/// `level - 1`, and caches it when loading finishes. ShowStar then hides it after 0.5 s.
	/// Otherwise the wait is 0 and it hides at once.
	/// </summary>
	private void SetStar(int level)
	{
		for (int i = 0; i < mStars.Count; i++)
		{
			UISprite uISprite = mStars[i];
			if (i < level)
			{
				uISprite.spriteName = "img_xing1";
			}
			else
			{
				uISprite.spriteName = "img_xingyinying";
			}
		}
		float wait = 0f;
		if (mIsStarUp)
		{
			wait = 0.5f;
			mIsStarUp = false;
			if (mStarEffectDic.ContainsKey(level))
			{
				GameObjectExpand.AFShow(mStarEffectDic[level]);
			}
			else if (level > 0)
			{
				UIEffectParam p = new UIEffectParam
				{
					effectName = "starup_effect",
					parentTf = ((Component)mStars[level - 1]).transform,
					loadDoneAction = delegate(GameObject go)
					{
						mStarEffectDic.Add(level, go);
					}
				};
				UIEffectManager.Instance.LoadUIEffect(p, GarteRel.StaticData.SourceLoderType.EFECT);
			}
		}
		if (((Component)this).gameObject.activeInHierarchy)
		{
			StartCoroutine(ShowStar(wait, level));
		}
	}

	/// <summary>
	/// Uses real time, so the wait ignores the time scale.
	/// </summary>
	private IEnumerator ShowStar(float time, int level)
	{
		yield return new WaitForSecondsRealtime(time);
		if (mStarEffectDic.ContainsKey(level))
		{
			GameObjectExpand.AFHide(mStarEffectDic[level]);
		}
	}

	/// <summary>
	/// Moves curIndex by one and looks up curModelId plus curIndex in dicAvata. Moving forward
	/// shows at most one grade past the current one. For example, at grade 3 a grade-4 model shows
	/// and a grade-5 model raises an alert. On any failure curIndex is put back, so the preview
	/// never points at a missing model.
	/// </summary>
	private void PreviewModel(bool isNext)
	{
		if (isNext)
		{
			curIndex++;
			int value = 0;
			if (dicAvata.TryGetValue(curModelId + curIndex, out value))
			{
				PlayerSystemDef playerSystemMattri = GetPlayerSystemMattri(value);
				if (playerSystemMattri != null && def != null && playerSystemMattri.grade <= def.grade + 1)
				{
					ShowModel(curModelId + curIndex);
					mLevel.text = string.Concat(playerSystemMattri.grade, Global.GetTip("p_10181"));
					mName.text = playerSystemMattri.name;
					return;
				}
				curIndex--;
				if (playerSystemMattri != null && def != null && playerSystemMattri.grade > def.grade + 1)
				{
					Global.Alert(Global.GetTip("H_D_S_Tip_7"));
				}
			}
			else
			{
				curIndex--;
			}
			return;
		}
		curIndex--;
		int value2 = 0;
		if (dicAvata.TryGetValue(curModelId + curIndex, out value2))
		{
			PlayerSystemDef playerSystemMattri2 = GetPlayerSystemMattri(value2);
			if (playerSystemMattri2 != null)
			{
				ShowModel(curModelId + curIndex);
				mLevel.text = string.Concat(playerSystemMattri2.grade, Global.GetTip("p_10181"));
				mName.text = playerSystemMattri2.name;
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

	/// <summary>
	/// An avata of 0 means there is no model, so nothing loads.
	/// </summary>
	private void ShowModel(int avata, int type = 0)
	{
		if (avata == 0)
		{
			return;
		}
		if (ui3DModel != null)
		{
			PlayerSculptParam p = new PlayerSculptParam
			{
				instanceID = avata,
				systemUId = 1146,
				centerSprite = ((Component)mModTran).GetComponent<UISprite>()
			};
			ui3DModel.LoadOtherModel(p);
		}
	}

	private void InitAvataDic()
	{
		foreach (playersystem_lua_jsonDB value in JsonDB.playersystem_lua_jsonDBDict.Values)
		{
			if (!dicAvata.ContainsKey(value._avata))
			{
				dicAvata.Add(value._avata, value._id);
			}
			else
			{
				dicAvata[value._avata] = value._id;
			}
		}
	}

	/// <summary>
	/// Compares the tiers by hundreds. For example, showing 305 with a current 310 gives 3 ≤ 3, so
	/// the button is usable. The collider sits on the sprite's parent.
	/// </summary>
	private void SetUseButton()
	{
		bool canUse = showingTypeid / 100 <= mTypeID / 100;
		Global.SetGrey(UseButtonBG, !canUse);
		((Component)((Component)UseButtonBG).transform.parent).GetComponent<BoxCollider>().enabled = canUse;
	}

	/// <summary>
	/// Clears all displayed state before a new system loads. Setting AutoJJ stops any running auto
	/// loop. Exceptions are swallowed, so later steps may be skipped if one reference is missing.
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
			SettingPowerShow();
			mPoint.text = "";
			countDown_lbl.text = "";
			((Component)mBar).GetComponent<TweenScale>().enabled = false;
			mBar.localScale = new Vector3(0.001f, 1f, 1f);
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
				if ((bool)mNextPoint[i])
				{
					mNextPoint[i].text = "";
				}
			}
			for (int j = 0; j < attrObjList.Count; j++)
			{
				FaZhenRightAttrView component = attrObjList[j].transform.GetComponent<FaZhenRightAttrView>();
				component.SettingAttrName2("");
				component.SettingUpIconState(false);
			}
			for (int k = 0; k < mStars.Count; k++)
			{
				if ((bool)mStars[k])
				{
					mStars[k].spriteName = "img_xingyinying";
				}
			}
			for (int l = 0; l < YellowTips.Count; l++)
			{
				GameObjectExpand.AFHide(YellowTips[l].gameObject);
			}
			GameObjectExpand.AFHide(CritObj);
			breakCondition_label.text = string.Empty;
			GameObjectExpand.AFHide(breakShow_go);
			GameObjectExpand.AFHide(skillTipData.gameObject);
		}
		catch
		{
		}
	}

	/// <summary>
	/// For upgrade requests (101), id 102 is sent instead while auto-upgrade runs, and the data is
	/// always the currency checkbox state, overriding the argument.
	/// </summary>
	private void SendMsg(int msgid, string data = "")
	{
		if (msgid == 101)
		{
			if (AutoJJ)
			{
				msgid = 102;
			}
			data = (UseVcoinGou.activeSelf ? "1" : "0");
		}
		Global.mInterClient.LuaMsg(GetLuaName(), msgid, data);
	}

	/// <summary>
	/// Callback from the batch-use panel. `num` must be a boxed int, and it is sent with the chosen
	/// material as request 110.
	/// </summary>
	private void Send_C_S_ReqDirectUpOneStar(object num)
	{
		funcsystem.C_S_ReqDirectUpOneStar msg = new funcsystem.C_S_ReqDirectUpOneStar
		{
			nUseNum = (int)num,
			nItemId = upOneLevelItemID
		};
		Global.SendLuaMsg(GetLuaName(), 110, msg);
	}

	public void ClickEquipEmpty()
	{
		Global.OpenSystemEquipSourceUI(3, 1000);
	}

	/// <summary>
	/// The slot index comes from the parent object's name. It picks the trace-bag item with the
	/// slot's sub type that is usable at def.grade, preferring a higher phase and then a higher
	/// item level. The chosen item is equipped through BagUseItem with this system's id.
	/// </summary>
	public void DressEquip(GameObject go)
	{
		if (!(go == null) && !(go.transform.parent == null))
		{
			int slotIndex = StringExpand.AFToInt(go.transform.parent.name);
			if (slotIndex >= EquipUtil.traceEquipPos.Length)
			{
				return;
			}
			int subType = Mathf.Abs(EquipUtil.traceEquipPos[slotIndex]);
			InterMsg.InterItem interItem = null;
			foreach (InterMsg.InterItem value in Global.mInterClient.mMainCharacter.mItems.Values)
			{
				if (!EquipUtil.IsInTraceEquipBag(value.mPosition))
				{
					continue;
				}
				itemdefDB itemdefDB = JsonDB.Get_itemdefDB(value.mTypeID);
				if (itemdefDB != null && itemdefDB._need_param <= def.grade && itemdefDB._sub_type == subType)
				{
					if (interItem == null)
					{
						interItem = value;
						continue;
					}
					itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(interItem.mTypeID);
					if (itemdefDB2 != null && (itemdefDB2._phase < itemdefDB._phase || (itemdefDB2._phase == itemdefDB._phase && interItem.mLevel < value.mLevel)))
					{
						interItem = value;
					}
				}
			}
			if (interItem != null)
			{
				Global.mInterClient.BagUseItem(interItem.mPosition, interItem.mTypeID, 1, GetIntType());
			}
		}
	}

	/// <summary>
	/// Opens the batch-use panel with the chosen material and its bag count. Without a material it
	/// shows an alert instead.
	/// </summary>
	private void UpOneStarClickEvent()
	{
		if (upOneLevelItemID > 0)
		{
			UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, delegate(GameObject go, object parame)
			{
				if (go != null)
				{
					go.GetComponent<BatchUseItemPanelView>().SetInfo(upOneLevelItemID, InterMsg.InterItemDef.GetItemNumInBag(upOneLevelItemID), Send_C_S_ReqDirectUpOneStar);
				}
			});
		}
		else
		{
			Global.Alert(Global.GetTip("NoItemTips"));
		}
	}

	public void LeftClick(GameObject go)
	{
		PlaySound();
		PreviewModel(isNext: false);
	}

	public void RightClick(GameObject go)
	{
		PlaySound();
		PreviewModel(isNext: true);
	}

	/// <summary>
	/// Passes the same help id as the helpId constant.
	/// </summary>
	public void HelpClick(GameObject go)
	{
		PlaySound();
		Global.ShowHelp(173);
	}

	public void UpOneStarClick(GameObject go)
	{
		PlaySound();
		UpOneStarClickEvent();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
