using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using TreasureWare;
using UnityEngine;
using AllaNor;

/// <summary>
/// Unity behaviour for the panel. Awake wires the button clicks and message listeners, OnDestroy
/// removes the message listeners, and Init (an override of CustomBehavior) starts the panel with an
/// optional tab id as its parameter.
/// </summary>
public class BaoQiPanelView : CustomBehavior
{
    /// <summary>
    /// Red-point sprite on the auto-upgrade button. NotifyItemChange and SettingPanelData_UpLv set
    /// it to whether the level-up cost is affordable, but only while the button itself is active.
    /// </summary>
    public UISprite autoPeiYangBtnRp_spr;

    /// <summary>
    /// Red-point sprite on the one-key button of the FuLing tab, set by SettingPanelState_FuLing
    /// from IsCanSpilitOrBestQuality.
    /// </summary>
    public UISprite oneKeyXqBtnRp_spr;

    public GameObject oneKeyDelete_go;

    /// <summary>
    /// Parent transform for the full-panel effects that BackRequestRefreshShow plays after
    /// successful synthetic, level-up and star-up replies.
    /// </summary>
    public Transform effect_tf;

    public UILabel oneKeyXQBtn_lbl;

    /// <summary>
    /// Red-point sprite on the synthetic button. It is set from IsCanSynthetic in
    /// SettingPanelData_Synthetic and again in NotifyItemChange while the button is active.
    /// </summary>
    public UISprite syntheticBtnRp_spr;

    public UISprite peiYangBtnRp_spr;

    public UISprite upStarBtnRp_spr;

    public UILabel xieXiaBtn_lbl;

    public GameObject close_go;

    public UISprite title_spr;

    /// <summary>
    /// Parent for the money widget that LoadMoney instantiates from moneyInfoPre.
    /// </summary>
    public Transform moneyParent_tf;

    /// <summary>
    /// Parent passed to UIManager when OpenAllAttrPanel opens the summary attribute panel.
    /// </summary>
    public Transform bqZongAtrrPanel_tf;

    public UIScrollView left_sv;

    public UIGrid bpItemL_grid;

    /// <summary>
    /// First of two anchors that rightTopBtn_go is reparented between. Most tabs use this one,
    /// while the Synthetic tab and inactive items on the Base tab use rightTopBtnPos2_tf.
    /// </summary>
    public Transform rightTopBtnPos1_tf;

    /// <summary>
    /// Second anchor for rightTopBtn_go. OpenAllAttrPanel checks whether it has a child to know
    /// that the button is parked here and shifts the opened panel sideways.
    /// </summary>
    public Transform rightTopBtnPos2_tf;

    public GameObject rightTopBtn_go;

    public GameObject help_go;

    public GameObject zongAttr_go;

    public GameObject xieXia_go;

    public GameObject oneKeyXQ_go;

    public GameObject oneKeyHC_go;

    public GameObject syntheticBtn_go;

    public UISprite costIcon_spr;

    public UITexture costIcon_tex;

    public UILabel costNum_lbl;

    public GameObject synthetic_go;

    /// <summary>
    /// Host of the PubPowerData widget. SetPower writes the value into it and shows or hides this
    /// transform's object.
    /// </summary>
    public Transform power_tf;

    public GameObject middleBg_go;

    /// <summary>
    /// Container of the synthetic preview (cost items and model). It is shown for the Synthetic tab
    /// and for not-yet-active items on the Base tab.
    /// </summary>
    public Transform middleSynthetic_tf;

    public GameObject fuLing_go;

    public Transform fL_MiddleSynthetic_tf;

    public GameObject btnBg_go;

    public GameObject panel_go;

    public Transform itemParent_tf;

    public UISprite rightBg_spr;

    public UILabel titleR_lbl;

    public Transform none_tf;

    public GameObject basePanel_go;

    /// <summary>
    /// Star row of the Base tab. Its child count comes from the prefab, and SettingPanelData_Base
    /// repaints every child as either a lit or an empty star.
    /// </summary>
    public UIGrid xingR1_grid;

    public UILabel lvValueR1_lbl;

    public UIScrollView baseAttr1_sv;

    public UIGrid bqAttrR1_grid;

    public UILabel skillDesc1_lbl;

    public UILabel skillNameR1_lbl;

    public UISprite skillIcon1_spr;

    public UITexture skillIcon1_tex;

    public GameObject upLvPanel_go;

    public UILabel rightLevel2_lbl;

    public UIScrollView bqUpLvlItem2_sv;

    public UIGrid bqUpLvlItem2_grid;

    public UISprite maxUpLv2_spr;

    public GameObject upLvInfo2_go;

    public UILabel costGold_lbl;

    public UISprite costGlod_spr;

    public UITexture costGlod_tex;

    /// <summary>
    /// Checkbox for auto-buy on level-up. GouClick toggles upLvIsAutoBuy, and gou_spr mirrors the
    /// flag.
    /// </summary>
    public GameObject gou_go;

    public UISprite gou_spr;

    /// <summary>
    /// Holds one cost item view for level-up. SettingPanelData_UpLv reuses child 0 when it exists
    /// and asks for a new one through BUILDPUBLICITEM otherwise.
    /// </summary>
    public Transform rightItem_tf;

    public GameObject peiYang_go;

    public GameObject autoPeiYang_go;

    public GameObject quXiao_go;

    public GameObject upStarPanel_go;

    public UIGrid rightXin3_grid;

    public UILabel upStarTitle3_lbl;

    public UIScrollView bqUpStarAttrItem3_sv;

    public UIGrid bqUpStarAttrItem_grid;

    public UILabel skillNextLv3_lbl;

    public UISprite upStarJianTou_spr;

    public UILabel skillCurLv3_lbl;

    public UILabel skillDesc3_lbl;

    public UISprite skillIcon3_spr;

    public UITexture skillIcon3_tex;

    public GameObject upStarCost3_go;

    public GameObject upStar3_go;

    public GameObject autoBuy3_go;

    public UISprite autoBuyGou3_spr;

    /// <summary>
    /// Cost grid of the UpStar tab. Child 0 shows the copies of the item itself and child 1 shows
    /// the material. RefreshUpStarNumShow updates only child 1, so that order matters.
    /// </summary>
    public UIGrid upStarCostItem3_grid;

    public UISprite maxLv3_spr;

    public GameObject fuLingPanel_go;

    public UIScrollView attrItem4_sv;

    public UIGrid attrItem_grid;

    public UILabel attrInit4_1_lbl;

    public UILabel attrInit4_2_lbl;

    public UISprite jianTou4_spr;

    public UILabel attr4_1_lbl;

    public UILabel attr4_2_lbl;

    public GameObject rightDown2_go;

    public GameObject rightDown1_go;

    /// <summary>
    /// Host of the 3D model in the middle area. ShowMode pools a UI3DModel on it the first time a
    /// model is needed.
    /// </summary>
    public Transform mode_tf;

    /// <summary>
    /// Prefab cloned once by LoadMoney into moneyParent_tf.
    /// </summary>
    public GameObject moneyInfoPre;

    /// <summary>
    /// Label colours for selected and unselected menu buttons. The constructor sets both to white
    /// before any other values are applied.
    /// </summary>
    public Color selectBtnLblColor;

    public Color unSelectBtnLblColor;

    /// <summary>
    /// Backing field of GetCurShowPanel. Writing it directly skips the setter, which keeps
    /// selectBtnId, the logic's copies and the button visuals in sync.
    /// </summary>
    public BqPanelType curShowPanel;
    /// <summary>
    /// Handle of the running auto-upgrade coroutine. It is stopped before a new one starts, on
    /// "Bp_StopCo" and on a tab change, so at most one loop runs at a time.
    /// </summary>
    private Coroutine co;

    /// <summary>
    /// Prefabs cloned when a grid has fewer pooled children than there are rows to show. bqAttrR is
    /// used for Base attributes, and the following three are used for UpStar, UpLv and FuLing rows.
    /// </summary>
    public GameObject bqAttrR;

    public GameObject bqUpStarAttrItem;

    public GameObject bqUpLvAttrItem;

    public GameObject bqFuLingAttrItem;

    /// <summary>
    /// Prefab for one left-hand item row. InitPanelInfoShow clones it once per BqItemData.
    /// </summary>
    public GameObject bqItemL;

    public GameObject PubPower_pref;

    /// <summary>
    /// Item id taken from the fusion row during the synthetic redraw. ClickModel2 shows its tips
    /// only when it is nonzero.
    /// </summary>
    private int model2ItemId;
    /// <summary>
    /// Integer value of curShowPanel. RefreshBtnUI compares it with each menu button's name to find
    /// the selected button.
    /// </summary>
    private int selectBtnId;
    /// <summary>
    /// Tab buttons whose GameObject names are integer ids. selectGos, btnIconName, btnIcons,
    /// btnNameLab and btnBgs are parallel lists read with the same index, so all must have at least
    /// as many entries as menuBtns.
    /// </summary>
    public List<GameObject> menuBtns;

    public List<GameObject> selectGos;

    /// <summary>
    /// Tab red points. FRESH_RED_POINT reads indices 0 to 4, so the list needs at least five
    /// entries.
    /// </summary>
    public List<GameObject> redPoints;

    public List<string> btnIconName;

    public List<UISprite> btnIcons;

    public List<UILabel> btnNameLab;

    public List<UISprite> btnBgs;

    /// <summary>
    /// Slots for the synthetic cost items, one per consume entry in order. The last slot also hosts
    /// the preview model that ShowMode2 loads.
    /// </summary>
    public List<Transform> syntheticTrans;

    /// <summary>
    /// Parallel per-slot lists for the FuLing tab. Index i stands for bead position i + 1, and
    /// SettingPanelData_FuLing indexes all of them with the loop index of fuLingItemIcons, so they
    /// must be at least that long.
    /// </summary>
    public List<Transform> fuLingTrans;

    public List<GameObject> fuLingAddBtns;

    public List<UISprite> fuLingRps;

    public List<UISprite> fuLingItemIcons;

    public List<UITexture> fuLingItemIconTexs;

    public List<GameObject> fuLingItemQualityBgs;

    public List<UILabel> fuLingItemQualityLabs;

    /// <summary>
    /// Effect anchors for bead positions. BackRequestRefreshShow indexes them by position minus
    /// one, so position 1 maps to element 0.
    /// </summary>
    public List<Transform> allEffTrans;

    /// <summary>
    /// Panel name, the same value that ClosePanel passes to UIManager.Close as a literal.
    /// </summary>
    public const string panelName = "baoqipanel";

    /// <summary>
    /// Empty-star sprite name, the same value written as a literal in the star loops of the Base
    /// and UpStar data methods.
    /// </summary>
    public const string starDefaultIconName = "img_xingyinying";

    public const string bqItemStarIconName = "img_xing1";

    /// <summary>
    /// Effect names used by BackRequestRefreshShow and LoadEffect. They are also the keys of
    /// allEffectObjs, and the instances of uIEffect_2 and uIEffect_3 are moved to x = -150 once
    /// loaded.
    /// </summary>
    public const string uIEffect_1 = "baoqi_hecheng_effect";

    public const string uIEffect_2 = "xiake_shengji_effect";

    public const string uIEffect_3 = "baoqi_shengxing_effect";

    public const string uIEffect_4 = "baoqi_xiangqian_effect";

    /// <summary>
    /// Cached logic instance filled lazily by GetPanelLogic. Code inside this class should go
    /// through that method rather than read this field.
    /// </summary>
    private BaoQiPanelLogic panelLogic;

    /// <summary>
    /// Power widget created by LoadPubPower. SetPower dereferences it, so LoadPubPower must run
    /// first.
    /// </summary>
    private PubPowerData mPubPowerData;

    /// <summary>
    /// Pooled model for mode_tf (ShowMode) and for the last synthetic slot (ShowMode2), each
    /// created on first use and then reused.
    /// </summary>
    private UI3DModel ui3DModel;

    private UI3DModel ui3DModel2;

    /// <summary>
    /// Tip object made by UIMsgReceive.AddNotEnoughTips under none_tf. It is created lazily by
    /// either LoadNoneTip or SettingNoneTip.
    /// </summary>
    private GameObject None_go;

    /// <summary>
    /// The item the right side currently shows. It is set from the first row on list build, from
    /// RefreshPanelDataShow, and after re-sorts in MenuRefreshItemShow and BackRequestRefreshShow.
    /// </summary>
    private BqItemData selectBqItemData;

    private int selectItemId;

    /// <summary>
    /// Level snapshot taken on each item redraw and when auto-upgrade starts.
    /// BackRequestRefreshShow compares the server's new level with it to decide whether a level was
    /// gained.
    /// </summary>
    private int lastLv;

    /// <summary>
    /// Row views in the order of allBqItemData.Values when the list was built. Later refreshes pair
    /// rows and data by index and skip data beyond this count.
    /// </summary>
    private List<BqItemLView> allBqItem;

    /// <summary>
    /// Loaded panel effects keyed by effect name, or by name plus posId when posId &gt; 0. For
    /// example, uIEffect_4 at position 3 is stored under "baoqi_xiangqian_effect3".
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs;

    /// <summary>
    /// Bead effects keyed first by bead position and then by effect name, so each slot keeps its
    /// own instance of each effect.
    /// </summary>
    private Dictionary<int, Dictionary<string, GameObject>> allBeadEffs;

    /// <summary>
    /// Auto-buy flags for level-up and star-up, sent as the fourth element of the request. They are
    /// reset to false by Init and on every tab change.
    /// </summary>
    private bool upLvIsAutoBuy;

    private bool upStarIsAutoBuy;

    private float autoTimer;

    /// <summary>
    /// Seconds between auto level-up requests. It is read on every tick of AutoUpLevelIterator.
    /// </summary>
    private float autoTimeDis = 0.5f;

    /// <summary>
    /// True while auto level-up is running. The coroutine sends a request only while this is true,
    /// and the UpLv redraw uses it to pick between the auto and cancel buttons.
    /// </summary>
    private bool autoIsStart;

    private bool autoIsBuy;

    /// <summary>
    /// Static XLua delegates, one per method of this class. When a delegate is non-null, its method
    /// forwards all arguments to it and returns its result in place of the C# body. Nothing in this
    /// class assigns them.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate395 __Hotfix0_get_GetCurShowPanel;

    private static XLua.__XLua_Gen_Delegate396 __Hotfix0_set_GetCurShowPanel;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_GetSelectBtnId;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LoadMoney;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LoadPubPower;

    private static XLua.__XLua_Gen_Delegate397 __Hotfix0_SetPower;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_InitPanelInfoShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_MenuRefreshItemShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RefreshSortShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_LoadNoneTip;

    private static XLua.__XLua_Gen_Delegate40 __Hotfix0_SettingNoneTip;

    private static XLua.__XLua_Gen_Delegate396 __Hotfix0_SettingShowState;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelState_Base;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelState_UpLv;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelState_UpStar;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelState_FuLing;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelState_Synthetic;

    private static XLua.__XLua_Gen_Delegate398 __Hotfix0_LoadIconShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_TestUIEffect;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_stopCo;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_NotifyItemChange;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RefreshPanelDataShow;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SettingShowData;

    private static XLua.__XLua_Gen_Delegate396 __Hotfix0_SettingPanelDataShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelData_Base;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelData_UpLv;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelData_UpStar;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RefreshUpStarNumShow;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelData_FuLing;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_BqSelectAddItem;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingPanelData_Synthetic;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickModel2;

    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_ListenerAutoUpLevel;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_BackRequestRefreshShow;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_FRESH_RED_POINT;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClosePanel;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ShowMode;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ShowMode2;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SettingBtnEvents;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnClickBtnItem;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RefreshBtnUI;

