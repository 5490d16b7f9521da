/*
 * Drives a pet detail view with three tabs (PeiYang, ShengXing, JueXing) that show level, star and
 * awake progress, the items each step uses, and attribute rows with the gain of the next step.
 * Init takes the chosen ShenJiangData and the full list, keeps only entries with sSlaveInfo for
 * left/right browsing, builds the right-hand PubShenJIangPanelView and the tab buttons, and then
 * ClickTag fills the chosen tab from JsonDB records keyed by the pet id. Button clicks send
 * "slave" requests through Global.SendLuaMsg. Results come back as MsgDispatch messages, and their
 * handlers reload currentPetData and repaint the matching tab. Three red-point flags, one per tab,
 * write through to the tab buttons, so TagBtn_list must hold three entries before any flag is set.
 * Widget lists are reused across refreshes: existing entries are refilled, new ones are appended,
 * and in several lists the surplus is hidden.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using DataLibrary;
using System.Timers;
using UnityEngine;
using LogicLibrary;
using AllaNor;
using static LogicLibrary.GuideManagerLogic;
using XLua;

/// <summary>
/// XLua's Hotfix attribute marks the class so that its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix]
public class ShenJiangPeiYangPanelView:CustomBehavior
{
    public UIGrid breakItemLv_grid;

    public GameObject close_go; // 关闭

    public UIGrid panelBtn_grid;

    // ========================  培养 ==============================
    // ======================== 人物信息 ==============================
    public GameObject jueXingMax_go; // 觉醒最大
    public GameObject jueXing_go; // 觉醒面板
    public GameObject jueXingBtn_go; // 觉醒btn
    public UIScrollView jueXingSv_sv; // 觉醒brk
    public UIGrid jueXing_grid; // 觉醒brkgrid
    public UILabel jueXingCondition2_lbl; // 觉醒条件2
    public GameObject jueXingWeiTips_go; // 觉醒未获得
    public GameObject jueXing2_go; // 觉醒未间面板根节点
    public UIScrollView jueXingArrtSv_sv; // 觉醒属性根节点
    public UIGrid jueXingAttr_grid; // 觉醒的属性grid
    public GameObject JueXingRed_go;

    public GameObject shengXingMax_go; // 升星满级
    public GameObject shengXing_go; // 升星面板
    public Transform shengxingItem_tf;
    public UILabel shengXingJinDuNun_lbl; // 升星进度
    public UISprite shengXingJinDu_spr; // 升星进度条
    public GameObject shengXing_btn; // 升星按钮
    public Transform shengXingStar_tf; // 升星的星星
    public UILabel starNum_lbl; // 升星的星星
    public UIScrollView shengXingArrtSv_sv; // 升星属性
    public UIGrid shengXing_grid; // 升星属性grid
    public GameObject shengXing3_go; // 升星未激活时
    public UILabel shengxIngactivate_lbl; // 升星激活方式
    public UISprite actvValue_spr; // 激活必须魂力
    public UILabel shengXingActvNum_lbl; // 激活值右下角
    public Transform shengXingActItem_tf; // 升星激活Item
    public GameObject shengXingActiveItem_go; // 升星激活Item 的 预制体
    public GameObject shengXingWeiTips_go; // 升星未激活节点
    /// <summary>
    /// Star sprites that Global.SetStar fills from the pet's current star count.
    /// </summary>
    public List<UISprite> starList;



    public GameObject NoActiv_go;
    public GameObject ShenXingRed_go;
    /// <summary>
    /// Backing field for peiYangRed. Always write through the property, so that tab 0 and
    /// UpLvRedPoint_go stay in step with it.
    /// </summary>
    private bool _peiYangRed = false;

    /// <summary>
    /// Red-point flag for the PeiYang tab. The setter indexes TagBtn_list[0], so it must not be
    /// assigned before CreateTag has built the buttons. peiYang1Item resets and recomputes it each
    /// time it lays out the level items or the break cost.
    /// </summary>
    private bool peiYangRed
    {
        get
        {
            return _peiYangRed;
        }
        set
        {
            _peiYangRed = value;
            TagBtn_list[0].ChangeRedPoint(_peiYangRed);
            UpLvRedPoint_go.SetActive(_peiYangRed);
        }
    }

    private bool _shenXing = false;

    /// <summary>
    /// Red-point flag for the ShengXing tab, written through to TagBtn_list[1] and ShenXingRed_go.
    /// CreatePubItemPab resets it to false and recomputes it; ChangeRedPoint can only raise it.
    /// </summary>
    private bool shenXing
    {
        get
        {
            return _shenXing;
        }
        set
        {
            _shenXing = value;
            TagBtn_list[1].ChangeRedPoint(_shenXing);
            ShenXingRed_go.SetActive(_shenXing);
        }
    }

    private bool _jueXing = false;

    /// <summary>
    /// Red-point flag for the JueXing tab, written through to TagBtn_list[2] and JueXingRed_go.
    /// SetJueXingPanelInfo sets it either way once the pet has sSlaveInfo; JueXingRedChange
    /// recomputes it only while it is false.
    /// </summary>
    private bool jueXing
    {
        get
        {
            return _jueXing;
        }
        set
        {
            _jueXing = value;
            TagBtn_list[2].ChangeRedPoint(_jueXing);
            JueXingRed_go.SetActive(_jueXing);
        }
    }

    // ==========================================================
    // ========================  培养 ==============================
    public UILabel titleName_lbl; // 任务名字
    // ======================== 人物信息 ==============================
    public GameObject peiYangType1_go;
    public UIGrid upItemLv_grid; // 位置1
    public UIGrid ItemBreak_grid;
    public UILabel itemLevel_lbl;
    public UILabel jinDuNum_lbl; // 培养进度数字
    public UISprite jinduValue_spr; // 进度颜色值
    public GameObject upLevel_go; // 升级按钮
    public GameObject peiYangType2_go; // 最大等级

    public GameObject peiYangType3_go; // 未获得
    public UILabel activate_lbl; // 未获得激活方式
    public UIScrollView arrtSv_sv;
    public UIGrid attr_grid;
    public GameObject ActivJinDu_go; // 培养进度概念
    public GameObject UpLvRedPoint_go; // 升级按钮小红点
    public GameObject Jdt_go;
    public UILabel UpBtnName_lbl; // 升级按钮名字
    
    public Transform right_tf;
    
    /// <summary>
    /// Right-hand panel, created once from pubShenJiangPanel_pre under right_tf and refreshed
    /// through ChangeItemInfo whenever currentPetData changes.
    /// </summary>
    private PubShenJIangPanelView pubPeiYang;

    // ============================== 培养标签界面 ==============================
    public UIGrid tag_grid; // 标签

    public GameObject PeiYangPanel_go; // 培养面板
    public GameObject ShengXingPanel_go; // 升星面板
    public GameObject JueXingPanel_go; // 觉醒面板
    // ======================================================================

    // ======================================================================
    private List<ShenJiangAttrItemView> attr_list = new List<ShenJiangAttrItemView>();
    /// <summary>
    /// Rows for the ShengXing attribute grid only. ShengXingAttr hides the rows past the last one
    /// it uses.
    /// </summary>
    private List<ShenJiangAttrItemView> ShengXingattr_list = new List<ShenJiangAttrItemView>();
    /// <summary>
    /// Level-item widgets, kept index-aligned with the entries of the up-level item config.
    /// </summary>
    private List<UpLevelItemView> upItem_list = new List<UpLevelItemView>();
    // ======================================================================

    private PubItemView itemBreak;

    /// <summary>
    /// Currently selected level item. It survives refreshes and pet switches, so peiYang1Item
    /// reselects it instead of picking a new default.
    /// </summary>
    private UpLevelItemView CurUpLevelItem;

    public UpLevelItemView UpLevelItemView_pre;

    /// <summary>
    /// Id of the shown pet, taken from pet_baseDB._id. The result handlers compare it with the id
    /// in each server result and skip results that belong to other pets.
    /// </summary>
    private int currentPetID;

    private ShenJiangData currentPetData;

    public GameObject pubShenJiangPanel_pre;

    public GameObject ShenJiangAtt_pre;

    public ShenJiangMenuBtnView ShenJiangMenuBtn_pre;

    /// <summary>
    /// Cost-item widgets for the ShengXing tab, reused by position in CreatePubItemPab.
    /// </summary>
    private List<PubItemView> ShengXingItemPre_lsit = new List<PubItemView>();

    /// <summary>
    /// Cost-item widgets for the JueXing tab, reused by position in JueXingUpItems.
    /// </summary>
    private List<PubItemView> JueXingItems_lsit = new List<PubItemView>();

    /// <summary>
    /// Scratch map from attribute key to current value, cleared and refilled on each ShengXingAttr
    /// call.
    /// </summary>
    private Dictionary<int, long> ShengXingAttrInfoDict = new Dictionary<int, long>();

    /// <summary>
    /// Full list passed to Init. havePetDataList keeps only its entries with sSlaveInfo, and
    /// selectIndex indexes that filtered list.
    /// </summary>
    private List<ShenJiangData> petDataList = null;
    private List<ShenJiangData> havePetDataList = new List<ShenJiangData>();

    // ============================== Tag 相关 ==============================
    private List<ShenJiangMenuBtnView> TagBtn_list = new List<ShenJiangMenuBtnView>();
    /// <summary>
    /// Position of currentPetData in havePetDataList. IndexOf gives -1 when the pet is not in that
    /// list, for example when Init receives a pet without sSlaveInfo.
    /// </summary>
    private int selectIndex = 0;

    /// <summary>
    /// Tab index taken from the optional "openPage" entry of the Init dictionary; 0 means the first
    /// tab.
    /// </summary>
    private int OpenPage = 0;

    /// <summary>
    /// Index of the visible tab: 0 is PeiYang, 1 is ShengXing and 2 is JueXing, matching the switch
    /// in ClickTag.
    /// </summary>
    private int panelId = 0;

    /// <summary>
    /// SetPanelInfo sets this from the current level record before peiYang1Item and SetAttar2 read
    /// it, so those calls have to come after the record lookup.
    /// </summary>
    private bool isMaxLv = false; // 是否满级
    /// <summary>
    /// SetShengXingPanel and ChangeRedPoint set this from the current feed record; CreatePubItemPab
    /// and ShengXingAttr read it.
    /// </summary>
    private bool isMaxStar = false; // 是否满星

    // 监听
    // ========================================================
    #region AfUILogic
    private void AddUIListeners()
    {
        // Both buttons are wired directly through UIEventListener. JueXingBtnClick is public and
        // has no listener wired here.
        UIEventListener.Get(upLevel_go).onClick = UpLevelClick;
        UIEventListener.Get(shengXing_btn).onClick = ShengXingClick;
    }

    private void AddListeners()
    {
        // RemoveListeners removes every listener added here by name and handler, so keep the two
        // lists matching.
        MsgDispatch.AddListener("ShenJiang_ClickTagBtn", ClickTag);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_LEVEL_DATA", UpdateLevelData);
        MsgDispatch.AddListener("UpLevelItemView_ClickItem", SelectUpLevelItem);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateTrainData);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_JUEXING_DATA", UpdateAwakeData);
        MsgDispatch.AddListener("PubShenJiangPanel_ClickRight", ClickRightBtn);
        MsgDispatch.AddListener("PubShenJiangPanel_ClickLeft", ClickLeftBtn);

        // Registers this panel with UIManager's extra panel layer, using the arguments shown.
        // RemoveListeners undoes this with RemoveOtherPanelLayer.
        UIManager.GetInstance().AddOtherPanelLayer(this.gameObject,false, 1000);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ShenJiang_ClickTagBtn", ClickTag);
        MsgDispatch.RemoveListener("UpLevelItemView_ClickItem", SelectUpLevelItem);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_LEVEL_DATA", UpdateLevelData);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateTrainData);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_JUEXING_DATA",UpdateAwakeData); 
        MsgDispatch.RemoveListener("PubShenJiangPanel_ClickRight", ClickRightBtn);
        MsgDispatch.RemoveListener("PubShenJiangPanel_ClickLeft", ClickLeftBtn);

        UIManager.GetInstance().RemoveOtherPanelLayer(this.gameObject);

    }
    /// <summary>
    /// Listeners are registered in Awake, before Init supplies any data, and removed in OnDestroy.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    /// <summary>
    /// 界面初始化 ==================================================================================================
    /// </summary>
    public override void Init(object param)
    {
        // param must be a Dictionary<string, object> with the keys "curPetData" and "dataList". A
        // missing key throws KeyNotFoundException and a wrong type throws InvalidCastException.
        // "openPage" is optional and must box an int.
        Dictionary<string, object> dict = (Dictionary<string, object>)param;
        currentPetData = (ShenJiangData)dict["curPetData"];
        petDataList = (List<ShenJiangData>)dict["dataList"];

        object openPage;
        if (dict.TryGetValue("openPage", out openPage))
        {
            OpenPage = (int)openPage;
        }
        // Rebuilt on each Init, so only pets with sSlaveInfo take part in left/right browsing.
        havePetDataList.Clear();
        foreach (ShenJiangData s in petDataList)
        {
            if (s.sSlaveInfo != null)
            {
                havePetDataList.Add(s);
            }
        }
        selectIndex = havePetDataList.IndexOf(currentPetData);



        currentPetID = currentPetData.pet_baseDB._id;

        // Order matters here. CreateTag builds TagBtn_list before ClickTag fills the first tab,
        // and that refresh sets red-point properties that index TagBtn_list. ChangeRedPoint then
        // adds the ShengXing and JueXing flags for this pet.
        CreateRightPanel();
        CreateTag();

        ChangeRedPoint();
        InitGuide();
    }

    /// <summary>
    /// Runs only when the guide step for GuidePetItemClick is active in this panel. It registers
    /// the upgrade button, this panel's close button and the window menu's close button under the
    /// guide ids shown, each with the action the guide triggers, and then advances the guide.
    /// </summary>
    private void InitGuide()
    {
        GuideManagerLogic guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        if (!guideLogic.CheckIsGuideInPanel(GuideIdentify.GuidePetItemClick))
        {
            return;
        }
        guideLogic.AddGuideAllBtnDic(108703, upLevel_go.transform, () =>
        {
            UpLevelClick(null);
        });
        guideLogic.AddGuideAllBtnDic(108704, close_go.transform, () =>
        {
            ClosePanel();
        });
        // The last guide step closes the whole window through its menu background and then ends
        // the guide with EndGuide(2).
        guideLogic.AddGuideAllBtnDic(108705, AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.close_go.transform,
        () =>
        {
            AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.CloseClick(null);
            // 结束新手引导
            guideLogic.EndGuide(2);
        },false);
        guideLogic.DoNextGuideStep();
    }

    private void CreateTag()
    {
        // The "ShenJiangTab" global config holds '|'-separated entries of the form 'id;label'. An
        // entry such as "5;abc" calls SetInfo(5, "abc"). A malformed entry makes int.Parse or
        // tmp[1] throw.
        string[] tagList = Global.GetGlobalConfig("ShenJiangTab").Split('|');

        int beforTagBtnCount = TagBtn_list.Count;

        for (int i = 0; i < tagList.Length; i++)
        {
            string[] tmp = tagList[i].Split(';');

            // Existing buttons are refilled by position, and any extra entries get new buttons
            // created from ShenJiangMenuBtn_pre.
            if (i < beforTagBtnCount)
            {
                TagBtn_list[i].SetInfo(int.Parse(tmp[0]), tmp[1]);
            }
            else
            {
                ShenJiangMenuBtnView _tagBtn = Global.AddWidget<ShenJiangMenuBtnView>(tag_grid.transform, ShenJiangMenuBtn_pre.gameObject);
                _tagBtn.SetInfo(int.Parse(tmp[0]), tmp[1]);
                TagBtn_list.Add(_tagBtn);
            }
        }

        // Shows OpenPage when it is positive, otherwise the first tab. OpenPage must be below
        // TagBtn_list.Count. A value above 2 highlights a tab but shows no panel, because the
        // switch in ClickTag has no case for it.
        if (OpenPage > 0)
        {
            ClickTag(OpenPage);
        }
        else
        {
            ClickTag(0);
        }

    }

    /// <summary>
    /// Also the handler for the "ShenJiang_ClickTagBtn" message, so param is a boxed int tab index.
    /// It unhighlights the previous tab, hides all three panel roots, and then shows and fills only
    /// the chosen one. On the first call panelId is still 0, so the first button is the one
    /// unhighlighted.
    /// </summary>
    public void ClickTag(object param)
    {
        TagBtn_list[panelId].ChangeBtnBg(false);
        panelId = (int)param;
        TagBtn_list[panelId].ChangeBtnBg(true);

        GameObjectExpand.AFHide(PeiYangPanel_go);
        GameObjectExpand.AFHide(ShengXingPanel_go);
        GameObjectExpand.AFHide(JueXingPanel_go);

        switch (panelId)
        {
            case 0:
                GameObjectExpand.AFShow(PeiYangPanel_go);
                SetPanelInfo();
                break;
            case 1:
                GameObjectExpand.AFShow(ShengXingPanel_go);
                SetShengXingPanel();
                break;
            case 2:
                GameObjectExpand.AFShow(JueXingPanel_go);
                SetJueXingPanelInfo();
                break;


        }
    }

    /// <summary>
    /// 右侧 ==============================================================
    /// </summary>

    private void CreateRightPanel()
    {
        // Creates the right panel on first use and only reshows it afterwards; currentPetData is
        // pushed to it either way.
        if (pubPeiYang == null)
        {
            CreatePubPeiYangPanel();
        }
        else
        {
            GameObjectExpand.AFShow(pubPeiYang.gameObject);
        }
        pubPeiYang.ChangeItemInfo(currentPetData);
    }

    public void CreatePubPeiYangPanel()
    {
        pubPeiYang = Global.AddWidget<PubShenJIangPanelView>(right_tf, pubShenJiangPanel_pre);
    }




    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================





    /// <summary>
    /// 培养面板 ==============================================================
    /// </summary>

    /// <summary>
    /// 设置任务界面信息
    /// </summary>
    public void SetPanelInfo()
    {
        // The branches below keep peiYangType1_go, peiYangType2_go and peiYangType3_go mutually
        // exclusive: progress, last level and not obtained.
        GameObjectExpand.AFHide(peiYangType3_go);
        if (currentPetData.sSlaveInfo != null)
        {

            itemLevel_lbl.text = Global.GetTip("PHU_MonsterLevel", currentPetData.sSlaveInfo.slaveExtraDataList.nLevel);
            // Two level records are read. The current one supplies the required exp, the break
            // flag and _next_id; the next one is only tested for existence. isMaxLv comes from
            // _next_id == 0, and the code also handles the case where it is false but no record
            // exists for level + 1.
            pet_levelDB NextmeDB = JsonDB.Get_pet_levelDB(currentPetData.sSlaveInfo.slaveExtraDataList.nLevel + 1);
            pet_levelDB meDB = JsonDB.Get_pet_levelDB(currentPetData.sSlaveInfo.slaveExtraDataList.nLevel);
            isMaxLv = (meDB._next_id == 0);
            // With no record for the next level, the last-level root is shown when _next_id is 0;
            // otherwise the exp bar is shown and the item grids are left alone. For example, nExp
            // 30 and _exp 120 give the label 30/120 in two colours and a fill of 0.25. The float
            // cast keeps the division from truncating to 0.
            if (NextmeDB == null)
            {
                if (isMaxLv)
                {
                    GameObjectExpand.AFShow(peiYangType2_go);
                    GameObjectExpand.AFHide(peiYangType1_go);
                }
                else
                {
                    GameObjectExpand.AFShow(peiYangType1_go);
                    GameObjectExpand.AFHide(peiYangType2_go);
                    int nExp = currentPetData.sSlaveInfo.slaveExtraDataList.nExp;
                    jinDuNum_lbl.text = StringHelper.BuildString("[EEC34E]", nExp, "[-]", "[84675D]/", meDB._exp);
                    jinduValue_spr.fillAmount = (float)nExp / meDB._exp;
                }
            }
            else
            {
                // When exp has reached the requirement and the record needs a break, the
                // level-item grid is swapped for the break-cost grid, which peiYang1Item fills
                // from meDB. Otherwise the level items and the exp bar are shown.
                if (currentPetData.sSlaveInfo.slaveExtraDataList.nExp >= meDB._exp && meDB._need_break == 1)
                {
                    GameObjectExpand.AFShow(peiYangType1_go);
                    GameObjectExpand.AFHide(peiYangType2_go);
                    GameObjectExpand.AFHide(upItemLv_grid.gameObject);
                    GameObjectExpand.AFShow(ItemBreak_grid.gameObject);
                    peiYang1Item(meDB);
                }
                else
                {
                    GameObjectExpand.AFShow(peiYangType1_go);
                    GameObjectExpand.AFHide(peiYangType2_go);
                    GameObjectExpand.AFShow(upItemLv_grid.gameObject);
                    GameObjectExpand.AFHide(ItemBreak_grid.gameObject);
                    peiYang1Item();

                    GameObjectExpand.AFShow(Jdt_go);
                    int nExp = currentPetData.sSlaveInfo.slaveExtraDataList.nExp;
                    jinDuNum_lbl.text = StringHelper.BuildString("[EEC34E]", nExp, "[-]", "[84675D]/", meDB._exp);
                    jinduValue_spr.fillAmount = (float)nExp / meDB._exp;
                }
            }
        }
        else
        {
            // Not obtained: the level shows as 0 and the locked root is shown. The activation text
            // appears only when _act_way is 1; any other value leaves activate_lbl as it was.
            itemLevel_lbl.text = Global.GetTip("PHU_MonsterLevel", 0);

            GameObjectExpand.AFShow(peiYangType3_go);
            GameObjectExpand.AFHide(peiYangType1_go);
            GameObjectExpand.AFHide(peiYangType2_go);
            switch (currentPetData.pet_baseDB._act_way)
            {
                case 1:
                    GameObjectExpand.AFShow(activate_lbl.gameObject);
                    activate_lbl.text = currentPetData.pet_baseDB._conditionDesc;
                    break;
            }
        }
        // Attribute rows are rebuilt in every branch. UpLvRedPoint_go is then set again from
        // peiYangRed, which the property setter already did if peiYang1Item ran.
        PeiYangAttrChange();

        if (peiYangRed)
        {
            GameObjectExpand.AFShow(UpLvRedPoint_go);
        }
        else
        {
            GameObjectExpand.AFHide(UpLvRedPoint_go);
        }
    }

    private void PeiYangAttrChange()
    {
        if (currentPetData.sSlaveInfo == null)
        {
            SetAttar(currentPetData.pet_baseDB._base_attr);
        }
        else
        {
            SetAttar2();
        }
    }


    /// <summary>
    /// Fills one of two item sets. With no argument it lays out the up-level items from
    /// slave_publicDB record 1 and selects one of them. With a level record it shows that record's
    /// break cost. Both paths reset peiYangRed and set it again from bag counts, and neither sets
    /// it true at the last level.
    /// </summary>
    private void peiYang1Item(pet_levelDB _type = null)
    {

        if (_type == null)
        {
            // Each entry's x is an item id; the y part is not used here.
            List<Vector2> broken = Global.SplitItemConfig(JsonDB.Get_slave_publicDB(1)._up_level_item_exp);

            int upBeforePubItemCount = upItem_list.Count;

            UpLevelItemView pubItem = null;
            peiYangRed = false;

            UpBtnName_lbl.text = Global.GetTip("P&S_J_I_S_P&3");
            for (int i = 0; i < broken.Count; i++)
            {
                if (i < upBeforePubItemCount)
                {
                    upItem_list[i].SetInfo((int)broken[i].x);
                }
                else
                {
                    UpLevelItemView _item = Global.AddWidget<UpLevelItemView>(upItemLv_grid.transform, UpLevelItemView_pre.gameObject);
                    _item.SetInfo((int)broken[i].x);
                    upItem_list.Add(_item);
                }
                // The first owned item raises the flag and becomes the default choice, and once
                // the flag is true the check is skipped for later items. When isMaxLv is true the
                // flag stays false, so pubItem ends up as the last owned item.
                if (!peiYangRed && InterItemDef.GetItemNumInBag(upItem_list[i].itemId) > 0)
                {
                    peiYangRed = !isMaxLv; // 如果未满级
                    pubItem = upItem_list[i];
                }
            }


            // A selection that already exists is kept and highlighted again. Otherwise the first
            // owned item, or the first item when none is owned, is selected through
            // SelectUpLevelItem so that its highlight is set.
            if (CurUpLevelItem == null)
            {
                if (pubItem == null)
                {
                    pubItem = upItem_list[0];
                }
                if (pubItem != null)
                {
                    SelectUpLevelItem(pubItem);
                }
                else
                {
                    CurUpLevelItem = null;
                }
            }
            else
            {
                SelectUpLevelItem(CurUpLevelItem);
            }
            upItemLv_grid.Reposition();
        }
        else if (_type != null)
        {
            peiYangRed = false;

            UpBtnName_lbl.text = Global.GetTip("F_Z_S_P_8");

            // The break-cost widget shows item _break_consume._key with _value as the required
            // count, next to the bag amount. For example, with key 2001 and value 5, a bag count
            // of 7 raises the flag (when not at the last level) and a bag count of 4 leaves it
            // false.
            UtilItemParam param = new UtilItemParam();
            param.mParent = ItemBreak_grid.transform;
            param.mTypeID = _type._break_consume._key;
            param.mZipNum = _type._break_consume._value;
            param.ShowNumInBag = true;
            param.freshNum = true;
            param.mAlwaysShowNum = true;
            if (InterItemDef.GetItemNumInBag(_type._break_consume._key) >= _type._break_consume._value)
            {
                peiYangRed = !isMaxLv;
            }

            // The break widget is created once through uiMsgReceive and is rebuilt in place with
            // Create afterwards.
            if (itemBreak != null)
            {
                itemBreak.Create(param);
            }
            else
            {
                itemBreak = Global.uiMsgReceive.CreatPubItem(param);
            }
        }
    }




    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================



    /// <summary>
    /// 升星面板 ==============================================================
    /// </summary>
    public void SetShengXingPanel()
    {
        // All three roots start hidden and exactly one is shown: shengXing3_go when the pet has no
        // sSlaveInfo, shengXingMax_go at max star, and shengXing_go otherwise.
        GameObjectExpand.AFHide(shengXing3_go);
        GameObjectExpand.AFHide(shengXing_go);
        GameObjectExpand.AFHide(shengXingMax_go);

        if (currentPetData.sSlaveInfo == null)
        {
            starNum_lbl.text = Global.GetTip("Pet_star", 0);

            GameObjectExpand.AFShow(shengXing3_go);

            shengxIngactivate_lbl.text = Global.GetTip("P&S_J_I_S_P&11");

        }
        else
        {
            starNum_lbl.text = Global.GetTip("Pet_star", currentPetData.sSlaveInfo.slaveExtraDataList.nStar);
            // The feed record key is pet id * 1000 + current star, so pet 12 at star 3 reads
            // record 12003. isMaxStar is set here, before CreatePubItemPab and ShengXingAttr read
            // it.
            pet_feedDB _pet_feed = JsonDB.Get_pet_feedDB(currentPetData.pet_baseDB._id * 1000 + currentPetData.sSlaveInfo.slaveExtraDataList.nStar);
            isMaxStar = (_pet_feed._next_star == 0);
            float nStarExp = currentPetData.sSlaveInfo.slaveExtraDataList.nStarExp;
            Global.SetStar(currentPetData.sSlaveInfo.slaveExtraDataList.nStar, starList);
            if (_pet_feed._next_star == 0)
            {
                GameObjectExpand.AFShow(shengXingMax_go);
            }
            else
            {
                GameObjectExpand.AFShow(shengXing_go);

                // nStarExp is a float, so the fill keeps fractions: 45 of 60 gives 0.75.
                shengXingJinDuNun_lbl.text = StringHelper.BuildString("[EEC34E]", nStarExp, "[-][84675D]/", _pet_feed._exp);
                shengXingJinDu_spr.fillAmount = nStarExp / _pet_feed._exp;
                // The feed record's _condition lists the items for this star. CreatePubItemPab
                // draws them and recomputes shenXing.
                CreatePubItemPab(shengxingItem_tf, Global.SplitItemConfig(_pet_feed._condition));
            }
        }
        ShengXingAttr();
    }

    /// <summary>
    /// Builds the ShengXing attribute rows from the pet's current attributes, each with its change
    /// up to the next star. The whole list is hidden when the pet has no sSlaveInfo.
    /// </summary>
    private void ShengXingAttr()
    {
        ShengXingAttrInfoDict.Clear();

        if (currentPetData.sSlaveInfo != null)
        {
            GameObjectExpand.AFShow(shengXingArrtSv_sv.gameObject);
            GameObjectExpand.AFHide(NoActiv_go);
            // The sort by _sort must come before the dictionary is filled, because dictionary key
            // order sets the order of the rows. The comparer returns 0 for equal sort values.
            currentPetData.sSlaveInfo.slaveAttrAllList.Sort(ComparedPeiYang);
            for (int i = 0; i < currentPetData.sSlaveInfo.slaveAttrAllList.Count; i++)
            {
                Slave.sSlaveAttrInfo slaveAttrInfo = currentPetData.sSlaveInfo.slaveAttrAllList[i];
                // Keys must be unique in slaveAttrAllList, because Dictionary.Add throws
                // ArgumentException on a repeated key.
                ShengXingAttrInfoDict.Add(slaveAttrInfo.nAttrKey, (slaveAttrInfo.nAttrValue));
            }

            int beforeAttrCount = ShengXingattr_list.Count;

            List<int> keyList = new List<int>(ShengXingAttrInfoDict.Keys);
            long currentNumerical = 0;
            int row = 0;
            for (int i = 0; i < keyList.Count; i++)
            {
                int nAttrKey = keyList[i];
                long nAttrValue = ShengXingAttrInfoDict[keyList[i]];
                // Next-star value for the same key. When it is at least the current value the
                // difference is shown: 500 now and 650 next gives 150. When it is lower, the raw
                // next value is kept.
                currentNumerical = currentPetData.sSlaveInfo.slaveNextStarAttrAllList.Find(info => keyList[i] == info.nAttrKey).nAttrValue;
                if (currentNumerical >= nAttrValue)
                {
                    currentNumerical -= nAttrValue;
                }
                // Attack and defence keys get no row; rows left from an earlier companion past
                // the last used row are hidden.
                if (nAttrKey == (int)character_attributeDB.eCharAttrName.SAType_ATK || nAttrKey == (int)character_attributeDB.eCharAttrName.SAType_DEF)
                {
                    continue;
                }
                // row counts only the rows actually drawn, so reused rows are indexed by row
                // rather than by i.
                if (row < beforeAttrCount)
                {
                    GameObjectExpand.AFShow(ShengXingattr_list[row].gameObject);
                    // At max star the change column is 0, whatever the next-star list holds.
                    if (isMaxStar)
                    {
                        ShengXingattr_list[row].SetInfo(nAttrKey, nAttrValue, 0);
                    }
                    else
                    {
                        ShengXingattr_list[row].SetInfo(nAttrKey, nAttrValue, currentNumerical);
                    }
                }
                else
                {
                    // 添加到list
                    ShenJiangAttrItemView _attItem = Global.AddWidget<ShenJiangAttrItemView>(shengXing_grid.transform, ShenJiangAtt_pre);

                    if (isMaxStar)
                    {
                        _attItem.SetInfo(nAttrKey, nAttrValue, 0);
                    }
                    else
                    {
                        _attItem.SetInfo(nAttrKey, nAttrValue, currentNumerical);
                    }
                    ShengXingattr_list.Add(_attItem);
                }
                row++;
            }
            for (int i = row; i < ShengXingattr_list.Count; i++)
            {
                GameObjectExpand.AFHide(ShengXingattr_list[i].gameObject);
            }
            // Lays the grid out again and resets the scroll view after rows were shown or hidden.
            shengXing_grid.Reposition();
            shengXingArrtSv_sv.ResetPosition();
        }
        else
        {
            GameObjectExpand.AFHide(shengXingArrtSv_sv.gameObject);
            GameObjectExpand.AFShow(NoActiv_go);
        }
    }

    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================





    private void CreatePubItemPab(Transform transform, List<Vector2> _list)
    {
        // Shows one item widget per entry of _list under the given parent, reusing
        // ShengXingItemPre_lsit. shenXing becomes true when any listed item has a bag count above
        // 0 and the pet is not at max star. No required count is set on these widgets.
        int itemPreCount = ShengXingItemPre_lsit.Count;
        shenXing = false;
        for (int i = 0; i < _list.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = transform;
            param.mTypeID = (int)_list[i].x;
            param.ShowNumInBag = true;
            param.freshNum = true;
            param.mAlwaysShowNum = true;
            if (i < itemPreCount)
            {
                // Reused widgets are shown again first, since the loop below may have hidden them.
                GameObjectExpand.AFShow(ShengXingItemPre_lsit[i].gameObject);
                ShengXingItemPre_lsit[i].Create(param);
            }
            else
            {
                ShengXingItemPre_lsit.Add(Global.uiMsgReceive.CreatPubItem(param));
            }
            if (!shenXing && (InterItemDef.GetItemNumInBag((int)_list[i].x) > 0) && !isMaxStar)
            {
                shenXing = true;
            }
        }
        // Widgets past the new list length are hidden rather than destroyed, so a later refresh
        // can reuse them.
        if (itemPreCount > _list.Count)
        {
            for (int i = _list.Count; i < itemPreCount; i++)
            {
                GameObjectExpand.AFHide(ShengXingItemPre_lsit[i].gameObject);
            }
        }
    }

    /// <summary>
    /// 选择培养等级
    /// </summary>
    public void SelectUpLevelItem(object param)
    {
        // Also the handler for "UpLevelItemView_ClickItem". A null param changes nothing.
        // Otherwise the old selection loses its highlight and param, cast to UpLevelItemView,
        // becomes CurUpLevelItem.
        if (param != null)
        {
            if (CurUpLevelItem != null)
            {
                CurUpLevelItem.IsSelect(false);
            }
            CurUpLevelItem = param as UpLevelItemView;
            CurUpLevelItem.IsSelect(true);
        }
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    public void SetAttar(string _str)
    {
        // Parses the config string into (key, value) pairs and shows each pair as a row with a
        // change of 0; values are cast from float to int. PeiYangAttrChange uses this for pets
        // without sSlaveInfo, passing pet_baseDB._base_attr.
        List<Vector2> list = Global.SplitItemConfig(_str);
        int attrPreCount = attr_list.Count;
        for (int i = 0; i < list.Count; i++)
        {
            if (i < attrPreCount)
            {
                // A reused row may still sit under the JueXing grid after JueXingAttr, so it is
                // moved back to attr_grid.
                attr_list[i].transform.parent = attr_grid.transform;
                attr_list[i].SetInfo((int)list[i].x, (int)list[i].y, 0);
            }
            else
            {
                // 添加到list
                ShenJiangAttrItemView _attItem = Global.AddWidget<ShenJiangAttrItemView>(attr_grid.transform, ShenJiangAtt_pre);
                _attItem.SetInfo((int)list[i].x, (int)list[i].y, 0);
                attr_list.Add(_attItem);

            }

        }
        attr_grid.Reposition();
    }

    /// <summary>
    /// Orders attributes ascending by the _sort of their character_attributeDB record, returning 0
    /// for equal _sort. List.Sort is not stable, so rows with equal _sort can come out in any
    /// order.
    /// </summary>
    private int ComparedPeiYang(Slave.sSlaveAttrInfo left, Slave.sSlaveAttrInfo right)
    {
        character_attributeDB leftData = JsonDB.Get_character_attributeDB(left.nAttrKey);
        character_attributeDB rightData = JsonDB.Get_character_attributeDB(right.nAttrKey);
        if (leftData._sort > rightData._sort)
        {
            return 1;
        }
        else if (leftData._sort < rightData._sort)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Shows the pet's current attributes sorted by ComparedPeiYang, each with its change up to the
    /// next level from slaveNextLevelAttrAllList, computed the same way ShengXingAttr uses the
    /// next-star list. At the last level the change is 0. Unlike ShengXingAttr, no key is skipped,
    /// and the sort reorders slaveAttrAllList in place.
    /// </summary>
    public void SetAttar2()
    {
        if (currentPetData.sSlaveInfo != null)
        {
            int attrPreCount = attr_list.Count;
            long currentNumerical = 0;
            currentPetData.sSlaveInfo.slaveAttrAllList.Sort(ComparedPeiYang);

            for (int i = 0; i < currentPetData.sSlaveInfo.slaveAttrAllList.Count; i++)
            {
                // For example, current 1000 and next level 1080 shows 80; a next value below the
                // current one is shown as it is.
                currentNumerical = currentPetData.sSlaveInfo.slaveNextLevelAttrAllList.Find(info => currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey == info.nAttrKey).nAttrValue;
                if (currentNumerical >= currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue)
                {
                    currentNumerical -= currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue;
                }

                if (i < attrPreCount)
                {
                    // Rows reused from JueXingAttr are moved back under attr_grid before being
                    // filled.
                    attr_list[i].transform.parent = attr_grid.transform;
                    if (isMaxLv)
                    {
                        attr_list[i].SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                        currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, 0);
                    }
                    else
                    {
                        attr_list[i].SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                        currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, currentNumerical);
                    }
                }
                else
                {
                    // 添加到list
                    ShenJiangAttrItemView _attItem = Global.AddWidget<ShenJiangAttrItemView>(attr_grid.transform, ShenJiangAtt_pre);
                    if (isMaxLv)
                    {
                        _attItem.SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                        currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, 0);
                    }
                    else
                    {
                        _attItem.SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                        currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, currentNumerical);
                    }
                    attr_list.Add(_attItem);

                }
            }
        }
        attr_grid.Reposition();
        arrtSv_sv.ResetPosition();
    }




    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================



    /// <summary>
    /// 觉醒面板 ==============================================================
    /// </summary>
    public void SetJueXingPanelInfo()
    {
        // Without sSlaveInfo only the locked tip roots are shown, and the early return leaves the
        // jueXing flag unchanged.
        if (currentPetData.sSlaveInfo == null)
        {
            GameObjectExpand.AFShow(jueXingWeiTips_go);
            GameObjectExpand.AFShow(jueXing2_go);
            GameObjectExpand.AFHide(jueXing_go);
            GameObjectExpand.AFHide(jueXingMax_go);

            return;
        }
        // The awake record key is pet id * 1000 + awake level, the same scheme as the feed
        // records. _next_level == 0 marks the last awake level and swaps jueXing_go for
        // jueXingMax_go.
        slave_awakeDB awake_db = JsonDB.Get_slave_awakeDB(currentPetData.pet_baseDB._id * 1000 + currentPetData.sSlaveInfo.slaveExtraDataList.nAwakeLevel);
        if (awake_db._next_level == 0)
        {
            GameObjectExpand.AFHide(jueXingWeiTips_go);
            GameObjectExpand.AFHide(jueXing2_go);
            GameObjectExpand.AFHide(jueXing_go);
            GameObjectExpand.AFShow(jueXingMax_go);
        }
        else
        {
            GameObjectExpand.AFHide(jueXingWeiTips_go);
            GameObjectExpand.AFHide(jueXing2_go);
            GameObjectExpand.AFShow(jueXing_go);
            GameObjectExpand.AFHide(jueXingMax_go);
        }

        // The required level is coloured by whether the pet's level meets awake_db._slave_level.
        jueXingCondition2_lbl.text = Global.GetTip("Slave_Wake_Up_Need_Level", ColorFormatHelper.GetEnoughColorHex(currentPetData.sSlaveInfo.slaveExtraDataList.nLevel >= awake_db._slave_level, true), awake_db._slave_level);


        // The cost items are drawn even at the last awake level. The flag is true only when every
        // cost is covered and the level requirement is met.
        bool mIsEnough = JueXingUpItems(Global.SplitItemConfig(awake_db._cost));
        JueXingAttr();
        if (mIsEnough && currentPetData.sSlaveInfo.slaveExtraDataList.nLevel >= awake_db._slave_level)
        {
            jueXing = true;
        }
        else
        {
            jueXing = false;
        }
    }

    private void JueXingAttr()
    {
        // Draws the current attributes in the JueXing grid, using values from the next awake
        // record in the change column. sSlaveInfo must be set because the record key is built from
        // nAwakeLevel; SetJueXingPanelInfo returns early before calling this otherwise.
        slave_awakeDB awake_db = JsonDB.Get_slave_awakeDB(currentPetData.pet_baseDB._id * 1000 + currentPetData.sSlaveInfo.slaveExtraDataList.nAwakeLevel + 1);
        List<Vector2> NextAwakeAttr = null;
        if (awake_db != null)
        {
            NextAwakeAttr = Global.SplitItemConfig(awake_db._attribute);
        }

        int attrPreCount = attr_list.Count;
        if (currentPetData.sSlaveInfo != null)
        {
            // With no next record, or a next attribute list of at most one entry, every row gets a
            // change of 0.
            if (NextAwakeAttr == null || NextAwakeAttr.Count <= 1)
            {
                for (int i = 0; i < currentPetData.sSlaveInfo.slaveAttrAllList.Count; i++)
                {
                    if (i < attrPreCount)
                    {
                        // Reused rows are moved from attr_grid to the JueXing grid; showing the
                        // PeiYang tab again moves them back.
                        attr_list[i].transform.parent = jueXingAttr_grid.transform;
                        attr_list[i].SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                            currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, 0);
                    }
                    else
                    {
                        ShenJiangAttrItemView _attItem = Global.AddWidget<ShenJiangAttrItemView>(jueXingAttr_grid.transform, ShenJiangAtt_pre);
                        _attItem.SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                            currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, 0);
                        attr_list.Add(_attItem);
                    }
                }
            }
            else
            {
                for (int i = 0; i < currentPetData.sSlaveInfo.slaveAttrAllList.Count; i++)
                {
                    // List.Find returns default(Vector2) when the key is absent, so that row gets
                    // 0. The y value from the next record is passed as it is, not as a difference
                    // from the current value.
                    Vector2 nextAwakeAttr = NextAwakeAttr.Find(vec => (currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey == (int)vec.x));
                    if (i < attrPreCount)
                    {
                        attr_list[i].transform.parent = jueXingAttr_grid.transform;
                        attr_list[i].SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                            currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, (long)nextAwakeAttr.y);
                    }
                    else
                    {
                        ShenJiangAttrItemView _attItem = Global.AddWidget<ShenJiangAttrItemView>(jueXingAttr_grid.transform, ShenJiangAtt_pre);
                        _attItem.SetInfo(currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrKey,
                            currentPetData.sSlaveInfo.slaveAttrAllList[i].nAttrValue, (long)nextAwakeAttr.y);
                        attr_list.Add(_attItem);
                    }
                }
            }

        }
        jueXingAttr_grid.Reposition();
        jueXingArrtSv_sv.ResetPosition();

    }


    private bool JueXingUpItems(List<Vector2> _list)
    {
        // Draws the awake cost items under jueXing_grid at 0.9 scale with their required counts
        // and hides leftover widgets. It returns whether the bag holds at least y of every item x,
        // and an empty list returns true.
        int jueXingItemPreCount = JueXingItems_lsit.Count;
        bool isEnough = true;
        for (int i = 0; i < _list.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = jueXing_grid.transform;
            param.mTypeID = (int)_list[i].x;
            param.mZipNum = (int)_list[i].y;
            param.ShowNumInBag = true;
            param.mAlwaysShowNum = true;
            param.freshNum = true;
            param.mLocalScale = 0.9f * Vector3.one;
            if (i < jueXingItemPreCount)
            {
                GameObjectExpand.AFShow(JueXingItems_lsit[i].gameObject);
                JueXingItems_lsit[i].Create(param);
            }
            else
            {
                JueXingItems_lsit.Add(Global.uiMsgReceive.CreatPubItem(param));
            }

            // For example, a cost of 10 with 8 in the bag makes isEnough false, and it stays false
            // for the later entries.
            if (isEnough && (InterItemDef.GetItemNumInBag((int)_list[i].x) < (int)_list[i].y))
            {
                isEnough = false;
            }
        }
        if (JueXingItems_lsit.Count > _list.Count)
        {
            for (int i = _list.Count; i < JueXingItems_lsit.Count; i++)
            {
                GameObjectExpand.AFHide(JueXingItems_lsit[i].gameObject);
            }
        }
        jueXing_grid.Reposition();
        return isEnough;
    }





    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================
    //==================================================================================================






    // -------------------- 结果处理
    private void UpdateLevelData(object param)
    {
        // Handler for "PetSystemLogic_UPDATE_LEVEL_DATA". For the shown pet it reloads the data
        // from ShenJiangSystemViewData by pet id and repaints the PeiYang content, whichever tab
        // is visible. The JueXing red point is rechecked on every level result, including results
        // for other pets.
        Slave.S_C_ResSlaveUpLevelResult upLevelResult = param as Slave.S_C_ResSlaveUpLevelResult;
        if (upLevelResult != null)
        {
            if (currentPetID == upLevelResult.nSlaveID)
            {
                currentPetData = ModelManager.Instance.Get<ShenJiangSystemViewData>().ShenJiangDataDict[currentPetData.pet_baseDB._id];
                SetPanelInfo();
            }
            JueXingRedChange();

        }
    }

    /// <summary>
    /// Handler for "PetSystemLogic_UPDATE_TRAIN_DATA". For the shown pet it reloads the data and
    /// repaints only the ShengXing tab.
    /// </summary>
    private void UpdateTrainData(object cmd)
    {
        Slave.S_C_ResSlaveFeedResult upStarResult = cmd as Slave.S_C_ResSlaveFeedResult;
        if (upStarResult != null)
        {
            if (currentPetID == upStarResult.nSlaveID)
            {
                currentPetData = ModelManager.Instance.Get<ShenJiangSystemViewData>().ShenJiangDataDict[currentPetData.pet_baseDB._id];
                SetShengXingPanel();
            }
        }
    }

    /// <summary>
    /// Handler for "PetSystemLogic_UPDATE_JUEXING_DATA". For the shown pet it reloads the data,
    /// repaints the JueXing tab and pushes the new data to the right panel.
    /// </summary>
    private void UpdateAwakeData(object param)
    {
        Slave.s_c_slave_awake_data upJuexingResult = param as Slave.s_c_slave_awake_data;
        if (upJuexingResult != null)
        {
            if (currentPetID == upJuexingResult.slaveId)
            {
                currentPetData = ModelManager.Instance.Get<ShenJiangSystemViewData>().ShenJiangDataDict[currentPetData.pet_baseDB._id];
                SetJueXingPanelInfo();
                pubPeiYang.ChangeItemInfo(currentPetData);
            }
        }
    }

    private void OpenAwake()
    {
        // Sends a get-data request for the current pet on "slave" with code 117, the same code
        // JueXingBtnClick uses with a different message type.
        Slave.c_s_slave_awake_get_data c_s_slave_awake_get_data = new Slave.c_s_slave_awake_get_data();
        c_s_slave_awake_get_data.slaveId = currentPetData.pet_baseDB._id;
        Global.SendLuaMsg("slave", 117, c_s_slave_awake_get_data);
    }

    /// <summary>
    /// 点击右侧宠物选择按钮
    /// </summary>
    /// <param name="param"></param>
    public void ClickRightBtn(object param)
    {
        // Moves to the next owned pet and wraps from the last entry to the first: with four
        // entries, index 3 goes to 0. A target without sSlaveInfo stops the move. Only the visible
        // tab is repainted, followed by the right panel and the red points.
        if (selectIndex < havePetDataList.Count)
        {
            int newIndex = selectIndex + 1;
            if (newIndex >= havePetDataList.Count)
            {
                newIndex = 0;
            }
            if (newIndex < havePetDataList.Count)
            {
                if (havePetDataList[newIndex].sSlaveInfo == null)
                {
                    // 只有有的宠才可以右滑
                    return;
                }
                selectIndex = newIndex;
                currentPetID = havePetDataList[newIndex].pet_baseDB._id;
                currentPetData = havePetDataList[newIndex];

                switch (panelId)
                {
                    case 0:
                        SetPanelInfo();
                        break;
                    case 1:
                        SetShengXingPanel();
                        break;
                    case 2:
                        SetJueXingPanelInfo();
                        break;


                }
                pubPeiYang.ChangeItemInfo(currentPetData);
                ChangeRedPoint();
            }
        }
    }

    public void ChangeRedPoint()
    {
        // Rechecks the ShengXing flag only while it is false. It raises the flag when any item in
        // the current star's _condition is in the bag and the pet is not at max star; a flag that
        // is already true is kept. The JueXing flag is rechecked afterwards.
        if (currentPetData != null && currentPetData.sSlaveInfo != null)
        {
            pet_feedDB _pet_feed = JsonDB.Get_pet_feedDB(currentPetData.pet_baseDB._id * 1000 + currentPetData.sSlaveInfo.slaveExtraDataList.nStar);
            if (!shenXing)
            {
                isMaxStar = (_pet_feed._next_star == 0);
                List<Vector2> star = Global.SplitItemConfig(_pet_feed._condition);
                for (int i = 0; i < star.Count; i++)
                {
                    if ((InterItemDef.GetItemNumInBag((int)star[i].x) > 0) && !isMaxStar)
                    {
                        shenXing = true;
                        break;
                    }
                }
            }
        }
        JueXingRedChange();
    }

    public void JueXingRedChange()
    {
        // Recomputes the JueXing flag only while it is false. It becomes true when the bag covers
        // every cost of the current awake record, the level meets _slave_level and a next awake
        // level exists. Unlike SetJueXingPanelInfo, the last awake level never raises it.
        if (currentPetData == null || currentPetData.sSlaveInfo == null)
        {
            return;
        }
        slave_awakeDB awake_db = JsonDB.Get_slave_awakeDB(currentPetData.pet_baseDB._id * 1000 + currentPetData.sSlaveInfo.slaveExtraDataList.nAwakeLevel);

        if (!jueXing)
        {
            List<Vector2> awakeList = Global.SplitItemConfig(awake_db._cost);
            bool isEnough = true;
            for (int i = 0; i < awakeList.Count; i++)
            {
                if (isEnough)
                {
                    // Stops at the first item that falls short of its count; an empty cost list
                    // leaves isEnough true.
                    isEnough = InterItemDef.GetItemNumInBag((int)awakeList[i].x) >= (int)awakeList[i].y;

                    if (!isEnough)
                    {
                        break;
                    }
                }
            }
            if (isEnough && currentPetData.sSlaveInfo.slaveExtraDataList.nLevel >= awake_db._slave_level && (awake_db._next_level != 0))
            {
                jueXing = true;
            }
            else
            {
                jueXing = false;
            }
        }
    }

    /// <summary>
    /// 点击左侧宠物选择
    /// </summary>
    /// <param name="param"></param>
    public void ClickLeftBtn(object param)
    {
        // Mirror of ClickRightBtn: moves to the previous owned pet and wraps from index 0 to the
        // last entry, so with four entries 0 goes to 3.
        if (selectIndex < havePetDataList.Count)
        {
            int newIndex = selectIndex - 1;
            if (newIndex < 0)
            {
                newIndex = havePetDataList.Count - 1;
            }
            if (newIndex < havePetDataList.Count)
            {
                if (havePetDataList[newIndex].sSlaveInfo == null)
                {
                    // 只有有的宠才可以左滑
                    return;
                }
                selectIndex = newIndex;
                currentPetID = havePetDataList[newIndex].pet_baseDB._id;
                currentPetData = havePetDataList[newIndex];

                switch (panelId)
                {
                    case 0:
                        SetPanelInfo();
                        break;
                    case 1:
                        SetShengXingPanel();
                        break;
                    case 2:
                        SetJueXingPanelInfo();
                        break;
                }
                pubPeiYang.ChangeItemInfo(currentPetData);
                ChangeRedPoint();

            }
        }
    }

    public void ShengXingClick(GameObject go)
    {
        // Sends the feed request, code 101 on "slave", with the pet id. The view itself changes
        // only through the result handlers.
        if (currentPetData != null)
        {
            Slave.C_S_ReqSlaveFeed c_S_ReqSlaveFeed = new Slave.C_S_ReqSlaveFeed();
            c_S_ReqSlaveFeed.nSlaveID = currentPetData.pet_baseDB._id;
            Global.SendLuaMsg("slave", 101, c_S_ReqSlaveFeed);
        }
    }

    /// <summary>
    /// 点击觉醒按钮
    /// </summary>
    public void JueXingBtnClick()
    {
        // Sends the awake action request, code 117, for the shown pet.
        if (currentPetData != null)
        {
            Slave.c_s_slave_awake_action c_s_slave_awake_action = new Slave.c_s_slave_awake_action();
            c_s_slave_awake_action.slaveId = currentPetData.pet_baseDB._id;
            Global.SendLuaMsg<Slave.c_s_slave_awake_action>("slave", 117, c_s_slave_awake_action);
        }
    }

    public void ShengXingActiveItemClick(GameObject go)
    {
    }

    public void UpLevelClick(GameObject go)
    {
        // Needs a selected level item. CheckBagNumOrCurrencyIsEnough is called with the item id, a
        // count of 1 and true, and the request is then built whatever it returns. The request asks
        // to use the whole bag count of the selected item, so 12 in the bag sends nUseNum 12.
        if (CurUpLevelItem != null && currentPetData != null)
        {
            CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(CurUpLevelItem.itemId, 1, true);

            Slave.C_S_ReqSlaveUpLevel c_S_ReqSlaveUpLevel = new Slave.C_S_ReqSlaveUpLevel();
            c_S_ReqSlaveUpLevel.nSlaveID = currentPetData.pet_baseDB._id;
            c_S_ReqSlaveUpLevel.nItemID = CurUpLevelItem.itemId;
            c_S_ReqSlaveUpLevel.nUseNum = InterItemDef.GetItemNumInBag(CurUpLevelItem.itemId);
            Global.SendLuaMsg("slave", 100, c_S_ReqSlaveUpLevel);
        }
    }

    //关闭当前界面
    public void ClosePanel()
    {
        // Closes this view through UIManager by the key "shenjiangpeiyangpanel"; the guide's close
        // step also goes through here.
        UIManager.GetInstance().Close("shenjiangpeiyangpanel");

    }
    /// <summary>
    /// 播放关闭音效
    /// </summary>
    public void PlaySound()
    {
        // Plays the shared open/close sound through Global.
        Global.OpenCloseSound();
    }
}
