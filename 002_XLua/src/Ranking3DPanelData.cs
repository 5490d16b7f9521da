/*
 * Drives a ranking panel: Awake binds child widgets by hierarchy path, registers message listeners
 * and pools two 3D model views, and Init then builds one tab per ranking_base entry and clicks the
 * requested one. Choosing a type goes through ClickTypeItem to SendMsg, which requests chart data.
 * OnGetChartInfo lays out the panel and fills pages of ten rows through MakeDetailItems. Choosing
 * a row goes through ClickDetailItem to FreshDetailInfo, which requests the player's appearance
 * for OnResChartPlayerFacade to render. Type 152 switches to a two-model layout whose husband and
 * wife replies are matched by role ID. The steps share rankType, nowPage and the current type and
 * row, and depend on the listeners staying registered from Awake until OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class Ranking3DPanelData : CustomBehavior
{
    /// <summary>
    /// The HideInInspector fields below are not set in the Inspector; InitAllCompont assigns them
    /// in Awake by looking them up under fixed child paths.
    /// </summary>
    [HideInInspector] public UISprite bgEffect_spr;
    [HideInInspector] public UILabel mateLevel1_lbl;
    [HideInInspector] public UILabel mateLevel2_lbl;
    [HideInInspector] public Transform centergrid_selectspr_tf;
    [HideInInspector] public GameObject mateNames_go;
    [HideInInspector] public UILabel mateName1_lbl;
    [HideInInspector] public UILabel mateName2_lbl;
    [HideInInspector] public GameObject pubNameObjs_go;
    [HideInInspector] public UISprite btn_look1_spr;
    [HideInInspector] public UISprite btn_look2_spr;
    [HideInInspector] public Transform modelParent2_tf;
    [HideInInspector] public Transform modelParent_tf;
    [HideInInspector] public GameObject hide_Content_go;
    [HideInInspector] public UILabel label_myRank_lbl;
    [HideInInspector] public UILabel label_rebornLevel_lbl;
    [HideInInspector] public GameObject label_rebornLevelBg;
    [HideInInspector] public UILabel label_name_lbl;
    [HideInInspector] public UIGrid grid_itemParent_grid;
    [HideInInspector] public UIScrollBar scrollBar_sbar;
    [HideInInspector] public UILabel label_rankTitle_lbl;
    [HideInInspector] public UILabel label_param1Title_lbl;
    [HideInInspector] public UILabel label_param2Title_lbl;
    [HideInInspector] public UILabel label_pararm3Title_lbl;
    [HideInInspector] public GameObject noRankTipPanel_go;
    [HideInInspector] public UILabel label_noRankTip_lbl;

    /// <summary>
    /// The public fields from here on, apart from None_tf's object, are expected to be assigned in
    /// the prefab; Awake uses money_tf and showMoney_pref directly.
    /// </summary>
    public GameObject NewRanking3DItem_pre;
    public GameObject RankItem_pref;
    public UITable rankTable;
    /// <summary>
    /// -1 means no page has arrived yet for the current type; OnGetChartInfo shows the no-rank tip
    /// only in that state, and MakeDetailItems uses the page to compute row indexes.
    /// </summary>
    private int nowPage = -1;
    private int rankType;
    /// <summary>
    /// Holds the type shown before the latest SendMsg, so MakeDetailItems can tell a type switch
    /// (hide leftover rows) from another page of the same type.
    /// </summary>
    private int lastType;
    private bool haveMoreData = true;
    /// <summary>
    /// True while type 149 is selected; OnGetChartInfo then forces rankType to 149 instead of
    /// reading DDType from the reply.
    /// </summary>
    private bool isReqOFFICIAL;
    private UI3DModel ui3DModel;
    private UI3DModel ui3DModel2;
    private Ranking3DTypeItemData curTypeItemData;
    private NewRanking3DItemData curDetaiItemData;
    private Ranking3DPanelLogic mLogic;
    private List<Ranking3DTypeItemData> cacheTypeItems = new List<Ranking3DTypeItemData>();
    /// <summary>
    /// Row widgets are reused across pages and types; index k holds the row for absolute position
    /// k, so rank is k + 1.
    /// </summary>
    private List<NewRanking3DItemData> cacheDetailItems = new List<NewRanking3DItemData>();
    private BoxCollider modelParentBoxCollider;
    /// <summary>
    /// -1 marks no pending request; SetMateRankInfo sets both IDs, and OnResChartPlayerFacade
    /// compares each reply's roleid against them to pick the model slot.
    /// </summary>
    private long husbandRoleID = -1L;
    private long wifeRoleID = -1L;
    /// <summary>
    /// Keyed by the ranking_base key each RankItem was built from; ClickRankItem walks it to set
    /// the selected state.
    /// </summary>
    private Dictionary<int, RankItem> uid_rankType_pairs = new Dictionary<int, RankItem>();
    public UILabel label_myParam1;
    public UILabel label_myParam2;
    public UILabel label_myParam3;
    public UIScrollView topScrollView;
    public GameObject BGTex1;
    public GameObject BGTex2;
    public Transform None_tf;
    private GameObject None_go;
    public GameObject showMoney_pref;
    public Transform money_tf;

    /// <summary>
    /// Logs the full scene path of every bound widget, using LogError so the lines show at the
    /// highest log level.
    /// </summary>
    private void GetAllUnityCom()
    {
        Debug.LogError("bgEffect_spr ----->" + GetGameObjectPath(bgEffect_spr.gameObject));
        Debug.LogError("mateLevel1_lbl ----->" + GetGameObjectPath(mateLevel1_lbl.gameObject));
        Debug.LogError("mateLevel2_lbl ----->" + GetGameObjectPath(mateLevel2_lbl.gameObject));
        Debug.LogError("centergrid_selectspr_tf ----->" + GetGameObjectPath(centergrid_selectspr_tf.gameObject));
        Debug.LogError("mateNames_go ----->" + GetGameObjectPath(mateNames_go.gameObject));
        Debug.LogError("mateName1_lbl ----->" + GetGameObjectPath(mateName1_lbl.gameObject));
        Debug.LogError("mateName2_lbl ----->" + GetGameObjectPath(mateName2_lbl.gameObject));
        Debug.LogError("pubNameObjs_go ----->" + GetGameObjectPath(pubNameObjs_go.gameObject));
        Debug.LogError("btn_look1_spr ----->" + GetGameObjectPath(btn_look1_spr.gameObject));
        Debug.LogError("btn_look2_spr ----->" + GetGameObjectPath(btn_look2_spr.gameObject));
        Debug.LogError("modelParent2_tf ----->" + GetGameObjectPath(modelParent2_tf.gameObject));
        Debug.LogError("modelParent_tf ----->" + GetGameObjectPath(modelParent_tf.gameObject));
        Debug.LogError("hide_Content_go ----->" + GetGameObjectPath(hide_Content_go.gameObject));
        Debug.LogError("label_myRank_lbl ----->" + GetGameObjectPath(label_myRank_lbl.gameObject));
        Debug.LogError("label_rebornLevel_lbl ----->" + GetGameObjectPath(label_rebornLevel_lbl.gameObject));
        Debug.LogError("label_rebornLevelBg ----->" + GetGameObjectPath(label_rebornLevelBg.gameObject));
        Debug.LogError("label_name_lbl ----->" + GetGameObjectPath(label_name_lbl.gameObject));
        Debug.LogError("grid_itemParent_grid ----->" + GetGameObjectPath(grid_itemParent_grid.gameObject));
        Debug.LogError("scrollBar_sbar ----->" + GetGameObjectPath(scrollBar_sbar.gameObject));
        Debug.LogError("label_rankTitle_lbl ----->" + GetGameObjectPath(label_rankTitle_lbl.gameObject));
        Debug.LogError("label_param1Title_lbl ----->" + GetGameObjectPath(label_param1Title_lbl.gameObject));
        Debug.LogError("label_param2Title_lbl ----->" + GetGameObjectPath(label_param2Title_lbl.gameObject));
        Debug.LogError("label_pararm3Title_lbl ----->" + GetGameObjectPath(label_pararm3Title_lbl.gameObject));
        Debug.LogError("noRankTipPanel_go ----->" + GetGameObjectPath(noRankTipPanel_go.gameObject));
        Debug.LogError("label_noRankTip_lbl ----->" + GetGameObjectPath(label_noRankTip_lbl.gameObject));
    }
    /// <summary>
    /// Each Find path must exist under this transform; a missing child makes Find return null and
    /// the chained GetComponent or gameObject access throws in Awake.
    /// </summary>
    private void InitAllCompont()
    {
        bgEffect_spr = transform.Find("Content/bg/Panel/bgEffect|spr").GetComponent<UISprite>();
        mateLevel1_lbl = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/MateNames|go/mateLevel1|lbl").GetComponent<UILabel>();
        mateLevel2_lbl = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/MateNames|go/mateLevel2|lbl").GetComponent<UILabel>();
        centergrid_selectspr_tf = transform.Find("Content/Hide_Content|go/Center_Panel/centergrid_selectspr|tf").GetComponent<Transform>();
        mateNames_go = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/MateNames|go").gameObject;
        mateName1_lbl = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/MateNames|go/mateName1|lbl").GetComponent<UILabel>();
        mateName2_lbl = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/MateNames|go/mateName2|lbl").GetComponent<UILabel>();
        pubNameObjs_go = transform.Find("Content/Hide_Content|go/Right_Panel/pubNameObjs|go").gameObject;
        btn_look1_spr = transform.Find("Content/Hide_Content|go/Right_Panel/btn_look1|spr").GetComponent<UISprite>();
        btn_look2_spr = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/btn_look2|spr").GetComponent<UISprite>();
        modelParent2_tf = transform.Find("Content/Hide_Content|go/MateRankTypeObjects/ModelParent2|tf").GetComponent<Transform>();
        modelParent_tf = transform.Find("Content/Hide_Content|go/Right_Panel/Panel/ModelParent|tf").GetComponent<Transform>();
        hide_Content_go = transform.Find("Content/Hide_Content|go").gameObject;
        label_myRank_lbl = transform.Find("Content/Hide_Content|go/Down_Panel/label_myRank|lbl").GetComponent<UILabel>();
        label_rebornLevel_lbl = transform.Find("Content/Hide_Content|go/Right_Panel/pubNameObjs|go/label_rebornLevel|lbl").GetComponent<UILabel>();
        label_rebornLevelBg = transform.Find("Content/Hide_Content|go/Right_Panel/pubNameObjs|go/img_whmdit2 (1)").transform.gameObject;
        label_name_lbl = transform.Find("Content/Hide_Content|go/Right_Panel/pubNameObjs|go/label_name|lbl").GetComponent<UILabel>();
        grid_itemParent_grid = transform.Find("Content/Hide_Content|go/Center_Panel/grid_itemParent|grid").GetComponent<UIGrid>();
        scrollBar_sbar = transform.Find("Content/Hide_Content|go/Center_Panel/scrollBar|sbar").GetComponent<UIScrollBar>();
        label_rankTitle_lbl = transform.Find("Content/Hide_Content|go/Up_Panel/label_rankTitle|lbl").GetComponent<UILabel>();
        label_param1Title_lbl = transform.Find("Content/Hide_Content|go/Up_Panel/label_param1Title|lbl").GetComponent<UILabel>();
        label_param2Title_lbl = transform.Find("Content/Hide_Content|go/Up_Panel/label_param2Title|lbl").GetComponent<UILabel>();
        label_pararm3Title_lbl = transform.Find("Content/Hide_Content|go/Up_Panel/label_pararm3Title|lbl").GetComponent<UILabel>();
        noRankTipPanel_go = transform.Find("Content/NoRankTipPanel|go").gameObject;
        label_noRankTip_lbl = transform.Find("Content/NoRankTipPanel|go/label_noRankTip|lbl").GetComponent<UILabel>();
    }

    /// <summary>
    /// Walks parents up to the root, prepending each name; for an object B under root A the result
    /// is "/A/B".
    /// </summary>
    public static string GetGameObjectPath(GameObject obj)
    {
        string path = "/" + obj.name;
        while (obj.transform.parent != null)
        {
            obj = obj.transform.parent.gameObject;
            path = "/" + obj.name + path;
        }
        return path;
    }

    public void CloseClick()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// InitAllCompont must run first because every later step reads the bound fields, and listeners
    /// are added before Init so messages raised while Init clicks a tab are received.
    /// </summary>
    private void Awake()
    {
        InitAllCompont();
        mLogic = ModelManager.Instance.Get<Ranking3DPanelLogic>();
        AddListeners();
        // Only the first model view gets rotation enabled; the second is left as UI3DModelMgr.Pool
        // returns it.
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel2 = UI3DModelMgr.Pool(modelParent2_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        modelParentBoxCollider = modelParent_tf.GetComponent<BoxCollider>();
        MoneyInfoView money = Global.AddWidget<MoneyInfoView>(money_tf, showMoney_pref);
        money.transform.localPosition = Vector3.zero;
        money.transform.localScale = Vector3.one;
        LoadEffect();
    }

    private void LoadEffect()
    {
        UIEffectParam uIEffectParam = new UIEffectParam();
        uIEffectParam.uiCenterSprite = bgEffect_spr;
        uIEffectParam.effectName = "paihangbanghuaban_effect";
        uIEffectParam.parentTf = bgEffect_spr.transform;
        UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// msg must be a Dictionary&lt;string, int&gt; containing "UID"; a missing "UID" throws, while
    /// a missing "subID" falls back to 0.
    /// </summary>
    public override void Init(object msg)
    {
        int subId = 0;
        Dictionary<string, int> data = (Dictionary<string, int>)msg;
        if (data.ContainsKey("subID"))
        {
            subId = data["subID"];
        }
        CreateRankItems(Convert.ToInt32(data["UID"]), subId);
        // SendMsg only sends a request if a type item is already current, for example one selected
        // during CreateRankItems.
        SendMsg();
        None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("RANKING_NORANK_TIP"), None_tf);
    }

    /// <summary>
    /// Creates one RankItem per ranking_base key, in the dictionary's key order; UID must be one of
    /// those keys or the final lookup throws KeyNotFoundException.
    /// </summary>
    private void CreateRankItems(int UID, int subID)
    {
        List<int> keys = JsonDB.ranking_baseDBDict.Keys.ToList();
        for (int i = 0; i < keys.Count; i++)
        {
            RankItem item = Global.AddWidget<RankItem>(rankTable.transform, RankItem_pref);
            item.SetData(keys[i]);
            uid_rankType_pairs.Add(keys[i], item);
        }
        uid_rankType_pairs[UID].SetClick(subID);
    }

    /// <summary>
    /// Removes exactly the handlers AddListeners registered, one for one.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(161, OnGetChartInfo);
        MsgDispatch.AddListener(212, OnResChartPlayerFacade);
        MsgDispatch.AddListener("NewRanking3DItemData_ClickItem", ClickDetailItem);
        MsgDispatch.AddListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        MsgDispatch.AddListener("RankItemGridIsReposition", OnRepos);
        MsgDispatch.AddListener("Ranking3DTypeItemData_ClickRankItem", ClickRankItem);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(161, OnGetChartInfo);
        MsgDispatch.RemoveListener(212, OnResChartPlayerFacade);
        MsgDispatch.RemoveListener("NewRanking3DItemData_ClickItem", ClickDetailItem);
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        MsgDispatch.RemoveListener("RankItemGridIsReposition", OnRepos);
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickRankItem", ClickRankItem);
    }

    /// <summary>
    /// Sets NGUI's repositionNow flag so the table lays itself out on its next update instead of
    /// right away.
    /// </summary>
    private void OnRepos(object param)
    {
        rankTable.repositionNow = true;
    }

    /// <summary>
    /// Waits a cached delay before repositioning the table and resetting the scroll view to its
    /// start.
    /// </summary>
    private IEnumerator DelayRepos()
    {
        yield return WaitForSecondsCache.WaitForSeconds_02;
        rankTable.Reposition();
        topScrollView.ResetPosition();
    }

    /// <summary>
    /// msg is unboxed to int and compared with each key; the matching RankItem is selected and
    /// every other one is deselected, while a null msg changes nothing.
    /// </summary>
    private void ClickRankItem(object msg)
    {
        if (msg != null)
        {
            int rank = (int)msg;
            foreach (KeyValuePair<int, RankItem> pair in uid_rankType_pairs)
            {
                pair.Value.OnChangeBtnSelectState(pair.Key == rank);
            }
        }
    }

    /// <summary>
    /// Rows of page p occupy cache slots p*10 to p*10+count-1; for page 1, entry 3 lands in slot 13
    /// and shows rank 14. Existing slots are refilled and re-shown, and missing ones are created
    /// and appended.
    /// </summary>
    private void MakeDetailItems(List<Dictionary<object, object>> dicList)
    {
        NewRanking3DItemData item;
        for (int i = 0; i < dicList.Count; i++)
        {
            Dictionary<object, object> obj = dicList[i];
            if (cacheDetailItems.Count > nowPage * 10 + i)
            {
                item = cacheDetailItems[nowPage * 10 + i];
                item.SetInfo(rankType, nowPage * 10 + 1 + i, obj);
                if (!item.gameObject.activeSelf)
                {
                    GameObjectExpand.AFShow(item.gameObject);
                }
            }
            else
            {
                item = Global.AddWidget<NewRanking3DItemData>(grid_itemParent_grid.transform, NewRanking3DItem_pre);
                item.SetInfo(rankType, nowPage * 10 + 1 + i, obj);
                cacheDetailItems.Add(item);
            }
        }
        // After a type switch, slots past the new data are hidden; with 30 cached rows and 7 new
        // entries on page 0, slots 7 to 29 are hidden.
        if (lastType != rankType && cacheDetailItems.Count > dicList.Count)
        {
            for (int k = nowPage * 10 + dicList.Count; k < cacheDetailItems.Count; k++)
            {
                GameObjectExpand.AFHide(cacheDetailItems[k].gameObject);
            }
        }
        // Page 0 selects its first row, which refreshes the detail side; later pages only move the
        // selection marker onto the current row.
        if (nowPage == 0 && cacheDetailItems.Count > 0)
        {
            ClickDetailItem(cacheDetailItems[0]);
        }
        else
        {
            ChanageItemSelectState();
        }
        grid_itemParent_grid.Reposition();
    }

    /// <summary>
    /// Reparents the selection sprite under each cached row whose rank equals the current row's
    /// rank and zeroes its local transform so it overlays that row; if several match, the last one
    /// keeps it.
    /// </summary>
    private void ChanageItemSelectState()
    {
        foreach (NewRanking3DItemData item in cacheDetailItems)
        {
            if (item.rank == curDetaiItemData.rank)
            {
                centergrid_selectspr_tf.parent = item.transform;
                centergrid_selectspr_tf.localScale = Vector3.one;
                centergrid_selectspr_tf.localRotation = Quaternion.identity;
                centergrid_selectspr_tf.localPosition = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Sets the three column titles for the listed type IDs; any other type leaves the titles from
    /// the previous type unchanged.
    /// </summary>
    private void SetInfoTitles(int Type)
    {
        switch (Type)
        {
            case 100:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("A_R_role_name")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11666")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DD_4")), (ColorDefine.white));
                break;
            case 101:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("A_R_role_name")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("C_union")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("p_10189")), (ColorDefine.white));
                break;
            case 102:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("A_R_role_name")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("C_union")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("p_10192")), (ColorDefine.white));
                break;
            case 149:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("A_R_role_name")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("C_union")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11671")), (ColorDefine.white));
                break;
            case 107:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("A_R_role_name")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DD_4")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11674")), (ColorDefine.white));
                break;
            case 152:
                label_param1Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11676")), (ColorDefine.white));
                label_param2Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11677")), (ColorDefine.white));
                label_pararm3Title_lbl.text = ColorFormatHelper.NewChangeSingleColor((Global.GetTip("R_DP_D_11678")), (ColorDefine.white));
                break;
        }
    }

    /// <summary>
    /// Non-152 types show the reborn label and hide its background when the level is 0, then
    /// request the row's appearance; type 152 hands over to SetMateRankInfo instead.
    /// </summary>
    private void FreshDetailInfo()
    {
        ChanageItemSelectState();
        Dictionary<object, object> dic = curDetaiItemData.dic;
        if (rankType != 152)
        {
            label_rebornLevelBg.SetActive(GetRebornName((int)dic["DDRebornLevel"]) != "");
            label_rebornLevel_lbl.text = GetRebornName((int)dic["DDRebornLevel"]);
        }
        if (rankType == 152)
        {
            SetMateRankInfo();
            return;
        }
        label_name_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
        long roleid = (long)dic["DDRoleID"];
        Global.mInterClient.GetChartPlayerFacade(roleid);
    }

    /// <summary>
    /// Level 0 yields an empty string, which callers use to hide the reborn label and its
    /// background.
    /// </summary>
    private string GetRebornName(int level)
    {
        if (level != 0)
        {
            return Global.GetTip("R_DP_D_11682", level);
        }
        return "";
    }

    /// <summary>
    /// Switches between the two-model layout (true) and the single-model layout (false) by toggling
    /// objects and moving the look button, model parent and column titles to fixed positions.
    /// </summary>
    private void SetMateTypeObjectsPos(bool isMate)
    {
        if (isMate)
        {
            GameObjectExpand.AFShow(modelParent2_tf.gameObject);
            GameObjectExpand.AFShow(btn_look2_spr.gameObject);
            GameObjectExpand.AFShow(mateNames_go.gameObject);
            GameObjectExpand.AFHide(pubNameObjs_go);
            GameObjectExpand.AFHide(BGTex1);
            GameObjectExpand.AFShow(BGTex2);
            btn_look1_spr.gameObject.transform.localPosition = new Vector3(-247f, -290f, 0f);
            btn_look1_spr.SetDimensions(120, 44);
            modelParent_tf.localPosition = new Vector3(-100f, -226f, 0f);
            label_param2Title_lbl.transform.localPosition = new Vector3(310f, 249f, 0f);
            label_param1Title_lbl.gameObject.transform.localPosition = new Vector3(150f, 249f, 0f);
            label_pararm3Title_lbl.gameObject.transform.localPosition = new Vector3(430f, 249f, 0f);
            return;
        }
        GameObjectExpand.AFShow(BGTex1);
        GameObjectExpand.AFHide(BGTex2);
        GameObjectExpand.AFHide(modelParent2_tf.gameObject);
        GameObjectExpand.AFHide(btn_look2_spr.gameObject);
        GameObjectExpand.AFHide(mateNames_go.gameObject);
        GameObjectExpand.AFShow(pubNameObjs_go);
        label_param2Title_lbl.transform.localPosition = new Vector3(296f, 249f, 0f);
        btn_look1_spr.gameObject.transform.localPosition = new Vector3(-168f, -295f, 0f);
        modelParent_tf.localPosition = new Vector3(-16f, -284f, 0f);
        label_param1Title_lbl.gameObject.transform.localPosition = new Vector3(152f, 249f, 0f);
        label_pararm3Title_lbl.gameObject.transform.localPosition = new Vector3(430.5f, 249f, 0f);
    }

    /// <summary>
    /// Clearing both IDs first stops a late reply for the previous pair from matching. The wife's
    /// role ID comes from the DDGuildName string, so long.Parse throws if it is not numeric.
    /// </summary>
    private void SetMateRankInfo()
    {
        husbandRoleID = -1L;
        wifeRoleID = -1L;
        Dictionary<object, object> dic = curDetaiItemData.dic;
        mateName1_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
        mateName2_lbl.text = StringHelper.GetShortName(dic["DDParam2"].ToString());
        mateLevel1_lbl.text = GetRebornName((int)dic["DDRebornLevel"]);
        mateLevel2_lbl.text = GetRebornName((int)dic["DDWifeRebornLevel"]);
        husbandRoleID = (long)dic["DDRoleID"];
        wifeRoleID = long.Parse((string)curDetaiItemData.dic["DDGuildName"]);
        // Two appearance requests are sent, and OnResChartPlayerFacade tells the replies apart by
        // roleid.
        Global.mInterClient.GetChartPlayerFacade(husbandRoleID);
        Global.mInterClient.GetChartPlayerFacade(wifeRoleID);
    }

    /// <summary>
    /// Builds the sculpt parameters for the main model view; the wing is left unset when
    /// needShowWing is false, and scale and systemUId depend on whether rankType is 152.
    /// </summary>
    private void ShowModel(int job, int gender, int clothID, int lWeaponID, int wingID, int hardenEffectId, int cloakId, bool needShowWing = true)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = job;
            param.gender = gender;
            param.clothID = clothID;
            param.lWeaponID = lWeaponID;
            param.cloakId = cloakId;
            param.hardenSuitEffectId = hardenEffectId;
            if (needShowWing)
            {
                param.wingID = wingID;
            }
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            if (rankType == 152)
            {
                param.scale = 0.8f;
                param.systemUId = 3008;
            }
            else
            {
                param.scale = 0.9f;
                param.systemUId = 1059;
            }
            param.pos = Vector3.forward * 100f;
            ui3DModel.LoadClothModel(param);
        }
    }

    /// <summary>
    /// Same as ShowModel but for the second view; outside type 152 it leaves scale and pos at
    /// PlayerSculptParam's defaults.
    /// </summary>
    private void ShowModel2(int job, int gender, int clothID, int lWeaponID, int wingID, int hardenEffectId, int cloakId, bool needShowWing = true)
    {
        if (ui3DModel2 != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = job;
            param.gender = gender;
            param.clothID = clothID;
            param.lWeaponID = lWeaponID;
            param.hardenSuitEffectId = hardenEffectId;
            param.cloakId = cloakId;
            if (needShowWing)
            {
                param.wingID = wingID;
            }
            param.centerSprite = modelParent2_tf.GetComponent<UISprite>();
            if (rankType == 152)
            {
                param.scale = 0.8f;
                param.systemUId = 3009;
            }
            else
            {
                param.systemUId = 1059;
            }
            ui3DModel2.LoadClothModel(param);
        }
    }

    /// <summary>
    /// Loads a model by instance ID into the main view with a deeper forward offset (400) than the
    /// player models (100).
    /// </summary>
    private void ShowOtherModel(int modelID)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = modelID;
            param.systemUId = 1059;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            param.pos = Vector3.forward * 400f;
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// Resets the scrollbar to the start and hides the content until data arrives. nowPage is set
    /// back to -1 and the old rankType is saved in lastType before any reply can overwrite it.
    /// </summary>
    private void SendMsg()
    {
        scrollBar_sbar.value = 0f;
        scrollBar_sbar.barSize = 1f;
        GameObjectExpand.AFHide(hide_Content_go);
        if (curTypeItemData != null && curTypeItemData.mID != 0)
        {
            nowPage = -1;
            SetInfoTitles(curTypeItemData.mID);
            lastType = rankType;
            // Type 149 sends no GetChartInfo here; only the flag is set so a later OnGetChartInfo
            // reply is labelled 149.
            if (curTypeItemData.mID == 149)
            {
                isReqOFFICIAL = true;
            }
            else
            {
                isReqOFFICIAL = false;
                Global.mInterClient.GetChartInfo(curTypeItemData.mID, 0);
            }
        }
    }

    /// <summary>
    /// Replies are handled only while the current type is 149 or equals the client's mChartType, so
    /// a reply for a type the user already left is dropped.
    /// </summary>
    private void OnGetChartInfo(object param)
    {
        if (curTypeItemData != null && (curTypeItemData.mID == 149 || curTypeItemData.mID == Global.mInterClient.mChartType))
        {
            List<Dictionary<object, object>> dicList = param as List<Dictionary<object, object>>;
            // An empty reply for the first page shows the no-rank tip; an empty reply for a later
            // page just ends paging without changing the view.
            if (dicList.Count == 0)
            {
                if (nowPage == -1)
                {
                    label_noRankTip_lbl.text = Global.GetTip("RANKING_NORANK_TIP");
                    GameObjectExpand.AFShow(None_tf.gameObject);
                }
                return;
            }
            // Chart type 152 uses the two-model layout and disables the model parent's collider;
            // every other type restores the single layout and enables it.
            if (Global.mInterClient.mChartType == 152)
            {
                SetMateTypeObjectsPos(true);
                if (modelParentBoxCollider != null)
                {
                    modelParentBoxCollider.enabled = false;
                }
            }
            else
            {
                SetMateTypeObjectsPos(false);
                if (modelParentBoxCollider != null)
                {
                    modelParentBoxCollider.enabled = true;
                }
            }
            GameObjectExpand.AFShow(hide_Content_go);
            GameObjectExpand.AFHide(None_tf.gameObject);
            // A full page of ten marks that more data may follow.
            if (dicList.Count == 10)
            {
                haveMoreData = true;
            }
            rankType = (isReqOFFICIAL ? 149 : ((int)dicList[0]["DDType"]));
            nowPage = (int)dicList[0]["DDPage"];
            string desp = "";
            // The description falls back to an empty string when no chart_info entry exists for
            // rankType.
            chart_infoDB data = JsonDB.Get_chart_infoDB(rankType);
            if (data != null)
            {
                desp = data._desp;
            }
            label_myParam1.text = desp;
            // A rank of 0 shows the not-ranked tip instead of a number.
            if (Global.mInterClient.mChartMyRank == 0)
            {
                label_myRank_lbl.text = Global.GetTip("Rank3DPanel_selfRankTips");
            }
            else
            {
                label_myRank_lbl.text = Global.GetTip("A_P_L_10563", Global.mInterClient.mChartMyRank);
            }
            MakeDetailItems(dicList);
        }
    }

    /// <summary>
    /// Reads the appearance fields with direct casts, which throw if a value is boxed as another
    /// type. The reply is ignored when no row is selected or the row has no DDJob.
    /// </summary>
    private void OnResChartPlayerFacade(object param)
    {
        Dictionary<string, object> data = param as Dictionary<string, object>;
        if (data == null)
        {
            return;
        }
        int clothID = (int)data["cloth"];
        int weaponID = (int)data["weapon"];
        int wingID = (int)data["wing"];
        int gender = (int)data["gender"];
        long roleid = (long)data["roleid"];
        int hardenSuitId = (int)data["hardenEffecdId"];
        int cloakId = (int)data["cloakId"];
        int job;
        if (curDetaiItemData == null || curDetaiItemData.dic == null || !curDetaiItemData.dic.ContainsKey("DDJob"))
        {
            return;
        }
        job = AFUtil.ParseInt((curDetaiItemData.dic["DDJob"].ToString()));
        // For non-152 types every reply goes to the main view with wings shown.
        if (rankType != 152)
        {
            ShowModel(job, gender, clothID, weaponID, wingID, hardenSuitId, cloakId);
            return;
        }
        // For type 152 the reply's roleid selects the husband or wife view, both drawn without
        // wings; the wife's job comes from DDWifeJob.
        if (husbandRoleID != -1 && roleid == husbandRoleID)
        {
            ShowModel(job, gender, clothID, weaponID, wingID, hardenSuitId, cloakId, false);
        }
        if (wifeRoleID != -1 && roleid == wifeRoleID)
        {
            job = AFUtil.ParseInt(curDetaiItemData.dic["DDWifeJob"].ToString());
            ShowModel2(job, gender, clothID, weaponID, wingID, hardenSuitId, cloakId, false);
        }
    }

    /// <summary>
    /// Opening detail panel 1233 for the player's own role is refused with an alert.
    /// </summary>
    public void ClickLook()
    {
        if (curDetaiItemData != null && curTypeItemData != null)
        {
            long curTargeetID = (long)curDetaiItemData.dic["DDRoleID"];
            if (curTargeetID == Global.mInterClient.mMainCharacter.roleID)
            {
                Global.Alert(Global.GetTip("M_H_I_D_1"));
                return;
            }
            Ranking3DDetailData.OpenParam ord = new Ranking3DDetailData.OpenParam();
            ord.type = curTypeItemData.mID;
            ord.roleid = curTargeetID;
            ord.playerName = curDetaiItemData.dic["DDName"].ToString();
            ord.rank = curDetaiItemData.rank;
            SystemOpenUtil.OpenPanel(1233, ord);
        }
    }

    /// <summary>
    /// Only for type 152: opens the detail panel for the wife, using the role ID parsed from
    /// DDGuildName and the name from DDParam2.
    /// </summary>
    public void ClickLook2()
    {
        if (rankType == 152 && curDetaiItemData != null && curTypeItemData != null)
        {
            Ranking3DDetailData.OpenParam ord = new Ranking3DDetailData.OpenParam();
            ord.type = curTypeItemData.mID;
            ord.roleid = long.Parse((string)curDetaiItemData.dic["DDGuildName"]);
            ord.playerName = curDetaiItemData.dic["DDParam2"].ToString();
            ord.rank = curDetaiItemData.rank;
            SystemOpenUtil.OpenPanel(1233, ord);
        }
    }

    /// <summary>
    /// Clicking the current type again does nothing; a param that is not a Ranking3DTypeItemData
    /// clears the current type without sending a request.
    /// </summary>
    public void ClickTypeItem(object param)
    {
        Ranking3DTypeItemData item = param as Ranking3DTypeItemData;
        if (curTypeItemData == item)
        {
            return;
        }
        curTypeItemData = item;
        if (curTypeItemData != null)
        {
            SendMsg();
        }
    }

    /// <summary>
    /// Refreshes the detail side unless the same row object comes in again and its rank equals
    /// rankType; a param that is not a NewRanking3DItemData clears the selection without
    /// refreshing.
    /// </summary>
    public void ClickDetailItem(object param)
    {
        NewRanking3DItemData item = param as NewRanking3DItemData;
        if (curDetaiItemData == item && curDetaiItemData.rank == rankType)
        {
            return;
        }
        curDetaiItemData = item;
        if (curDetaiItemData != null)
        {
            FreshDetailInfo();
        }
    }

    public void ClickClose()
    {
        Global.OpenCloseSound();
        UIManager.GetInstance().Close("ranking3dpanel");
    }
}