    private static XLua.__XLua_Gen_Delegate399 __Hotfix0_GetPanelLogic;

    private static XLua.__XLua_Gen_Delegate400 __Hotfix0_SendMsg;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OpenAllAttrPanel;

    private static XLua.__XLua_Gen_Delegate367 __Hotfix0_LoadEffect;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_HidePosBeadEffect;

    private static XLua.__XLua_Gen_Delegate401 __Hotfix0_LoadBeadEffect;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OneKeyDeleteClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_CloseClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_HelpClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ZongAttrClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_XieXiaClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OneKeyXQClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OneKeyHCClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SyntheticClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GouClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_PeiYangClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_AutoPeiYangClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_QuXiaoClick;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpStar3Click;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_AutoBuy3Click;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RightDown2Click;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_RightDown1Click;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;

    /// <summary>
    /// Delegate for the constructor. Unlike the others, it runs after the constructor's own
    /// initialisation instead of replacing it.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    /// <summary>
    /// Current tab. Reading is plain, but the setter also pushes the tab into the logic and
    /// repaints the menu buttons. The right-hand area is not redrawn here; callers do that
    /// separately.
    /// </summary>
    public BqPanelType GetCurShowPanel
    {
        get
        {
            XLua.__XLua_Gen_Delegate395 hotfix = BaoQiPanelView.__Hotfix0_get_GetCurShowPanel;
            if (hotfix != null)
            {
                return hotfix.Invoke(this);
            }
            return this.curShowPanel;
        }
        set
        {
            XLua.__XLua_Gen_Delegate396 hotfix = BaoQiPanelView.__Hotfix0_set_GetCurShowPanel;
            if (hotfix != null)
            {
                hotfix.Invoke(this, value);
                return;
            }
            this.curShowPanel = value;
            // The enum value is used as the button id. Init and OnClickBtnItem cast the ids 131801
            // to 131805 to BqPanelType, so selectBtnId matches a menu button's name.
            this.selectBtnId = (int)this.curShowPanel;
            this.GetPanelLogic().GetCurSelectBtnId = this.selectBtnId;
            this.GetPanelLogic().GetCurShowPanel = value;
            this.RefreshBtnUI();
        }
    }

    public int GetSelectBtnId
    {
        get
        {
            XLua.__XLua_Gen_Delegate55 hotfix = BaoQiPanelView.__Hotfix0_get_GetSelectBtnId;
            if (hotfix != null)
            {
                return hotfix.Invoke(this);
            }
            return this.selectBtnId;
        }
    }

