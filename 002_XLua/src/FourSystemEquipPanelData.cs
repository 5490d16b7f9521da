/*
 * Runs the panel for one equipment system with three tabs: bag (0), strengthen (1) and forge (2).
 * Init reads a string-to-int dictionary (systemId, modelId and optional tag, clickpos, jobId,
 * genderId, clothId), stores the system's equipped positions in mCurPos, pools 120 bag cells per
 * grid and opens a tab through ClickTag. Cells report clicks through MsgDispatch messages
 * registered in Awake and removed in OnDestroy. Inventory changes reach Process_Item_Change, which
 * patches only the affected cell, and server results reach CommonLuaMsg. Strengthening sends the
 * selected bag cells as consumed items and animates the exp bar in StartAddExp; forging sends a
 * forge type derived from the item's suit flag and the open quality tab. Init must run first,
 * since every tab reads mCurPos and mLevel.
 */
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using player_sys_eqp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class FourSystemEquipPanelData : CustomBehavior
{
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #region 控件定义

    /// <summary>
    /// Parent for the "not enough" tip shown when the selected forge slot is empty or its suit has
    /// no bonuses.
    /// </summary>
    public Transform suitTip_tf;
    /// <summary>
    /// Parent for the tip shown when the selected strengthen slot is empty.
    /// </summary>
    public Transform strongtip_tf;

    public Transform bgParent_tf;
    /// <summary>
    /// Shown only while the selected item is at its strengthen cap.
    /// </summary>
    public GameObject maxTips_go;

    public GameObject strongRightPanel_go;
    //==========强化右侧
    public Transform strongCenterEffect_tf;

    public Transform centerEffect_tf;
    public UILabel makeLab_lbl;

    public UISprite makeBtn_spr;
    public GameObject suitRightPanel_go;
    /// <summary>
    /// Marker moved along the exp bar while StartAddExp runs; Start loads a slider effect under it.
    /// </summary>
    public GameObject thumb_go;
    /// <summary>
    /// Preview fill showing the exp the chosen materials would add, capped at a full bar.
    /// </summary>
    public UISprite nextFg_spr;
    /// <summary>
    /// Bounds of the quality dropdown button; Update ignores clicks inside it so the button's own
    /// handler can toggle the dropdown.
    /// </summary>
    public UISprite outBg_spr;
    public GameObject quality_go;
    /// <summary>
    /// Check mark for "select all" in the strengthen bag; SelectAll flips it together with every
    /// occupied cell's selection.
    /// </summary>
    public GameObject strongGou_go;
    public GameObject strongBtn_go;
    public UILabel strLevel_lbl;
    public UILabel nextStrLevel_lbl;
    public Transform strongCenterItem_tf;
    public UIGrid strongBagEmpty_grid;
    public UIScrollView strongBagItem_sv;
    public GameObject bag_go;
    public GameObject strong_go;
    public UIScrollView strongItem_sv;
    public UIGrid strongItem_grid;
    public Transform strongPower_tf;
    /// <summary>
    /// Current exp fill; set directly on selection and animated in steps by StartAddExp.
    /// </summary>
    public UISprite exp_spr;
    public UILabel exp_lbl;
    public UILabel quality_lbl;
    public GameObject suit_go;
    public UIScrollView suitItem_sv;
    public UIGrid suitItem_grid;
    public Transform centerParent_tf;
    public UILabel suitName_lbl;
    public Transform suitPower_tf;
    public UIScrollView suitAttr_sv;
    public UITable suitAttr_tb;
    public Transform bagPower_tf;
    public Transform model_tf;
    /// <summary>
    /// When active, the bag tab lists only items whose need level is within the system level;
    /// SelectOnlyCanUse toggles it.
    /// </summary>
    public GameObject gou_go;
    public UIScrollView bagItem_sv;
    public UIGrid suitMaterial_grid;
    public UIGrid suitMatNum_grid;
    public UIGrid empty_grid;

    //===通用
    public GameObject Go_PubPower;

    public GameObject strongEquipItem;
    public GameObject fourSysBagItem;
    /// <summary>
    /// Worn-item icon parents on the bag tab, indexed in step with mCurPos.
    /// </summary>
    public List<Transform> equipParentList;
    /// <summary>
    /// Tab buttons whose names parse to the tab index 0, 1 or 2 read by ClickTag.
    /// </summary>
    public List<GameObject> tagList;
    public List<GameObject> tagRedPointList;
    /// <summary>
    /// Attribute rows; each has child labels "Value" for the current value and "Add" for the
    /// previewed gain.
    /// </summary>
    public List<UILabel> attrLabList;
    /// <summary>
    /// Quality dropdown items whose names parse to the quality ceiling used to filter the
    /// strengthen bag.
    /// </summary>
    public List<TweenPosition> qualitySelectItemList;
    public TweenPosition qualityBgTP;
    public TweenHeight qualityBgTH;

    //==========锻造
    public GameObject suitEquipItem;

    public GameObject suitAttrItem;
    /// <summary>
    /// Material icon parents for the forge tab, paired by index with suitMatNumLabList.
    /// </summary>
    public List<Transform> suitMatParentList;
    public List<UISprite> suitTagSprList;
    public List<UILabel> suitTagLabList;
    /// <summary>
    /// Add buttons and slot-name labels on the bag tab, indexed in step with mCurPos; a slot shows
    /// one or the other.
    /// </summary>
    public List<GameObject> bagAddBtnList;
    public List<GameObject> bagLabList;
    /// <summary>
    /// Forge tab red dots: index 0 for the lower (xianpin) step, index 1 for the higher (shenpin)
    /// step.
    /// </summary>
    public List<GameObject> suitTagRPList;
    public List<UILabel> suitMatNumLabList;
    public TweenRotation arrowTR;

    #endregion 控件定义

    #region 变量

    /// <summary>
    /// Set from the systemId key in Init; drives the position list, item filters, red dots and the
    /// system id sent with each request.
    /// </summary>
    private int mSystemID;	//每个窗口创造时有所不同

    public GameObject soul_go;
    public Transform soul_tf;

    /// <summary>
    /// Equipped positions of this system; the code treats Mathf.Abs of an entry as the item sub
    /// type that fits that slot when it looks for bag items to offer.
    /// </summary>
    private int[] mCurPos;

    private UI3DModel ui3DModel;	//模型

    private PubPowerData mEquipPowerData;	//总item界面右侧的战力
    private PubPowerData mStrongPowerData;	//强化界面右侧的战力
    private PubPowerData mSuitPowerData;	//锻造界面右侧的战力

    /// <summary>
    /// Number of pooled cells per bag grid; items past this count are not shown.
    /// </summary>
    private int maxBagItem = 120;
    /// <summary>
    /// Player's level in this system, 0 when none is recorded; items whose _need_param exceeds it
    /// count as unusable.
    /// </summary>
    private int mLevel;

    private GameObject mLastTagGo;
    private List<FourStrongEquipItemData> mStrongEqpItemDataList = new List<FourStrongEquipItemData>();
    private FourStrongEquipItemData mSelectStrongItemData;	//强化界面，选中的装备数据
    /// <summary>
    /// Set to the pre-send upgrade count in ClickStrongBtn, advanced by the exp animation, and
    /// reset to -1 when StartAddExp ends.
    /// </summary>
    private int mLastLevel = -1; // 为-1则为没有强化成功，否则为等级
    /// <summary>
    /// Exp fill at the last selection, restored before the success animation so it starts from the
    /// pre-strengthen progress.
    /// </summary>
    private float mLastExpValue;
    private Coroutine mSliderCor;
    private bool mIsMaxStrongLv;	//当前选中装备是否满级
    /// <summary>
    /// Exp needed for the next level, 0 at the cap; CheckStrongAddExp divides by it.
    /// </summary>
    private int mUpgradeNeedExp;
    private bool mIsDoUpgradeAnim;	//标识是否在播放强化的动画

    private bool mIsDoQualityAnim;	//标识是否在播放下拉菜单伸缩的动画
    private bool mIsQualityRelease;	//标识是否自动关闭
    private List<FourSystemBagItemData> mBagEmptyDataList = new List<FourSystemBagItemData>();
    private List<FourSystemBagItemData> mStrongEmptyDataList = new List<FourSystemBagItemData>();	//强化界面背包的格子数据
    /// <summary>
    /// Maps a bag position to the cell showing it; LoadBagItem clears it, so it only describes the
    /// grid loaded last.
    /// </summary>
    private Dictionary<int/*position*/, FourSystemBagItemData> mBagItemParentDic = new Dictionary<int, FourSystemBagItemData>();

    //==========锻造
    private List<FourSuitEquipItemData> mSuitEqpItemDataList = new List<FourSuitEquipItemData>();

    private FourSuitEquipItemData mSelectSuitEqpItem;	//锻造界面，选中的装备数据
    /// <summary>
    /// Also -1 after each new forge selection until one of the two tabs has been drawn.
    /// </summary>
    private int mShowSuitTag = -1;	//0-衹品，1-神品

    private GameObject mStrongSucEffect;	//强化成功的特效
    private GameObject mSuitMakeSucEffect;	//锻造成功的特效

    private GameObject mStrongTipsGo;
    private GameObject mSuitTipsGo;

    /// <summary>
    /// True while ShowStrongTag runs, so its SelectQuality call reloads the bag without toggling
    /// the dropdown.
    /// </summary>
    private bool InitStrong;

    #endregion 变量


    #region Mono回掉

    /// <summary>
    /// Registers every message handler; OnDestroy removes the same set, and they stay registered
    /// while the panel is only disabled.
    /// </summary>
    private void Awake()
    {
        MsgDispatch.AddListener("FourSystemEquipPanelData_StrongTag", GotoShowStrongTag);
        MsgDispatch.AddListener("FourSystemEquipPanelData_SuitTag", GotoShowShowSuitTag);
        MsgDispatch.AddListener((int)LuaMsgType.ITEM_CHANGE, Process_Item_Change);
        MsgDispatch.AddListener("FourSystemEquipPanelData_SelectStrongItem", SelectStrongItem);
        MsgDispatch.AddListener("FourSystemEquipPanelData_SelectBagItem", SelectBagItem);
        MsgDispatch.AddListener("FourSystemEquipPanelData_SelectSuitItem", SelectSuitItem);
        MsgDispatch.AddListener("FourSystemEquipPanelData_ClickAddBtn", ClickAddBtn);
        MsgDispatch.AddListener((int)GameListenMsgType.SERVER_TO_CLIENT_MSG, CommonLuaMsg);
        MsgDispatch.AddListener((int)UITipMsgID.MSG_REFRESH_RED_POINT, FRESH_RED_POINT);

        //模型
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);	//设置窗口3D模型
        ui3DModel.SetRotateStatus(true);	//设置窗口3D模型的旋转状态
        //重定位的时候就需要重新排版
        strongItem_grid.onReposition = () => strongItem_sv.ResetPosition();
        strongBagEmpty_grid.onReposition = () => strongBagItem_sv.ResetPosition();
        suitItem_grid.onReposition = () => suitItem_sv.ResetPosition();
        empty_grid.onReposition = () => bagItem_sv.ResetPosition();
        suitAttr_tb.onReposition = () => suitAttr_sv.ResetPosition();
        // QualityMoveEnd clears the dropdown animation flag and hides the dropdown once a closing
        // tween ends.
        EventDelegate.Add(qualityBgTP.onFinished, QualityMoveEnd);
    }

    private void Start()
    {
        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = "slider_thumb_effect";
        effectParam.parentTf = thumb_go.transform;

        // Loads the effect that rides on the exp bar marker; the marker itself stays hidden except
        // during StartAddExp.
        UIEffectManager.Instance.LoadUIEffect(effectParam, SourceLoderType.EFECT);
    }

    private void Update()
    {
        // While the dropdown is open and not animating, a left click decides whether to close it;
        // clicks whose ray hits no collider leave it open.
        if (Input.GetMouseButtonDown(0) && !mIsDoQualityAnim && quality_go.activeSelf)	//点击鼠标左键
        {
            RaycastHit hit;
            if (Physics.Raycast(CameraManager.NguiCamera.ScreenPointToRay(Input.mousePosition), out hit))
            {
                // NGUI worldCorners runs bottom-left, top-left, top-right, bottom-right, so [0]
                // and [2] bound the sprite; a hit on the button returns here.
                Vector3[] corners = outBg_spr.worldCorners;
                if (hit.point.x >= corners[0].x && hit.point.x <= corners[2].x
                  && hit.point.y >= corners[0].y && hit.point.y <= corners[2].y)
                {
                    return;
                }
                // A hit outside the dropdown background closes it; a hit inside it is left to the
                // item that was clicked.
                corners = qualityBgTH.GetComponent<UISprite>().worldCorners;
                if (hit.point.x < corners[0].x || hit.point.x > corners[2].x
                  || hit.point.y < corners[0].y || hit.point.y > corners[2].y)
                {
                    ClickQualitySelect();
                }
            }
        }
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_StrongTag", GotoShowStrongTag);
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_SuitTag", GotoShowShowSuitTag);
        MsgDispatch.RemoveListener((int)LuaMsgType.ITEM_CHANGE, Process_Item_Change);

        //=====强化界面
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_SelectStrongItem", SelectStrongItem);
        //=====背包
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_SelectBagItem", SelectBagItem);
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_SelectSuitItem", SelectSuitItem);

        //=====通用
        MsgDispatch.RemoveListener("FourSystemEquipPanelData_ClickAddBtn", ClickAddBtn);
        MsgDispatch.RemoveListener((int)GameListenMsgType.SERVER_TO_CLIENT_MSG, CommonLuaMsg);
        MsgDispatch.RemoveListener((int)UITipMsgID.MSG_REFRESH_RED_POINT, FRESH_RED_POINT);

        EventDelegate.Remove(qualityBgTP.onFinished, QualityMoveEnd);
    }

    #endregion Mono回掉


    /// <summary>
    /// Builds the panel once from a string-to-int dictionary; a null param returns before any cell
    /// is pooled.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        // Pools 120 cells under each bag grid; the cells are reused by LoadBagItem and
        // Process_Item_Change rather than recreated.
        for (int i = 0; i < maxBagItem; i++)
        {
            FourSystemBagItemData data = Global.AddWidget<FourSystemBagItemData>(empty_grid.transform, fourSysBagItem);
            mBagEmptyDataList.Add(data);
        }
        for (int i = 0; i < maxBagItem; i++)
        {
            FourSystemBagItemData data = Global.AddWidget<FourSystemBagItemData>(strongBagEmpty_grid.transform, fourSysBagItem);
            mStrongEmptyDataList.Add(data);
        }
        Dictionary<string/*key*/, int/*value*/> dictionary = (Dictionary<string, int>)param;
        // systemId and modelId are required keys; the dictionary indexer throws when either is
        // missing.
        mSystemID = dictionary["systemId"];
        int modelId = dictionary["modelId"];

        //设置窗口的3d显示
        UI3DModelMgr.UISystemUID system_uid = UI3DModelMgr.UISystemUID.FourSystemEquipPanel;

        //设置标题、模型中心
        string title_str = "";
        BoxCollider cast = model_tf.GetComponent<BoxCollider>();
        // Picks the title tip and the equipped position list per system; an id not listed leaves
        // the title empty and mCurPos unset.
        switch (mSystemID)
        {
            case eSYSTEM_ID.ST_APPEND:
                title_str = Global.GetTip("D_C_L_10775");
                mCurPos = EquipUtil.horseEquipPos;
                break;

            case eSYSTEM_ID.ST_WING:
                title_str = Global.GetTip("D_C_L_10776");
                // Only the wing model is raised, to y = 100.
                model_tf.AFSetY(100f);
                mCurPos = EquipUtil.wingEquipPos;
                break;

            case eSYSTEM_ID.ST_MJ:
                title_str = Global.GetTip("D_C_L_10777");
                mCurPos = EquipUtil.fazhenEquipPos;
                break;

            case eSYSTEM_ID.ST_GOD_OBJECT:
                title_str = Global.GetTip("D_C_L_10778");
                mCurPos = EquipUtil.traceEquipPos;
                break;

            case eSYSTEM_ID.ST_YUWEAPON:
                title_str = Global.GetTip("D_C_L_10782");
                mCurPos = EquipUtil.jadeEquipPos;
                // This and the other weapon-type systems below disable the model area's
                // BoxCollider when it exists.
                if (cast != null)
                {
                    cast.enabled = false;
                }
                break;

            case eSYSTEM_ID.ST_FWEAPON:
                title_str = Global.GetTip("D_C_L_10783");
                mCurPos = EquipUtil.cloakEquipPos;
                if (cast != null)
                {
                    cast.enabled = false;
                }
                break;

            case eSYSTEM_ID.ST_DWEAPON:
                title_str = Global.GetTip("D_C_L_10784");
                mCurPos = EquipUtil.trumpEquipPos;
                if (cast != null)
                {
                    cast.enabled = false;
                }
                break;

            case eSYSTEM_ID.ST_CAREER_YUWEAPON:
                title_str = Global.GetTip("D_C_L_10790");
                mCurPos = EquipUtil.jadeEquipPos;
                if (cast != null)
                {
                    cast.enabled = false;
                }
                break;

            case eSYSTEM_ID.ST_CAREER_FWEAPON:
                title_str = Global.GetTip("D_C_L_10791");
                mCurPos = EquipUtil.cloakEquipPos;
                if (cast != null)
                {
                    cast.enabled = false;
                }
                break;
        }
        // Panel background of 1142 by 620 whose close action calls Close.
        PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(title_str, bgParent_tf, Close, PubBgPrefabType.BgType0, 1142, 620);
        MsgDispatch.SendMsg(UINodesManager.BUILDPANELBG, bgParam);

        mEquipPowerData = Global.AddWidget<PubPowerData>(bagPower_tf, Go_PubPower);
        mStrongPowerData = Global.AddWidget<PubPowerData>(strongPower_tf, Go_PubPower);
        mSuitPowerData = Global.AddWidget<PubPowerData>(suitPower_tf, Go_PubPower);

        // The cloth model path is taken only when all of jobId, genderId and clothId are present.
        if (dictionary.ContainsKey("jobId") && dictionary.ContainsKey("genderId") && dictionary.ContainsKey("clothId"))
        {
            int job = dictionary["jobId"];
            int gender = dictionary["genderId"];

            int cloth_id = dictionary["clothId"];
            ShowClothModel(modelId, system_uid, job, gender, cloth_id);
        }
        else
        {
            ShowModel(modelId, system_uid);
        }

        //唯一不具备可比性的参数，等级，根据等级判断是否开启
        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(mSystemID, out mLevel);


        // mLevel is read just above this because the tab that opens next filters items by it;
        // "tag" chooses that tab and "clickpos" the position to preselect, with tab 0 and position
        // 0 as defaults.
        if (dictionary.ContainsKey("tag"))
        {
            int click_pos = 0;
            if (dictionary.ContainsKey("clickpos"))
            {
                click_pos = dictionary["clickpos"];
            }
            ClickTag(tagList[dictionary["tag"]], click_pos);
        }
        else
        {
            ClickTag(tagList[0]);
        }
        // Called with null because the handler ignores its argument; it is also the
        // MSG_REFRESH_RED_POINT listener.
        FRESH_RED_POINT(null);
        // Slot-name labels past the length of mCurPos keep their existing text.
        for (int i = 0; i < bagLabList.Count; i++)
        {
            if (i < mCurPos.Length)
            {
                bagLabList[i].GetComponent<UILabel>().text = Global.GetFourSystemEquipNameByPos(mCurPos[i]);
            }
        }
    }

    /// <summary>
    /// Says whether an item type belongs to this system; some systems accept one configured sub
    /// type outright before asking the InterItemDef helper, and an unlisted system returns false.
    /// </summary>
    private bool IsShowItem(int id)
    {
        itemdefDB dataConfig = JsonDB.Get_itemdefDB(id);

        switch (mSystemID)
        {
            case eSYSTEM_ID.ST_APPEND:
                if (dataConfig._sub_type == 40)//一套战骑外观装备
                {
                    return true;
                }
                return InterItemDef.IsHorseEquip(id);

            case eSYSTEM_ID.ST_WING:
                if (dataConfig._sub_type == 41)
                {
                    return true;
                }
                return InterItemDef.IsWingEquip(id);

            case eSYSTEM_ID.ST_MJ:
                return InterItemDef.IsFazhenEquip(id);

            case eSYSTEM_ID.ST_GOD_OBJECT:
                return InterItemDef.IsTraceEquip(id);

            case eSYSTEM_ID.ST_YUWEAPON:
                if (dataConfig._sub_type == 49)
                {
                    return true;
                }
                return InterItemDef.IsJadeEquip(id);
            case eSYSTEM_ID.ST_FWEAPON:
                if (dataConfig._sub_type == 50)
                {
                    return true;
                }
                return InterItemDef.IsCapeEquip(id);

            case eSYSTEM_ID.ST_DWEAPON:
                if (dataConfig._sub_type == 51)
                {
                    return true;
                }
                return InterItemDef.IsTrumpEquip(id);

            case eSYSTEM_ID.ST_CAREER_YUWEAPON:
                return InterItemDef.IsJadeEquip(id);

            case eSYSTEM_ID.ST_CAREER_FWEAPON:
                return InterItemDef.IsCapeEquip(id);
        }
        return false;
    }

    //装备的位置和背包的位置数值是不一样的
    private bool IsInBagPos(int pos)
    {
        // Each system checks its own bag range; the career variants reuse the jade and cloak
        // ranges.
        if ((mSystemID == eSYSTEM_ID.ST_APPEND && EquipUtil.IsInHorseEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_WING && EquipUtil.IsInWingEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_MJ && EquipUtil.IsInFazhenEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_GOD_OBJECT && EquipUtil.IsInTraceEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_YUWEAPON && EquipUtil.IsInJadeEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_FWEAPON && EquipUtil.IsInCloakEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_DWEAPON && EquipUtil.IsInTrumpEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_CAREER_YUWEAPON && EquipUtil.IsInJadeEquipBag(pos))
            || (mSystemID == eSYSTEM_ID.ST_CAREER_FWEAPON && EquipUtil.IsInCloakEquipBag(pos)))
        {
            return true;
        }
        return false;
    }

    private void OnDisable()
    {
        // Fires on every disable, including when the panel closes.
        MsgDispatch.SendMsg("FourSystemEquip_Refresh");
    }

    private void ShowModel(int avata, UI3DModelMgr.UISystemUID system_uid)
    {
        // A model id of 0 loads nothing.
        if (avata == 0)
        {
            return;
        }
        if (ui3DModel != null)
        {
            LoggerHelper.Debug("UI模型系统Id-->" + (int)system_uid);
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = (int)system_uid;
            param.centerSprite = model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);	//加载3d模型 
        }
    }

    //称号装备外观
    private void ShowClothModel(int avata, UI3DModelMgr.UISystemUID system_uid, int job, int gender, int cloth, bool clothShow = false)
    {
        // A model id of 0 loads nothing; only the career jade system always loads the cloth model.
        if (avata == 0)
        {
            return;
        }
        if (ui3DModel != null)
        {
            if ((int)mSystemID == eSYSTEM_ID.ST_CAREER_YUWEAPON)
            {
                PlayerSculptParam param = new PlayerSculptParam();
                param.job = job;
                param.gender = gender;
                param.hunHuanId = avata;
                param.instanceID = avata;
                param.clothID = cloth;
                param.systemUId = (int)system_uid;
                param.centerSprite = model_tf.GetComponent<UISprite>();
                ui3DModel.LoadClothModel(param);	//加载3d模型
            }
            else
            {
                // Init never passes clothShow, so the other systems fall back to ShowModel here.
                if (!clothShow)
                {
                    ShowModel(avata, system_uid);
                }
                else
                {
                    PlayerSculptParam param = new PlayerSculptParam();
                    param.job = job;
                    param.gender = gender;
                    param.hunHuanId = avata;
                    param.instanceID = avata;
                    param.clothID = cloth;
                    param.systemUId = (int)system_uid;
                    param.centerSprite = model_tf.GetComponent<UISprite>();
                    ui3DModel.LoadClothModel(param);	//加载3d模型    
                }
            }
        }
    }

    #region 通用

    public void Close()
    {
        UIManager.GetInstance().Close("foursystemequippanel");
    }

    /// <summary>
    /// Switches tabs; click_pos is an equipped position passed on to the strengthen and forge tabs
    /// for preselection, with 0 meaning none.
    /// </summary>
    public void ClickTag(GameObject go, int click_pos = 0)
    {
        // Clicking the open tab does nothing, so a click_pos sent while that tab is already open
        // is not applied.
        if (go == null || mLastTagGo == go)
        {
            return;
        }
        // The tab index comes from the button's name, e.g. "2" opens the forge tab.
        int tag = go.name.AFToInt();
        if (mLastTagGo != null)
        {
            mLastTagGo.GetComponent<UISprite>().spriteName = "img_biaoqian1";
            //set font color
            mLastTagGo.GetComponentInChildren<UILabel>().color = ColorFormatHelper.CreateColor(171, 129, 105, 255);
        }
        mLastTagGo = go;
        go.GetComponent<UISprite>().spriteName = "img_biaoqian2";
        //set font color
        go.GetComponentInChildren<UILabel>().color = ColorFormatHelper.CreateColor(92, 57, 38, 255);
        switch (tag)
        {
            case 0:
                {
                    ShowBagTag();
                }
                break;
            case 1:
                {
                    ShowStrongTag(click_pos);
                }
                break;
            case 2:
                {
                    ShowSuitTag(click_pos);
                }
                break;
        }
    }

    //加载背包item，只有在背包单按以及强化过滤时调用
    private void LoadBagItem(int tag = 0, int quality = 0)
    {
        // shiyong is true when the "usable only" mark is hidden, which lets every bag item of this
        // system through on the bag tab.
        bool shiyong = !gou_go.activeSelf;
        empty_grid.repositionNow = true;
        UtilPubItemUIType bagType = UtilPubItemUIType.FourSysEqpBag;
        // tag 1 fills the strengthen grid with selectable cells in place of the bag grid.
        List<FourSystemBagItemData> dataList = mBagEmptyDataList;
        if (tag == 1)
        {
            bagType = UtilPubItemUIType.FourSysEqpStr;
            dataList = mStrongEmptyDataList;
        }
        //清空所有背包item
        ClearBagItem(dataList);
        // The position map is rebuilt from scratch together with the cells it points at.
        mBagItemParentDic.Clear();
        List<InterItem> itemList = new List<InterItem>();
        List<InterItem> attList = new List<InterItem>();
        foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
        {
            if (IsInBagPos(item.mPosition))
            {
                itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                // Bag tab: everything, or with "usable only" just items within a nonzero system
                // level. Strengthen tab: quality 0 means any, otherwise quality at or below the
                // ceiling, e.g. 3 keeps qualities 1 to 3.
                if ((tag == 0 && (shiyong || (mLevel > 0 && dataConfig != null && dataConfig._need_param <= mLevel)))
                    || (tag == 1 && (quality == 0 || dataConfig._quality <= quality)))
                {
                    // Usable items are listed first and level-locked ones after them, e.g. 100
                    // usable and 30 locked fill the 120 cells with 20 locked items.
                    if (dataConfig._need_param <= mLevel)
                    {
                        itemList.Add(item);
                    }
                    else
                    {
                        attList.Add(item);
                    }
                }
            }
        }
        // Both lists use the same order before they are laid out.
        itemList.Sort(BagItSort);
        attList.Sort(BagItSort);

        int itemNum = 0;
        for (var i = 0; i < itemList.Count; i++)
        {
            if (i >= dataList.Count)
            {
                break;
            }
            var item = itemList[i];
            // Records which cell shows each bag position so later item changes can update that
            // cell alone.
            mBagItemParentDic.Add(item.mPosition, dataList[i]);
            dataList[i].Init(item, bagType, tag == 1);
            itemNum++;
        }
        for (var i = 0; i < attList.Count; i++)
        {
            if (itemNum >= dataList.Count)
            {
                break;
            }
            var item = attList[i];
            mBagItemParentDic.Add(item.mPosition, dataList[itemNum]);
            dataList[itemNum].Init(item, bagType, tag == 1);
            itemNum++;
        }
        bagItem_sv.ResetPosition();
    }

    /// <summary>
    /// Orders by config combat effectiveness descending, then the item's own combat effectiveness
    /// descending, then sub type ascending; items missing a config row compare equal.
    /// </summary>
    private int BagItSort(InterItem left, InterItem right)
    {
        var leftItemdef = JsonDB.Get_itemdefDB(left.mTypeID);
        var rightItemdef = JsonDB.Get_itemdefDB(right.mTypeID);
        if (leftItemdef != null && rightItemdef != null)
        {
            if (leftItemdef._combat_effectiveness != rightItemdef._combat_effectiveness)
            {
                return rightItemdef._combat_effectiveness.CompareTo(leftItemdef._combat_effectiveness);
            }
            else if (left.mComat_effectiveness != right.mComat_effectiveness)
            {
                return right.mComat_effectiveness.CompareTo(left.mComat_effectiveness);
            }
            else if (leftItemdef._sub_type != rightItemdef._sub_type)
            {
                return leftItemdef._sub_type.CompareTo(rightItemdef._sub_type);
            }
        }
        return 0;
    }

    
    //处理消息

    private void GotoShowStrongTag(object param)
    {
        // Opens the strengthen tab preselecting the position carried in param, or the first filled
        // slot when param is null.
        int clickPos = 0;
        if (param != null)
        {
            clickPos = (int)param;
        }
        ClickTag(tagList[1], clickPos);
    }

    private void GotoShowShowSuitTag(object param)
    {
        // Same as the strengthen handler, for the forge tab.
        int clickPos = 0;
        if (param != null)
        {
            clickPos = (int)param;
        }
        ClickTag(tagList[2], clickPos);
    }

    /// <summary>
    /// Reacts to one changed position: an equipped slot refreshes only the open tab's view, a bag
    /// position updates or frees its bag cell, and any other position is ignored.
    /// </summary>
    private void Process_Item_Change(object param)//item_change
    {
        Dictionary<string, int> dictionary = (Dictionary<string, int>)param;
        int position = dictionary["position"];
        // curTag defaults to 0 until a tab has been opened.
        int curTag = 0;
        if (mLastTagGo != null)
        {
            curTag = mLastTagGo.name.AFToInt();
        }
        //先判断是不是身上穿的，身上的只有可能是从背包装上的,或者是在背包卸下的
        for (int i = 0; i < mCurPos.Length; i++)
        {
            if (position == mCurPos[i])
            {
                // Bag tab: rebuilds the worn icon for that slot, then recomputes total power as
                // the sum of combat effectiveness over every worn item of this system.
                if (curTag == 0)
                {
                    if (i < equipParentList.Count)
                    {
                        NGUITools.DestroyChildren(equipParentList[i]);
                        object invalid;
                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out invalid))	//更新身上装备
                        {
                            InterItem item = (InterItem)invalid;
                            UtilItemParam itemParam = new UtilItemParam();
                            itemParam.mParent = equipParentList[i].transform;
                            itemParam.mTypeID = item.mTypeID;
                            itemParam.mItem = item;
                            itemParam.UIType = UtilPubItemUIType.FourSysWear;
                            MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);
                        }
                    }
                    MsgDispatch.SendMsg("pubItemInit_RefreshTag");
                    long power_num = 0;
                    for (int j = 0; j < mCurPos.Length; j++)
                    {
                        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(mCurPos[j]))
                        {
                            InterItem item = (InterItem)Global.mInterClient.mMainCharacter.mItems[mCurPos[j]];
                            power_num += item.mComat_effectiveness;
                        }
                    }
                    mEquipPowerData.SetPower(power_num, false);
                }
                else if (curTag == 1)
                {
                    // Strengthen tab: redraws the matching cell and, when it is the selected one,
                    // its power.
                    for (int j = 0; j < mStrongEqpItemDataList.Count; j++)
                    {
                        if (mStrongEqpItemDataList[j].mPos == position)
                        {
                            object invalid;
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out invalid))	//强化成功
                            {
                                InterItem item = (InterItem)invalid;
                                mStrongEqpItemDataList[j].Init(position, item);
                                if (mSelectStrongItemData != null && mSelectStrongItemData.mPos == position)
                                {
                                    mStrongPowerData.SetPower(item.mComat_effectiveness, false);
                                }
                            }
                            else	//背包恢复到原来的状态
                            {
                                mStrongEqpItemDataList[j].Init(position);
                            }
                            // Reselects only when mLastLevel is -1; during a strengthen result
                            // StartAddExp reselects by itself once the bar animation finishes.
                            if (mLastLevel < 0 && mSelectStrongItemData != null && mSelectStrongItemData.mPos == position)
                            {
                                SelectStrongItem(mStrongEqpItemDataList[j]);
                            }
                            break;
                        }
                    }
                }
                else if (curTag == 2)
                {
                    // Forge tab: every cell with this position is redrawn, and the selected one is
                    // reselected so its side panel follows the new suit flag.
                    for (int j = 0; j < mSuitEqpItemDataList.Count; j++)
                    {
                        if (mSuitEqpItemDataList[j].mPos == position)//一件可能不是最高神品则自动显示高一阶的，所以需全部判断
                        {
                            object invalid;
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out invalid))
                            {
                                mSuitEqpItemDataList[j].Init((InterItem)invalid, mSystemID);
                            }
                            else
                            {
                                mSuitEqpItemDataList[j].InitEmpty(position);
                            }
                            if (mSelectSuitEqpItem != null && mSelectSuitEqpItem.mPos == position)
                            {
                                SelectSuitItem(mSuitEqpItemDataList[j]);
                            }
                        }
                    }
                    CheckSuitTagRedPoint();
                }
                // Add buttons are rechecked for the open tab, and the return skips the bag
                // handling below.
                CheckAddBtnState(curTag);
                return;
            }
        }
        // Bag positions: a present item is placed in its existing cell or in the first free cell
        // of the open tab's pool; on the forge tab no free cell is taken.
        if (IsInBagPos(position))
        {
            object invalid;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out invalid))	//穿戴成功
            {
                InterItem item = (InterItem)invalid;
                if (IsShowItem(item.mTypeID))
                {
                    FourSystemBagItemData bagParent = null;
                    // The existing cell is cleared before it is drawn again so its selection does
                    // not carry over.
                    if (mBagItemParentDic.ContainsKey(position))
                    {
                        ClearBagItem(mBagItemParentDic[position]);
                        bagParent = mBagItemParentDic[position];
                    }
                    else if (curTag == 0)
                    {
                        // A free cell is one with mPos 0, which Clear sets and Init overwrites.
                        for (int i = 0; i < mBagEmptyDataList.Count; i++)
                        {
                            if (mBagEmptyDataList[i].mPos == 0)
                            {
                                bagParent = mBagEmptyDataList[i];
                                mBagItemParentDic.Add(position, bagParent);
                                break;
                            }
                        }
                    }
                    else if (curTag == 1)
                    {
                        for (int i = 0; i < mStrongEmptyDataList.Count; i++)
                        {
                            if (mStrongEmptyDataList[i].mPos == 0)
                            {
                                bagParent = mStrongEmptyDataList[i];
                                mBagItemParentDic.Add(position, bagParent);
                                break;
                            }
                        }
                    }
                    if (bagParent != null)
                    {
                        UtilPubItemUIType bagType = UtilPubItemUIType.FourSysEqpBag;
                        if (curTag == 1)
                        {
                            bagType = UtilPubItemUIType.FourSysEqpStr;
                        }
                        // Strengthen pool cells are drawn selectable.
                        bagParent.Init(item, bagType, curTag == 1);
                    }
                }
            }
            else
            {
                // An absent item means it left the bag, so its cell is freed and its mapping
                // dropped.
                if (mBagItemParentDic.ContainsKey(position))	//出售或者丢弃成功
                {
                    ClearBagItem(mBagItemParentDic[position]);
                    mBagItemParentDic.Remove(position);
                }
            }
        }
    }

    /// <summary>
    /// Shows an add button on an empty slot only when the bag holds a fitting item within the
    /// system level; filled slots and slots without a candidate have it hidden.
    /// </summary>
    private void CheckAddBtnState(int tag)
    {
        Dictionary<int, int> addBtnDic = new Dictionary<int, int>();
        for (int i = 0; i < mCurPos.Length; i++)
        {
            object invalid;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mCurPos[i], out invalid))	//穿戴成功
            {
                if (tag == 0)
                {
                    bagAddBtnList[i].AFHide();
                }
                else if (tag == 1)
                {
                    if (i < mStrongEqpItemDataList.Count)
                    {
                        mStrongEqpItemDataList[i].ShowAdd(false);
                    }
                }
                else
                {
                    if (i < mSuitEqpItemDataList.Count)
                    {
                        mSuitEqpItemDataList[i].ShowAdd(false);
                    }
                }
            }
            else
            {
                // Empty slots are keyed by sub type, the absolute value of the position.
                addBtnDic.Add(Mathf.Abs(mCurPos[i]), i);
            }
        }
        if (addBtnDic.Count > 0)
        {
            // Each match shows the button once and is removed, and the scan stops as soon as every
            // empty slot is matched.
            foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (EquipUtil.IsInFourSysEquipBag(item.mPosition))
                {
                    itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (dataConfig != null)
                    {
                        if (dataConfig._need_param > mLevel)
                        {
                            continue;
                        }
                        if (addBtnDic.ContainsKey(dataConfig._sub_type))
                        {
                            int index = addBtnDic[dataConfig._sub_type];
                            if (tag == 0)
                            {
                                bagAddBtnList[index].AFShow();
                                bagLabList[index].AFHide();
                            }
                            else if (tag == 1)
                            {
                                if (index < mStrongEqpItemDataList.Count)
                                {
                                    mStrongEqpItemDataList[index].ShowAdd(true);
                                }

                            }
                            else
                            {
                                if (index < mSuitEqpItemDataList.Count)
                                {
                                    mSuitEqpItemDataList[index].ShowAdd(true);
                                }
                            }
                            addBtnDic.Remove(dataConfig._sub_type);
                        }
                    }
                    if (addBtnDic.Count == 0)
                    {
                        break;
                    }
                }
            }
        }
        // Slots still left here have no fitting bag item.
        if (addBtnDic.Count > 0)
        {
            foreach (var dic in addBtnDic.Values)
            {
                if (tag == 0)
                {
                    bagAddBtnList[dic].AFHide();
                }
                else if (tag == 1)
                {
                    if (dic < mStrongEqpItemDataList.Count)
                    {
                        mStrongEqpItemDataList[dic].ShowAdd(false);
                    }

                }
                else
                {
                    if (dic < mSuitEqpItemDataList.Count)
                    {
                        mSuitEqpItemDataList[dic].ShowAdd(false);
                    }
                }
            }
        }
    }

    private void ClearBagItem(FourSystemBagItemData data)
    {
        data.Clear();
    }

    private void ClearBagItem(List<FourSystemBagItemData> datas)
    {
        for (int i = 0; i < datas.Count; i++)
        {
            datas[i].Clear();
        }
    }

    //处理消息

    private void CommonLuaMsg(object param)
    {
        // Handles server replies for this window; param carries "windowid", "talkid" and the
        // serialized "msg" stream, and replies for other windows are ignored.
        Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
        int node = (int)dictionary["windowid"];
        int id = (int)dictionary["talkid"];
        var stream = (System.IO.Stream)dictionary["msg"];

        if (stream != null)
        {
            if (node == PlayerSystemEqpMgrID.WndID)
            {
                switch (id)
                {
                    case PlayerSystemEqpMgrID.tagSCStrengthenRslt:
                        {
                            // Any strengthen reply clears the select-all mark, success or not.
                            strongGou_go.AFHide();
                            player_sys_eqp.S_C_StrengthenResult result = Global.ProtoDeserialize<player_sys_eqp.S_C_StrengthenResult>(stream);
                            // Success with a selection restarts the bar animation; failure changes
                            // nothing else.
                            if (result.iResult == 1 && mSelectStrongItemData != null)
                            {
                                if (mSliderCor != null)
                                {
                                    StopCoroutine(mSliderCor);
                                    mSliderCor = null;
                                }
                                // The bar restarts from the fill saved at the last selection, i.e.
                                // the pre-strengthen progress.
                                exp_spr.fillAmount = mLastExpValue;
                                itemdefDB dataConfig = JsonDB.Get_itemdefDB(mSelectStrongItemData.mIt.mTypeID);
                                if (dataConfig != null)
                                {
                                    // Strengthen config key is sub type times 1000 plus level,
                                    // e.g. sub type 12 at level 7 gives 12007.
                                    player_sys_eqp_strengthenDB strConfig = JsonDB.Get_player_sys_eqp_strengthenDB(dataConfig._sub_type * 1000 + mSelectStrongItemData.mIt.mUpgradeCount);
                                    if (strConfig != null)
                                    {
                                        float value = (float)mSelectStrongItemData.mIt.mSubUpgradeCount / (float)strConfig._exp;
                                        // Caps the animation at one wrap: from level 3 to 5
                                        // mLastLevel becomes 4, so the bar fills once, wraps to
                                        // level 5, then rises to the new fill; with no level
                                        // gained it just rises from the old fill.
                                        if (mLastLevel < mSelectStrongItemData.mIt.mUpgradeCount)
                                        {
                                            mLastLevel = mSelectStrongItemData.mIt.mUpgradeCount - 1;
                                        }
                                        mSliderCor = StartCoroutine(StartAddExp(value, mSelectStrongItemData.mIt.mUpgradeCount));
                                        exp_lbl.text = StringHelper.BuildString(mSelectStrongItemData.mIt.mSubUpgradeCount, "/", strConfig._exp);
                                    }
                                }
                                // A cached effect is replayed by hiding and showing it; the first
                                // success loads it and LoadStrEffectDone caches it.
                                if (mStrongSucEffect != null)
                                {
                                    mStrongSucEffect.AFHideShow();
                                }
                                else
                                {
                                    UIEffectParam param0 = new UIEffectParam();
                                    param0.effectName = "four_sys_eqp_str_effect";//强化结束特效
                                    param0.parentTf = strongCenterEffect_tf;
                                    param0.loadDoneAction = LoadStrEffectDone;

                                    UIEffectManager.Instance.LoadUIEffect(param0, SourceLoderType.EFECT);
                                }
                            }
                        }
                        break;

                    case PlayerSystemEqpMgrID.tagSCSuitForgeRslt:
                        {
                            // Forge success replays or loads its effect, then redraws every filled
                            // forge cell from the current items.
                            var result = Global.ProtoDeserialize<player_sys_eqp.S_C_SuitForgeResult>(stream);
                            if (result.iResult == (int)EquipForgeRlst.FORGE_SUCC)
                            {
                                if (mSuitMakeSucEffect != null)
                                {
                                    mSuitMakeSucEffect.AFHideShow();
                                }
                                else
                                {
                                    UIEffectParam param0 = new UIEffectParam();
                                    param0.effectName = "makesuccess_effect";//锻造成功特效
                                    param0.parentTf = centerParent_tf;
                                    param0.loadDoneAction = LoadMakeSucEffectDone;

                                    UIEffectManager.Instance.LoadUIEffect(param0, SourceLoderType.EFECT);
                                }
                                for (int i = 0; i < mSuitEqpItemDataList.Count; i++)
                                {
                                    if (mSuitEqpItemDataList[i].mIt != null)
                                    {
                                        object invalid;
                                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mSuitEqpItemDataList[i].mPos, out invalid))
                                        {
                                            mSuitEqpItemDataList[i].Init((InterItem)invalid, mSystemID);
                                        }
                                    }
                                }
                                // Redraws the open quality tab; any value but 0 redraws the higher
                                // tab.
                                if (mShowSuitTag == 0)
                                {
                                    ClickXianpinBtn();
                                }
                                else
                                {
                                    ClickShenpinBtn();
                                }
                            }
                            // Red dots are rechecked for every forge reply.
                            CheckSuitTagRedPoint();
                        }
                        break;
                }
            }
        }
    }

    //点击显示背包、强化、锻造按钮时红点状态改变

    private void FRESH_RED_POINT(object param)
    {
        // Maps this system's three red-dot ids to the bag, strengthen and forge tabs in that
        // order.
        switch (mSystemID)
        {
            case eSYSTEM_ID.ST_APPEND:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.HORSE_BACKPAGE))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYSTEM_EQUIP_STRONG_HORSE))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_HORSE))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_WING:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.WING_BACKPAGE))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_WING))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_WING))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_MJ:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FAZHEN_BACKPAGE))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_ZHENF))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_ZHENF))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_GOD_OBJECT:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_BANGPAGE_OBJECT))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_OBJECT))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_OBJECT))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_YUWEAPON:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_BACKPAGE_YUWEAPON))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_YUWEAPON))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_YUWEAPON))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_FWEAPON:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUUP_BACKPAGE_FWEAPON))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_FWEAPON))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_FWEAPON))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            case eSYSTEM_ID.ST_DWEAPON:
                {
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_CANGPAGE_DWEAPON))
                    {
                        tagRedPointList[0].AFShow();
                    }
                    else
                    {
                        tagRedPointList[0].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_STRONG_DWEAPON))
                    {
                        tagRedPointList[1].AFShow();
                    }
                    else
                    {
                        tagRedPointList[1].AFHide();
                    }
                    if (RedPointTipsData.HasRedPoint((int)ComRedPoint.ComRedPointEnum.FOUR_SYS_EQUIP_SUIT_DWEAPON))
                    {
                        tagRedPointList[2].AFShow();
                    }
                    else
                    {
                        tagRedPointList[2].AFHide();
                    }
                }
                break;

            // Systems without red-dot ids, including the career variants, hide every tab dot.
            default:
                {
                    for (int i = 0; i < tagRedPointList.Count; i++)
                    {
                        tagRedPointList[i].AFHide();
                    }
                }
                break;
        }
    }

    private void LoadStrEffectDone(GameObject go)
    {
        // Caches the loaded effect so later successes replay it instead of loading again.
        if (go != null)
        {
            mStrongSucEffect = go;
        }
    }

    private void LoadMakeSucEffectDone(GameObject go)
    {
        if (go != null)
        {
            mSuitMakeSucEffect = go;
        }
    }

    //点击空白框中的添加按钮

    private void ClickAddBtn(object param)
    {
        // param is the clicked add button; a null param or a button without a parent is ignored.
        if (param == null)
        {
            return;
        }
        GameObject go = (GameObject)param;
        if (go.transform.parent == null)
        {
            return;
        }
        // The parent's name is read as the slot index into mCurPos; an index past its length does
        // nothing.
        int tag = go.transform.parent.name.AFToInt();
        if (tag < mCurPos.Length)
        {
            int index = Mathf.Abs(mCurPos[tag]);
            InterItem upItem = null;
            // Picks the best four-system bag item for the slot's sub type within the system level:
            // higher phase wins, then higher item level, and on a full tie the first one found
            // stays.
            foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (EquipUtil.IsInFourSysEquipBag(item.mPosition))
                {
                    int level = 0;
                    Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(mSystemID, out level);
                    itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (dataConfig != null && dataConfig._need_param <= level && dataConfig._sub_type == index)
                    {
                        if (upItem == null)
                        {
                            upItem = item;
                        }
                        else
                        {
                            itemdefDB curData = JsonDB.Get_itemdefDB(upItem.mTypeID);
                            if (curData != null)
                            {
                                // e.g. phase 4 at level 10 against phase 5 at level 1 picks the
                                // phase 5 item.
                                if (curData._phase < dataConfig._phase
                                    || (curData._phase == dataConfig._phase && upItem.mLevel < item.mLevel))
                                {
                                    upItem = item;
                                }
                            }
                        }
                    }
                }
            }
            if (upItem != null)
            {
                // Equips by using the item from the bag; the slot itself is redrawn later when the
                // item change arrives.
                Global.mInterClient.BagUseItem(upItem.mPosition, upItem.mTypeID, 1, mSystemID);
            }
        }
    }

    #endregion 通用

    #region 背包

    /// <summary>
    /// Shows the bag tab: loads bag cells, redraws worn icons, sums their power and sets up add
    /// buttons.
    /// </summary>
    private void ShowBagTag()
    {
        bag_go.AFShow();
        strong_go.AFHide();
        suit_go.AFHide();
        LoadBagItem();
        // Worn icons are cleared first so slots emptied since the last visit show nothing.
        for (int i = 0; i < equipParentList.Count; i++)
        {
            NGUITools.DestroyChildren(equipParentList[i]);
        }
        // Every slot starts with its name label shown and add button hidden; slots with a
        // candidate item switch to the button below.
        for (int i = 0; i < bagAddBtnList.Count; i++)
        {
            bagAddBtnList[i].AFHide();
            bagLabList[i].AFShow();
        }
        if (mCurPos != null)
        {
            Dictionary<int, int> addBtnDic = new Dictionary<int, int>();
            long power_num = 0;
            for (int i = 0; i < mCurPos.Length; i++)
            {
                if (i < equipParentList.Count)
                {
                    if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(mCurPos[i]))
                    {
                        InterItem item = (InterItem)Global.mInterClient.mMainCharacter.mItems[mCurPos[i]];
                        UtilItemParam itemParam = new UtilItemParam();
                        itemParam.mParent = equipParentList[i];
                        itemParam.mTypeID = item.mTypeID;
                        itemParam.mItem = item;
                        itemParam.UIType = UtilPubItemUIType.FourSysWear;
                        MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);
                        power_num += item.mComat_effectiveness;
                    }
                    else
                    {
                        // Empty slots are keyed by sub type for the candidate search.
                        addBtnDic.Add(Mathf.Abs(mCurPos[i]), i);
                    }
                }
            }
            // Power is the sum of combat effectiveness over the worn items of this system.
            mEquipPowerData.SetPower(power_num, false);	//显示玩家当前装备的综合战斗力
            // Each empty slot whose sub type matches a usable four-system bag item gets its add
            // button, and the scan stops once every empty slot is matched.
            if (addBtnDic.Count > 0)
            {
                foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
                {
                    if (EquipUtil.IsInFourSysEquipBag(item.mPosition))
                    {
                        itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                        if (dataConfig != null)
                        {
                            if (dataConfig._need_param > mLevel)
                            {
                                continue;
                            }
                            if (addBtnDic.ContainsKey(dataConfig._sub_type))
                            {
                                int index = addBtnDic[dataConfig._sub_type];
                                if (index < bagAddBtnList.Count)
                                {
                                    bagAddBtnList[index].AFShow();
                                    bagLabList[index].AFHide();
                                }
                                addBtnDic.Remove(dataConfig._sub_type);
                            }
                        }
                        if (addBtnDic.Count == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }
    }

    public void ClickBagAddBtn(GameObject go)
    {
        ClickAddBtn(go);
    }

    //只显示可用

    public void SelectOnlyCanUse()
    {
        // Flips the "usable only" filter and reloads the bag tab.
        gou_go.SetActive(!gou_go.activeSelf);
        LoadBagItem();
    }

    //获取装备

    public void GotoGetItem()
    {
        // Opens the equipment source window for this system; the career systems have no case and
        // open nothing.
        switch (mSystemID)
        {
            case eSYSTEM_ID.ST_WING:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.WING, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_APPEND:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.HORSE, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_MJ:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.ZHENFA, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_GOD_OBJECT:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.TRACE, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_YUWEAPON:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.JADE, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_FWEAPON:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.CLOAK, eExchangeType.E_JIFEN);
                break;
            case eSYSTEM_ID.ST_DWEAPON:
                Global.OpenSystemEquipSourceUI((int)FourSystemEquipType.MAGICTRUMP, eExchangeType.E_JIFEN);
                break;
        }
    }

    #endregion 背包

    #region 强化

    //显示选中的tag的内容

    private void ShowStrongTag(int click_pos = 0)
    {
        // Opens the strengthen tab with the dropdown closed, no animation, the saved quality
        // filter and select-all checked; InitStrong stays true until the end so SelectQuality does
        // not toggle the dropdown.
        InitStrong = true;
        bag_go.AFHide();
        strong_go.AFShow();
        suit_go.AFHide();

        // A running bar animation is dropped, and mLastLevel keeps its value until the next
        // strengthen sets it.
        if (mStrongSucEffect != null)
        {
            mStrongSucEffect.AFHide();
        }
        if (mSliderCor != null)
        {
            StopCoroutine(mSliderCor);
            mSliderCor = null;
        }
        // Reapplies the quality ceiling stored on UIMsgReceive.instance, which reloads the
        // strengthen bag.
        for (int i = 0; i < qualitySelectItemList.Count; i++)
        {
            if (qualitySelectItemList[i].name.Equals(UIMsgReceive.instance.fourSysEquipSelectQuality.ToString()))
            {
                SelectQuality(qualitySelectItemList[i].gameObject);
                break;
            }
        }
        // Forces the dropdown closed and the arrow back to 0 degrees whatever state the quality
        // call left.
        mIsDoQualityAnim = false;
        mIsQualityRelease = false;
        quality_go.AFHide();
        arrowTR.transform.localEulerAngles = Vector3.zero;
        nextFg_spr.fillAmount = 0f;
        thumb_go.AFHide();
        mIsDoUpgradeAnim = false;
        bool select_once = false;
        Dictionary<int, FourStrongEquipItemData> addBtnDic = new Dictionary<int, FourStrongEquipItemData>();

        for (int i = 0; i < mCurPos.Length; i++)
        {
            if (i >= mStrongEqpItemDataList.Count)
            {
                // Cells are created on demand and named by slot index, which the add button lookup
                // in ClickAddBtn parses.
                FourStrongEquipItemData data = Global.AddWidget<FourStrongEquipItemData>(strongItem_grid.transform, strongEquipItem);
                data.name = i.ToString();
                mStrongEqpItemDataList.Add(data);
            }
            else
            {
                mStrongEqpItemDataList[i].gameObject.AFShow();
            }
            object invalid;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mCurPos[i], out invalid))
            {
                mStrongEqpItemDataList[i].Init(mCurPos[i], (InterItem)invalid);
                // Selects the first filled slot, or with click_pos the first filled slot at that
                // position.
                if (!select_once && (click_pos == 0 || click_pos == mCurPos[i]))
                {
                    select_once = true;
                    mStrongEqpItemDataList[i].Select();
                }
            }
            else
            {
                mStrongEqpItemDataList[i].Init(mCurPos[i]);
                addBtnDic.Add(Mathf.Abs(mCurPos[i]), mStrongEqpItemDataList[i]);
            }
        }
        // Cells left over from a system with more slots are hidden.
        if (mCurPos.Length < mStrongEqpItemDataList.Count)
        {
            for (int i = mCurPos.Length; i < mStrongEqpItemDataList.Count; i++)
            {
                mStrongEqpItemDataList[i].gameObject.AFHide();
            }
        }
        // With no filled match, slot 0 is selected even when empty, which shows the empty-slot
        // tip.
        if (!select_once && mStrongEqpItemDataList.Count > 0)
        {
            select_once = true;
            mStrongEqpItemDataList[0].Select();
        }
        strongItem_grid.repositionNow = true;
        // Empty slots get an add button when a usable bag item of their sub type exists.
        if (addBtnDic.Count > 0)
        {
            foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (EquipUtil.IsInFourSysEquipBag(item.mPosition))
                {
                    itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (dataConfig != null)
                    {
                        if (dataConfig._need_param > mLevel)
                        {
                            continue;
                        }
                        if (addBtnDic.ContainsKey(dataConfig._sub_type))
                        {
                            addBtnDic[dataConfig._sub_type].ShowAdd(true);
                            addBtnDic.Remove(dataConfig._sub_type);
                        }
                    }
                    if (addBtnDic.Count == 0)
                    {
                        break;
                    }
                }
            }
        }
        // Hiding the mark first makes the following SelectAll check every occupied cell; at the
        // strengthen cap it shows the max-level alert instead.
        strongGou_go.AFHide();
        SelectAll();
        InitStrong = false;
    }

    /// <summary>
    /// Moves the highlight to the given strengthen cell and redraws the side panel from its item:
    /// icon, power, level, attributes, exp bar and preview.
    /// </summary>
    private void SelectStrongItem(object param)
    {
        if (param == null)
        {
            return;
        }
        if (mSelectStrongItemData != null)
        {
            mSelectStrongItemData.ChangeSelectBg(false);
        }
        FourStrongEquipItemData itemData = (FourStrongEquipItemData)param;
        var it = itemData.mIt;
        itemData.ChangeSelectBg(true);
        mSelectStrongItemData = itemData;
        // An empty slot hides the side panel and shows a tip with the slot's label text, reusing
        // the tip object after the first time.
        if (it == null)
        {
            strongRightPanel_go.AFHide();
            strongtip_tf.gameObject.AFShow();
            if (mStrongTipsGo == null)
            {
                mStrongTipsGo = UIMsgReceive.instance.AddNotEnoughTips(itemData.name_lbl.text, strongtip_tf);
            }
            else
            {
                mStrongTipsGo.GetComponent<NotEnoughTipsData>().SetTips(itemData.name_lbl.text);
            }
            mStrongSucEffect.AFHide();
            return;
        }
        strongRightPanel_go.AFShow();
        strongtip_tf.gameObject.AFHide();
        // The centre icon is rebuilt so the previous item's icon does not remain.
        NGUITools.DestroyChildren(strongCenterItem_tf);
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = strongCenterItem_tf;
        itemParam.mTypeID = it.mTypeID;
        itemParam.mItem = it;
        itemParam.UIType = UtilPubItemUIType.FourSysEqpStr;
        itemParam.IsShowDressFlag = false;
        MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);
        mStrongPowerData.SetPower(it.mComat_effectiveness, false);
        strongGou_go.AFHide();
        int level = it.mUpgradeCount;
        mUpgradeNeedExp = 0;
        mIsMaxStrongLv = false;
        strLevel_lbl.text = StringHelper.BuildString("+", it.mUpgradeCount.ToString());//等级……
        itemdefDB dataConfig = JsonDB.Get_itemdefDB(it.mTypeID);
        if (dataConfig != null)
        {
            // Attribute rows come from the current level's '|' list of "attrId;value" pairs; extra
            // rows are hidden and the "Add" previews cleared.
            player_sys_eqp_strengthenDB strConfig = JsonDB.Get_player_sys_eqp_strengthenDB(dataConfig._sub_type * 1000 + level);
            List<int> startAttList = new List<int>();
            if (strConfig != null && !String.IsNullOrEmpty(strConfig._attrib))	//服务器给的数据为空时就会取不到
            {
                string[] attrsArray = strConfig._attrib.Split('|');
                for (int i = 0; i < attrLabList.Count; i++)
                {
                    if (i < attrsArray.Length)
                    {
                        attrLabList[i].gameObject.AFShow();
                        string[] attsArray = attrsArray[i].Split(';');
                        if (attsArray.Length > 1)
                        {
                            startAttList.Add(attsArray[1].AFToInt());
                            attrLabList[i].text = Global.GetAttributeNameWithSpace(attsArray[0].AFToInt());
                            attrLabList[i].transform.Find("Value").GetComponent<UILabel>().text = attsArray[1];
                            attrLabList[i].transform.Find("Add").GetComponent<UILabel>().text = "";
                        }
                    }
                    else
                    {
                        attrLabList[i].gameObject.AFHide();
                    }
                }
            }
            // At the cap the button is hidden and the bar shows full with the max-level text.
            if (level >= dataConfig._strengthen)
            {
                strongBtn_go.AFHide();
                exp_spr.fillAmount = 1f;
                exp_lbl.text = Global.GetTip("TIP_GODSKILL_MAXLEVEL");
                mIsMaxStrongLv = true;
                maxTips_go.AFShow();
            }
            else if (strConfig != null)
            {
                strongBtn_go.AFShow();
                maxTips_go.AFHide();
                // Below the cap the bar shows sub-progress over the level's exp, e.g. 30 of 120
                // fills a quarter, and that fill is saved for the success animation.
                mUpgradeNeedExp = strConfig._exp;
                exp_spr.fillAmount = (float)it.mSubUpgradeCount / (float)strConfig._exp;
                exp_lbl.text = StringHelper.BuildString(it.mSubUpgradeCount, "/", mUpgradeNeedExp);	//显示经验条
                mLastExpValue = exp_spr.fillAmount;
            }
        }
        // Runs after mUpgradeNeedExp is set because the preview divides by it.
        CheckStrongAddExp(); // 选中某已经强化的装备时，若背包中有可强化装备，应显示加成经验
        // Redraws the list cell as well, so its name and max tip follow the item's current state.
        itemData.Init(itemData.mPos, it);	//更新
    }

    //点击强化按钮

    public void ClickStrongBtn()
    {
        // Ignored while the bar animation runs.
        if (mIsDoUpgradeAnim)
        {
            return;
        }
        player_sys_eqp.C_S_Strengthen csStr = new player_sys_eqp.C_S_Strengthen();
        csStr.iEqpPos = mSelectStrongItemData.mIt.mPosition;
        csStr.iSystemID = mSystemID;
        // Records the pre-send level, which the success handler and StartAddExp count up from.
        mLastLevel = mSelectStrongItemData.mIt.mUpgradeCount;
        // Consumed items are the strengthen pool cells that hold an item and are selected.
        for (int i = 0; i < mStrongEmptyDataList.Count; i++)
        {
            if (mStrongEmptyDataList[i].mPos > 0 && mStrongEmptyDataList[i].select_go.activeSelf)
            {
                csStr.iConsumeEqpPos.Add(mStrongEmptyDataList[i].mPos);
            }
        }
        // Nothing selected shows an alert instead of sending.
        if (csStr.iConsumeEqpPos.Count > 0)
        {
            Global.SendLuaMsg<player_sys_eqp.C_S_Strengthen>("PlayerSystemEqpMgr", 100, csStr); // 强化
        }
        else
        {
            Global.Alert(Global.GetTip("F_S_E_P_D_11555"));
        }
    }

    //显示自动筛选的下拉菜单

    public void ClickQualitySelect()
    {
        // Toggles the quality dropdown; ignored while it animates or while ShowStrongTag is
        // running.
        if (mIsDoQualityAnim || InitStrong)
        {
            return;
        }
        mIsDoQualityAnim = true;
        if (quality_go.activeSelf)
        {
            // Closing plays every tween in reverse and sets mIsQualityRelease so QualityMoveEnd
            // hides the dropdown once the tween ends.
            mIsQualityRelease = true;
            qualityBgTP.PlayReverse();
            qualityBgTH.PlayReverse();
            for (int i = 0; i < qualitySelectItemList.Count; i++)
            {
                qualitySelectItemList[i].PlayReverse();
            }
            // The arrow rotates from its current angle, back to 0 when closing and to 180 degrees
            // when opening.
            arrowTR.from = arrowTR.transform.localEulerAngles;
            arrowTR.to = Vector3.zero;
            arrowTR.ResetToBeginning();
            arrowTR.PlayForward();
        }
        else
        {
            quality_go.AFShow();
            qualityBgTP.PlayForward();
            qualityBgTH.PlayForward();
            for (int i = 0; i < qualitySelectItemList.Count; i++)
            {
                qualitySelectItemList[i].PlayForward();
            }
            arrowTR.from = arrowTR.transform.localEulerAngles;
            arrowTR.to = new Vector3(0f, 0f, 180f);
            arrowTR.ResetToBeginning();
            arrowTR.PlayForward();
        }
    }

    /// <summary>
    /// Called when the position tween ends in either direction; only a closing run hides the
    /// dropdown.
    /// </summary>
    private void QualityMoveEnd()
    {
        mIsDoQualityAnim = false;
        if (mIsQualityRelease)
        {
            mIsQualityRelease = false;
            quality_go.AFHide();
        }
    }

    //点击品质

    public void SelectQuality(GameObject go)
    {
        if (mIsDoQualityAnim)
        {
            return;
        }
        // The item's name is the quality ceiling; it is stored globally so the next opening of the
        // strengthen tab reapplies it.
        int quality = go.name.AFToInt();
        UIMsgReceive.instance.fourSysEquipSelectQuality = quality;
        LoadBagItem(1, quality);
        // Reloads the bag first, then closes the dropdown, except during ShowStrongTag where the
        // toggle is suppressed.
        ClickQualitySelect();
        Transform goLable = go.transform.Find("Lab");
        if (goLable != null)
        {
            quality_lbl.text = goLable.GetComponent<UILabel>().text;
        }
        // Hiding the mark first makes SelectAll select every occupied cell under the new filter.
        strongGou_go.AFHide();
        SelectAll();
        CheckStrongAddExp();
    }

    //全选

    public void SelectAll()
    {
        // At the strengthen cap it only alerts, leaving the selection as it was.
        if (mIsMaxStrongLv)
        {
            Global.Alert(Global.GetTip("F_S_E_P_D_11556"));
            return;
        }
        // Toggles the mark and applies the same state to every occupied cell; free cells are left
        // alone.
        if (strongGou_go.activeSelf)
        {
            strongGou_go.AFHide();
            for (int i = 0; i < mStrongEmptyDataList.Count; i++)
            {
                if (mStrongEmptyDataList[i].mPos > 0)
                {
                    mStrongEmptyDataList[i].UnSelect();
                }
            }
        }
        else
        {
            strongGou_go.AFShow();
            for (int i = 0; i < mStrongEmptyDataList.Count; i++)
            {
                if (mStrongEmptyDataList[i].mPos > 0)
                {
                    mStrongEmptyDataList[i].Select();
                }
            }
        }
        CheckStrongAddExp();
    }

    private void SelectBagItem(object param)
    {
        if (param == null)
        {
            return;
        }
        // At the strengthen cap single picks are refused with the same alert.
        if (mIsMaxStrongLv)
        {
            Global.Alert(Global.GetTip("F_S_E_P_D_11556"));
            return;
        }
        FourSystemBagItemData itemData = (FourSystemBagItemData)param;
        // Flips one cell's selection and refreshes the exp preview.
        itemData.select_go.SetActive(!itemData.select_go.activeSelf);
        CheckStrongAddExp();
    }

    /// <summary>
    /// Refreshes the preview for the selected strengthen item: the exp the selected materials add,
    /// the bar fill, the level it would reach and the attribute gains. It returns early when
    /// nothing filled is selected.
    /// </summary>
    private void CheckStrongAddExp()
    {
        if (mSelectStrongItemData == null || mSelectStrongItemData.mIt == null)
        {
            return;
        }

        itemdefDB eqpData = JsonDB.Get_itemdefDB(mSelectStrongItemData.mIt.mTypeID);
        if (eqpData == null)
        {
            return;
        }

        // At the cap the level label is centred, the next-level label hidden and nothing is
        // previewed.
        if (mSelectStrongItemData.mIt.mUpgradeCount >= eqpData._strengthen)
        {
            strLevel_lbl.pivot = UIWidget.Pivot.Center;

            strLevel_lbl.transform.AFSetX(-80f);
            exp_lbl.text = Global.GetTip("TIP_GODSKILL_MAXLEVEL");
            nextStrLevel_lbl.gameObject.AFHide();
            return;
        }
        else
        {
            strLevel_lbl.pivot = UIWidget.Pivot.Right;

            strLevel_lbl.transform.AFSetX(-120f);
            nextStrLevel_lbl.gameObject.AFShow();
        }
        // Sums the exp of each selected strengthen cell that still holds an item.
        int totalExp = 0;
        for (int i = 0; i < mStrongEmptyDataList.Count; i++)
        {
            if (mStrongEmptyDataList[i].select_go.activeSelf)
            {
                int addExp = 0;
                object invalid;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mStrongEmptyDataList[i].mPos, out invalid))
                {
                    InterItem it = (InterItem)invalid;
                    itemdefDB itemConfig = JsonDB.Get_itemdefDB(it.mTypeID);
                    if (itemConfig != null)
                    {
                        int luck = 10000; // 默认为10000（万分比）为无加成
                        // A material gives its own sub progress plus its phase's base exp plus the
                        // total exp of its strengthen level.
                        addExp += it.mSubUpgradeCount;
                        player_sys_eqp_expDB expConfig = JsonDB.Get_player_sys_eqp_expDB(itemConfig._phase);
                        if (expConfig != null)
                        {
                            addExp += expConfig._base_exp;
                        }
                        player_sys_eqp_strengthenDB strConfig = JsonDB.Get_player_sys_eqp_strengthenDB(itemConfig._sub_type * 1000 + it.mUpgradeCount);
                        if (strConfig != null)
                        {
                            addExp += strConfig._total_exp;
                            luck = strConfig._coef;
                        }
                        // Scaled by coef in units of 10000, e.g. 30 + 100 + 200 = 330 at coef
                        // 12000 gives 396.
                        totalExp += (int)(addExp * (luck / 10000f));
                    }
                }
            }
        }
        if (mSelectStrongItemData != null)
        {
            // The selected item's own progress is added, then the fill is capped at a full bar.
            totalExp += mSelectStrongItemData.mIt.mSubUpgradeCount;
            float value = (float)totalExp / (float)mUpgradeNeedExp;
            if (value > 1)
            {
                value = 1;
            }
            nextFg_spr.fillAmount = value;
            exp_lbl.text = StringHelper.BuildString(totalExp, "/", (float)mUpgradeNeedExp);

            InterItem it = mSelectStrongItemData.mIt;
            int nextUpgrade = 0;
            List<int> attList = new List<int>();	//记录当前的属性值

            int configId = eqpData._sub_type * 1000 + it.mUpgradeCount;
            player_sys_eqp_strengthenDB currStrengthDataConfig = JsonDB.Get_player_sys_eqp_strengthenDB(configId);
            if (currStrengthDataConfig != null)
            {
                // Adding the current level's total exp puts totalExp on the same scale as the
                // configs' _total_exp values.
                totalExp += currStrengthDataConfig._total_exp;

                // Keeps the largest offset, 0 up to the cap, whose row's _total_exp does not
                // exceed totalExp; e.g. rows 500, 700, 900 for levels 3 to 5 and a total of 760
                // give offset 1.
                int heighToLevel = eqpData._strengthen - it.mUpgradeCount;
                for (int i = 0; i <= heighToLevel; i++)		//只需要比较到强化到满级的
                {
                    var tempData = JsonDB.Get_player_sys_eqp_strengthenDB(configId + i);
                    if (tempData == null)
                        break;
                    if (tempData._total_exp > totalExp)
                        break;
                    nextUpgrade = i;
                }
                // Attribute rows are reset to current-level values before the next-level gains are
                // written.
                string[] attsArray = currStrengthDataConfig._attrib.Split('|');
                for (int i = 0; i < attrLabList.Count; i++)		//先把属性置为当前级的属性
                {
                    if (i < attsArray.Length)
                    {
                        attrLabList[i].gameObject.AFShow();
                        string[] attArray = attsArray[i].Split(';');
                        if (attArray.Length > 1)
                        {
                            attList.Add(attArray[1].AFToInt());
                            attrLabList[i].text = Global.GetAttributeNameWithSpace(attArray[0].AFToInt());
                            attrLabList[i].transform.Find("Value").GetComponent<UILabel>().text = attArray[1];
                            attrLabList[i].transform.Find("Add").GetComponent<UILabel>().text = "";
                        }
                    }
                    else
                    {
                        attrLabList[i].gameObject.AFHide();
                    }
                }
            }

            // An offset of 0 is shown as one level up so the preview always compares against the
            // next level.
            if (nextUpgrade == 0)
            {
                nextUpgrade = 1;	//加一级，显示下级属性加成
            }
            nextStrLevel_lbl.text = StringHelper.BuildString("+", (it.mUpgradeCount + nextUpgrade).ToString());

            // With no config row at the previewed level, the "Add" labels stay empty.
            player_sys_eqp_strengthenDB nextStrLevel = JsonDB.Get_player_sys_eqp_strengthenDB(eqpData._sub_type * 1000 + it.mUpgradeCount + nextUpgrade);
            if (nextStrLevel != null)
            {
                if (!String.IsNullOrEmpty(nextStrLevel._attrib))
                {
                    string[] attsArray = nextStrLevel._attrib.Split('|');
                    for (int i = 0; i < attrLabList.Count; i++)
                    {
                        if (i < attsArray.Length)
                        {
                            string[] attArray = attsArray[i].Split(';');
                            if (attArray.Length > 1)
                            {
                                // A row hidden at the current level is shown with its next-level
                                // value; a visible row gets the difference, e.g. 120 next and 100
                                // now shows +20.
                                if (!attrLabList[i].gameObject.activeSelf)
                                {
                                    attrLabList[i].gameObject.AFShow();
                                    attrLabList[i].text = Global.GetAttributeNameWithSpace(attArray[0].AFToInt());
                                    attrLabList[i].transform.Find("Value").GetComponent<UILabel>().text = attArray[1];
                                    attrLabList[i].transform.Find("Add").GetComponent<UILabel>().text = "";
                                }
                                else
                                {
                                    int addNum = attArray[1].AFToInt();
                                    //加成显示格式，按照顺序，当前
                                    attrLabList[i].transform.Find("Add").GetComponent<UILabel>().text = StringHelper.BuildString("+", (addNum - attList[i]).ToString());
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Animates the bar from its current fill up to value at the given level, wrapping and
    /// incrementing mLastLevel each time it passes full; at the end it reselects the item to redraw
    /// true values and resets the flags.
    /// </summary>
    private IEnumerator StartAddExp(float value, int level)
    {
        // A full fill is treated as empty, the start of the next level.
        if (value >= 1f)
        {
            value = 0f;
        }
        mIsDoUpgradeAnim = true;
        thumb_go.AFShow();
        nextFg_spr.fillAmount = 0f;
        while (true)
        {
            // Stops once mLastLevel passes level, or equals it with the fill at or past value.
            if (mLastLevel >= level && (mLastLevel != level || value <= exp_spr.fillAmount))
            {
                break;
            }
            float temp = exp_spr.fillAmount;
            // Advances 0.1 per frame, e.g. from 0.35 it takes seven frames to wrap to 0 and raise
            // the label.
            temp += 0.1f;
            if (temp >= 1f)
            {
                temp = 0f;
                mLastLevel += 1;
                strLevel_lbl.text = mLastLevel.ToString();
            }
            // On the last level the fill is clamped to value so it does not overshoot.
            if (mLastLevel == level && temp > value)
            {
                temp = value;
            }
            exp_spr.fillAmount = temp;
            // The marker follows the fill along the bar's width.
            thumb_go.transform.AFSetX(exp_spr.width * exp_spr.fillAmount);
            yield return null;
        }
        thumb_go.AFHide();
        // Clamps any leftover overshoot before the redraw.
        if (exp_spr.fillAmount > value)
        {
            exp_spr.fillAmount = value;
        }
        // Waits one more frame before reselecting.
        yield return null;
        if (mSelectStrongItemData != null)
        {
            SelectStrongItem(mSelectStrongItemData);
        }
        mIsDoUpgradeAnim = false;
        // Back to -1 so Process_Item_Change reselects strengthen cells again.
        mLastLevel = -1;	//表示回到初始化位置
    }

    public void ShowStrongHelp()
    {
        Global.ShowHelp(174);
    }

    #endregion 强化

    #region 锻造

    //显示选中的tag的内容

    private void ShowSuitTag(int click_pos = 0)
    {
        // Opens the forge tab, drawing every slot and selecting one: the slot at click_pos when
        // given, else the first filled slot whose next forge step is affordable, else the first
        // filled slot, else slot 0.
        suit_go.AFShow();
        bag_go.AFHide();
        strong_go.AFHide();
        if (mSuitMakeSucEffect != null)
        {
            mSuitMakeSucEffect.AFHide();
        }

        Dictionary<int, FourSuitEquipItemData> addBtnDic = new Dictionary<int, FourSuitEquipItemData>();
        bool ishasCanMake = false;
        int canMakeIndex = -1;
        for (int i = 0; i < mCurPos.Length; i++)
        {
            if (i >= mSuitEqpItemDataList.Count)
            {
                FourSuitEquipItemData data = Global.AddWidget<FourSuitEquipItemData>(suitItem_grid.transform, suitEquipItem);
                data.name = i.ToString();
                mSuitEqpItemDataList.Add(data);
            }
            else
            {
                mSuitEqpItemDataList[i].gameObject.AFShow();
            }
            object invalid;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mCurPos[i], out invalid))
            {
                InterItem item = (InterItem)invalid;
                mSuitEqpItemDataList[i].Init(item, mSystemID);
                // The first filled slot is the fallback, and a slot matching click_pos overrides
                // it.
                if (canMakeIndex == -1 || click_pos == mCurPos[i])
                {
                    canMakeIndex = i;
                }
                // Only without click_pos, the first filled slot below flag 2 whose next step's
                // materials are all in the bag is chosen.
                if (click_pos == 0 && !ishasCanMake)	//自动选择到第一个可以锻造的装备
                {
                    int suitFlag = item.mSuitFlag;
                    if (suitFlag < 2)	//神品一阶
                    {
                        itemdefDB itemdefC = JsonDB.Get_itemdefDB(item.mTypeID);
                        if (itemdefC != null)
                        {
                            player_sys_eqp_suitDB suitDataConfig = JsonDB.Get_player_sys_eqp_suitDB((itemdefC._sub_type / 100 * 10000) + itemdefC._phase);
                            if (suitDataConfig != null)
                            {
                                if (suitFlag == 0)
                                {
                                    if (!String.IsNullOrEmpty(suitDataConfig._low_consume) && !suitDataConfig._low_consume.Equals("0"))
                                    {
                                        string[] consumesArray = suitDataConfig._low_consume.Split('|');
                                        int len = consumesArray.Length;
                                        bool is_can_make = true;
                                        for (int j = 0; j < len; j++)
                                        {
                                            string[] attArray = consumesArray[j].Split(';');
                                            if (attArray.Length > 1)
                                            {
                                                if (InterItemDef.GetItemNumInBag(attArray[0].AFToInt()) < attArray[1].AFToInt())
                                                {
                                                    is_can_make = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (is_can_make)	//选中第一个可以锻造的
                                        {
                                            canMakeIndex = i;
                                            ishasCanMake = true;
                                        }
                                    }
                                }
                                else if (suitFlag == 1)
                                {
                                    // For flag 1 the high materials are checked net of the low
                                    // amounts of the same item, as in RefreshRedPoint.
                                    Dictionary<int, int> matDic = new Dictionary<int, int>();
                                    if (!String.IsNullOrEmpty(suitDataConfig._low_consume) && !suitDataConfig._low_consume.Equals("0"))
                                    {
                                        string[] consumesArray = suitDataConfig._low_consume.Split('|');
                                        int len = consumesArray.Length;
                                        for (int j = 0; j < len; j++)
                                        {
                                            string[] attArray = consumesArray[j].Split(';');
                                            if (attArray.Length > 1)
                                            {
                                                matDic.Add(attArray[0].AFToInt(), attArray[1].AFToInt());
                                            }
                                        }
                                    }
                                    Dictionary<int, int> curMatDic = new Dictionary<int, int>();
                                    if (!String.IsNullOrEmpty(suitDataConfig._high_consume) && !suitDataConfig._high_consume.Equals("0"))
                                    {
                                        string[] consumesArray = suitDataConfig._high_consume.Split('|');
                                        int len = consumesArray.Length;
                                        bool is_can_make = true;
                                        for (int j = 0; j < len; j++)
                                        {
                                            string[] attArray = consumesArray[j].Split(';');
                                            if (attArray.Length > 1)
                                            {
                                                int itemid = attArray[0].AFToInt();
                                                int bagCount = InterItemDef.GetItemNumInBag(itemid);
                                                int count = attArray[1].AFToInt();
                                                if (matDic.ContainsKey(itemid))
                                                {
                                                    count -= matDic[itemid];
                                                }
                                                if (bagCount < count)
                                                {
                                                    is_can_make = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (is_can_make)
                                        {
                                            canMakeIndex = i;
                                            ishasCanMake = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                mSuitEqpItemDataList[i].InitEmpty(mCurPos[i]);
                addBtnDic.Add(Mathf.Abs(mCurPos[i]), mSuitEqpItemDataList[i]);
            }
        }
        if (mCurPos.Length < mSuitEqpItemDataList.Count)
        {
            for (int i = mCurPos.Length; i < mSuitEqpItemDataList.Count; i++)
            {
                mSuitEqpItemDataList[i].gameObject.AFHide();
            }
        }
        // With no filled slot at all, slot 0 is selected and shows the empty-slot tip.
        if (canMakeIndex < 0)
        {
            canMakeIndex = 0;
        }
        if (canMakeIndex < mSuitEqpItemDataList.Count)
        {
            mSuitEqpItemDataList[canMakeIndex].Select();
        }
        suitItem_grid.repositionNow = true;
        // Empty slots get an add button when a usable bag item of their sub type exists.
        if (addBtnDic.Count > 0)
        {
            foreach (InterItem item in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                if (EquipUtil.IsInFourSysEquipBag(item.mPosition))
                {
                    itemdefDB dataConfig = JsonDB.Get_itemdefDB(item.mTypeID);
                    if (dataConfig != null)
                    {
                        if (dataConfig._need_param > mLevel)
                        {
                            continue;
                        }
                        if (addBtnDic.ContainsKey(dataConfig._sub_type))
                        {
                            addBtnDic[dataConfig._sub_type].ShowAdd(true);
                            addBtnDic.Remove(dataConfig._sub_type);
                        }
                    }
                    if (addBtnDic.Count == 0)
                    {
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the forge highlight and redraws the side panel for the cell's item, choosing the tab
    /// that matches its suit flag.
    /// </summary>
    private void SelectSuitItem(object param)
    {
        if (param == null)
        {
            return;
        }
        //reset if has selected
        if (mSelectSuitEqpItem != null)
        {
            mSelectSuitEqpItem.ChangeSelectBg(false);
        }
        // Reset so a redraw right after this does not keep the previous item's tab.
        mShowSuitTag = -1;//清除当前神品类型，选中时要显示装备当前神品最高等级
        mSelectSuitEqpItem = (FourSuitEquipItemData)param;
        mSelectSuitEqpItem.ChangeSelectBg(true);
        // Clears the centre icon before either branch, so an empty slot shows none.
        NGUITools.DestroyChildren(centerParent_tf);	//先清理中间实例化的路径
        var it = mSelectSuitEqpItem.mIt;
        // An empty slot hides the side panel and shows the slot-name tip, reusing the tip object.
        if (it == null)
        {
            suitRightPanel_go.AFHide();
            suitTip_tf.gameObject.AFShow();
            if (mSuitTipsGo == null)
            {
                mSuitTipsGo = UIMsgReceive.instance.AddNotEnoughTips(mSelectSuitEqpItem.name_lbl.text, suitTip_tf);
            }
            else
            {
                mSuitTipsGo.GetComponent<NotEnoughTipsData>().SetTips(mSelectSuitEqpItem.name_lbl.text);
            }
            return;
        }
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = centerParent_tf;
        itemParam.mTypeID = it.mTypeID;
        itemParam.mItem = it;
        itemParam.UIType = UtilPubItemUIType.FourSysSuit;
        MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);

        itemdefDB itemdefD = JsonDB.Get_itemdefDB(it.mTypeID);
        if (itemdefD != null)
        {
            player_sys_eqp_suitDB suitDataConfig = JsonDB.Get_player_sys_eqp_suitDB((itemdefD._sub_type / 100 * 10000) + itemdefD._phase);
            if (suitDataConfig != null)
            {
                // && binds tighter than ||, so the side panel opens when either the low or the
                // high bonus string is set; otherwise a generic tip is shown.
                if (!String.IsNullOrEmpty(suitDataConfig._low_attrib) && !suitDataConfig._low_attrib.Equals("0")
                    || !String.IsNullOrEmpty(suitDataConfig._high_attrib) && !suitDataConfig._high_attrib.Equals("0"))
                {
                    suitTip_tf.gameObject.AFHide();
                    suitRightPanel_go.AFShow();
                    // A flag 2 item opens on the higher tab, others on the lower tab.
                    if (it.mSuitFlag == 2)
                    {
                        ClickShenpinBtn();
                    }
                    else
                    {
                        ClickXianpinBtn();
                    }
                }
                else
                {
                    suitRightPanel_go.AFHide();
                    suitTip_tf.gameObject.AFShow();
                    if (mSuitTipsGo == null)
                    {
                        mSuitTipsGo = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("F_S_E_P_D_11557"), suitTip_tf);
                    }
                    else
                    {
                        mSuitTipsGo.GetComponent<NotEnoughTipsData>().SetTips(Global.GetTip("F_S_E_P_D_11557"));
                    }
                }
            }
        }
        CheckSuitTagRedPoint();
    }

    //点击先品按钮

    public void ClickXianpinBtn()
    {
        // Draws the lower (xianpin) tab: bonus rows counted from equipped flag 1 items of the same
        // phase, then the material list when the item is unactivated.
        if (mSelectSuitEqpItem == null)
        {
            return;
        }
        var it = mSelectSuitEqpItem.mIt;
        int suitFlag = it.mSuitFlag;
        // A flag 2 item refuses this tab with an alert and leaves the panel as it was.
        if (suitFlag == 2)
        {
            Global.Alert(Global.GetTip("F_S_E_P_D_11558"));
            return;
        }
        for (int i = 0; i < suitMatParentList.Count; i++)	//先清理上面的
        {
            NGUITools.DestroyChildren(suitMatParentList[i]);
            suitMatNumLabList[i].gameObject.AFHide();
        }
        mShowSuitTag = 0;
        suitTagSprList[0].spriteName = "btn_ltxmfgaj1";
        suitTagSprList[1].spriteName = "btn_ltxmfgaj2";
        //set font color
        suitTagLabList[0].color = ColorFormatHelper.CreateColor(99, 58, 20, 255);
        suitTagLabList[1].color = ColorFormatHelper.CreateColor(128, 135, 152, 255);

        itemdefDB itemdefC = JsonDB.Get_itemdefDB(it.mTypeID);
        if (itemdefC != null)
        {
            long total_power = 0;
            player_sys_eqp_suitDB suitDataConfig = JsonDB.Get_player_sys_eqp_suitDB((itemdefC._sub_type / 100 * 10000) + itemdefC._phase);
            if (suitDataConfig != null)
            {
                if (!String.IsNullOrEmpty(suitDataConfig._low_attrib) && !suitDataConfig._low_attrib.Equals("0"))
                {
                    // Counts equipped items of this system that are at flag 1 and share the
                    // selected item's phase.
                    int activeCount = 0;
                    for (int i = 0; i < mCurPos.Length; i++)
                    {
                        object invalid;
                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mCurPos[i], out invalid))
                        {
                            InterItem item = (InterItem)invalid;
                            if (item.mSuitFlag == 1)
                            {
                                var itemdefO = JsonDB.Get_itemdefDB(item.mTypeID);
                                if (itemdefO != null)
                                {
                                    if (itemdefO._phase == itemdefC._phase)
                                    {
                                        activeCount++;
                                    }
                                }
                            }
                        }
                    }
                    NGUITools.DestroyChildren(suitAttr_tb.transform);	//先清理预留的空间
                    // Each _need_num entry pairs by index with a '|' entry of _low_attrib, so the
                    // attribute string needs at least as many entries; the last need entry is the
                    // full suit count in the title.
                    string[] needNums = suitDataConfig._need_num.Split('|');
                    string[] attsArray = suitDataConfig._low_attrib.Split('|');
                    int totalNum = needNums[needNums.Length - 1].AFToInt();
                    for (int i = 0; i < needNums.Length; i++)
                    {
                        FourSysSuitAttrItemData data = Global.AddWidget<FourSysSuitAttrItemData>(suitAttr_tb.transform, suitAttrItem);
                        // Total power on the tab is the sum of every tier row's power, reached or
                        // not.
                        total_power += data.Init(activeCount, needNums[i].AFToInt(), attsArray[i], 20, "[8C7053]");
                    }
                    suitAttr_tb.repositionNow = true;
                    StartCoroutine(DelayReposTb());
                    suitName_lbl.text = Global.GetTip("F_S_E_P_D_11559", itemdefC._phase, activeCount, totalNum);
                    mSuitPowerData.SetPower(total_power, false);
                }

                // Materials are listed only for an unactivated item; otherwise the make button is
                // greyed.
                if (suitFlag == 0)
                {
                    if (!String.IsNullOrEmpty(suitDataConfig._low_consume) && !suitDataConfig._low_consume.Equals("0"))
                    {
                        int matIndex = 0;
                        foreach (var item00 in suitDataConfig._low_consume.Split('|'))
                        {
                            string[] attArray = item00.Split(';');
                            if (attArray.Length > 1)
                            {
                                // Materials past the number of icon parents are still counted but
                                // not drawn.
                                if (matIndex < suitMatParentList.Count)
                                {
                                    int itemid = attArray[0].AFToInt();
                                    int count = attArray[1].AFToInt();
                                    UtilItemParam itemParam = new UtilItemParam();
                                    itemParam.mParent = suitMatParentList[matIndex];

                                    suitMatParentList[matIndex].gameObject.AFShow();
                                    itemParam.mTypeID = itemid;
                                    MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);
                                    suitMatNumLabList[matIndex].gameObject.AFShow();
                                    int bagCount = InterItemDef.GetItemNumInBag(itemid);
                                    string colorStr = "";
                                    // Counts are red when the bag has fewer than needed, green
                                    // otherwise, and the make button is enabled either way.
                                    if (bagCount < count)
                                    {
                                        colorStr = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4);
                                    }
                                    else
                                    {
                                        colorStr = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6);
                                    }
                                    suitMatNumLabList[matIndex].text = StringHelper.BuildString("[", colorStr, "]", bagCount, "[-]", "/", count);
                                }
                                matIndex++;
                            }
                        }
                        // Unused material parents are hidden before the grids are repositioned.
                        for (int i = matIndex; i < suitMatParentList.Count; i++)
                        {
                            suitMatParentList[i].gameObject.AFHide();
                        }
                        suitMaterial_grid.Reposition();
                        suitMatNum_grid.Reposition();
                        Global.SetGrey(makeBtn_spr, makeLab_lbl, false);
                    }
                    else
                    {
                        Global.SetGrey(makeBtn_spr, makeLab_lbl, true);
                    }
                }
                else
                {
                    Global.SetGrey(makeBtn_spr, makeLab_lbl, true);
                }
            }
        }
    }

    private IEnumerator DelayReposTb()
    {
        // Repositions the bonus table a second time after a short cached wait, after its newly
        // added rows are in place.
        yield return WaitForSecondsCache.WaitForSeconds_01;
        suitAttr_tb.repositionNow = true;
    }

    //点击神品按钮

    public void ClickShenpinBtn()
    {
        // Draws the higher (shenpin) tab: bonus rows counted from equipped flag 2 items of the
        // same phase, and the remaining materials when the item is not yet at flag 2.
        if (mSelectSuitEqpItem == null)
        {
            return;
        }
        var it = mSelectSuitEqpItem.mIt;
        itemdefDB itemdef2 = JsonDB.Get_itemdefDB(it.mTypeID);
        if (itemdef2 != null)
        {
            // Items below phase 5 are refused with an alert before anything changes.
            if (itemdef2._phase < 5)
            {
                Global.Alert(Global.GetTip("F_S_E_P_D_11560"));
            }
            else
            {
                mShowSuitTag = 1;
                suitTagSprList[0].spriteName = "btn_ltxmfgaj2";
                suitTagSprList[1].spriteName = "btn_ltxmfgaj1";
                //set font color
                suitTagLabList[0].color = ColorFormatHelper.CreateColor(128, 135, 152, 255);
                suitTagLabList[1].color = ColorFormatHelper.CreateColor(99, 58, 20, 255);
                for (int i = 0; i < suitMatParentList.Count; i++)	//先清理上面的
                {
                    NGUITools.DestroyChildren(suitMatParentList[i]);
                    suitMatNumLabList[i].gameObject.AFHide();
                }
                long total_power = 0;
                player_sys_eqp_suitDB suitDataConfig = JsonDB.Get_player_sys_eqp_suitDB((itemdef2._sub_type / 100 * 10000) + itemdef2._phase);
                if (suitDataConfig != null)
                {
                    if (!String.IsNullOrEmpty(suitDataConfig._high_attrib) && !suitDataConfig._high_attrib.Equals("0"))
                    {
                        // Counts equipped items of this system at flag 2 with the selected item's
                        // phase.
                        int activeCount = 0;
                        for (int i = 0; i < mCurPos.Length; i++)
                        {
                            object invalid;
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mCurPos[i], out invalid))
                            {
                                InterItem item = (InterItem)invalid;
                                if (item.mSuitFlag == 2)
                                {
                                    var itemdefO = JsonDB.Get_itemdefDB(item.mTypeID);
                                    if (itemdefO != null)
                                    {
                                        if (itemdefO._phase == itemdef2._phase)
                                        {
                                            activeCount++;
                                        }
                                    }
                                }
                            }
                        }
                        NGUITools.DestroyChildren(suitAttr_tb.transform);	//先清理预留的空间
                        string[] needNums = suitDataConfig._need_num.Split('|');
                        string[] attsArray = suitDataConfig._high_attrib.Split('|');
                        int totalNum = needNums[needNums.Length - 1].AFToInt();
                        for (int i = 0; i < needNums.Length; i++)
                        {
                            FourSysSuitAttrItemData data = Global.AddWidget<FourSysSuitAttrItemData>(suitAttr_tb.transform, suitAttrItem);
                            total_power += data.Init(activeCount, needNums[i].AFToInt(), attsArray[i], 20, "[8C7053]");
                        }
                        suitAttr_tb.repositionNow = true;
                        StartCoroutine(DelayReposTb());
                        suitName_lbl.text = Global.GetTip("F_S_E_P_D_11561", itemdef2._phase, activeCount, totalNum);
                        mSuitPowerData.SetPower(total_power, false);
                        for (int i = 0; i < suitMatParentList.Count; i++)	//先清理上面的
                        {
                            NGUITools.DestroyChildren(suitMatParentList[i]);
                        }
                        int suitFlag = it.mSuitFlag;
                        if (suitFlag < 2)//显示消耗的材料
                        {
                            Dictionary<int, int> matDic = new Dictionary<int, int>();
                            if (!String.IsNullOrEmpty(suitDataConfig._low_consume) && !suitDataConfig._low_consume.Equals("0"))
                            {
                                string[] consumesArray = suitDataConfig._low_consume.Split('|');
                                foreach (var item0 in consumesArray)
                                {
                                    string[] attArray = item0.Split(';');
                                    if (attArray.Length > 1)
                                    {
                                        matDic.Add(attArray[0].AFToInt(), attArray[1].AFToInt());
                                    }
                                }
                            }
                            if (!String.IsNullOrEmpty(suitDataConfig._high_consume) && !suitDataConfig._high_consume.Equals("0"))
                            {
                                int matIndex = 0;
                                foreach (var item1 in suitDataConfig._high_consume.Split('|'))
                                {
                                    string[] attArray = item1.Split(';');
                                    if (attArray.Length > 1)
                                    {
                                        if (matIndex < suitMatParentList.Count)
                                        {
                                            int itemid = attArray[0].AFToInt();
                                            int count = attArray[1].AFToInt();
                                            // For a flag 1 item the low amounts are deducted, e.g.
                                            // high needs 10 and low took 4, so 6 is shown.
                                            if (suitFlag == 1 && matDic.ContainsKey(itemid))
                                            {
                                                count -= matDic[itemid];
                                            }
                                            // Materials reduced to zero or less are left out and
                                            // take no icon slot.
                                            if (count > 0)
                                            {
                                                UtilItemParam itemParam = new UtilItemParam();
                                                itemParam.mParent = suitMatParentList[matIndex];

                                                itemParam.mTypeID = itemid;
                                                MsgDispatch.SendMsg(UIMsgID.PubItemInit, itemParam, false);
                                                suitMatNumLabList[matIndex].gameObject.AFShow();
                                                suitMatParentList[matIndex].gameObject.AFShow();
                                                int bagCount = InterItemDef.GetItemNumInBag(itemid);
                                                string colorStr = "";
                                                if (bagCount < count)
                                                {
                                                    colorStr = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4);
                                                }
                                                else
                                                {
                                                    colorStr = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6);
                                                }
                                                suitMatNumLabList[matIndex].text = StringHelper.BuildString("[", colorStr, "]", bagCount, "[-]", "/", count);
                                                matIndex++;
                                            }
                                        }
                                    }
                                }
                                for (int i = matIndex; i < suitMatParentList.Count; i++)
                                {
                                    suitMatParentList[i].gameObject.AFHide();
                                }
                                suitMaterial_grid.Reposition();
                                suitMatNum_grid.Reposition();
                                Global.SetGrey(makeBtn_spr, makeLab_lbl, false);
                            }
                            else
                            {
                                Global.SetGrey(makeBtn_spr, makeLab_lbl, true);
                            }
                        }
                        else
                        {
                            Global.SetGrey(makeBtn_spr, makeLab_lbl, true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends a forge request for the selected slot; the forge type depends on the suit flag and the
    /// open tab.
    /// </summary>
    public void ClickMakeBtn()
    {
        if (mSelectSuitEqpItem == null)
        {
            return;
        }
        var it = mSelectSuitEqpItem.mIt;
        int process_type = 0;
        int suitFlag = it.mSuitFlag;
        // Refuses when the open tab's step is already done: flag 1 on the lower tab or flag 2 on
        // the higher one.
        if (suitFlag == 1 && mShowSuitTag == 0
            || suitFlag == 2 && mShowSuitTag == 1)
        {
            Global.Alert(Global.GetTip("F_S_E_P_D_11562"));
            return;
        }
        // Flag 0 forges the lower step on the lower tab and the first higher step on the higher
        // tab; flag 1 forges the second higher step, and any other case sends type 0.
        if (suitFlag == 0)	//进入锻造为第一阶段
        {
            if (mShowSuitTag == 0)
            {
                process_type = (int)EquipForgeType.FORGE_TO_XI_PHASE_1;
            }
            else
            {
                process_type = (int)EquipForgeType.FORGE_TO_SHEN_PHASE_1;
            }
        }
        else if (suitFlag == 1)
        {
            process_type = (int)EquipForgeType.FORGE_TO_SHEN_PHASE_2;
        }
        player_sys_eqp.C_S_SuitForge cssf = new player_sys_eqp.C_S_SuitForge();
        cssf.iSystemID = mSystemID;
        cssf.iEqpPos = it.mPosition;
        cssf.iForgeType = process_type;
        Global.SendLuaMsg<player_sys_eqp.C_S_SuitForge>("PlayerSystemEqpMgr", 101, cssf);
    }

    public void ShowSuitHelp()
    {
        Global.ShowHelp(175);
    }

    /// <summary>
    /// Updates the forge tab dots for the selected filled item from bag materials; with no such
    /// selection the dots are left as they were.
    /// </summary>
    private void CheckSuitTagRedPoint()
    {
        if (mSelectSuitEqpItem != null && mSelectSuitEqpItem.mIt != null)
        {
            var it = mSelectSuitEqpItem.mIt;
            int suitFlag = it.mSuitFlag;
            if (suitFlag < 2)
            {
                itemdefDB itemdef = JsonDB.Get_itemdefDB(it.mTypeID);
                if (itemdef != null)
                {
                    player_sys_eqp_suitDB suitDataConfig = JsonDB.Get_player_sys_eqp_suitDB((itemdef._sub_type / 100 * 10000) + itemdef._phase);
                    if (suitDataConfig != null)
                    {
                        Dictionary<int, int> xianDic = new Dictionary<int, int>();
                        if (!String.IsNullOrEmpty(suitDataConfig._low_consume) && !suitDataConfig._low_consume.Equals("0"))
                        {
                            string[] consumesArray = suitDataConfig._low_consume.Split('|');
                            int len = consumesArray.Length;
                            for (int i = 0; i < len; i++)
                            {
                                string[] attArray = consumesArray[i].Split(';');
                                if (attArray.Length > 1)
                                {
                                    xianDic.Add(attArray[0].AFToInt(), attArray[1].AFToInt());
                                }
                            }
                        }
                        Dictionary<int, int> shenDic = new Dictionary<int, int>();
                        if (!String.IsNullOrEmpty(suitDataConfig._high_consume) && !suitDataConfig._high_consume.Equals("0"))
                        {
                            string[] consumesArray = suitDataConfig._high_consume.Split('|');
                            int len = consumesArray.Length;
                            for (int i = 0; i < len; i++)
                            {
                                string[] attArray = consumesArray[i].Split(';');
                                if (attArray.Length > 1)
                                {
                                    shenDic.Add(attArray[0].AFToInt(), attArray[1].AFToInt());
                                }
                            }
                        }
                        // Flag 0: the lower dot needs every low material, and from phase 5 the
                        // higher dot needs the full high amounts.
                        if (suitFlag == 0)
                        {
                            bool is_can_make = true;
                            foreach (var xian in xianDic)
                            {
                                int bagCount = InterItemDef.GetItemNumInBag(xian.Key);
                                if (bagCount < xian.Value)
                                {
                                    is_can_make = false;
                                    break;
                                }
                            }
                            suitTagRPList[0].SetActive(is_can_make);
                            if (itemdef._phase >= 5)
                            {
                                is_can_make = true;
                                foreach (var shen in shenDic)
                                {
                                    int bagCount = InterItemDef.GetItemNumInBag(shen.Key);
                                    if (bagCount < shen.Value)
                                    {
                                        is_can_make = false;
                                        break;
                                    }
                                }
                                suitTagRPList[1].SetActive(is_can_make);	//神品进阶
                            }
                            else
                            {
                                suitTagRPList[1].AFHide();
                            }
                        }
                        else if (suitFlag == 1)
                        {
                            suitTagRPList[0].AFHide();
                            // Flag 1: the lower dot is off, and from phase 5 the higher dot needs
                            // the high amounts net of the low ones.
                            if (itemdef._phase >= 5)
                            {
                                bool is_can_make = true;
                                foreach (var shen in shenDic)
                                {
                                    int bagCount = InterItemDef.GetItemNumInBag(shen.Key);
                                    int count = shen.Value;
                                    if (xianDic.ContainsKey(shen.Key))
                                    {
                                        count -= xianDic[shen.Key];
                                    }
                                    if (bagCount < count)
                                    {
                                        is_can_make = false;
                                        break;
                                    }
                                }
                                suitTagRPList[1].SetActive(is_can_make);
                            }
                            else
                            {
                                suitTagRPList[1].AFHide();
                            }
                        }
                    }
                }
            }
            else
            {
                // Flag 2 items have no step left, so every dot is hidden.
                for (int i = 0, count = suitTagRPList.Count; i < count; i++)
                {
                    suitTagRPList[i].AFHide();
                }
            }
        }
    }

    #endregion 锻造
}
