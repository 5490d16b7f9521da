/*
 * A single scene object that sets up the game's UI layer and owns the lifetime of the module
 * managers and proxies. On Awake it publishes itself through the static instance and Global
 * fields, fixes screen and camera settings, then starts sound, UI events, the full-screen shield
 * handlers, chat horn data, the PC SDK login and window control. InitManagersProxy is called once
 * per init stage: it walks the module config table, creates each manager or proxy by type name the
 * first time it is met, and initializes only those whose stage matches. OnDestroy tears down every
 * stored proxy, then every manager's listeners, and empties both tables. The many public fields
 * carry scene references, prefabs and selection state shared with the rest of this partial class.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class UIMsgReceive : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; the private setter means only this class can replace it, so it points at
    /// whichever instance woke most recently.
    /// </summary>
    public static UIMsgReceive instance { private set; get; }

    #region Obejct Accessor

    public UIAtlas Res_ItemEffect;
    public UIAtlas ButtonEffect;
    public UIAtlas SelectedEffect;
    public GameObject hideUIBtn;
    public LittleMapData littleMap;
	public GameObject littleChatPanel;
    public MainPanelIconNotify mainPanelIconNotify;
    public UIAnchor righttopAnchor;
    public FriendAttributePanelView _PlayerAttributePanel;

    /// <summary>
    /// 聊天数据对象
    /// </summary>
    public ChatMessage _ChatMessage;
    /// <summary>
    /// 挂机提示信息
    /// </summary>
    public AutoActTipView _AutoActTip;

    /// <summary>
    /// 转盘对象
    /// </summary>
    public RotaryContrillerView Rotary;

    /// <summary>
    /// 小任务内容显示
    /// </summary>
    public MiniTaskControllerData _MiniTaskController;
    /// <summary>
    /// 加载面板
    /// </summary>
    public LoadingPanelData loadController;

    /// <summary>
    /// 家园植物加载对象
    /// </summary>
    public ToolsPlantLoader mPlantLoad;

    /// <summary>
    /// 地图加载数据
    /// </summary>
    public DisplayGround _DisplayGround;

    /// <summary>
    /// 摄像机画面特效（下雨）
    /// </summary>
    public CameraEffect GameCameraEffect;
    /// <summary>
    /// 摄像机灰度
    /// </summary>
    public UnityStandardAssets.ImageEffects.Grayscale _GameCameraEffect;

    /// <summary>
    /// 游戏主操作面板
    /// </summary>
    public GamePanelController _GamePanelController;


    /// <summary>
    /// 血量不足警告
    /// </summary>
    public LessLifeWarn _LessLifeWarn;

    /// <summary>
    /// 主屏幕Panel（用于英雄列表的英雄排序）
    /// </summary>
    public UIPanel mMainPanel;

	/// <summary>
	/// Reset to false on every Awake and hidden from the inspector, so any value set in the scene
	/// is overwritten at startup.
	/// </summary>
	[HideInInspector]
	public bool mIsShoeLuckTenGou;

    public Transform Login;

    [HideInInspector]
    public LoginController loginController;

    public GameObject Windows;

    /// <summary>
    /// 活动对话提示
    /// </summary>
    public GameObject activityTipPrefab;

    [HideInInspector]
    private GameObject activityTipsPanelForSystem;
    private GameObject activityTipsPanelForPlayer;

    private bool mIsGameBack;

    public UIFont mTimeFont;

    public Transform mUITop;
    public GameObject mNetLoadingIcon;

    public GameObject PubBgPrefab;
    public GameObject PubPlayerShowPrefab;
    public GameObject PubMountShowPrefab;
    public GameObject PubViewMountShowPrefab;
    // 预制资源路径 绿色背景
    public GameObject PubYYBgPrefab;

    public Transform mTargetPrefPanel;
    [HideInInspector]
    public int mShouXiRoadCtrl;

    private float Change_time;
    private string WhoKillMe = "";
    private bool AddMainPanelAlpha;
    private int mBackState;
    private int mBgState;
    private float LoadingTime;

    public GameObject barragePanel;

    public GameObject uiEffectPanel;

    public GameObject sceneEffectPanel;

    public Transform sceneUIPanel;

    public Transform sceneTalkUIPanel;

    public Transform combatSkillTipPanel;

    public Transform longstandingWindow;

    public Transform outputPanel;

    public GameObject notEnoughTipsPrefab;

    public GameObject pubPowerPrefab;

    public GameObject commonSingleAttrPrefab;

    public GameObject mapCrossNameShowPrefab;

    #endregion

    #region 1.0Functions Manage
    public int mServerCrossRequestEventID;
    public int mToServerId;

    private MapCrossNameShowView mapCrossNameShow;

    private Coroutine summonCDTimeCountCor;
    // The summon skill's cool-down in milliseconds, as CountSummonCDTime last worked it out.
    private double CDTime;

    [HideInInspector]
    public Dictionary<int, int> mDisposeFlag = new Dictionary<int, int>();

    [HideInInspector]
    public bool IsDie;

    //各种转盘数据
    public Dictionary<int, string> ZhuanPanDic = new Dictionary<int, string>();

    private bool mFromConnect2;

    //聊天所有系统输入框输入的字符串
    public string mChatInputContent = "";

    //选中的道具名称
    public string mSelectItemName = "";
    //选中的道具ID
    public string mSelectItemId = "";
    //选中的道具品质
    public int mSelectItemQuality = 0;
    //选中的道具位置
    public int mSelectItemPos = 0;

    //选中的英雄名称
    public string mSelectSlaveName = "";
    //选中的英雄ID
    public string mSelectSlaveId = "";
    //选中的英雄品质
    public int mSelectSlaveQuality = 0;
    //选中的英雄位置
    public int mSelectSlaveIndex = 0;

    public AnimationClip mShakeAnimClip;

    [HideInInspector]
    public bool mIsSessionClosed;
    [HideInInspector]
    public string mSessionCloseDesp;
    [HideInInspector]
    public bool mIfShowZhuanPanTips = true;
    [HideInInspector]
    public bool mIfShowBigZhuanPanTips = true;

    private float mCountStandTime;
    private float mCountAutoSittingTime;
    private int mAutoSittingTime;

    [HideInInspector]
    public int worldLevel;
    [HideInInspector]
    public int worldLevelExpAddPec;

    /// <summary>
    /// The instance and Global references are assigned first, so they are already in place when the
    /// later calls in this method run.
    /// </summary>
    void Awake()
    {
        LoggerHelper.Debug("GameTimeWatchLog-->UIMsgReceive Awake!");

        instance = this;
        // Unity's legacy Animation component only plays clips marked legacy; the clip must be
        // assigned in the scene, or this line throws before anything else in Awake runs.
        mShakeAnimClip.legacy = true;
        Global.mUIReceive = gameObject;
        Global.uiMsgReceive = this;
        UIManager.GetInstance();
        // Keeps the device screen from dimming or locking while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Starts the equipment quality selection at 3 on each launch.
        fourSysEquipSelectQuality = 3;
        mIsShoeLuckTenGou = false;

        // The camera parameter is forced to 1, written to PlayerPrefs under "UICameraSize" and
        // copied to UICameraSize, so whatever was stored from the last session is replaced on
        // every start.
        DisplayMap.ChangeCameraParam = 1f;
		PlayerPrefs.SetFloat ("UICameraSize", DisplayMap.ChangeCameraParam);

        DisplayMap.UICameraSize = DisplayMap.ChangeCameraParam;
        // Clears the last enemy-country road to an empty entry with FindCountryType.None.
        DisplayMap.lastEnermyCountryLoadData = new RoadData("", "",
                                                            Vector2.zero, FindCountryType.None);

        SoundInit();

        RegisterUIEvent();

        //设置全屏状态
        UIManager.GetInstance().SetFullShiledOpenImpl(FullShiledOpenImpl);
        UIManager.GetInstance().SetFullShiledCloseImpl(FullShiledCloseImpl);

        Global.mRTAnchor = righttopAnchor;

        LoadChatHornItemData();

        InitPCSDK();

        windowGameControl._instance.Init();
    }

    /// <summary>
    /// Only when an SDK type other than None is active, and only if the hide-UI button's parent has
    /// a UIAnchor, the button is anchored to the bottom, resized to 65 by 65 and placed at (37,
    /// 50). The login callback is registered in every case.
    /// </summary>
    void InitPCSDK()
    {
        GamePCSDK.InterfacePCsdk.InitSDK ();
        if (GamePCSDK.InterfacePCsdk.PCSdkType != GamePCSDK.InterfacePCsdk.PCSdkTypeEnum.None) {
            UIAnchor anchor =
                hideUIBtn.transform.parent.GetComponent<UIAnchor> ();
            if (anchor != null) {
                anchor.side = UIAnchor.Side.Bottom;
                hideUIBtn.GetComponent<UISprite> ().width = 65;
                hideUIBtn.GetComponent<UISprite> ().height = 65;
                hideUIBtn.transform.AFSetXY (37, 50);
            }
        }
        //登录验证回调
        GamePCSDK.InterfacePCsdk.OpenLogin(PcLoginCallback);
    }

    /// <summary>
    /// The success flag is only logged; the update check opens whether the login succeeded or not.
    /// </summary>
    void PcLoginCallback(bool suc)
    {
        LoggerHelper.Debug("PcLoginCallback--->OpenCheckUpdateUI" + suc);
        OpenCheckUpdateUI();
    }

	/// <summary> 初始化管理器和代理 </summary>
    /// <param name="initType">m_iNeedInit 0 无需初始化（按需打开登录关闭） 1 登录之前初始化和登录时关闭 2 登录时关闭 
	/// 3 游戏开始的时候初始化 4 切换场景的时候初始化 5 一直保持</param>
    public void InitManagersProxy(int initType)
    {
        //step1 init manager
        InitManager(initType);
        //step2 init proxy
        InitProxy(initType);
    }

    /// <summary>
    /// Returns null while no cross-map name view is held.
    /// </summary>
    public Transform GetMapCrossNameShow()
    {
        if(mapCrossNameShow != null)
        {
            return mapCrossNameShow.transform;
        }
        return null;
    }

    #region init all manager

    /// <summary>
    /// Example: an entry with _fileType 0 and _needInit 3 is created during the first call, say
    /// with stage 1, but gets Init and RegisterListener only when the method is called with 3.
    /// </summary>
    private void InitManager(int initType)
    {
        // Calling this again for another initType keeps the instances created by earlier calls,
        // so listeners registered in an earlier stage stay owned by allManagers.
        HashSet<string> handled = new HashSet<string>();

        foreach(var pair in JsonDB.ModulesNameConfigDBDict)
        {
            // Only module entries with _fileType 0 become managers; a name already handled in this
            // call is skipped, so a duplicate config entry keeps its first instance.
            if(pair.Value._fileType == 0 && handled.Add(pair.Value._name))
            {
                BaseManager managerBean;
                // An instance from an earlier stage is reused, so a manager is never constructed
                // twice.
                if(false == allManagers.TryGetValue(pair.Value._name, out managerBean))
                {
                    // Type.GetType with a bare name searches only the calling assembly and core
                    // library; an unresolved name gives null and CreateInstance throws, and a type
                    // that is not a BaseManager is stored as null.
                    managerBean = System.Activator.CreateInstance(System.Type.GetType(pair.Value._name)) as BaseManager;
                    allManagers.Add(pair.Value._name, managerBean);
                }

                // Init runs before RegisterListener, so listeners are attached to a manager that
                // has already been initialized.
                if(pair.Value._needInit == initType)
                {
                    managerBean.Init();
                    managerBean.RegisterListener();
                }
            }
        }
    }
    #endregion

    #region init all proxy
    /// <summary>
    /// Mirrors InitManager for entries with _fileType 1, calling RegisterProxy only at the matching
    /// stage.
    /// </summary>
    private void InitProxy(int initType)
    {
        // Like allManagers, the proxy table keeps proxies from earlier calls so that DisposeProxy
        // still reaches them.
        HashSet<string> handled = new HashSet<string>();

        foreach(var pair in JsonDB.ModulesNameConfigDBDict)
        {
            if(pair.Value._fileType == 1 && handled.Add(pair.Value._name))
            {
                BaseProxy proxyBean;
                if(false == allProxys.TryGetValue(pair.Value._name, out proxyBean))
                {
                    proxyBean = System.Activator.CreateInstance(System.Type.GetType(pair.Value._name)) as BaseProxy;
                    allProxys.Add(pair.Value._name, proxyBean);
                }

                if(initType == pair.Value._needInit)
                {
                    proxyBean.RegisterProxy();
                }
            }
        }
    }
    #endregion
    /// <summary>
    /// Proxies are disposed before manager listeners are removed.
    /// </summary>
    void OnDestroy()
    {
        DisposeAllProxy();
        DisposeAllManagerListeners();
    }

    //清理所有Model
    private void DisposeAllProxy()
    {
        // DisposeProxy is called on every stored proxy, including ones created in an earlier stage
        // whose RegisterProxy never ran.
        foreach(var pair in allProxys)
        {
            pair.Value.DisposeProxy();
        }

        // Emptying the table means a later InitManagersProxy builds fresh instances instead of
        // reusing disposed ones.
        allProxys.Clear();
    }

    //清空监听
    private void DisposeAllManagerListeners()
    {
        // DisposeListener likewise reaches managers whose Init and RegisterListener were never
        // called because their stage never came.
        foreach(var pair in allManagers)
        {
            pair.Value.DisposeListener();
        }

        allManagers.Clear();
    }

    /// <summary>
    /// Both tables are keyed by the config _name, which is also the type name passed to Activator,
    /// so one entry exists per type name.
    /// </summary>
    public Dictionary<string, BaseManager> allManagers = new Dictionary<string, BaseManager>();
    public Dictionary<string, BaseProxy> allProxys = new Dictionary<string, BaseProxy>();
    #endregion

    public bool isClickHandleCtrlMount = false;

    #region 存储飞阶数据
    /// <summary>
    /// Stays null until fly-up road data is stored.
    /// </summary>
    public Misc.s_c_flyUpRoad_cd flyUpRodeData = null;
    #endregion

    #region  Camera
    public Camera mainCamera;
    #endregion

    #region "banner" (going to bottom)
    public bool isFullItemTips = false;
    public bool isShowFlyShoesTips = false;
    #endregion

    #region 新功能开启领取奖励状态
    /// <summary>
    /// Both award states start at 1 on each new instance.
    /// </summary>
    public int dawanjiaGetAwardState = 1;
    public int weiduanGetAwardState = 1;
    #endregion

    public int openTimes = 0;
	/// <summary> 私聊项对应表（v/n调用必要字典由此决定） </summary>
	public Dictionary<string, int> panelDic = new Dictionary<string, int>();

	public GameObject PubItemPrefab;
	
	#region 邮件
	
		List<Dictionary<string, int>> emailDic = new List<Dictionary<string, int>>();

        private int CoinNum;

        private string PkLeftEvent;

        private int PKSeed;
		
		#endregion

    private Coroutine openpanelcor;

    #region sound

	private const int DefaultRQ = 3000;

    public LuaBehaviour luaglobaldataBehaviour;

    private bool hasSendTaskEffectClip;

    #endregion

    #region "顶部小喇叭功能"
    private ChatHornItemData mChatHornItemData = null;
    public GameObject labaChat_pref;
    #endregion

    public string mNpcMapFlyName;

    private int friendlyTipPnaelWaittingTime = int.MaxValue;

    /// <summary>
    /// Friend info is keyed by a string, one entry per key; adding the same key again with Add
    /// throws.
    /// </summary>
    public Dictionary<string, CommonSpace.PlayerFacadeInfo> mAllReqFriendInfoDic = new Dictionary<string, CommonSpace.PlayerFacadeInfo>();

    [HideInInspector]
    public UIEffectNode mUIEffectNode;

    [HideInInspector]
    public int mAutoGroupChangeType;
    [HideInInspector]
    public int mAutoGroupTypeID;
    [HideInInspector]
    public bool mIsShowSliderUI = true;

    public bool needPushBullentinPanel = true;

    [HideInInspector]
    public int fourSysEquipSelectQuality;
    [HideInInspector]
    public bool todayWillOpenGYGT;

    /// <summary>
    /// Monster death effects are kept by string key, one effect node per key.
    /// </summary>
    private Dictionary<string, UIEffectNode> mMonsterDeadEffectDic = new Dictionary<string, UIEffectNode>();

    [HideInInspector]
    public Dictionary<object, object> mListPrivate = new Dictionary<object, object>();
    [HideInInspector]
    public long mPlayerRoleId;
}