    /// <summary>
    /// Clones moneyInfoPre under moneyParent_tf. Each call adds another copy, and Init calls it
    /// once.
    /// </summary>
    private void LoadMoney()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_LoadMoney;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.moneyInfoPre);
        // Keeps the prefab's name on the clone instead of the "(Clone)" suffix Unity adds on
        // Instantiate.
        gameObject.name = this.moneyInfoPre.name;
        gameObject.transform.SetParent(this.moneyParent_tf, false);
        gameObject.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Creates the power widget and shows 0 at first. It must precede any SetPower call because
    /// SetPower uses mPubPowerData without a null check.
    /// </summary>
    private void LoadPubPower()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_LoadPubPower;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.mPubPowerData = Global.AddWidget<PubPowerData>(this.power_tf, this.PubPower_pref);
        this.SetPower(0L, true);
    }

    /// <summary>
    /// Writes the power value and shows or hides power_tf. When showState is false the value is
    /// still written, so the widget holds it while hidden.
    /// </summary>
    private void SetPower(long powerValue = 0L, bool showState = true)
    {
        XLua.__XLua_Gen_Delegate397 hotfix = BaoQiPanelView.__Hotfix0_SetPower;
        if (hotfix != null)
        {
            hotfix.Invoke(this, powerValue, showState);
            return;
        }
        this.mPubPowerData.SetPower(powerValue, false);
        this.power_tf.gameObject.SetActive(showState);
    }

    /// <summary>
    /// Rebuilds the left list from scratch out of allBqItemData.Values, one cloned row per entry in
    /// enumeration order. The first entry becomes the selection and is announced with
    /// "Bp_RefreshItemState". With an empty dictionary, no row is made and selectBqItemData keeps
    /// whatever it held before.
    /// </summary>
    private void InitPanelInfoShow(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_InitPanelInfoShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        List<BqItemData> list = new List<BqItemData>(this.GetPanelLogic().allBqItemData.Values);
        BaoQiPanelLogic logic = this.GetPanelLogic();
        string str = "初始化页面显示==";
        int count = list.Count;
        logic.MyDebugLog(str + count.ToString());
        // The row list is replaced before the old children are destroyed, so no later refresh can
        // reach a destroyed row.
        this.allBqItem = new List<BqItemLView>();
        NGUITools.DestroyChildren(this.bpItemL_grid.transform);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.bqItemL);
            gameObject.name = this.bqItemL.name;
            gameObject.transform.SetParent(this.bpItemL_grid.transform, false);
            BqItemLView component = gameObject.transform.GetComponent<BqItemLView>();
            component.InitShow(this.GetCurShowPanel, this.left_sv, list[i]);
            this.allBqItem.Add(component);
            if (i == 0)
            {
                this.selectBqItemData = list[0];
                MsgDispatch.SendMsg("Bp_RefreshItemState", list[0].nId);
            }
        }
        // Layout and scroll reset run once after all rows exist, putting the list back at its
        // start.
        this.bpItemL_grid.Reposition();
        this.left_sv.ResetPosition();
    }

    /// <summary>
    /// Refreshes the existing rows for a new tab without creating or destroying any. The logic
    /// re-sorts, the selection is re-fetched by the logic's current item id (kept unchanged when
    /// not found), and then rows are re-initialised by index.
    /// </summary>
    private void MenuRefreshItemShow()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_MenuRefreshItemShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        // Sorting first means the index pairing below follows the new order, so a row may now show
        // a different item than before.
        this.GetPanelLogic().ItemDataSort();
        BqItemData bqItemData = this.GetPanelLogic().GetBqItemData(this.GetPanelLogic().GetCurSelectItemId);
        if (bqItemData != null)
        {
            this.selectBqItemData = bqItemData;
        }
        List<BqItemData> list = new List<BqItemData>(this.GetPanelLogic().allBqItemData.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (i < this.allBqItem.Count)
            {
                this.allBqItem[i].InitShow(this.GetCurShowPanel, this.left_sv, list[i]);
            }
        }
    }

    /// <summary>
    /// Like MenuRefreshItemShow but without sorting or reselecting. Each row is told to refresh its
    /// sort-related display for the entry at the same index.
    /// </summary>
    private void RefreshSortShow()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_RefreshSortShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        List<BqItemData> list = new List<BqItemData>(this.GetPanelLogic().allBqItemData.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (i < this.allBqItem.Count)
            {
                this.allBqItem[i].RefreshSortShow(this.GetCurShowPanel, list[i]);
            }
        }
    }

    /// <summary>
    /// Creates the empty-state tip once and hides it. Later calls do nothing while None_go exists.
    /// </summary>
    private void LoadNoneTip()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_LoadNoneTip;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        if (this.None_go == null)
        {
            this.None_go = UIMsgReceive.instance.AddNotEnoughTips("", this.none_tf, "");
            this.None_go.AFHide();
        }
    }

    /// <summary>
    /// Shows tipStr in the empty-state tip or hides the tip. When hiding, the text is cleared to ""
    /// whatever tipStr holds, and the tip object is created here if LoadNoneTip has not run.
    /// </summary>
    private void SettingNoneTip(string tipStr = "", bool showState = false)
    {
        XLua.__XLua_Gen_Delegate40 hotfix = BaoQiPanelView.__Hotfix0_SettingNoneTip;
        if (hotfix != null)
        {
            hotfix.Invoke(this, tipStr, showState);
            return;
        }
        if (this.None_go == null)
        {
            this.None_go = UIMsgReceive.instance.AddNotEnoughTips(tipStr, this.none_tf, "");
        }
        NotEnoughTipsData component = this.None_go.transform.GetComponent<NotEnoughTipsData>();
        if (!showState)
        {
            if (component != null)
            {
                component.SetTips("", "");
            }
        }
        else if (component != null)
        {
            component.SetTips(tipStr, "");
        }
        this.None_go.SetActive(showState);
    }

    /// <summary>
    /// Full redraw of the right side for a tab. Every tab-specific widget is hidden first, so no
    /// widget from the previous tab stays visible, and then the tab's own state method shows what
    /// it needs. mode_tf is not in the reset list, so each state method sets it itself.
    /// </summary>
    private void SettingShowState(BqPanelType panelType)
    {
        XLua.__XLua_Gen_Delegate396 hotfix = BaoQiPanelView.__Hotfix0_SettingShowState;
        if (hotfix != null)
        {
            hotfix.Invoke(this, panelType);
            return;
        }
        this.power_tf.gameObject.AFHide();
        this.rightTopBtn_go.AFHide();
        this.middleBg_go.AFHide();
        this.xieXia_go.AFHide();
        this.oneKeyXQ_go.AFHide();
        this.oneKeyHC_go.AFHide();
        this.oneKeyDelete_go.AFHide();
        this.syntheticBtn_go.AFHide();
        this.rightDown1_go.AFHide();
        this.rightDown2_go.AFHide();
        this.rightBg_spr.gameObject.AFHide();
        this.SettingNoneTip("", false);
        this.basePanel_go.AFHide();
        this.upLvPanel_go.AFHide();
        this.upStarPanel_go.AFHide();
        this.fuLingPanel_go.AFHide();
        this.fuLing_go.AFHide();
        this.middleSynthetic_tf.gameObject.AFHide();
        switch (panelType)
        {
            case BqPanelType.BaoQi_Base:
                this.SettingPanelState_Base();
                break;
            case BqPanelType.BaoQi_UpLevel:
                this.SettingPanelState_UpLv();
                break;
            case BqPanelType.BaoQi_UpStar:
                this.SettingPanelState_UpStar();
                break;
            case BqPanelType.BaoQi_FuLing:
                this.SettingPanelState_FuLing();
                break;
            case BqPanelType.BaoQi_Synthetic:
                this.SettingPanelState_Synthetic();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Base tab state. An item with activeIs &lt;= 0 gets the synthetic preview (cost items, model
    /// and synthetic button) instead of the stats, with the power hidden and the model cleared. An
    /// active item gets the model, the wear button and the stats panel. SettingPanelData_Base runs
    /// in both cases.
    /// </summary>
    private void SettingPanelState_Base()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelState_Base;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        // Shows the item's nCe as power. The inactive branch below overrides this with 0 and hides
        // it.
        this.SetPower(this.selectBqItemData.dataItem.nCe, true);
        this.rightTopBtn_go.AFShow();
        this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos1_tf, false);
        this.rightTopBtn_go.transform.localPosition = Vector3.zero;
        this.rightBg_spr.gameObject.AFShow();
        if (this.selectBqItemData != null)
        {
            TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
            if (this.selectBqItemData.activeIs <= 0)
            {
                this.GetPanelLogic().MyDebugLog("点击Item刷新显示==" + this.selectBqItemData.nId);
                this.SetPower(0L, false);
                // Moves the top-right button to the second anchor, which OpenAllAttrPanel later
                // detects by its child count.
                this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos2_tf, false);
                this.rightTopBtn_go.transform.localPosition = Vector3.zero;
                this.middleBg_go.AFHide();
                this.mode_tf.gameObject.AFHide();
                // -999 is a sentinel that no model id is equal to, so the next ShowMode call with
                // a real id loads the model again.
                this.GetPanelLogic().GetCurShowModeId = -999;
                this.xieXia_go.AFHide();
                this.rightBg_spr.gameObject.AFHide();
                this.basePanel_go.AFHide();
                this.middleSynthetic_tf.gameObject.AFShow();
                this.syntheticBtn_go.AFShow();
                this.SettingPanelData_Synthetic();
            }
            else
            {
                this.middleBg_go.AFShow();
                this.xieXia_go.AFShow();
                this.mode_tf.gameObject.AFShow();
                this.ShowMode(treasureWareFusionDB._baoqi_model);
                this.basePanel_go.AFShow();
            }
        }
        this.SettingPanelData_Base();
    }

    /// <summary>
    /// UpLv tab state. The model and the background are always shown. An inactive item gets 0 power
    /// and the "BaoQiPanel_Tip_20" tip, while an active item gets the upgrade panel with the
    /// auto-buy checkbox restored from upLvIsAutoBuy. SettingPanelData_UpLv then fills values and
    /// may swap the auto and cancel buttons.
    /// </summary>
    private void SettingPanelState_UpLv()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelState_UpLv;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
        this.mode_tf.gameObject.AFShow();
        this.ShowMode(treasureWareFusionDB._baoqi_model);
        this.rightTopBtn_go.AFShow();
        this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos1_tf, false);
        this.rightTopBtn_go.transform.localPosition = Vector3.zero;
        this.middleBg_go.AFShow();
        this.rightBg_spr.gameObject.AFShow();
        if (this.selectBqItemData != null)
        {
            if (this.selectBqItemData.activeIs <= 0)
            {
                this.SetPower(0L, true);
                this.xieXia_go.AFHide();
                // For an inactive item upLvPanel_go stays hidden from the reset in
                // SettingShowState, so only the tip is visible.
                this.SettingNoneTip(Global.GetTip("BaoQiPanel_Tip_20"), true);
            }
            else
            {
                this.SetPower(this.selectBqItemData.dataItem.nCe, true);
                this.xieXia_go.AFShow();
                this.SettingNoneTip("", false);
                this.upLvPanel_go.AFShow();
                this.gou_spr.gameObject.SetActive(this.upLvIsAutoBuy);
                this.quXiao_go.AFHide();
                this.autoPeiYang_go.AFShow();
                this.peiYang_go.AFShow();
            }
        }
        this.SettingPanelData_UpLv();
    }

    /// <summary>
    /// UpStar tab state. It mirrors the UpLv state: the model and the background are always shown,
    /// an inactive item gets the tip and an explicitly hidden panel, and an active item gets the
    /// star panel with its auto-buy checkbox restored.
    /// </summary>
    private void SettingPanelState_UpStar()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelState_UpStar;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
        this.rightTopBtn_go.AFShow();
        this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos1_tf, false);
        this.rightTopBtn_go.transform.localPosition = Vector3.zero;
        this.middleBg_go.AFShow();
        this.mode_tf.gameObject.AFShow();
        this.ShowMode(treasureWareFusionDB._baoqi_model);
        this.rightBg_spr.gameObject.AFShow();
        if (this.selectBqItemData != null)
        {
            if (this.selectBqItemData.activeIs <= 0)
            {
                this.SetPower(0L, true);
                this.xieXia_go.AFHide();
                this.SettingNoneTip(Global.GetTip("BaoQiPanel_Tip_20"), true);
                this.upStarPanel_go.AFHide();
            }
            else
            {
                this.SetPower(this.selectBqItemData.dataItem.nCe, true);
                this.xieXia_go.AFShow();
                this.SettingNoneTip("", false);
                this.upStarPanel_go.AFShow();
                this.autoBuyGou3_spr.gameObject.SetActive(this.upStarIsAutoBuy);
            }
        }
        this.SettingPanelData_UpStar();
    }

    /// <summary>
    /// FuLing tab state. The model is removed and every slot widget is blanked (add buttons, red
    /// points, icons, textures, quality labels and backgrounds). All cached bead effects are
    /// hidden, so SettingPanelData_FuLing only has to show what each filled slot needs.
    /// </summary>
    private void SettingPanelState_FuLing()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelState_FuLing;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.mode_tf.gameObject.AFHide();
        this.GetPanelLogic().GetCurShowModeId = -999;
        this.SetPower(this.selectBqItemData.dataItem.nCe, true);
        this.rightTopBtn_go.AFShow();
        this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos1_tf, false);
        this.rightTopBtn_go.transform.localPosition = Vector3.zero;
        this.fuLing_go.AFShow();
        this.jianTou4_spr.gameObject.AFHide();
        this.attrInit4_1_lbl.text = "";
        this.attrInit4_2_lbl.text = "";
        this.attr4_1_lbl.text = "";
        this.attr4_2_lbl.text = "";
        this.oneKeyXQ_go.AFShow();
        this.oneKeyXqBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanSpilitOrBestQuality(this.selectBqItemData));
        this.oneKeyDelete_go.AFShow();
        this.rightBg_spr.gameObject.AFShow();
        this.fuLingPanel_go.AFHide();
        for (int i = 0; i < this.fuLingAddBtns.Count; i++)
        {
            this.fuLingAddBtns[i].AFHide();
        }
        for (int j = 0; j < this.fuLingRps.Count; j++)
        {
            this.fuLingRps[j].gameObject.AFHide();
        }
        for (int k = 0; k < this.fuLingItemIcons.Count; k++)
        {
            // Clearing spriteName as well as hiding keeps a slot that is now empty from showing
            // the previous bead's icon once re-shown.
            this.fuLingItemIcons[k].spriteName = "";
            this.fuLingItemIcons[k].gameObject.AFHide();
        }
        for (int l = 0; l < this.fuLingItemIconTexs.Count; l++)
        {
            this.fuLingItemIconTexs[l].gameObject.AFHide();
        }
        for (int m = 0; m < this.fuLingItemQualityLabs.Count; m++)
        {
            this.fuLingItemQualityLabs[m].text = "";
            this.fuLingItemQualityLabs[m].gameObject.AFHide();
        }
        for (int n = 0; n < this.fuLingItemQualityBgs.Count; n++)
        {
            this.fuLingItemQualityBgs[n].AFHide();
        }
        this.HidePosBeadEffect();
        this.SettingPanelData_FuLing();
    }

    /// <summary>
    /// Synthetic tab state. The model under mode_tf is dropped, the power is written but hidden,
    /// the top-right button moves to the second anchor, and the synthetic preview plus both bottom
    /// buttons are shown before the data pass.
    /// </summary>
    private void SettingPanelState_Synthetic()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelState_Synthetic;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.mode_tf.gameObject.AFHide();
        this.GetPanelLogic().GetCurShowModeId = -999;
        this.SetPower(this.selectBqItemData.dataItem.nCe, false);
        this.rightTopBtn_go.AFShow();
        this.rightTopBtn_go.transform.SetParent(this.rightTopBtnPos2_tf, false);
        this.rightTopBtn_go.transform.localPosition = Vector3.zero;
        this.middleSynthetic_tf.gameObject.AFShow();
        this.syntheticBtn_go.AFShow();
        this.rightDown1_go.AFShow();
        this.rightDown2_go.AFShow();
        this.SettingPanelData_Synthetic();
    }

    /// <summary>
    /// Puts an icon into spriteIcon when the sprite's atlas has a sprite named nameIcon, and hides
    /// texIcon. Otherwise it loads the texture from AssetsManager.data_GoodIconPath + nameIcon into
    /// texIcon (only when loadIs is true) and shows it, clears the sprite name, and hides the
    /// sprite object only when hideIconIs is true. With loadIs false, whatever texture texIcon
    /// already holds stays in place.
    /// </summary>
    private void LoadIconShow(string nameIcon, UISprite spriteIcon, UITexture texIcon = null, bool hideIconIs = false, bool loadIs = true)
    {
        XLua.__XLua_Gen_Delegate398 hotfix = BaoQiPanelView.__Hotfix0_LoadIconShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this, nameIcon, spriteIcon, texIcon, hideIconIs, loadIs);
            return;
        }
        if (spriteIcon.atlas != null && spriteIcon.atlas.GetSprite(nameIcon) != null)
        {
            spriteIcon.spriteName = nameIcon;
            spriteIcon.gameObject.AFShow();
            if (texIcon != null)
            {
                texIcon.gameObject.AFHide();
            }
        }
        else
        {
            if (texIcon != null)
            {
                if (loadIs)
                {
                    UITextureParam uITextureParam = new UITextureParam(texIcon.gameObject);
                    uITextureParam.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
                    uITextureParam.texture = texIcon;
                    UITextureManager.Instance.LoadTexture(uITextureParam, true);
                }
                texIcon.gameObject.AFShow();
            }
            spriteIcon.spriteName = "";
            if (hideIconIs)
            {
                spriteIcon.gameObject.AFHide();
            }
        }
    }

    /// <summary>
    /// Binds each button's click to its handler. Assigning onClick replaces any earlier delegate,
    /// so calling this again does not add duplicate handlers.
    /// </summary>
    private void AddUIListeners()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_AddUIListeners;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
        UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
        UIEventListener.Get(this.zongAttr_go).onClick = new UIEventListener.VoidDelegate(this.ZongAttrClick);
        UIEventListener.Get(this.xieXia_go).onClick = new UIEventListener.VoidDelegate(this.XieXiaClick);
        UIEventListener.Get(this.oneKeyXQ_go).onClick = new UIEventListener.VoidDelegate(this.OneKeyXQClick);
        UIEventListener.Get(this.oneKeyHC_go).onClick = new UIEventListener.VoidDelegate(this.OneKeyHCClick);
        UIEventListener.Get(this.oneKeyDelete_go).onClick = new UIEventListener.VoidDelegate(this.OneKeyDeleteClick);
        UIEventListener.Get(this.synthetic_go).onClick = new UIEventListener.VoidDelegate(this.SyntheticClick);
        UIEventListener.Get(this.gou_go).onClick = new UIEventListener.VoidDelegate(this.GouClick);
        UIEventListener.Get(this.peiYang_go).onClick = new UIEventListener.VoidDelegate(this.PeiYangClick);
        UIEventListener.Get(this.autoPeiYang_go).onClick = new UIEventListener.VoidDelegate(this.AutoPeiYangClick);
        UIEventListener.Get(this.quXiao_go).onClick = new UIEventListener.VoidDelegate(this.QuXiaoClick);
        UIEventListener.Get(this.upStar3_go).onClick = new UIEventListener.VoidDelegate(this.UpStar3Click);
        UIEventListener.Get(this.autoBuy3_go).onClick = new UIEventListener.VoidDelegate(this.AutoBuy3Click);
        UIEventListener.Get(this.rightDown2_go).onClick = new UIEventListener.VoidDelegate(this.RightDown2Click);
        UIEventListener.Get(this.rightDown1_go).onClick = new UIEventListener.VoidDelegate(this.RightDown1Click);
    }

    /// <summary>
    /// Registers the message handlers under both numeric and string keys. RemoveListeners removes
    /// the same pairs, and the fresh Action objects it builds compare equal to the ones added here
    /// because delegate equality is based on target and method.
    /// </summary>
    private void AddListeners()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_AddListeners;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        MsgDispatch.AddListener(175, new Action<object>(this.NotifyItemChange));
        MsgDispatch.AddListener(1000003, new Action<object>(this.NotifyItemChange));
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
        MsgDispatch.AddListener("Bp_StopCo", new Action<object>(this.stopCo));
        MsgDispatch.AddListener("BqInitPanelShow", new Action<object>(this.InitPanelInfoShow));
        MsgDispatch.AddListener("BqRefreshRequestShow", new Action<object>(this.BackRequestRefreshShow));
        MsgDispatch.AddListener("BqRefreshItemInfoShow", new Action<object>(this.RefreshPanelDataShow));
        MsgDispatch.AddListener("BqOpenAllAttrPanel", new Action<object>(this.OpenAllAttrPanel));
    }

    private void RemoveListeners()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_RemoveListeners;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        MsgDispatch.RemoveListener(175, new Action<object>(this.NotifyItemChange));
        MsgDispatch.RemoveListener(1000003, new Action<object>(this.NotifyItemChange));
        MsgDispatch.RemoveListener("Bp_StopCo", new Action<object>(this.stopCo));
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
        MsgDispatch.RemoveListener("BqInitPanelShow", new Action<object>(this.InitPanelInfoShow));
        MsgDispatch.RemoveListener("BqRefreshRequestShow", new Action<object>(this.BackRequestRefreshShow));
        MsgDispatch.RemoveListener("BqRefreshItemInfoShow", new Action<object>(this.RefreshPanelDataShow));
        MsgDispatch.RemoveListener("BqOpenAllAttrPanel", new Action<object>(this.OpenAllAttrPanel));
    }

    /// <summary>
    /// Listeners are registered here, before Init, so messages sent during Init's request already
    /// find their handlers.
    /// </summary>
    private void Awake()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_Awake;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_OnDestroy;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.RemoveListeners();
    }

    /// <summary>
    /// Without a delegate this method does nothing.
    /// </summary>
    private void TestUIEffect()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_TestUIEffect;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
    }

    /// <summary>
    /// Panel entry point. The logic state is reset and the sheet data is loaded before anything
    /// else reads it, the auto flags are cleared, the fixed widgets are loaded, and the menu and
    /// red points are prepared. The tab is then chosen and request 100 is sent. The list and the
    /// detail area are drawn later, when the registered listeners receive their messages. Any
    /// exception in the tab or request part is swallowed.
    /// </summary>
    public override void Init(object param)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_Init;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        this.GetPanelLogic().InitSaveData();
        this.GetPanelLogic().InitReadExcelData();
        this.upLvIsAutoBuy = false;
        this.upStarIsAutoBuy = false;
        this.autoIsStart = false;
        this.GetPanelLogic().GetCurShowModeId = -999;
        this.LoadMoney();
        this.LoadPubPower();
        this.LoadNoneTip();
        this.SettingBtnEvents();
        this.FRESH_RED_POINT(null);
        try
        {
            // Base is set first, so an absent or invalid parameter still leaves a valid tab. For
            // example, "42" fails the range check and Base stays, while "131802" is cast to
            // BqPanelType.
            this.GetCurShowPanel = BqPanelType.BaoQi_Base;
            if (param != null)
            {
                int panelId;
                if (int.TryParse(param.ToString(), out panelId) && panelId >= 131801 && panelId <= 131805)
                {
                    this.GetCurShowPanel = (BqPanelType)panelId;
                }
            }
            this.GetPanelLogic().InitPanelData();
            this.SendMsg(new object[]
            {
                100
            });
        }
        catch
        {
        }
    }

    /// <summary>
    /// Handler for "Bp_StopCo". It clears autoIsStart and stops the coroutine, but co keeps its old
    /// handle until AutoPeiYangClick replaces it.
    /// </summary>
    private void stopCo(object param)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_stopCo;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        this.autoIsStart = false;
        if (this.co != null)
        {
            base.StopCoroutine(this.co);
        }
    }

    /// <summary>
    /// Handler for item-count changes. It recomputes the cost labels and red points of whichever
    /// buttons are active, without rebuilding any panel. Each section is gated by the button's
    /// activeSelf, so hidden tabs are left untouched. The fee format is "id;fee", and the label
    /// uses "BaoQiPanel_Tip_32" when the money is enough and "BaoQiPanel_Tip_33" when it is not.
    /// </summary>
    private void NotifyItemChange(object param)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_NotifyItemChange;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        if (this.selectBqItemData != null)
        {
            if (this.syntheticBtn_go.activeSelf)
            {
                TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
                treasureWareFusionDB._consumeId.Split(new char[]
                {
                    '|'
                });
                this.syntheticBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanSynthetic(this.selectBqItemData));
                string[] array = treasureWareFusionDB._handing_fee.Split(new char[]
                {
                    ';'
                });
                int gID;
                int fee;
                if (int.TryParse(array[0], out gID) && int.TryParse(array[1], out fee))
                {
                    if (this.GetPanelLogic().MoneyIsEnough(gID, fee))
                    {
                        this.costNum_lbl.text = Global.GetTip("BaoQiPanel_Tip_32", new object[]
                        {
                            fee
                        });
                    }
                    else
                    {
                        this.costNum_lbl.text = Global.GetTip("BaoQiPanel_Tip_33", new object[]
                        {
                            fee
                        });
                    }
                }
            }
            // Level rows are keyed nId * 100 + nLevel; for example, item 12 at level 5 reads row
            // 1205. Its _consume1 is "itemId;count", and the red point lights when the bag holds
            // at least that count.
            if (this.selectBqItemData.activeIs > 0)
            {
                TreasureWareFusionDB treasureWareFusionDB2 = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
                if (this.selectBqItemData.dataItem.nLevel < treasureWareFusionDB2._max_level)
                {
                    string[] array2 = this.GetPanelLogic().GetTreasureWareLevelDB(this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nLevel)._consume1.Split(new char[]
                    {
                        ';'
                    });
                    int item;
                    int needNum;
                    if (int.TryParse(array2[0], out item) && int.TryParse(array2[1], out needNum))
                    {
                        int itemNum = InterItemDef.GetItemNum(item);
                        if (this.peiYang_go.activeSelf)
                        {
                            this.peiYangBtnRp_spr.gameObject.SetActive(itemNum >= needNum);
                        }
                        if (this.autoPeiYang_go.activeSelf)
                        {
                            this.autoPeiYangBtnRp_spr.gameObject.SetActive(itemNum >= needNum);
                        }
                    }
                }
            }
            // For stars, the current row (nId * 100 + nStar) only supplies _next_id. The next
            // row's _consume1 gives the material and its count, and its _consume2 gives the number
            // of copies of the item itself (compared with dataItem.nNum). Both must be met for the
            // red point.
            if (this.selectBqItemData.activeIs > 0)
            {
                TreasureWareFusionDB treasureWareFusionDB3 = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
                if (this.selectBqItemData.dataItem.nStar < treasureWareFusionDB3._max_star)
                {
                    TreasureWareStarDB treasureWareStarDB = this.GetPanelLogic().GetTreasureWareStarDB(this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nStar);
                    if (treasureWareStarDB._next_id > 0)
                    {
                        TreasureWareStarDB treasureWareStarDB2 = this.GetPanelLogic().GetTreasureWareStarDB(treasureWareStarDB._next_id);
                        string[] array3 = treasureWareStarDB2._consume1.Split(new char[]
                        {
                            ';'
                        });
                        int item2;
                        int needNum;
                        if (int.TryParse(array3[0], out item2) && int.TryParse(array3[1], out needNum))
                        {
                            string[] array4 = treasureWareStarDB2._consume2.Split(new char[]
                            {
                                ';'
                            });
                            int gID2;
                            int needSelfNum;
                            if (int.TryParse(array4[0], out gID2) && int.TryParse(array4[1], out needSelfNum))
                            {
                                bool active = InterItemDef.GetItemNum(item2) >= needNum && this.selectBqItemData.dataItem.nNum >= needSelfNum;
                                if (this.upStar3_go.activeSelf)
                                {
                                    this.upStarBtnRp_spr.gameObject.SetActive(active);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Runs even with no selection, because RefreshUpStarNumShow checks selectBqItemData
        // itself.
        this.RefreshUpStarNumShow();
    }

    /// <summary>
    /// Selects the item with the given id and redraws the current tab through SettingShowState. Ids
    /// that do not parse or are not in allBqItemData leave everything unchanged. lastLv is
    /// refreshed here, which resets the baseline BackRequestRefreshShow uses to detect a level
    /// gain.
    /// </summary>
    private void RefreshPanelDataShow(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_RefreshPanelDataShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        int nId;
        if (int.TryParse(param.ToString(), out nId) && this.GetPanelLogic().allBqItemData.ContainsKey(nId))
        {
            this.selectBqItemData = this.GetPanelLogic().allBqItemData[nId];
            this.lastLv = this.selectBqItemData.dataItem.nLevel;
            this.GetPanelLogic().GetCurSelectItemId = this.selectBqItemData.nId;
            this.SettingShowState(this.GetCurShowPanel);
        }
    }

    public void SettingShowData(object param)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_SettingShowData;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        try
        {
            int panelId;
            if (int.TryParse(param.ToString(), out panelId))
            {
                switch ((BqPanelType)panelId)
                {
                    case BqPanelType.BaoQi_Base:
                        break;
                    case BqPanelType.BaoQi_UpLevel:
                        break;
                    case BqPanelType.BaoQi_UpStar:
                        break;
                    case BqPanelType.BaoQi_FuLing:
                        break;
                    case BqPanelType.BaoQi_Synthetic:
                        break;
                    default:
                        return;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills only the data half of a tab through its SettingPanelData_* method, skipping the widget
    /// reset and show/hide work that SettingShowState does.
    /// </summary>
    private void SettingPanelDataShow(BqPanelType panelType)
    {
        XLua.__XLua_Gen_Delegate396 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelDataShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this, panelType);
            return;
        }
        switch (panelType)
        {
            case BqPanelType.BaoQi_Base:
                this.SettingPanelData_Base();
                break;
            case BqPanelType.BaoQi_UpLevel:
                this.SettingPanelData_UpLv();
                break;
            case BqPanelType.BaoQi_UpStar:
                this.SettingPanelData_UpStar();
                break;
            case BqPanelType.BaoQi_FuLing:
                this.SettingPanelData_FuLing();
                break;
            case BqPanelType.BaoQi_Synthetic:
                this.SettingPanelData_Synthetic();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Base tab data: title, level, stars, sorted attribute rows, skill name, icon and description,
    /// and the label of the wear button. Attribute rows reuse the grid's existing children in order
    /// and clone bqAttrR only for extra rows. Children beyond the needed count stay hidden from the
    /// first loop.
    /// </summary>
    private void SettingPanelData_Base()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelData_Base;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.titleR_lbl.text = Global.GetTip("P&B_Q_B_P&2");
        this.lvValueR1_lbl.text = Global.GetTip("BaoQiPanel_Tip_8", new object[]
        {
            this.selectBqItemData.dataItem.nLevel
        });
        int childCount = this.xingR1_grid.transform.childCount;
        // GetStarShowNum turns nStar into a number of lit stars. For example, a result of 3 on a
        // five-child grid paints children 0 to 2 with starIconLevelName and children 3 and 4 with
        // the empty-star sprite.
        int starShowNum = this.GetPanelLogic().GetStarShowNum(this.selectBqItemData.dataItem.nStar);
        string starIconLevelName = this.GetPanelLogic().GetStarIconLevelName(this.selectBqItemData.dataItem.nStar, false);
        for (int i = 0; i < childCount; i++)
        {
            UISprite component = this.xingR1_grid.transform.GetChild(i).GetComponent<UISprite>();
            if (i < starShowNum)
            {
                component.spriteName = starIconLevelName;
            }
            else
            {
                component.spriteName = "img_xingyinying";
            }
        }
        // Star rows are keyed nId * 100 + nStar; for example, item 7 at star 2 reads row 702. Its
        // _skill_level picks the skill entry shown below.
        int starId = this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nStar;
        TreasureWareStarDB treasureWareStarDB = this.GetPanelLogic().GetTreasureWareStarDB(starId);
        List<GameObject> list = new List<GameObject>();
        int childCount2 = this.bqAttrR1_grid.transform.childCount;
        for (int j = 0; j < childCount2; j++)
        {
            GameObject gameObject = this.bqAttrR1_grid.transform.GetChild(j).gameObject;
            gameObject.AFHide();
            list.Add(gameObject);
        }
        List<AttrSortShow> list2 = new List<AttrSortShow>();
        for (int k = 0; k < this.selectBqItemData.dataItem.attributeList.Count; k++)
        {
            TreasureWare.sAttribute sAttribute = this.selectBqItemData.dataItem.attributeList[k];
            list2.Add(this.GetPanelLogic().GetAttrSortShow(sAttribute.key, sAttribute.value));
        }
        // Rows are shown in ascending attrSort order, whatever order the item's attributeList has.
        list2.Sort((AttrSortShow data1, AttrSortShow data2) => data1.attrSort.CompareTo(data2.attrSort));
        for (int l = 0; l < list2.Count; l++)
        {
            GameObject gameObject2;
            if (l < list.Count)
            {
                gameObject2 = list[l];
                gameObject2.AFShow();
            }
            else
            {
                gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.bqAttrR);
                gameObject2.name = this.bqAttrR.name;
                gameObject2.transform.SetParent(this.bqAttrR1_grid.transform, false);
            }
            gameObject2.transform.GetComponent<BqAttrRView>().InitShow(list2[l].attrId, list2[l].attrValue);
        }
        this.bqAttrR1_grid.Reposition();
        this.baseAttr1_sv.ResetPosition();
        this.skillNameR1_lbl.text = "";
        this.skillDesc1_lbl.text = "";
        TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
        bufftriggerDB bufftriggerDB = this.GetPanelLogic().GetBufftriggerDB(treasureWareFusionDB._skill_Id, treasureWareStarDB._skill_level);
        if (bufftriggerDB != null)
        {
            this.skillNameR1_lbl.text = Global.GetTip("BaoQiPanel_Tip_1", new object[]
            {
                bufftriggerDB._name,
                this.selectBqItemData.dataItem.nSkillLv
            });
            this.LoadIconShow(bufftriggerDB._icon, this.skillIcon1_spr, this.skillIcon1_tex, true, true);
            this.skillDesc1_lbl.text = Global.GetBuffDesc(treasureWareFusionDB._skill_Id, bufftriggerDB._desc);
            string nextSkillDesc = "";
            // The next-level description falls back to the current one when the next skill level
            // has no entry or an empty text. Both are passed to GetBuffDescAddAttrValue to build
            // the final text.
            bufftriggerDB bufftriggerDB2 = this.GetPanelLogic().GetBufftriggerDB(treasureWareFusionDB._skill_Id, treasureWareStarDB._skill_level + 1);
            if (bufftriggerDB2 != null)
            {
                nextSkillDesc = bufftriggerDB2._desc;
            }
            if (string.IsNullOrEmpty(nextSkillDesc))
            {
                nextSkillDesc = bufftriggerDB._desc;
            }
            this.skillDesc1_lbl.text = this.GetPanelLogic().GetBuffDescAddAttrValue(treasureWareFusionDB._skill_Id, this.skillDesc1_lbl.text, bufftriggerDB._desc, nextSkillDesc, true);
        }
        // An item with nWear <= 0 gets the "BaoQiPanel_Tip_19" label and others get
        // "BaoQiPanel_Tip_18". XieXiaClick uses the same test to choose request 6 or 7.
        if (this.selectBqItemData.dataItem.nWear <= 0)
        {
            this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_19");
        }
        else
        {
            this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_18");
        }
    }

    /// <summary>
    /// UpLv tab data for an active item: level label, attribute rows, cost item, money fee, and the
    /// auto or cancel buttons. The wear label is set for any non-null selection. At max level the
    /// cost block is replaced by the max marker and auto-upgrade is switched off.
    /// </summary>
    private void SettingPanelData_UpLv()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelData_UpLv;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.titleR_lbl.text = Global.GetTip("P&B_Q_U_L_P&2");
        if (this.selectBqItemData != null)
        {
            if (this.selectBqItemData.activeIs > 0)
            {
                this.rightLevel2_lbl.text = Global.GetTip("BaoQiPanel_Tip_8", new object[]
                {
                    1
                });
                this.GetPanelLogic().MyDebugLog("刷新升级数据==111");
                int gID = 0;
                UtilItemParam utilItemParam = new UtilItemParam();
                utilItemParam.mZipNum = 0L;
                if (this.selectBqItemData != null)
                {
                    this.rightLevel2_lbl.text = Global.GetTip("BaoQiPanel_Tip_8", new object[]
                    {
                        this.selectBqItemData.dataItem.nLevel
                    });
                    int nId = this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nLevel;
                    TreasureWareLevelDB treasureWareLevelDB = this.GetPanelLogic().GetTreasureWareLevelDB(nId);
                    List<GameObject> list = new List<GameObject>();
                    int childCount = this.bqUpLvlItem2_grid.transform.childCount;
                    for (int i = 0; i < childCount; i++)
                    {
                        GameObject gameObject = this.bqUpLvlItem2_grid.transform.GetChild(i).gameObject;
                        gameObject.AFHide();
                        list.Add(gameObject);
                    }
                    // Current values come from attrLvList. A later entry with the same key
                    // overwrites an earlier one instead of adding to it.
                    Dictionary<int, float> dictionary = new Dictionary<int, float>();
                    for (int j = 0; j < this.selectBqItemData.dataItem.attrLvList.Count; j++)
                    {
                        TreasureWare.sAttribute sAttribute = this.selectBqItemData.dataItem.attrLvList[j];
                        if (dictionary.ContainsKey(sAttribute.key))
                        {
                            dictionary[sAttribute.key] = (float)sAttribute.value;
                        }
                        else
                        {
                            dictionary.Add(sAttribute.key, (float)sAttribute.value);
                        }
                    }
                    List<AttrSortShow> list2 = new List<AttrSortShow>();
                    string[] array = null;
                    // The attribute ids to list come from the current level row while a next level
                    // exists and IsMaxLevel is false, and from the previous row otherwise. For
                    // example, item 7 at its last level 10 reads row 709. Only the id before ';'
                    // is used, and its value comes from the item's own attributes, or 0 when
                    // missing.
                    if (treasureWareLevelDB._next_id > 0 && !this.GetPanelLogic().IsMaxLevel(this.selectBqItemData))
                    {
                        array = treasureWareLevelDB._attributes.Split(new char[]
                        {
                            '|'
                        });
                    }
                    else
                    {
                        int nId2 = this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nLevel - 1;
                        TreasureWareLevelDB treasureWareLevelDB2 = this.GetPanelLogic().GetTreasureWareLevelDB(nId2);
                        if (treasureWareLevelDB2 != null)
                        {
                            array = treasureWareLevelDB2._attributes.Split(new char[]
                            {
                                '|'
                            });
                        }
                    }
                    if (array != null)
                    {
                        for (int k = 0; k < array.Length; k++)
                        {
                            int attrId;
                            if (int.TryParse(array[k].Split(new char[]
                            {
                                ';'
                            })[0], out attrId))
                            {
                                float attrValue = 0f;
                                if (dictionary.ContainsKey(attrId))
                                {
                                    attrValue = dictionary[attrId];
                                }
                                list2.Add(this.GetPanelLogic().GetAttrSortShow(attrId, attrValue));
                            }
                        }
                    }
                    list2.Sort((AttrSortShow data1, AttrSortShow data2) => data1.attrSort.CompareTo(data2.attrSort));
                    for (int l = 0; l < list2.Count; l++)
                    {
                        GameObject gameObject2;
                        if (l < list.Count)
                        {
                            gameObject2 = list[l];
                            gameObject2.AFShow();
                        }
                        else
                        {
                            gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.bqUpLvAttrItem);
                            gameObject2.name = this.bqUpLvAttrItem.name;
                            gameObject2.transform.SetParent(this.bqUpLvlItem2_grid.transform, false);
                        }
                        // The float value is truncated to long for the row view, along with the
                        // level row and item data it may need.
                        gameObject2.transform.GetComponent<BqUpLvAttrItemView>().InitShow(list2[l].attrId, (long)list2[l].attrValue, treasureWareLevelDB, this.selectBqItemData);
                    }
                    this.bqUpLvlItem2_grid.Reposition();
                    this.bqUpLvlItem2_sv.ResetPosition();
                    // The same condition as above decides whether a cost can be shown.
                    if (treasureWareLevelDB._next_id > 0 && !this.GetPanelLogic().IsMaxLevel(this.selectBqItemData))
                    {
                        NGUITools.DestroyChildren(this.rightItem_tf);
                        this.upLvInfo2_go.AFShow();
                        this.maxUpLv2_spr.gameObject.AFHide();
                        string[] array2 = treasureWareLevelDB._consume1.Split(new char[]
                        {
                            ';'
                        });
                        int itemId;
                        int zipNum;
                        if (int.TryParse(array2[0], out itemId) && int.TryParse(array2[1], out zipNum))
                        {
                            gID = itemId;
                            utilItemParam.mZipNum = (long)zipNum;
                            int itemNum = InterItemDef.GetItemNum(gID);
                        }
                        string[] array3 = treasureWareLevelDB._handing_fee.Split(new char[]
                        {
                            ';'
                        });
                        int gID2;
                        int fee;
                        if (int.TryParse(array3[0], out gID2) && int.TryParse(array3[1], out fee))
                        {
                            // The fee's currency id doubles as the icon name for the cost icon.
                            this.LoadIconShow(gID2.ToString(), this.costGlod_spr, this.costGlod_tex, false, true);
                            if (this.GetPanelLogic().MoneyIsEnough(gID2, fee))
                            {
                                this.costGold_lbl.text = Global.GetTip("BaoQiPanel_Tip_32", new object[]
                                {
                                    fee
                                });
                            }
                            else
                            {
                                this.costGold_lbl.text = Global.GetTip("BaoQiPanel_Tip_33", new object[]
                                {
                                    fee
                                });
                            }
                        }
                        utilItemParam.mParent = this.rightItem_tf;
                        utilItemParam.mTypeID = gID;
                        utilItemParam.freshNum = true;
                        utilItemParam.ShowNumInBag = true;
                        if (InterItemDef.IsSpiritEquip(gID))
                        {
                            InterItem mItem = new InterItem
                            {
                                mTypeID = gID,
                                mPurifyLevel = 0
                            };
                            utilItemParam.mItem = mItem;
                        }
                        // Reuses the one cost view when it exists. Otherwise BUILDPUBLICITEM is
                        // sent with the parameters so that the item view is built under
                        // rightItem_tf.
                        if (this.rightItem_tf.childCount > 0)
                        {
                            GameObject gameObject3 = this.rightItem_tf.transform.GetChild(0).gameObject;
                            if (gameObject3 != null)
                            {
                                gameObject3.GetComponent<PubItemView>().Create(utilItemParam);
                                if (!gameObject3.activeSelf)
                                {
                                    gameObject3.AFShow();
                                }
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                        }
                        if (this.peiYang_go.activeSelf)
                        {
                            this.peiYangBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanUpLv(this.selectBqItemData));
                        }
                        if (this.autoPeiYang_go.activeSelf)
                        {
                            this.autoPeiYangBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanUpLv(this.selectBqItemData));
                        }
                        // While auto-upgrade runs, the cancel button replaces the auto button. The
                        // single-step button stays visible in both cases.
                        if (this.autoIsStart)
                        {
                            this.autoPeiYang_go.AFHide();
                            this.quXiao_go.AFShow();
                            this.peiYang_go.AFShow();
                        }
                        else
                        {
                            this.autoPeiYang_go.AFShow();
                            this.quXiao_go.AFHide();
                            this.peiYang_go.AFShow();
                        }
                    }
                    else
                    {
                        this.upLvInfo2_go.AFHide();
                        this.maxUpLv2_spr.gameObject.AFShow();
                        // At max level the flag is cleared. The coroutine keeps ticking, but its
                        // autoIsStart check stops any further request.
                        this.autoIsStart = false;
                    }
                }
            }
            if (this.selectBqItemData.dataItem.nWear <= 0)
            {
                this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_19");
            }
            else
            {
                this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_18");
            }
        }
    }

    /// <summary>
    /// UpStar tab data for an active item: stars, attribute rows with base values, two cost items,
    /// skill levels and description, and the title. When a next star exists, the arrow shows and
    /// the current-level label moves to x = 219; otherwise the label stays at 249 and the max
    /// marker replaces the cost.
    /// </summary>
    private void SettingPanelData_UpStar()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelData_UpStar;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.titleR_lbl.text = Global.GetTip("P&B_Q_U_S_P&2");
        if (this.selectBqItemData != null)
        {
            if (this.selectBqItemData.activeIs > 0)
            {
                int childCount = this.rightXin3_grid.transform.childCount;
                int starShowNum = this.GetPanelLogic().GetStarShowNum(this.selectBqItemData.dataItem.nStar);
                string starIconLevelName = this.GetPanelLogic().GetStarIconLevelName(this.selectBqItemData.dataItem.nStar, false);
                for (int i = 0; i < childCount; i++)
                {
                    UISprite component = this.rightXin3_grid.transform.GetChild(i).GetComponent<UISprite>();
                    if (i < starShowNum)
                    {
                        component.spriteName = starIconLevelName;
                    }
                    else
                    {
                        component.spriteName = "img_xingyinying";
                    }
                }
                // Existing cost children are hidden first and re-shown only when they are refilled
                // below.
                List<GameObject> list = new List<GameObject>();
                for (int j = 0; j < this.upStarCostItem3_grid.transform.childCount; j++)
                {
                    GameObject gameObject = this.upStarCostItem3_grid.transform.GetChild(j).gameObject;
                    gameObject.AFHide();
                    list.Add(gameObject);
                }
                if (this.selectBqItemData != null)
                {
                    this.skillCurLv3_lbl.text = Global.GetTip("BaoQiPanel_Tip_13", new object[]
                    {
                        this.selectBqItemData.dataItem.nSkillLv
                    });
                    this.skillNextLv3_lbl.text = "";
                    this.skillDesc3_lbl.text = "";
                    this.upStarJianTou_spr.gameObject.AFHide();
                    this.skillCurLv3_lbl.transform.AFSetX(249f);
                    int nId = this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nStar;
                    TreasureWareStarDB treasureWareStarDB = this.GetPanelLogic().GetTreasureWareStarDB(nId);
                    List<GameObject> list2 = new List<GameObject>();
                    int childCount2 = this.bqUpStarAttrItem_grid.transform.childCount;
                    int j;
                    for (j = 0; j < childCount2; j++)
                    {
                        GameObject gameObject2 = this.bqUpStarAttrItem_grid.transform.GetChild(j).gameObject;
                        gameObject2.AFHide();
                        list2.Add(gameObject2);
                    }
                    Dictionary<int, float> dictionary = new Dictionary<int, float>();
                    for (j = 0; j < this.selectBqItemData.dataItem.attributeList.Count; j++)
                    {
                        TreasureWare.sAttribute sAttribute = this.selectBqItemData.dataItem.attributeList[j];
                        if (dictionary.ContainsKey(sAttribute.key))
                        {
                            dictionary[sAttribute.key] = (float)sAttribute.value;
                        }
                        else
                        {
                            dictionary.Add(sAttribute.key, (float)sAttribute.value);
                        }
                    }
                    // The star row's _attributes is "attrId;base|attrId;base...". Entries whose id
                    // or base fails to parse are dropped, and each kept entry gets the item's
                    // current value for that id, or 0 when missing.
                    string[] array = treasureWareStarDB._attributes.Split(new char[]
                    {
                        '|'
                    });
                    List<AttrSortShow> list3 = new List<AttrSortShow>();
                    for (int k = 0; k < array.Length; k++)
                    {
                        string[] array2 = array[k].Split(new char[]
                        {
                            ';'
                        });
                        int attrId;
                        float attrBaseValue;
                        if (int.TryParse(array2[0], out attrId) && float.TryParse(array2[1], out attrBaseValue))
                        {
                            float attrValue = 0f;
                            if (dictionary.ContainsKey(attrId))
                            {
                                attrValue = dictionary[attrId];
                            }
                            AttrSortShow attrSortShow = this.GetPanelLogic().GetAttrSortShow(attrId, attrValue);
                            attrSortShow.attrBaseValue = attrBaseValue;
                            list3.Add(attrSortShow);
                        }
                    }
                    list3.Sort((AttrSortShow data1, AttrSortShow data2) => data1.attrSort.CompareTo(data2.attrSort));
                    for (int l = 0; l < list3.Count; l++)
                    {
                        GameObject gameObject3;
                        if (l < list2.Count)
                        {
                            gameObject3 = list2[l];
                            gameObject3.AFShow();
                        }
                        else
                        {
                            gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.bqUpStarAttrItem);
                            gameObject3.name = this.bqUpStarAttrItem.name;
                            gameObject3.transform.SetParent(this.bqUpStarAttrItem_grid.transform, false);
                        }
                        gameObject3.transform.GetComponent<BqUpStarAttrItemView>().InitShow(list3[l].attrId, list3[l].attrBaseValue, treasureWareStarDB, list3[l].attrValue);
                    }
                    this.bqUpStarAttrItem_grid.Reposition();
                    this.bqUpStarAttrItem3_sv.ResetPosition();
                    if (treasureWareStarDB._next_id > 0 && !this.GetPanelLogic().IsMaxStar(this.selectBqItemData))
                    {
                        this.upStarCost3_go.AFShow();
                        this.maxLv3_spr.gameObject.AFHide();
                        TreasureWareStarDB treasureWareStarDB2 = this.GetPanelLogic().GetTreasureWareStarDB(treasureWareStarDB._next_id);
                        // _consume2 is "fusionId;count". The fusion row's _item_Id is the item
                        // shown, and its count is compared with the selected item's own nNum (both
                        // mComparNum and haveNum).
                        string[] array3 = treasureWareStarDB._consume2.Split(new char[]
                        {
                            ';'
                        });
                        int nId2;
                        int zipNum;
                        if (int.TryParse(array3[0], out nId2) && int.TryParse(array3[1], out zipNum))
                        {
                            int itemId = this.GetPanelLogic().GetTreasureWareFusionDB(nId2)._item_Id;
                            int nNum = this.selectBqItemData.dataItem.nNum;
                            UtilItemParam utilItemParam = new UtilItemParam();
                            utilItemParam.mParent = this.upStarCostItem3_grid.transform;
                            utilItemParam.mTypeID = itemId;
                            utilItemParam.mZipNum = (long)zipNum;
                            utilItemParam.mComparNum = nNum;
                            utilItemParam.haveNum = nNum;
                            utilItemParam.ShowComparNum = true;
                            utilItemParam.mAlwaysShowNum = true;
                            if (InterItemDef.IsSpiritEquip(itemId))
                            {
                                InterItem mItem = new InterItem
                                {
                                    mTypeID = itemId,
                                    mPurifyLevel = 0
                                };
                                utilItemParam.mItem = mItem;
                            }
                            // Child 0 is the self-copy cost. When the grid is empty, the message
                            // builds it, so it is created before the material entry and keeps
                            // index 0.
                            if (list.Count > 0)
                            {
                                list[0].gameObject.AFShow();
                                PubItemView component2 = list[0].GetComponent<PubItemView>();
                                if (component2 != null)
                                {
                                    component2.Create(utilItemParam);
                                }
                            }
                            else
                            {
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                            }
                        }
                        // _consume1 is "itemId;count", compared with the bag count. It goes into
                        // child 1, the slot RefreshUpStarNumShow later updates.
                        string[] array4 = treasureWareStarDB._consume1.Split(new char[]
                        {
                            ';'
                        });
                        int gID;
                        int zipNum2;
                        if (int.TryParse(array4[0], out gID) && int.TryParse(array4[1], out zipNum2))
                        {
                            int itemNum = InterItemDef.GetItemNum(gID);
                            UtilItemParam utilItemParam2 = new UtilItemParam();
                            utilItemParam2.mParent = this.upStarCostItem3_grid.transform;
                            utilItemParam2.mTypeID = gID;
                            utilItemParam2.mZipNum = (long)zipNum2;
                            utilItemParam2.mComparNum = itemNum;
                            utilItemParam2.ShowComparNum = true;
                            utilItemParam2.mAlwaysShowNum = true;
                            if (InterItemDef.IsSpiritEquip(gID))
                            {
                                InterItem mItem2 = new InterItem
                                {
                                    mTypeID = gID,
                                    mPurifyLevel = 0
                                };
                                utilItemParam2.mItem = mItem2;
                            }
                            if (list.Count > 1)
                            {
                                list[1].gameObject.AFShow();
                                PubItemView component3 = list[1].GetComponent<PubItemView>();
                                if (component3 != null)
                                {
                                    component3.Create(utilItemParam2);
                                }
                            }
                            else
                            {
                                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam2, true);
                            }
                        }
                        this.upStarJianTou_spr.gameObject.AFShow();
                        this.skillCurLv3_lbl.transform.AFSetX(219f);
                        this.upStarTitle3_lbl.text = Global.GetTip("BaoQiPanel_Tip_10");
                        this.skillNextLv3_lbl.text = Global.GetTip("BaoQiPanel_Tip_14", new object[]
                        {
                            treasureWareStarDB2._skill_level
                        });
                        if (this.upStar3_go.activeSelf)
                        {
                            this.upStarBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanUpStar(this.selectBqItemData));
                        }
                    }
                    else
                    {
                        this.upStarTitle3_lbl.text = Global.GetTip("BaoQiPanel_Tip_11");
                        this.upStarCost3_go.AFHide();
                        this.maxLv3_spr.gameObject.AFShow();
                    }
                    // Sets the flag so that NGUI repositions the grid on its next update, after
                    // any items built through messages have been added.
                    this.upStarCostItem3_grid.repositionNow = true;
                    TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
                    bufftriggerDB bufftriggerDB = this.GetPanelLogic().GetBufftriggerDB(treasureWareFusionDB._skill_Id, treasureWareStarDB._skill_level);
                    if (bufftriggerDB != null)
                    {
                        string nextSkillDesc = "";
                        bufftriggerDB bufftriggerDB2 = this.GetPanelLogic().GetBufftriggerDB(treasureWareFusionDB._skill_Id, treasureWareStarDB._skill_level + 1);
                        if (bufftriggerDB2 != null)
                        {
                            nextSkillDesc = bufftriggerDB2._desc;
                        }
                        this.LoadIconShow(bufftriggerDB._icon, this.skillIcon3_spr, this.skillIcon3_tex, true, true);
                        this.skillDesc3_lbl.text = Global.GetBuffDesc(treasureWareFusionDB._skill_Id, bufftriggerDB._desc);
                        bool nextAdd = false;
                        // nextAdd is true when there is no next description or no next star row,
                        // and then the current description stands in as the next one.
                        if (string.IsNullOrEmpty(nextSkillDesc) || treasureWareStarDB._next_id <= 0)
                        {
                            nextAdd = true;
                            nextSkillDesc = bufftriggerDB._desc;
                        }
                        this.skillDesc3_lbl.text = this.GetPanelLogic().GetBuffDescAddAttrValue(treasureWareFusionDB._skill_Id, this.skillDesc3_lbl.text, bufftriggerDB._desc, nextSkillDesc, nextAdd);
                    }
                }
            }
            if (this.selectBqItemData.dataItem.nWear <= 0)
            {
                this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_19");
            }
            else
            {
                this.xieXiaBtn_lbl.text = Global.GetTip("BaoQiPanel_Tip_18");
            }
        }
    }

    /// <summary>
    /// Updates only the material entry (child 1) of the UpStar cost grid with the current bag
    /// count. It does nothing until the grid has at least two children, a selection exists, and the
    /// current star row has a next row below max star.
    /// </summary>
    private void RefreshUpStarNumShow()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_RefreshUpStarNumShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        if (this.upStarCostItem3_grid.transform.childCount > 1)
        {
            Transform child = this.upStarCostItem3_grid.transform.GetChild(1);
            if (child != null)
            {
                PubItemView component = child.GetComponent<PubItemView>();
                if (component != null && this.selectBqItemData != null)
                {
                    int nId = this.selectBqItemData.nId * 100 + this.selectBqItemData.dataItem.nStar;
                    TreasureWareStarDB treasureWareStarDB = this.GetPanelLogic().GetTreasureWareStarDB(nId);
                    if (treasureWareStarDB._next_id > 0 && !this.GetPanelLogic().IsMaxStar(this.selectBqItemData))
                    {
                        string[] array = treasureWareStarDB._consume1.Split(new char[]
                        {
                            ';'
                        });
                        int gID;
                        int zipNum;
                        if (int.TryParse(array[0], out gID) && int.TryParse(array[1], out zipNum))
                        {
                            int itemNum = InterItemDef.GetItemNum(gID);
                            UtilItemParam utilItemParam = new UtilItemParam();
                            utilItemParam.mParent = this.upStarCostItem3_grid.transform;
                            utilItemParam.mTypeID = gID;
                            utilItemParam.mZipNum = (long)zipNum;
                            utilItemParam.mComparNum = itemNum;
                            utilItemParam.ShowComparNum = true;
                            utilItemParam.mAlwaysShowNum = true;
                            if (InterItemDef.IsSpiritEquip(gID))
                            {
                                InterItem mItem = new InterItem
                                {
                                    mTypeID = gID,
                                    mPurifyLevel = 0
                                };
                                utilItemParam.mItem = mItem;
                            }
                            component.Create(utilItemParam);
                            this.upStarCostItem3_grid.repositionNow = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// FuLing tab data. For each slot it shows the add button and red point by
    /// GetPosSpilitBeadResult, and the icon, quality and effect of the bead set at that position.
    /// When any bead is set, it sums bead attributes into rows and shows the suit line for the
    /// current quality, plus a next-quality preview once every slot is filled.
    /// </summary>
    private void SettingPanelData_FuLing()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelData_FuLing;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        this.titleR_lbl.text = Global.GetTip("P&B_Q_F_L_P&3");
        this.oneKeyXQBtn_lbl.text = Global.GetTip("P&B_Q_F_L_P&1");
        int beadSpiritCount = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId)._beadSpiritCount;
        if (this.selectBqItemData.activeIs > 0)
        {
            if (this.selectBqItemData.dataItem.tSpiritList.Count >= beadSpiritCount)
            {
                this.oneKeyXQBtn_lbl.text = Global.GetTip("P&B_Q_F_L_P&1");
            }
            for (int i = 0; i < this.fuLingItemIcons.Count; i++)
            {
                int pos = i + 1;
                // A result of 1 shows both the red point and the add button, 2 shows only the red
                // point, and any other value leaves the slot as blanked by the state method.
                int posResult = this.GetPanelLogic().GetPosSpilitBeadResult(this.selectBqItemData, pos);
                if (posResult == 1)
                {
                    this.fuLingRps[i].gameObject.AFShow();
                    this.fuLingAddBtns[i].AFShow();
                }
                else if (posResult == 2)
                {
                    this.fuLingRps[i].gameObject.AFShow();
                }
                for (int j = 0; j < this.selectBqItemData.dataItem.tSpiritList.Count; j++)
                {
                    TreasureWare.tspiritMosaic tspiritMosaic = this.selectBqItemData.dataItem.tSpiritList[j];
                    if (tspiritMosaic.nPos == pos)
                    {
                        // A mosaic at this position with nItemId <= 0 counts as empty, so the slot
                        // stays blank.
                        if (tspiritMosaic.nItemId <= 0)
                        {
                            break;
                        }
                        itemdefDB itemdefDB = JsonDB.Get_itemdefDB(tspiritMosaic.nItemId);
                        // When the logic already records this bead at this position, the icon
                        // texture is not reloaded and the effect is handled as unchanged.
                        // Otherwise the record is updated after drawing.
                        bool isSame = this.GetPanelLogic().SpilitBeadIsSame(tspiritMosaic.nPos, tspiritMosaic.nItemId);
                        this.LoadIconShow(itemdefDB._icon_id.ToString(), this.fuLingItemIcons[i], this.fuLingItemIconTexs[i], true, !isSame);
                        if (!isSame)
                        {
                            this.GetPanelLogic().UpdatePosSpilitBeadData(pos, tspiritMosaic.nItemId);
                        }
                        string qualityText = Global.GetTip("BaoQiPanel_Tip_25", new object[]
                        {
                            StringHelper.NumberToCharacter(itemdefDB._quality + 1)
                        });
                        this.fuLingItemQualityLabs[i].text = qualityText;
                        this.fuLingItemQualityBgs[i].AFShow();
                        this.fuLingItemQualityLabs[i].gameObject.AFShow();
                        // A changed bead passes loadIs true (AFShow on a cached effect), and an
                        // unchanged one passes false (AFHideShow on a cached effect).
                        this.LoadBeadEffect(itemdefDB._client_effect, this.fuLingTrans[i], pos, !isSame);
                        break;
                    }
                }
            }
            if (!this.GetPanelLogic().IsHaveBeadSpilit(this.selectBqItemData))
            {
                this.SettingNoneTip(Global.GetTip("BaoQiPanel_Tip_16"), true);
            }
            else
            {
                this.SettingNoneTip(Global.GetTip("BaoQiPanel_Tip_20"), false);
                this.fuLingPanel_go.AFShow();
                int childCount = this.attrItem_grid.transform.childCount;
                List<GameObject> list = new List<GameObject>();
                for (int k = 0; k < childCount; k++)
                {
                    GameObject gameObject = this.attrItem_grid.transform.GetChild(k).gameObject;
                    gameObject.AFHide();
                    list.Add(gameObject);
                }
                // Beads are merged by attrId; for example, two beads giving attr 3 values 10 and
                // 15 make one row of 25. The first occurrence is copied into a new object, so the
                // += below never changes the logic's own BqBeadAttrData.
                Dictionary<int, BqBeadAttrData> dictionary = new Dictionary<int, BqBeadAttrData>();
                for (int l = 0; l < this.selectBqItemData.dataItem.tSpiritList.Count; l++)
                {
                    TreasureWare.tspiritMosaic tspiritMosaic2 = this.selectBqItemData.dataItem.tSpiritList[l];
                    if (tspiritMosaic2.nItemId > 0)
                    {
                        BqBeadData bqItemBeadData = this.GetPanelLogic().GetBqItemBeadData(this.selectBqItemData.nId, tspiritMosaic2.nItemId);
                        if (bqItemBeadData.beadId > 0)
                        {
                            for (int m = 0; m < bqItemBeadData.attrDataList.Count; m++)
                            {
                                BqBeadAttrData bqBeadAttrData = bqItemBeadData.attrDataList[m];
                                if (dictionary.ContainsKey(bqBeadAttrData.attrId))
                                {
                                    dictionary[bqBeadAttrData.attrId].attrValue += bqBeadAttrData.attrValue;
                                }
                                else
                                {
                                    BqBeadAttrData bqBeadAttrData2 = new BqBeadAttrData();
                                    bqBeadAttrData2.attrId = bqBeadAttrData.attrId;
                                    bqBeadAttrData2.sortIndex = bqBeadAttrData.sortIndex;
                                    bqBeadAttrData2.attrValue = bqBeadAttrData.attrValue;
                                    bqBeadAttrData2.baseValue = bqBeadAttrData.baseValue;
                                    dictionary.Add(bqBeadAttrData2.attrId, bqBeadAttrData2);
                                }
                            }
                        }
                    }
                }
                List<BqBeadAttrData> list2 = new List<BqBeadAttrData>(dictionary.Values);
                list2.Sort((BqBeadAttrData data1, BqBeadAttrData data2) => data1.sortIndex.CompareTo(data2.sortIndex));
                for (int n = 0; n < list2.Count; n++)
                {
                    GameObject gameObject2;
                    if (n < list.Count)
                    {
                        gameObject2 = list[n];
                        gameObject2.AFShow();
                    }
                    else
                    {
                        gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.bqFuLingAttrItem);
                        gameObject2.name = this.bqFuLingAttrItem.name;
                        gameObject2.transform.SetParent(this.attrItem_grid.transform, false);
                    }
                    gameObject2.transform.GetComponent<BqFuLingAttrItemView>().InitShow(list2[n]);
                }
                this.attrItem_grid.Reposition();
                this.attrItem4_sv.ResetPosition();
                int curSpilitQuality = this.GetPanelLogic().GetCurSpilitQuality(this.selectBqItemData);
                if (curSpilitQuality >= 0)
                {
                    int curSpilitBeadNum = this.GetPanelLogic().GetCurSpilitBeadNum(this.selectBqItemData, curSpilitQuality);
                    BaoQiPanelLogic logic = this.GetPanelLogic();
                    string str = "镶嵌数量==";
                    int count = this.selectBqItemData.dataItem.tSpiritList.Count;
                    logic.MyDebugLog(str + count.ToString() + "==品质==" + curSpilitQuality);
                    // Suit rows are keyed nId * 10000 + quality * 100 + beadSpiritCount; for
                    // example, item 5, quality 2 and 6 slots read row 50206. Keys stay distinct
                    // only while the quality and slot count each stay below 100.
                    TreasureWareSuitDB treasureWareSuitDB = this.GetPanelLogic().GetTreasureWareSuitDB(this.selectBqItemData.nId * 10000 + curSpilitQuality * 100 + beadSpiritCount);
                    this.attrInit4_1_lbl.text = Global.GetTip("BaoQiPanel_Tip_21", new object[]
                    {
                        StringHelper.NumberToCharacter(curSpilitQuality + 1),
                        curSpilitBeadNum,
                        treasureWareSuitDB._need_num
                    });
                    this.attrInit4_1_lbl.gameObject.AFShow();
                    // Only the first "type;value" entry of the suit's _attributes is shown,
                    // formatted as a percent with 2 digits by AttrValueGetPercent.
                    string[] array = treasureWareSuitDB._attributes.Split(new char[]
                    {
                        '|'
                    })[0].Split(new char[]
                    {
                        ';'
                    });
                    int attrType;
                    int attrValue;
                    if (int.TryParse(array[0], out attrType) && int.TryParse(array[1], out attrValue))
                    {
                        // With fewer beads set than the fusion row's slot count,
                        // "BaoQiPanel_Tip_29" is used; once all slots are filled,
                        // "BaoQiPanel_Tip_22" is used.
                        if (this.selectBqItemData.dataItem.tSpiritList.Count < beadSpiritCount)
                        {
                            this.attrInit4_2_lbl.text = Global.GetTip("BaoQiPanel_Tip_29", new object[]
                            {
                                this.GetPanelLogic().AttrValueGetPercent(attrValue, 2)
                            });
                        }
                        else
                        {
                            this.attrInit4_2_lbl.text = Global.GetTip("BaoQiPanel_Tip_22", new object[]
                            {
                                this.GetPanelLogic().AttrValueGetPercent(attrValue, 2)
                            });
                        }
                        this.attrInit4_2_lbl.gameObject.AFShow();
                    }
                    // The next-quality preview needs the current quality below the config's
                    // _beadMaxQuality (config row 1) and every slot filled. It reads the suit row
                    // for quality + 1 with the same key scheme.
                    if (curSpilitQuality < this.GetPanelLogic().GetTreasureWareCfgDB(1)._beadMaxQuality)
                    {
                        if (this.selectBqItemData.dataItem.tSpiritList.Count < beadSpiritCount)
                        {
                            this.jianTou4_spr.gameObject.AFHide();
                        }
                        else
                        {
                            this.jianTou4_spr.gameObject.AFShow();
                            int nextQuality = curSpilitQuality + 1;
                            TreasureWareSuitDB treasureWareSuitDB2 = this.GetPanelLogic().GetTreasureWareSuitDB(this.selectBqItemData.nId * 10000 + nextQuality * 100 + beadSpiritCount);
                            int curSpilitBeadNum2 = this.GetPanelLogic().GetCurSpilitBeadNum(this.selectBqItemData, nextQuality);
                            this.attr4_1_lbl.text = Global.GetTip("BaoQiPanel_Tip_23", new object[]
                            {
                                StringHelper.NumberToCharacter(nextQuality + 1),
                                curSpilitBeadNum2,
                                treasureWareSuitDB2._need_num
                            });
                            this.attr4_1_lbl.gameObject.AFShow();
                            string[] array2 = treasureWareSuitDB2._attributes.Split(new char[]
                            {
                                '|'
                            })[0].Split(new char[]
                            {
                                ';'
                            });
                            int attrType2;
                            int attrValue2;
                            if (int.TryParse(array2[0], out attrType2) && int.TryParse(array2[1], out attrValue2))
                            {
                                this.attr4_2_lbl.text = Global.GetTip("BaoQiPanel_Tip_24", new object[]
                                {
                                    this.GetPanelLogic().AttrValueGetPercent(attrValue2, 2)
                                });
                                this.attr4_2_lbl.gameObject.AFShow();
                            }
                        }
                    }
                    else
                    {
                        this.jianTou4_spr.gameObject.AFHide();
                    }
                }
            }
        }
        else
        {
            this.SettingNoneTip(Global.GetTip("BaoQiPanel_Tip_20"), true);
        }
    }

    /// <summary>
    /// Opens the "bqselectlingzhupanel" panel for a slot, passing the slot as "PosId" and the
    /// selected item as "Data". A null parameter does nothing, an inactive item only alerts, and
    /// any exception is swallowed.
    /// </summary>
    private void BqSelectAddItem(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_BqSelectAddItem;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        try
        {
            if (param != null)
            {
                if (this.selectBqItemData.activeIs <= 0)
                {
                    Global.Alert(Global.GetTip("BaoQiPanel_Tip_20"), false, new object[0]);
                }
                else
                {
                    int posId;
                    if (int.TryParse(param.ToString(), out posId))
                    {
                        Dictionary<string, object> dictionary = new Dictionary<string, object>();
                        dictionary.Add("PosId", posId);
                        dictionary.Add("Data", this.selectBqItemData);
                        UIManager.GetInstance().Open("bqselectlingzhupanel", dictionary, 1000, null, null, false, UIManager.UILayerType.Default);
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Synthetic preview. _consumeId is "id;count|id;count..." and entry i fills syntheticTrans[i],
    /// with entries past the slot count ignored. The fusion row's model is shown on the last slot,
    /// the fee is shown with enough and not-enough texts, and the synthetic red point is set.
    /// </summary>
    private void SettingPanelData_Synthetic()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingPanelData_Synthetic;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        if (this.selectBqItemData != null)
        {
            TreasureWareFusionDB treasureWareFusionDB = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId);
            this.GetPanelLogic().MyDebugLog("点击Item刷新显示==合成消耗==" + treasureWareFusionDB._consumeId);
            string[] array = treasureWareFusionDB._consumeId.Split(new char[]
            {
                '|'
            });
            for (int i = 0; i < array.Length; i++)
            {
                if (i < this.syntheticTrans.Count)
                {
                    string[] array2 = array[i].Split(new char[]
                    {
                        ';'
                    });
                    int gID;
                    int zipNum;
                    if (int.TryParse(array2[0], out gID) && int.TryParse(array2[1], out zipNum))
                    {
                        int itemNum = InterItemDef.GetItemNum(gID);
                        UtilItemParam utilItemParam = new UtilItemParam();
                        utilItemParam.mParent = this.syntheticTrans[i];
                        utilItemParam.mTypeID = gID;
                        utilItemParam.mZipNum = (long)zipNum;
                        utilItemParam.freshNum = true;
                        utilItemParam.ShowNumInBag = true;
                        if (InterItemDef.IsSpiritEquip(gID))
                        {
                            InterItem mItem = new InterItem
                            {
                                mTypeID = gID,
                                mPurifyLevel = 0
                            };
                            utilItemParam.mItem = mItem;
                        }
                        // Reuses the slot's first child when present. Otherwise BUILDPUBLICITEM
                        // builds the item view under that slot.
                        if (this.syntheticTrans[i].childCount > 0)
                        {
                            GameObject gameObject = this.syntheticTrans[i].transform.GetChild(0).gameObject;
                            if (gameObject != null)
                            {
                                gameObject.GetComponent<PubItemView>().Create(utilItemParam);
                                if (!gameObject.activeSelf)
                                {
                                    gameObject.AFShow();
                                }
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
                        }
                    }
                }
            }
            // Stored so that ClickModel2 can show the tips of the item this model stands for.
            this.model2ItemId = treasureWareFusionDB._item_Id;
            this.ShowMode2(treasureWareFusionDB._baoqi_model);
            string[] array3 = treasureWareFusionDB._handing_fee.Split(new char[]
            {
                ';'
            });
            int gID2;
            int fee;
            if (int.TryParse(array3[0], out gID2) && int.TryParse(array3[1], out fee))
            {
                this.LoadIconShow(array3[0], this.costIcon_spr, this.costIcon_tex, false, true);
                if (this.GetPanelLogic().MoneyIsEnough(gID2, fee))
                {
                    this.costNum_lbl.text = Global.GetTip("BaoQiPanel_Tip_32", new object[]
                    {
                        fee
                    });
                }
                else
                {
                    this.costNum_lbl.text = Global.GetTip("BaoQiPanel_Tip_33", new object[]
                    {
                        fee
                    });
                }
            }
            this.syntheticBtnRp_spr.gameObject.SetActive(this.GetPanelLogic().IsCanSynthetic(this.selectBqItemData));
        }
    }

    /// <summary>
    /// Shows item tips for the synthetic preview model, if SettingPanelData_Synthetic has stored a
    /// nonzero item id.
    /// </summary>
    public void ClickModel2()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_ClickModel2;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        if (this.model2ItemId != 0)
        {
            Global.ShowItemTips(this.model2ItemId);
        }
    }

    /// <summary>
    /// Returns the auto level-up loop for StartCoroutine. The first step only waits, so the first
    /// request goes out autoTimeDis seconds after the start, and the following ones go out once per
    /// interval while the checks in MoveNext pass.
    /// </summary>
    private IEnumerator ListenerAutoUpLevel()
    {
        XLua.__XLua_Gen_Delegate11 hotfix = BaoQiPanelView.__Hotfix0_ListenerAutoUpLevel;
        if (hotfix != null)
        {
            return hotfix.Invoke(this);
        }
        return new BaoQiPanelView.AutoUpLevelIterator(0)
        {
            view = this
        };
    }

    /// <summary>
    /// Applies a server reply typed S_C_RetTreasureWareInfo. On success, nType 1 to 4 picks the
    /// effect to play; then the list is re-sorted, auto level-up is stopped when needed, and the
    /// item's new data is stored and broadcast. Any other parameter type fails on the first field
    /// access, and that exception, like all others here, is swallowed.
    /// </summary>
    private void BackRequestRefreshShow(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_BackRequestRefreshShow;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        try
        {
            TreasureWare.S_C_RetTreasureWareInfo s_C_RetTreasureWareInfo = param as TreasureWare.S_C_RetTreasureWareInfo;
            int nId = s_C_RetTreasureWareInfo.newInfo.nId;
            if (s_C_RetTreasureWareInfo.bResult)
            {
                if (s_C_RetTreasureWareInfo.nType == 1)
                {
                    if (this.GetCurShowPanel == BqPanelType.BaoQi_Synthetic)
                    {
                        this.LoadEffect(BaoQiPanelView.uIEffect_1, this.effect_tf, 0);
                    }
                }
                else if (s_C_RetTreasureWareInfo.nType == 2)
                {
                    // The level-up effect plays only when the new level is above the lastLv
                    // snapshot.
                    if (this.lastLv < s_C_RetTreasureWareInfo.newInfo.nLevel)
                    {
                        this.LoadEffect(BaoQiPanelView.uIEffect_2, this.effect_tf, 0);
                    }
                }
                else if (s_C_RetTreasureWareInfo.nType == 3)
                {
                    this.LoadEffect(BaoQiPanelView.uIEffect_3, this.effect_tf, 0);
                }
                else if (s_C_RetTreasureWareInfo.nType == 4)
                {
                    // One bead effect per position the logic lists. For example, position 3 plays
                    // at allEffTrans[2] and is cached as uIEffect_4 + 3.
                    for (int i = 0; i < this.GetPanelLogic().spilitBeadPosIndexs.Count; i++)
                    {
                        this.LoadEffect(BaoQiPanelView.uIEffect_4, this.allEffTrans[this.GetPanelLogic().spilitBeadPosIndexs[i] - 1], this.GetPanelLogic().spilitBeadPosIndexs[i]);
                    }
                }
            }
            if (this.GetPanelLogic().allBqItemData.ContainsKey(nId))
            {
                this.GetPanelLogic().MyDebugLog("状态==" + this.GetPanelLogic().allBqItemData[nId].activeIs);
                // Gives the replied item a sort index of nId + 10000 before ItemDataSort, then
                // re-fetches the selection and repaints the rows in the new order.
                this.GetPanelLogic().allBqItemData[nId].sortIndex = this.GetPanelLogic().allBqItemData[nId].nId + 10000;
                this.GetPanelLogic().ItemDataSort();
                BqItemData bqItemData = this.GetPanelLogic().GetBqItemData(this.GetPanelLogic().GetCurSelectItemId);
                if (bqItemData != null)
                {
                    this.selectBqItemData = bqItemData;
                }
                this.RefreshSortShow();
            }
            // A failed level-up, or any level gained over lastLv, ends auto mode and restores the
            // buttons. Since lastLv is only refreshed when an item is redrawn or auto starts,
            // auto-upgrade stops after the first level it gains.
            if (this.GetCurShowPanel == BqPanelType.BaoQi_UpLevel && s_C_RetTreasureWareInfo.nType == 2)
            {
                LoggerHelper.Debug("升级结果==" + s_C_RetTreasureWareInfo.bResult, null, false);
                if (!s_C_RetTreasureWareInfo.bResult)
                {
                    this.autoIsStart = false;
                    this.autoPeiYang_go.AFShow();
                    this.quXiao_go.AFHide();
                    this.peiYang_go.AFShow();
                }
                if (this.lastLv < s_C_RetTreasureWareInfo.newInfo.nLevel)
                {
                    LoggerHelper.Debug("升级结果==停止==" + this.lastLv + "==" + s_C_RetTreasureWareInfo.newInfo.nLevel, null, false);
                    this.autoIsStart = false;
                    this.autoPeiYang_go.AFShow();
                    this.quXiao_go.AFHide();
                    this.peiYang_go.AFShow();
                }
            }
            // Stores the server's item, marks it active, copies its nCe into defaultNce, and
            // broadcasts the item id and its data so that the other views redraw.
            if (this.GetPanelLogic().allBqItemData.ContainsKey(nId))
            {
                this.GetPanelLogic().allBqItemData[nId].dataItem = s_C_RetTreasureWareInfo.newInfo;
                this.GetPanelLogic().allBqItemData[nId].activeIs = 1;
                this.GetPanelLogic().allBqItemData[nId].defaultNce = s_C_RetTreasureWareInfo.newInfo.nCe;
                MsgDispatch.SendMsg("Bp_RefreshItemState", nId);
                MsgDispatch.SendMsg("Bp_RefreshItemShow", this.GetPanelLogic().allBqItemData[nId]);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sets the five tab red points from RedPointTipsData for ids 131801 to 131805, the same range
    /// Init and OnClickBtnItem accept as tab ids. It relies on redPoints having at least five
    /// entries.
    /// </summary>
    private void FRESH_RED_POINT(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_FRESH_RED_POINT;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        this.redPoints[0].SetActive(RedPointTipsData.HasRedPoint(131801));
        this.redPoints[1].SetActive(RedPointTipsData.HasRedPoint(131802));
        this.redPoints[2].SetActive(RedPointTipsData.HasRedPoint(131803));
        this.redPoints[3].SetActive(RedPointTipsData.HasRedPoint(131804));
        this.redPoints[4].SetActive(RedPointTipsData.HasRedPoint(131805));
	}

    private void ClosePanel()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_ClosePanel;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        UIManager.GetInstance().Close("baoqipanel");
    }

    /// <summary>
    /// Loads model avata under mode_tf. An id of 0 does nothing, and an id equal to the logic's
    /// GetCurShowModeId is skipped so the same model is not reloaded. The pooled UI3DModel is made
    /// once and reused.
    /// </summary>
    private void ShowMode(int avata)
    {
        XLua.__XLua_Gen_Delegate4 hotfix = BaoQiPanelView.__Hotfix0_ShowMode;
        if (hotfix != null)
        {
            hotfix.Invoke(this, avata);
            return;
        }
        if (avata == 0)
        {
            return;
        }
        if (this.GetPanelLogic().GetCurShowModeId != avata)
        {
            this.GetPanelLogic().GetCurShowModeId = avata;
            if (this.ui3DModel == null)
            {
                this.ui3DModel = UI3DModelMgr.Pool(this.mode_tf.gameObject);
                this.ui3DModel.SetRotateStatus(true);
            }
            if (this.ui3DModel != null)
            {
                PlayerSculptParam playerSculptParam = new PlayerSculptParam();
                playerSculptParam.instanceID = avata;
                playerSculptParam.systemUId = 1318;
                playerSculptParam.defaultAni = 4;
                playerSculptParam.centerSprite = this.mode_tf.GetComponent<UISprite>();
                this.ui3DModel.SetRotateStatus(true);
                this.ui3DModel.LoadOtherModel(playerSculptParam);
            }
        }
    }

    /// <summary>
    /// Loads model avata on the last synthetic slot. Unlike ShowMode, there is no same-id check, so
    /// every synthetic redraw loads the model again.
    /// </summary>
    private void ShowMode2(int avata)
    {
        XLua.__XLua_Gen_Delegate4 hotfix = BaoQiPanelView.__Hotfix0_ShowMode2;
        if (hotfix != null)
        {
            hotfix.Invoke(this, avata);
            return;
        }
        if (avata == 0)
        {
            return;
        }
        if (this.ui3DModel2 == null)
        {
            this.ui3DModel2 = UI3DModelMgr.Pool(this.syntheticTrans[this.syntheticTrans.Count - 1].transform.gameObject);
            this.ui3DModel2.SetRotateStatus(true);
        }
        if (this.ui3DModel2 != null)
        {
            PlayerSculptParam playerSculptParam = new PlayerSculptParam();
            playerSculptParam.instanceID = avata;
            playerSculptParam.systemUId = 131805;
            playerSculptParam.defaultAni = 4;
            playerSculptParam.centerSprite = this.syntheticTrans[this.syntheticTrans.Count - 1].transform.GetComponent<UISprite>();
            this.ui3DModel2.SetRotateStatus(true);
            this.ui3DModel2.LoadOtherModel(playerSculptParam);
        }
    }

    /// <summary>
    /// Shows and wires each menu button whose name, read as an int (0 when it fails), passes both
    /// SystemOpenUtil checks, and hides the rest.
    /// </summary>
    private void SettingBtnEvents()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_SettingBtnEvents;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        for (int i = 0; i < this.menuBtns.Count; i++)
        {
            int val = StringExpand.AFToInt(this.menuBtns[i].name, 0);
            if (SystemOpenUtil.CheckSystemOpen(val) && SystemOpenUtil.CheckUIDOpen(val.ToString()))
            {
                this.menuBtns[i].AFShow();
                UIEventListener.Get(this.menuBtns[i]).onClick = new UIEventListener.VoidDelegate(this.OnClickBtnItem);
            }
            else
            {
                this.menuBtns[i].AFHide();
            }
        }
    }

    /// <summary>
    /// Tab switch on a menu button click. Names outside 131801 to 131805, and the tab already
    /// shown, are ignored. Otherwise the logic state and the auto flags are reset and the coroutine
    /// is stopped, and then, in order, the tab is set, the rows are re-sorted and the selection
    /// re-fetched, and the selected item is redrawn.
    /// </summary>
    private void OnClickBtnItem(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_OnClickBtnItem;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        int panelId;
        if (int.TryParse(go.name, out panelId) && panelId >= 131801 && panelId <= 131805)
        {
            BqPanelType bqPanelType = (BqPanelType)panelId;
            if (this.GetCurShowPanel != bqPanelType)
            {
                this.GetPanelLogic().InitSaveData();
                this.upLvIsAutoBuy = false;
                this.upStarIsAutoBuy = false;
                this.autoIsStart = false;
                if (this.co != null)
                {
                    base.StopCoroutine(this.co);
                }
                this.GetCurShowPanel = (BqPanelType)panelId;
                this.MenuRefreshItemShow();
                this.RefreshPanelDataShow(this.selectBqItemData.nId);
                MsgDispatch.SendMsg("Bp_RefreshItemState", this.selectBqItemData.nId);
            }
        }
    }

    /// <summary>
    /// Paints every menu button as selected or unselected by comparing its name with selectBtnId.
    /// The icon comes from btnIconName[i] with 2 (selected) or 1 passed to
    /// StringHelper.BuildString, and the background switches between "img_yeqianxz" and
    /// "img_yeqian" before MakePixelPerfect resizes it.
    /// </summary>
    private void RefreshBtnUI()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_RefreshBtnUI;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        for (int i = 0; i < this.menuBtns.Count; i++)
        {
            if (this.menuBtns[i].name == this.selectBtnId.ToString())
            {
                this.selectGos[i].AFShow();
                this.btnNameLab[i].color = this.selectBtnLblColor;
                this.btnIcons[i].spriteName = StringHelper.BuildString(new object[]
                {
                    this.btnIconName[i],
                    2
                });
                this.btnBgs[i].spriteName = "img_yeqianxz";
            }
            else
            {
                this.selectGos[i].AFHide();
                this.btnNameLab[i].color = this.unSelectBtnLblColor;
                this.btnIcons[i].spriteName = StringHelper.BuildString(new object[]
                {
                    this.btnIconName[i],
                    1
                });
                this.btnBgs[i].spriteName = "img_yeqian";
            }
            this.btnBgs[i].MakePixelPerfect();
        }
    }

    /// <summary>
    /// Fetches BaoQiPanelLogic from ModelManager on first use and caches it in panelLogic.
    /// </summary>
    private BaoQiPanelLogic GetPanelLogic()
    {
        XLua.__XLua_Gen_Delegate399 hotfix = BaoQiPanelView.__Hotfix0_GetPanelLogic;
        if (hotfix != null)
        {
            return hotfix.Invoke(this);
        }
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }
        return this.panelLogic;
    }

    /// <summary>
    /// Passes the parameter array to the logic unchanged, for example { 200, 2, id, autoBuy } for
    /// one level-up.
    /// </summary>
    private void SendMsg(params object[] param)
    {
        XLua.__XLua_Gen_Delegate400 hotfix = BaoQiPanelView.__Hotfix0_SendMsg;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        this.GetPanelLogic().SendMsg(param);
    }

    /// <summary>
    /// Opens "bqzongattrpanel" under bqZongAtrrPanel_tf with the reply as "Data". A null parameter
    /// does nothing, and a parameter of another type opens it with null data. On the Synthetic tab,
    /// or when the top-right button sits on its second anchor, "LocalPos" (405, 0, 0) is added to
    /// shift the panel.
    /// </summary>
    private void OpenAllAttrPanel(object param = null)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_OpenAllAttrPanel;
        if (hotfix != null)
        {
            hotfix.Invoke(this, param);
            return;
        }
        if (param == null)
        {
            return;
        }
        TreasureWare.S_C_TreasureWareAllInfo s_C_TreasureWareAllInfo = param as TreasureWare.S_C_TreasureWareAllInfo;
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("Data", s_C_TreasureWareAllInfo);
        if (this.GetCurShowPanel != BqPanelType.BaoQi_Synthetic && this.rightTopBtnPos2_tf.childCount <= 0)
        {
            UIManager.GetInstance().Open("bqzongattrpanel", dictionary, 1000, this.bqZongAtrrPanel_tf, null, false, UIManager.UILayerType.Default);
        }
        else
        {
            dictionary.Add("LocalPos", new Vector3(405f, 0f, 0f));
            UIManager.GetInstance().Open("bqzongattrpanel", dictionary, 1000, this.bqZongAtrrPanel_tf, null, false, UIManager.UILayerType.Default);
        }
    }

    /// <summary>
    /// Plays a panel effect under effTran. A cached instance, looked up under name + posId first
    /// when posId &gt; 0 and then under the bare name, gets AFHideShow; otherwise the effect loads
    /// asynchronously and the callback caches it. A null effTran does nothing, and if two loads
    /// finish for the same key, only the first is cached.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null, int posId = 0)
    {
        XLua.__XLua_Gen_Delegate367 hotfix = BaoQiPanelView.__Hotfix0_LoadEffect;
        if (hotfix != null)
        {
            hotfix.Invoke(this, effectName, effTran, posId);
        }
        else
        {
            if (effTran != null)
            {
                if (posId > 0 && this.allEffectObjs.ContainsKey(effectName + posId))
                {
                    this.allEffectObjs[effectName + posId].AFHideShow();
                }
                else if (this.allEffectObjs.ContainsKey(effectName))
                {
                    this.allEffectObjs[effectName].AFHideShow();
                }
                else
                {
                    UIEffectParam uIEffectParam = new UIEffectParam();
                    uIEffectParam.effectName = effectName;
                    uIEffectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                    uIEffectParam.parentTf = effTran;
                    uIEffectParam.loadDoneAction = (GameObject go) =>
                    {
                        if (posId > 0)
                        {
                            if (!this.allEffectObjs.ContainsKey(effectName + posId))
                            {
                                this.allEffectObjs.Add(effectName + posId, go);
                            }
                        }
                        else if (!this.allEffectObjs.ContainsKey(effectName))
                        {
                            this.allEffectObjs.Add(effectName, go);
                        }
                        // The level-up and star-up effects are moved 150 units left of their
                        // parent once loaded.
                        if (effectName == BaoQiPanelView.uIEffect_2 || effectName == BaoQiPanelView.uIEffect_3)
                        {
                            go.transform.localPosition = new Vector3(-150f, 0f, 0f);
                        }
                    };
                    UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
                }
            }
        }
    }

    /// <summary>
    /// Hides every cached bead effect in every position. The keys and values are copied into lists
    /// before the loops.
    /// </summary>
    private void HidePosBeadEffect()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_HidePosBeadEffect;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
        }
        else
        {
            LoggerHelper.Debug("隐藏宝器特效====", null, false);
            if (this.allBeadEffs.Count > 0)
            {
                List<int> list = new List<int>(this.allBeadEffs.Keys);
                for (int i = 0; i < list.Count; i++)
                {
                    if (this.allBeadEffs.ContainsKey(list[i]))
                    {
                        List<GameObject> list2 = new List<GameObject>(this.allBeadEffs[list[i]].Values);
                        for (int j = 0; j < list2.Count; j++)
                        {
                            list2[j].AFHide();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the bead effect effectName at slot posId, creating the slot's dictionary on demand. A
    /// cached instance is shown (loadIs true) or has AFHideShow applied (false). Otherwise it loads
    /// asynchronously, and if another load for the same slot and name finished first, the newly
    /// loaded object is destroyed so one instance stays per pair.
    /// </summary>
    private void LoadBeadEffect(string effectName = "", Transform effTran = null, int posId = 0, bool loadIs = true)
    {
        XLua.__XLua_Gen_Delegate401 hotfix = BaoQiPanelView.__Hotfix0_LoadBeadEffect;
        if (hotfix != null)
        {
            hotfix.Invoke(this, effectName, effTran, posId, loadIs);
        }
        else
        {
            if (!this.allBeadEffs.ContainsKey(posId))
            {
                this.allBeadEffs.Add(posId, new Dictionary<string, GameObject>());
            }
            if (this.allBeadEffs[posId].ContainsKey(effectName))
            {
                if (loadIs)
                {
                    this.allBeadEffs[posId][effectName].AFShow();
                }
                else
                {
                    this.allBeadEffs[posId][effectName].AFHideShow();
                }
            }
            else
            {
                UIEffectParam uIEffectParam = new UIEffectParam();
                uIEffectParam.effectName = effectName;
                uIEffectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                uIEffectParam.parentTf = effTran;
                uIEffectParam.loadDoneAction = (GameObject go) =>
                {
                    if (!this.allBeadEffs[posId].ContainsKey(effectName))
                    {
                        this.allBeadEffs[posId].Add(effectName, go);
                        return;
                    }
                    UnityEngine.Object.Destroy(go);
                };
                UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);
            }
        }
    }

    /// <summary>
    /// Sends a remove-all request for the selected item: { 200, 5, nId, false, list }, where the
    /// list holds a copy of every mosaic in tSpiritList. An inactive item or one with no mosaics
    /// gets an alert instead.
    /// </summary>
    public void OneKeyDeleteClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_OneKeyDeleteClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        if (this.selectBqItemData.activeIs > 0)
        {
            int beadSpiritCount = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId)._beadSpiritCount;
            if (this.selectBqItemData.dataItem.tSpiritList.Count > 0)
            {
                List<TreasureWare.tspiritMosaic> list = new List<TreasureWare.tspiritMosaic>();
                for (int i = 0; i < this.selectBqItemData.dataItem.tSpiritList.Count; i++)
                {
                    BaoQiPanelLogic logic = this.GetPanelLogic();
                    string str = "一键摘除==Id==";
                    int num = this.selectBqItemData.dataItem.tSpiritList[i].nItemId;
                    string str2 = num.ToString();
                    string str3 = "==Pos==";
                    num = this.selectBqItemData.dataItem.tSpiritList[i].nPos;
                    logic.MyDebugLog(str + str2 + str3 + num.ToString());
                    list.Add(this.selectBqItemData.dataItem.tSpiritList[i]);
                }
                this.GetPanelLogic().SendMsg(new object[]
                {
                    200,
                    5,
                    this.selectBqItemData.nId,
                    false,
                    list
                });
            }
            else
            {
                Global.Alert(Global.GetTip("BaoQiPanel_Tip_26"), false, new object[0]);
            }
        }
        else
        {
            Global.Alert(Global.GetTip("BaoQiPanel_Tip_20"), false, new object[0]);
        }
    }

    public void CloseClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_CloseClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.ClosePanel();
    }

    /// <summary>
    /// Opens the help entry for the current tab, ids 238 to 242 in tab order, with 238 for any
    /// other value.
    /// </summary>
    public void HelpClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_HelpClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        int id = 0;
        if (this.GetCurShowPanel == BqPanelType.BaoQi_Base)
        {
            id = 238;
        }
        else if (this.GetCurShowPanel == BqPanelType.BaoQi_UpLevel)
        {
            id = 239;
        }
        else if (this.GetCurShowPanel == BqPanelType.BaoQi_UpStar)
        {
            id = 240;
        }
        else if (this.GetCurShowPanel == BqPanelType.BaoQi_FuLing)
        {
            id = 241;
        }
        else if (this.GetCurShowPanel == BqPanelType.BaoQi_Synthetic)
        {
            id = 242;
        }
        else
        {
            id = 238;
        }
        Global.ShowHelp(id);
    }

    /// <summary>
    /// Sends request 300 when the logic reports at least one active item, and alerts with
    /// "BaoQiPanel_Tip_31" otherwise.
    /// </summary>
    public void ZongAttrClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_ZongAttrClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        if (this.GetPanelLogic().GetActiveBqItemNum() > 0)
        {
            this.SendMsg(new object[]
            {
                300
            });
        }
        else
        {
            Global.Alert(Global.GetTip("BaoQiPanel_Tip_31"), false, new object[0]);
        }
    }

    /// <summary>
    /// Sends request 6 for an item with nWear &lt;= 0 and 7 otherwise, matching the label choice in
    /// the data methods.
    /// </summary>
    public void XieXiaClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_XieXiaClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        if (this.selectBqItemData.dataItem.nWear <= 0)
        {
            this.GetPanelLogic().MyDebugLog("宝器==出战");
            this.SendMsg(new object[]
            {
                200,
                6,
                this.selectBqItemData.nId
            });
        }
        else
        {
            this.GetPanelLogic().MyDebugLog("宝器==卸下");
            this.SendMsg(new object[]
            {
                200,
                7,
                this.selectBqItemData.nId
            });
        }
    }

    /// <summary>
    /// Sends the mosaics GetTspiritMosaics picks for the selected item as { 200, 4, nId, false,
    /// list }. An empty pick or an inactive item gets an alert instead.
    /// </summary>
    public void OneKeyXQClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_OneKeyXQClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        if (this.selectBqItemData.activeIs > 0)
        {
            int beadSpiritCount = this.GetPanelLogic().GetTreasureWareFusionDB(this.selectBqItemData.nId)._beadSpiritCount;
            List<TreasureWare.tspiritMosaic> tspiritMosaics = this.GetPanelLogic().GetTspiritMosaics(this.selectBqItemData);
            if (tspiritMosaics.Count <= 0)
            {
                Global.Alert(Global.GetTip("BaoQiPanel_Tip_28"), false, new object[0]);
            }
            else
            {
                for (int i = 0; i < tspiritMosaics.Count; i++)
                {
                    BaoQiPanelLogic logic = this.GetPanelLogic();
                    string str = "一键镶嵌==Id==";
                    int num = tspiritMosaics[i].nItemId;
                    string str2 = num.ToString();
                    string str3 = "==Pos==";
                    num = tspiritMosaics[i].nPos;
                    logic.MyDebugLog(str + str2 + str3 + num.ToString());
                }
                this.GetPanelLogic().SendMsg(new object[]
                {
                    200,
                    4,
                    this.selectBqItemData.nId,
                    false,
                    tspiritMosaics
                });
            }
        }
        else
        {
            Global.Alert(Global.GetTip("BaoQiPanel_Tip_20"), false, new object[0]);
        }
    }

    /// <summary>
    /// Opens system panel 1047 through SystemOpenUtil.
    /// </summary>
    public void OneKeyHCClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_OneKeyHCClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        SystemOpenUtil.OpenPanel(1047, null, false, null, 0);
    }

    /// <summary>
    /// Sends request 1 for the selected item. The reply reaches BackRequestRefreshShow with nType 1
    /// when it comes back through "BqRefreshRequestShow".
    /// </summary>
    public void SyntheticClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_SyntheticClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.SendMsg(new object[]
        {
            200,
            1,
            this.selectBqItemData.nId
        });
    }

    /// <summary>
    /// Flips the level-up auto-buy flag. Both the next single request and the auto loop read it.
    /// </summary>
    public void GouClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_GouClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.upLvIsAutoBuy = !this.upLvIsAutoBuy;
        this.gou_spr.gameObject.SetActive(this.upLvIsAutoBuy);
    }

    /// <summary>
    /// Sends one level-up request, the same array the auto loop sends on each tick.
    /// </summary>
    public void PeiYangClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_PeiYangClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.SendMsg(new object[]
        {
            200,
            2,
            this.selectBqItemData.nId,
            this.upLvIsAutoBuy
        });
    }

    /// <summary>
    /// Starts auto level-up. The current level is saved as the baseline, the buttons are swapped,
    /// and any running loop is stopped before a new one is started, so only one runs.
    /// </summary>
    public void AutoPeiYangClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_AutoPeiYangClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.lastLv = this.selectBqItemData.dataItem.nLevel;
        this.autoIsStart = true;
        this.quXiao_go.AFShow();
        this.autoPeiYang_go.AFHide();
        if (this.co != null)
        {
            base.StopCoroutine(this.co);
        }
        this.co = base.StartCoroutine(this.ListenerAutoUpLevel());
    }

    /// <summary>
    /// Stops auto level-up by clearing the flag only. The coroutine keeps ticking, but it sends
    /// nothing until the flag is set again.
    /// </summary>
    public void QuXiaoClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_QuXiaoClick;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.autoIsStart = false;
        this.quXiao_go.AFHide();
        this.autoPeiYang_go.AFShow();
    }

    /// <summary>
    /// Sends one star-up request with the star-up auto-buy flag.
    /// </summary>
    public void UpStar3Click(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_UpStar3Click;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.SendMsg(new object[]
        {
            200,
            3,
            this.selectBqItemData.nId,
            this.upStarIsAutoBuy
        });
    }

    /// <summary>
    /// Flips the star-up auto-buy flag and its checkbox.
    /// </summary>
    public void AutoBuy3Click(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_AutoBuy3Click;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        this.upStarIsAutoBuy = !this.upStarIsAutoBuy;
        this.autoBuyGou3_spr.gameObject.SetActive(this.upStarIsAutoBuy);
    }

    /// <summary>
    /// Opens system panel 107218 through SystemOpenUtil.
    /// </summary>
    public void RightDown2Click(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_RightDown2Click;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        SystemOpenUtil.OpenPanel(107218, null, false, null, 0);
    }

    /// <summary>
    /// Opens system panel 1044 with SuiShenShopType.WeiWang as its parameter.
    /// </summary>
    public void RightDown1Click(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 hotfix = BaoQiPanelView.__Hotfix0_RightDown1Click;
        if (hotfix != null)
        {
            hotfix.Invoke(this, go);
            return;
        }
        this.PlaySound();
        SystemOpenUtil.OpenPanel(1044, SuiShenShopType.WeiWang, false, null, 0);
    }

    public void PlaySound()
    {
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView.__Hotfix0_PlaySound;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
            return;
        }
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Creates every list and dictionary, so the lists and dictionaries are never null before the
    /// inspector data or Init arrive. The constructor delegate, when set, runs after this setup.
    /// </summary>
    public BaoQiPanelView()
    {
        this.selectBtnLblColor = Color.white;
        this.unSelectBtnLblColor = Color.white;
        this.menuBtns = new List<GameObject>();
        this.selectGos = new List<GameObject>();
        this.redPoints = new List<GameObject>();
        this.btnIconName = new List<string>();
        this.btnIcons = new List<UISprite>();
        this.btnNameLab = new List<UILabel>();
        this.btnBgs = new List<UISprite>();
        this.syntheticTrans = new List<Transform>();
        this.fuLingTrans = new List<Transform>();
        this.fuLingAddBtns = new List<GameObject>();
        this.fuLingRps = new List<UISprite>();
        this.fuLingItemIcons = new List<UISprite>();
        this.fuLingItemIconTexs = new List<UITexture>();
        this.fuLingItemQualityBgs = new List<GameObject>();
        this.fuLingItemQualityLabs = new List<UILabel>();
        this.allEffTrans = new List<Transform>();
        this.allBqItem = new List<BqItemLView>();
        this.allEffectObjs = new Dictionary<string, GameObject>();
        this.allBeadEffs = new Dictionary<int, Dictionary<string, GameObject>>();
        XLua.__XLua_Gen_Delegate0 hotfix = BaoQiPanelView._c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix.Invoke(this);
        }
    }

    /// <summary>
    /// Enumerator for the auto level-up loop. State 0 is the start, 1 means a wait has just
    /// finished, and -1 is set while a step runs. Every step ends by yielding a new wait and
    /// setting the state to 1, so the loop never ends on its own and runs until it is stopped from
    /// outside.
    /// </summary>
    private sealed class AutoUpLevelIterator : IEnumerator<object>, IEnumerator, IDisposable
    {
        private int state;

        private object current;

        public BaoQiPanelView view;

        [DebuggerHidden]
        public AutoUpLevelIterator(int state)
        {
            this.state = state;
        }

        [DebuggerHidden]
        void IDisposable.Dispose()
        {
        }

        /// <summary>
        /// From state 0, the first step only yields the wait. From state 1, it sends { 200, 2, nId,
        /// upLvIsAutoBuy } when the tab is still UpLevel and autoIsStart holds, and then yields
        /// again. Any other state returns false.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            int currentState = this.state;
            BaoQiPanelView owner = this.view;
            switch (currentState)
            {
                case 0:
                    this.state = -1;
                    break;
                case 1:
                    this.state = -1;
                    if (owner.GetCurShowPanel == BqPanelType.BaoQi_UpLevel && owner.autoIsStart)
                    {
                        owner.autoTimer = 0f;
                        owner.SendMsg(new object[]
                        {
                            200,
                            2,
                            owner.selectBqItemData.nId,
                            owner.upLvIsAutoBuy
                        });
                    }
                    break;
                default:
                    return false;
            }
            // A new WaitForSeconds is created each step from autoTimeDis, so a change to the
            // interval applies from the next wait.
            this.current = new WaitForSeconds(owner.autoTimeDis);
            this.state = 1;
            return true;
        }

        object IEnumerator<object>.Current
        {
            [DebuggerHidden]
            get
            {
                return this.current;
            }
        }

        /// <summary>
        /// Reset throws NotSupportedException; a new loop needs a new iterator from
        /// ListenerAutoUpLevel.
        /// </summary>
        [DebuggerHidden]
        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return this.current;
            }
        }
    }
}
