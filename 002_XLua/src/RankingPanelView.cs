/*
 * Drives a ranking panel: it lists ranking categories, pulls pages of ranking rows from the client
 * for the chosen category, shows them in a scrolling list with the player's own row beneath, and
 * shows a 3D model and a detail-panel entry for the selected row. Control runs from ClickTypeItem
 * through a delayed ClickTypeItem_operation and SendMsg to a chart request. OnGetChartInfo and
 * GetAllData then append each returned page to typeRankAllData and the static RankItemDataList,
 * request the next page, and build the rows on page 0. Selecting a row (ClickDetailItem, then
 * FreshDetailInfo) requests that entry's appearance, which OnResChartPlayerFacade turns into a
 * model through ShowModel. The handlers share curTypeItemData, curDetaiItemData, rankType and
 * nowPage, and several of them end with CrossServerSpecialShow so the cross-server state overrides
 * whatever they displayed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using System.Text;


/// <summary>
/// Init receives the open message. Message and UI listeners are attached in Awake and detached in
/// OnDestroy, so every handler below stays live for the object's whole lifetime.
/// </summary>
public class RankingPanelView : CustomBehavior
{
    public UIGrid geren_grid;

    public Transform moneyInfo_tf;
    public UIScrollView items_sv;
    public UIGrid itemsGrids_grid;

    public UILabel rankValue_lbl;
    public UILabel rankMsg_lbl;
    public UILabel rankNum_lbl;
    public UILabel roleName_lbl;

    public GameObject chaKan_go;
    public UISprite chakan_spr;

    public UIScrollView paiHangBang_sv;
    public UITable rankTale_tb;

    public Transform None_tf;
    public Transform modelParent2_tf;
    public Transform modelParent_tf;
    public UIGrid mitems_grid;

    public UIPanel uipanel;

    public UILabel rankMsg_2_lbl;
    public GameObject msg_2_spr;

    /// <summary>
    /// Starts true and is set true again whenever a page arrives with exactly 10 rows; while it is
    /// true, GetAllData asks for the following page after each one it receives.
    /// </summary>
    private bool haveMoreData = true;
    /// <summary>
    /// -1 means no page has arrived yet for the current category; SendMsg resets it, and
    /// OnGetChartInfo copies DDpage from each response's first row. An empty response while it is
    /// still -1 triggers the full no-data display.
    /// </summary>
    private int nowPage = -1;
    /// <summary>
    /// Chart type taken from DDType of the latest response; ClickDetailItem compares it with a
    /// row's rankType, and new rows and RankItemData entries are labelled with it.
    /// </summary>
    public int rankType = 0;
    private int lastType;
    /// <summary>
    /// itemsv_y, itemsv_offset and viewsize are captured from uipanel in Start so MakeDetailItem
    /// can put the list back at its starting scroll position.
    /// </summary>
    public Vector3 itemsv_y;
    public Vector2 itemsv_offset;
    public Vector2 viewsize;
    public List<GameObject> RankItems_list = new List<GameObject>();
    /// <summary>
    /// One entry per received row, in arrival order, with rank equal to list position plus one.
    /// ClickTypeItem_operation replaces it with a new list, and because it is static every instance
    /// of this panel sees the same list.
    /// </summary>
    public static List<RankItemData> RankItemDataList = new List<RankItemData>();
    public static List<long> allRoleIdList = new List<long>();

    /// <summary>
    /// Maps each category id to its RankingItemView row. It is filled by CreatPaiHangBang;
    /// Dictionary.Add throws on a repeated key, and the ids come from the keys of
    /// ranking_baseDBDict, which are distinct.
    /// </summary>
    Dictionary<int, RankingItemView> uid_rankType_pairs = new Dictionary<int, RankingItemView>();

    public GameObject RankItem_pref;

    private GameObject None_go;
    /// <summary>
    /// Fetched in Awake and lazily again in GetPanelLogic; the panel reads the clicked category,
    /// the cross-server flag and the nationality special case from it.
    /// </summary>
    private LogicLibrary.Ranking3DPanelLogic mLogic;

    /// <summary>
    /// Cell-recycling list used by MakeDetailItemNew; it is told the total cell count and updated
    /// as more pages arrive.
    /// </summary>
    public NGUIInfiniteScroll scroll;

    private UI3DModel ui3DModel;

    private UI3DModel ui3DModel2;

    /// <summary>
    /// Collider on the model parent; OnGetChartInfo disables it for MountRank charts and enables it
    /// for every other chart.
    /// </summary>
    private BoxCollider modelParentBoxCollider;

    /// <summary>
    /// The selected category. It is set only in ClickTypeItem, and SendMsg, InitMyData and the row
    /// builders read its mID and FatherID.
    /// </summary>
    private Ranking3DTypeItemData curTypeItemData;

    /// <summary>
    /// The selected row view; OnGetChartInfo sets it to null when the first page is empty, and
    /// ChaKanClick refuses to open details while it is null.
    /// </summary>
    public GeRenItemView curDetaiItemData;

    /// <summary>
    /// Rank of the selected row; UpItems compares it with each recycled row's new rank so the
    /// highlight follows the data rather than the reused view.
    /// </summary>
    public int curRank = 0;

    /// <summary>
    /// Row views ordered top to bottom; MakeDetailItem fills it and UpItems rotates views between
    /// its ends as the list scrolls.
    /// </summary>
    public List<GeRenItemView> cacheDetailItems = new List<GeRenItemView>();

    public GameObject GeRenObj_pre;
    public GameObject m_GeRenObj_pre;

    public GameObject moneyInfoPre;

    /// <summary>
    /// The player's own row under mitems_grid. It is created once and then refilled with SetInfo
    /// from myDic, and is destroyed when a first page comes back empty.
    /// </summary>
    public GeRenItemView myRankItem;

    /// <summary>
    /// The player's own row, built by InitMyData with the same keys as a server row so
    /// GeRenItemView can render it the same way.
    /// </summary>
    public Dictionary<object, object> myDic = new Dictionary<object, object>();

    float sv_width;
    float sv_height;

    public GameObject KongItems;

    public List<GeRenItemView> NoShowItems = new List<GeRenItemView>();

    public float svOffsizeY;
    public float svY;

    public GameObject RenWuModel;

    /// <summary>
    /// Scroll y at the last UpItems pass; the difference from the current y decides the direction
    /// of recycling.
    /// </summary>
    public float svLastPos;
    /// <summary>
    /// maxHeight and minHeight are symmetric visibility bounds set in MakeDetailItem; rows beyond
    /// them are recycled to the other end of the list.
    /// </summary>
    public float maxHeight;
    public float minHeight;

    /// <summary>
    /// Name taken from the last S_C_GuildInfo received through Guild_OpenInfo; InitMyData puts it
    /// in DDSzParam for the guild rank types.
    /// </summary>
    public string Bangzhuname = "";
    /// <summary>
    /// Rows for the current category whose short DDName was not already present, in arrival order;
    /// row rank r is stored at index r - 1, which UpItems relies on.
    /// </summary>
    public List<Dictionary<object, object>> typeRankAllData = new List<Dictionary<object, object>>();

    private int oldId;
    public float Item_y;

    /// <summary>
    /// Signed scroll distance since the last UpItems pass; positive means the content moved up.
    /// </summary>
    private float moveDis;
    private bool isup;

    /// <summary>
    /// Cleared by ClickTypeItem and set again by MakeDetailItem, so UpItems does nothing while a
    /// category change is pending.
    /// </summary>
    bool isCanMove = true;

    private bool isclick;

    #region UnityCallbacke


    /// <summary>
    /// The logic object is fetched and the listeners attached before anything else, so messages
    /// that arrive before Init already reach the handlers. A pooled 3D model is bound to
    /// modelParent_tf with rotation enabled.
    /// </summary>
    private void Awake()
    {
        mLogic = ModelManager.Instance.Get<LogicLibrary.Ranking3DPanelLogic>();

        AddListeners();
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        modelParentBoxCollider = modelParent_tf.GetComponent<BoxCollider>();

        // The tip is created hidden here so that later SettingNoneTip calls only toggle it.
        SettingNoneTip(Global.GetTip("NoRankData_Tip"), false);
        AddUIListeners();
    }

    /// <summary>
    /// The view size, local position and clip offset recorded here are the reference values
    /// MakeDetailItem restores.
    /// </summary>
    void Start()
    {
        viewsize = uipanel.GetViewSize();
        itemsv_y = uipanel.transform.localPosition;
        itemsv_offset = uipanel.clipOffset;
        // If a GuardianPanelView exists and this panel's depth is higher, the two depths are
        // swapped so that panel draws above this one. The inner scroll panels then go 5 above this
        // panel's new depth to stay over its background. Example: this panel at 20 and the other
        // at 10 become 10 and 20, and both scroll panels become 15.
        if (FindObjectOfType(typeof(GuardianPanelView)) != null)
        {
            int level1 = GetComponent<UIPanel>().depth;
            if (level1 > FindObjectOfType<GuardianPanelView>().transform.GetComponent<UIPanel>().depth)
            {
                GetComponent<UIPanel>().depth = FindObjectOfType<GuardianPanelView>().transform.GetComponent<UIPanel>().depth;
                FindObjectOfType<GuardianPanelView>().transform.GetComponent<UIPanel>().depth = level1;

                items_sv.panel.depth = GetComponent<UIPanel>().depth + 5;
                paiHangBang_sv.panel.depth = GetComponent<UIPanel>().depth + 5;
            }
        }
        // Same depth swap against a FlowerPanelView, done after the first swap, so it compares
        // against this panel's possibly lowered depth.
        if (FindObjectOfType(typeof(FlowerPanelView)) != null)
        {
            int level = GetComponent<UIPanel>().depth;
            if (level > FindObjectOfType<FlowerPanelView>().transform.GetComponent<UIPanel>().depth)
            {
                GetComponent<UIPanel>().depth = FindObjectOfType<FlowerPanelView>().transform.GetComponent<UIPanel>().depth;
                FindObjectOfType<FlowerPanelView>().transform.GetComponent<UIPanel>().depth = level;

                items_sv.panel.depth = GetComponent<UIPanel>().depth + 5;
                paiHangBang_sv.panel.depth = GetComponent<UIPanel>().depth + 5;
            }
        }
    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    void AddUIListeners()
    {

        // Assigning onClick replaces any delegate already on chaKan_go rather than adding a second
        // one.
        UIEventListener.Get(chaKan_go).onClick = ChaKanClick;
    }

    /// <summary>
    /// Chart and appearance replies are keyed by MsgID values; row, category and guild events are
    /// keyed by strings. RemoveListeners must drop the same handlers with the same keys.
    /// </summary>
    void AddListeners()
    {
        MsgDispatch.AddListener((int)MsgID.LUA_RES_CHART_PLAYER_FACADE, OnResChartPlayerFacade);
        MsgDispatch.AddListener((int)MsgID.RES_GET_CHART_INFO, OnGetChartInfo);
        MsgDispatch.AddListener("NewRanking3DItemData_ClickItem", ClickDetailItem);
        MsgDispatch.AddListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        MsgDispatch.AddListener("RankingItemGridIsReposition", OnRepos);
        MsgDispatch.AddListener("Ranking3DTypeItemData_ClickRankItem", ClickRankItem);
        MsgDispatch.AddListener("RankingPanel_DesItems", DesItems);
        MsgDispatch.AddListener("Guild_OpenInfo", GetBangPai);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        MsgDispatch.RemoveListener((int)MsgID.LUA_RES_CHART_PLAYER_FACADE, OnResChartPlayerFacade);
        MsgDispatch.RemoveListener("NewRanking3DItemData_ClickItem", ClickDetailItem);
        MsgDispatch.RemoveListener("RankingItemGridIsReposition", OnRepos);
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickRankItem", ClickRankItem);
        MsgDispatch.RemoveListener("RankingPanel_DesItems", DesItems);
        MsgDispatch.RemoveListener("Guild_OpenInfo", GetBangPai);
        MsgDispatch.RemoveListener((int)MsgID.RES_GET_CHART_INFO, OnGetChartInfo);
    }


    /// <summary>
    /// Zeroes the scroll tracking used by UpItems and snaps the item panel's clip offset back to
    /// the origin.
    /// </summary>
    public void Reset()
    {
        svLastPos = 0.0f;
        maxHeight = 0.0f;
        minHeight = 0.0f;
        items_sv.panel.clipOffset = Vector2.zero;
        items_sv.restrictWithinPanel = true;
    }

    /// <summary>
    /// msg must be a Dictionary&lt;string, int&gt; holding "UID", and optionally "subID", which
    /// defaults to 0. A different type makes the cast throw, and a missing UID makes the indexer
    /// throw. Each call also adds another money-info object under moneyInfo_tf.
    /// </summary>
    public override void Init(object msg)
    {
        int UID = 0;
        int subID = 0;

        Dictionary<string, int> DataTemp = (Dictionary<string, int>)msg;
        if (DataTemp.ContainsKey("subID"))
        {
            subID = DataTemp["subID"];
        }
        // UID picks the category that CreatPaiHangBang selects first, and subID is passed on to
        // that category row and to PaiHangMove.
        UID = Convert.ToInt32(DataTemp["UID"]);
        CreatPaiHangBang(UID, subID);

        SettingNoneTip(Global.GetTip("NoRankData_Tip"), false);

        ShowTopMoneyInfo();
    }



    /// <summary>
    /// The tip object is created once and reused. Passing false blanks its text and hides None_tf,
    /// and passing true shows tipStr.
    /// </summary>
    private void SettingNoneTip(string tipStr = "", bool showState = false)
    {
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(tipStr, None_tf, "");
        }
        NotEnoughTipsData tipData = None_go.transform.GetComponent<NotEnoughTipsData>();

        if (showState == false)
        {
            if (tipData != null)
            {
                tipData.SetTips("", "");
            }
        }
        else
        {
            if (tipData != null)
            {
                tipData.SetTips(tipStr, "");
            }
        }
        None_tf.gameObject.SetActive(showState);
    }

    private void ShowTopMoneyInfo()
    {
        // The clone keeps the prefab's name instead of Unity's "(Clone)" suffix. SetParent with
        // worldPositionStays false keeps the prefab's local position and scale under moneyInfo_tf.
        GameObject m_moneyInfo_tf = GameObject.Instantiate(moneyInfoPre) as GameObject;
        m_moneyInfo_tf.name = moneyInfoPre.name;
        m_moneyInfo_tf.transform.SetParent(moneyInfo_tf, false);
    }

    /// <summary>
    /// Rebinds the main model and also pools a second model for modelParent2_tf; only the first one
    /// gets rotation and the collider lookup.
    /// </summary>
    public void SetModel()
    {
        ui3DModel = UI3DModelMgr.Pool(modelParent_tf.gameObject);
        ui3DModel2 = UI3DModelMgr.Pool(modelParent2_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        modelParentBoxCollider = modelParent_tf.GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Returns the cached logic object, fetching it from ModelManager if Awake's fetch left it
    /// null.
    /// </summary>
    private LogicLibrary.Ranking3DPanelLogic GetPanelLogic()
    {
        if (mLogic == null)
        {
            mLogic = ModelManager.Instance.Get<LogicLibrary.Ranking3DPanelLogic>();
        }
        return mLogic;
    }


    /// <summary>
    /// In cross-server mode it blanks the name, shows the no-data tip, hides the model and greys
    /// the view button. ChaKanClick separately refuses cross-server details.
    /// </summary>
    private void CrossServerSpecialShow()
    {
        if (GetPanelLogic().CurIsCrossServer())
        {
            roleName_lbl.text = "";
            SettingNoneTip(Global.GetTip("NoRankData_Tip"), true);
            GameObjectExpand.AFHide(RenWuModel);
            Global.SetGrey(chakan_spr, true);
        }
    }
    /// <summary>
    /// Loads a player model from appearance ids. The wing id is copied only when needShowWing is
    /// true, otherwise PlayerSculptParam keeps its default. Nothing happens if no model was pooled.
    /// </summary>
    public void ShowModel(int job, int gender, int clothID, int lWeaponID, int wingID, int hardenEffectId, int cloakId, bool needShowWing = true)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = job;
            param.gender = gender;
            param.clothID = clothID;
            param.cloakId = cloakId;
            param.lWeaponID = lWeaponID;
            param.hardenSuitEffectId = hardenEffectId;
            if (needShowWing)
            {
                param.wingID = wingID;
            }
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            param.scale = 1.0f;
            param.systemUId = (int)SystemOpenManager.SYSTEM_TYPE.RANKING_PANEL;
            param.pos = new UnityEngine.Vector3(0f, 0, 100);

            ui3DModel.LoadClothModel(param);
        }
    }

    /// <summary>
    /// param is expected to be a guildpack.S_C_GuildInfo; only its admin name is kept, for
    /// InitMyData.
    /// </summary>
    public void GetBangPai(object param)
    {
        if (param != null)
        {
            guildpack.S_C_GuildInfo gf = param as guildpack.S_C_GuildInfo;
            Bangzhuname = gf.nAdminName;
        }
    }

    /// <summary>
    /// Builds myDic from the client's current chart state and the main character. It needs
    /// curTypeItemData to be set, because its mID is read without a null check further down.
    /// </summary>
    public void InitMyData()
    {
        myDic.Clear();
        if (myDic.Count > 0)
        {
            return;
        }
        myDic.Add("DDType", Global.mInterClient.mChartType);
        myDic.Add("DDpage", Global.mInterClient.mChartPage);
        // DDName is the character name for ManaRank, the guild name when the selected category's
        // _isPlayerRank is 0, and the character name otherwise.
        if (GetPanelLogic().GetClickRankTypeTagId == (int)RankingType.ManaRank)
        {
            myDic.Add("DDName", Global.mInterClient.mMainCharacter.mName);
        }
        else if (curTypeItemData != null && curTypeItemData.mDB._isPlayerRank == 0)
        {
            myDic.Add("DDName", Global.mInterClient.mMainCharacter.mGuildName);
        }
        else
        {
            myDic.Add("DDName", Global.mInterClient.mMainCharacter.mName);
        }

        myDic.Add("DDLevel", Global.mInterClient.mMainCharacter.mLevel);
        myDic.Add("DDJob", Global.mInterClient.mMainCharacter.mJob);
        myDic.Add("DDVip", Global.mInterClient.mMainCharacter.mVipLevel);
        myDic.Add("DDParam", Global.mInterClient.mChartMyParam);

        myDic.Add("SubParamRank", Global.mInterClient.mSubParamRank);

        // DDSzParam carries an extra name as UTF-8 bytes: Bangzhuname for the five guild rank
        // types, or, for SuccbusRank, the pet name looked up from the first SubParamRank id. For
        // any other type the list stays empty.
        List<byte[]> DDSzParam_list = new List<byte[]>();
        if (curTypeItemData.mID == (int)RankingType.GuildLevelRank || curTypeItemData.mID == (int)RankingType.GuildPowerRank || curTypeItemData.mID == (int)RankingType.GuildProsperityRank || curTypeItemData.mID == (int)RankingType.GuildDevilKillRank || curTypeItemData.mID == (int)RankingType.GuildHeadCountRank)
        {
            DDSzParam_list.Add(Encoding.UTF8.GetBytes(Bangzhuname));
        }
        else if (curTypeItemData.mID == (int)RankingType.SuccbusRank && Global.mInterClient.mSubParamRank != null && Global.mInterClient.mSubParamRank.Count > 0)
        {
            pet_baseDB pet_db = JsonDB.Get_pet_baseDB((int)Global.mInterClient.mSubParamRank[0]);
            if (pet_db != null)
            {
                DDSzParam_list.Add(Encoding.UTF8.GetBytes(pet_db._name));
            }
        }
        myDic.Add("DDSzParam", DDSzParam_list);

        // Head, background and partner fields get 0 or empty strings, so every key a server row
        // has is present.
        myDic.Add("DDHeadId", 0);
        myDic.Add("DDHeadBgId", "");
        myDic.Add("DDNewGuildName", Global.mInterClient.mMainCharacter.mGuildName);
        myDic.Add("DDGender", Global.mInterClient.mMainCharacter.mGender);
        myDic.Add("DDRoleID", Global.mInterClient.mMainCharacter.roleID);
        myDic.Add("DDWifeHead", "");
        myDic.Add("DDWifeHeadBg", "");
        myDic.Add("DDWifeLevel", "");
        myDic.Add("DDWifeJob", "");
        myDic.Add("DDWifeVip", "");
        myDic.Add("DDWifeGuildName", "");
        myDic.Add("DDWifeGender", "");

        if (Global.mInterClient.mMainCharacter.mNation == 0 || Global.mInterClient.mMainCharacter.mNation < 0)
        {
            myDic.Add("country", Global.mInterClient.mMainCharacter.mNation);
        }
        else { myDic.Add("country", Global.mInterClient.mMainCharacter.mNation); }


        myDic.Add("DDCmpLastRank", Global.mInterClient.mCmpLastRank);
        myDic.Add("DDCharm", Global.mInterClient.mMainCharacter.mSumCharm);
    }

    /// <summary>
    /// Destroys the existing category rows, then creates one RankingItemView per ranking_baseDBDict
    /// key, adding ids 105901 and 105902 first and the rest in dictionary key order. Destroy only
    /// takes effect at the end of the frame, so the old children are still listed while this loop
    /// runs.
    /// </summary>
    public void CreatPaiHangBang(int UID, int subID)
    {
        for (int i = 0; i < rankTale_tb.GetChildList().Count; i++)
        {
            Destroy(rankTale_tb.GetChildList()[i].gameObject);
        }
        List<int> type_list = System.Linq.Enumerable.ToList<int>(JsonDB.ranking_baseDBDict.Keys);
        for (int index = 0; index < type_list.Count; index++)
        {
            if (type_list[index] == 105901 ||
                type_list[index] == 105902)
            {
                RankingItemView item_test = Global.AddWidget<RankingItemView>(rankTale_tb.transform, RankItem_pref);
                item_test.SetData(type_list[index], paiHangBang_sv);
                uid_rankType_pairs.Add(type_list[index], item_test);
            }
        }
        for (int index = 0; index < type_list.Count; index++)
        {
            if (type_list[index] != 105901 &&
                type_list[index] != 105902)
            {
                RankingItemView item_test = Global.AddWidget<RankingItemView>(rankTale_tb.transform, RankItem_pref);
                item_test.SetData(type_list[index], paiHangBang_sv);
                uid_rankType_pairs.Add(type_list[index], item_test);
            }
        }

        // Every row whose rankId equals UID and that is not already selected is clicked with
        // subID, and the category list is scrolled to match.
        foreach (var item in uid_rankType_pairs.Values)
        {
            if (UID == item.rankId && !item.isSelect)
            {
                item.SetClick(subID);
                PaiHangMove(subID);
            }
        }
    }
    /// <summary>
    /// Repositioning is requested at once and forced again after a cached short wait, so rows that
    /// resize after the event are laid out again.
    /// </summary>
    void OnRepos(object param)
    {
        rankTale_tb.repositionNow = true;
        StartCoroutine(DelayRepos());
    }
    IEnumerator DelayRepos()
    {
        yield return WaitForSecondsCache.WaitForSeconds_02;
        rankTale_tb.Reposition();
    }

    /// <summary>
    /// Finds the category whose _rank_pages, a ';'-separated list of ids, contains _id, and returns
    /// that category's _id, or 0 if none does. Example: "101;102;" splits into "101", "102" and "",
    /// and the empty piece is skipped. Any other non-numeric piece makes int.Parse throw. If
    /// several categories list _id, the first in enumeration order wins.
    /// </summary>
    public int GetFatherID(int _id)
    {
        foreach (var item in JsonDB.ranking_baseDBDict.Values)
        {
            if (item._rank_pages != null)
            {
                string[] _string = item._rank_pages.Split(';');
                for (int i = 0; i < _string.Length; i++)
                {
                    if (_string[i] != "" && _string[i] != null)
                    {
                        if (int.Parse(_string[i]) == _id)
                        {
                            return item._id;
                        }
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Lays out the header's second column. Case 0 hides it and puts rankMsg_lbl at x 97. Cases 1
    /// and 2 show it with _str at two different sets of x positions. Any other value changes
    /// nothing.
    /// </summary>
    void ChangeMsg_2Pos(int _type, string _str = "")
    {
        switch (_type)
        {
            case 0:
                GameObjectExpand.AFHide(rankMsg_2_lbl.gameObject);
                GameObjectExpand.AFHide(msg_2_spr);
                TransformExpand.AFSetX(rankMsg_lbl.transform, 97f);
                break;
            case 1:
                TransformExpand.AFSetX(rankMsg_lbl.transform, 15f);
                GameObjectExpand.AFShow(rankMsg_2_lbl.gameObject);
                GameObjectExpand.AFShow(msg_2_spr);
                TransformExpand.AFSetX(rankMsg_2_lbl.transform, 174f);
                rankMsg_2_lbl.text = _str;
                TransformExpand.AFSetX(msg_2_spr.transform, 97f);
                break;
            case 2:
                TransformExpand.AFSetX(rankMsg_lbl.transform, 30f);
                GameObjectExpand.AFShow(rankMsg_2_lbl.gameObject);
                GameObjectExpand.AFShow(msg_2_spr);
                TransformExpand.AFSetX(rankMsg_2_lbl.transform, 188f);
                rankMsg_2_lbl.text = _str;
                TransformExpand.AFSetX(msg_2_spr.transform, 122f);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Sets the list headers for a chart type. The rank and name headers are reset first, then each
    /// case sets the value header and the second column. Types with no case keep the previous value
    /// header and column layout.
    /// </summary>
    void SetInfoTitles(int Type)
    {
        rankNum_lbl.text = Global.GetTip("P&U_I&85");
        rankMsg_lbl.text = Global.GetTip("W_J_X_X");

        LoggerHelper.Error("type === " + Type);
        switch (Type)
        {
            case (int)RankingType.JungRank://聚气榜
                rankValue_lbl.text = Global.GetTip("P&M_R_P_D&1");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.PowerRank://战力榜
                rankValue_lbl.text = Global.GetTip("PaiHang_29");
                ChangeMsg_2Pos(2, Global.GetTip("P&M_R_P_D&1"));
                break;
            case (int)RankingType.BeastLevelRank://神兽等级榜
                rankValue_lbl.text = Global.GetTip("Ranking_1");
                ChangeMsg_2Pos(2, Global.GetTip("PaiHang_30"));
                break;
            case (int)RankingType.JuengRank://境界榜
                rankValue_lbl.text = Global.GetTip("PaiHang_31");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.ArtifactDevelopRank://神器培养榜
                rankValue_lbl.text = Global.GetTip("p_10192");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_2"));
                break;
            case (int)RankingType.ArtifactEquitRank://神器装备榜
                rankValue_lbl.text = Global.GetTip("PaiHang_32");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_3"));
                break;
            case (int)RankingType.ArtifactWingRank://神器翅膀榜
                rankValue_lbl.text = Global.GetTip("PaiHang_33");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_4"));
                break;
            case (int)RankingType.ArtifactSkySwordRank://天翔剑榜
                rankValue_lbl.text = Global.GetTip("PaiHang_34");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.ArtifactBeastBallRank://神兽珠榜
                rankValue_lbl.text = Global.GetTip("PaiHang_35");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.ArtifactRedDragonRank://赤龙榜
                rankValue_lbl.text = Global.GetTip("PaiHang_36");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.MarrialLevelRank://武魂榜
                rankValue_lbl.text = Global.GetTip("PaiHang_37");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_5"));
                break;
            case (int)RankingType.GodRank://上古战神榜
                rankValue_lbl.text = Global.GetTip("PaiHang_38");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.BabyRank://女神榜
                rankValue_lbl.text = Global.GetTip("PaiHang_38");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.MonarchRank://仙羽榜
                rankValue_lbl.text = Global.GetTip("PaiHang_39");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.GuildLevelRankOld://帮派等级榜
                rankValue_lbl.text = Global.GetTip("PaiHang_40");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.GuildPowerRankOld://帮派战力榜
                rankValue_lbl.text = Global.GetTip("PaiHang_41");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.GuildProsperityRankOld://帮派繁荣度榜 
                rankMsg_lbl.text = Global.GetTip("P&N_H_P&6");
                rankValue_lbl.text = Global.GetTip("P&N_H_P&8");
                ChangeMsg_2Pos(1, Global.GetTip("I_S_O_P_D_11627"));
                break;
            case (int)RankingType.GuildHeadCountRankOld://帮派人数榜 
                rankMsg_lbl.text = Global.GetTip("P&N_H_P&6");
                rankValue_lbl.text = Global.GetTip("Ranking_6");
                ChangeMsg_2Pos(1, Global.GetTip("PaiHang_42"));
                break;
            case (int)RankingType.CrystalLeveRanking:
                rankValue_lbl.text = Global.GetTip("PaiHang_43");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_7"));
                break;
            case (int)RankingType.CrystalSpiritPowerRanking: //神器主体 战力
            case (int)RankingType.CrystalSpiritWingPowerRanking: //神器翅膀 战力
            case (int)RankingType.CrystalSpiritRingPowerRanking: //神器指环 战力
            case (int)RankingType.CrystalSpiritEquitPowerRanking: //神器装备 战力
                rankValue_lbl.text = Global.GetTip("PaiHang_43");
                ChangeMsg_2Pos(2, Global.GetTip("Ranking_7"));
                break;
            case (int)RankingType.CrystalSpiritLeveRanking:
            case (int)RankingType.CrystalSpiritRingLeveRanking: //神器指环等级排行
            case (int)RankingType.CrystalSpiritWingLeveRanking: //神器翅膀等级排行
            case (int)RankingType.CrystalSpiritEquitLeveRanking: //神器装备等级排行
                rankValue_lbl.text = Global.GetTip("PaiHang_43");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.CrystalSpiritIndulgenceRanking: //神器洗练
            case (int)RankingType.CrystalSpiritWingIndulgenceRanking:
            case (int)RankingType.CrystalSpiritRingIndulgenceRanking:
            case (int)RankingType.CrystalSpiritEquitIndulgenceRanking:
                rankValue_lbl.text = Global.GetTip("PaiHang_43");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.GuildLevelRankNew: //新帮派等级榜
            case (int)RankingType.GuildPowerRankNew://新帮派战力榜
            case (int)RankingType.GuildProsperityRankNew://新帮派繁荣度榜 
            case (int)RankingType.GuildHeadCountRankNew://新帮派人数榜 
                rankValue_lbl.text = Global.GetTip("PaiHang_43");
                ChangeMsg_2Pos(0, "");
                break;
            case (int)RankingType.GuildLevelRank:
                rankMsg_lbl.text = Global.GetTip("PaiHang_44");
                rankValue_lbl.text = Global.GetTip("PaiHang_45");
                ChangeMsg_2Pos(1, Global.GetTip("u_20"));
                break;
            case (int)RankingType.GuildPowerRank:
            case (int)RankingType.GuildDevilKillRank:
            case (int)RankingType.GuildProsperityRank:
            case (int)RankingType.GuildHeadCountRank:
                rankMsg_lbl.text = Global.GetTip("PaiHang_44");
                rankValue_lbl.text = Global.GetTip("PaiHang_45");
                ChangeMsg_2Pos(1, Global.GetTip("u_20"));
                break;
            case (int)RankingType.ManaRank:
                ChangeMsg_2Pos(0, "");
                rankValue_lbl.text = Global.GetTip("PaiHang_46");
                break;
            case (int)RankingType.AreanClimbWeek:
                ChangeMsg_2Pos(0, "");
                rankMsg_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_role_name"));
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("Ranking3D_Tip_1"));
                break;
            case (int)RankingType.AreanClimbSeason:
                ChangeMsg_2Pos(0, "");
                rankMsg_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_role_name"));
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("Ranking3D_Tip_2"));
                break;
            case (int)RankingType.SuccbusRank:
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_pet_power"));
                ChangeMsg_2Pos(2, Global.GetTip("F_succubus"));
                break;
            case (int)RankingType.AreanClimbVipWeek:
                ChangeMsg_2Pos(0, "");
                rankMsg_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_role_name"));
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("R_DP_D_11668"));
                break;
            case (int)RankingType.AreanClimbVipSeason:
                ChangeMsg_2Pos(0, "");
                rankMsg_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_role_name"));
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("R_DP_D_11670"));
                break;
            case (int)RankingType.GodStrengthRank:
                ChangeMsg_2Pos(0, "");
                rankMsg_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("A_R_role_name"));
                rankValue_lbl.text = ColorFormatHelper.NewChangeSingleColor(Global.GetTip("GODSTRENGTH"));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Does nothing unless a category with a non-zero id is selected. Otherwise it resets the page
    /// counter so the first reply counts as page 0, sets the headers, and asks for page 0.
    /// </summary>
    void SendMsg()
    {

        if (curTypeItemData != null && curTypeItemData.mID != 0)
        {
            nowPage = -1;
            SetInfoTitles(curTypeItemData.mID);

            lastType = rankType;

            // CrossServerRank gets headers but no chart request. The five guild rank types first
            // send a guild request through LuaMsg before the chart request.
            if (curTypeItemData.mID != (int)RankingType.CrossServerRank)
            {
                if (curTypeItemData.mID == (int)RankingType.GuildLevelRank ||
                    curTypeItemData.mID == (int)RankingType.GuildPowerRank ||
                    curTypeItemData.mID == (int)RankingType.GuildProsperityRank ||
                    curTypeItemData.mID == (int)RankingType.GuildDevilKillRank ||
                    curTypeItemData.mID == (int)RankingType.GuildHeadCountRank)
                {
                    Global.mInterClient.LuaMsg("guild", 133, "");
                }
                Global.mInterClient.GetChartInfo(curTypeItemData.mID, 0);
            }
        }

    }

    /// <summary>
    /// msg must be a boxed int category id; only the matching row is marked selected and all others
    /// are cleared. A null msg skips the marking but still repositions the table.
    /// </summary>
    void ClickRankItem(object msg)
    {
        if (msg != null)
        {
            int id = (int)msg;
            foreach (var item in uid_rankType_pairs)
            {
                item.Value.onChangeBtnSelectState(item.Key == id);
            }
        }
        rankTale_tb.Reposition();
    }

    /// <summary>
    /// Builds a fixed pool of row views from typeRankAllData, enough to fill the view plus four.
    /// Example: view height 500 and cell height 100 give 500 / 100 + 4 = 9 rows, with maxHeight 250
    /// + 50 = 300 and minHeight -300.
    /// </summary>
    void MakeDetailItem(List<Dictionary<object, object>> dicList)
    {
        foreach (Transform child in itemsGrids_grid.transform)
        {
            Destroy(child.gameObject);
        }

        // The scroll view goes back to the position and clip captured in Start, and svLastPos
        // matches it, so UpItems starts from zero movement.
        items_sv.enabled = true;
        uipanel.clipOffset = itemsv_offset;
        items_sv.transform.localPosition = itemsv_y;

        isclick = true;

        cacheDetailItems.Clear();

        itemsGrids_grid.Reposition();
        items_sv.ResetPosition();

        svLastPos = itemsv_y.y;

        if (oldId == 0)
        {
            oldId = curTypeItemData.mID;
        }

        int c = (int)(viewsize.y / itemsGrids_grid.cellHeight + 4);
        for (int i = 0; i < c; i++)
        {
            if (typeRankAllData.Count <= i)
            {
                break;
            }
            Dictionary<object, object> Data = typeRankAllData[i];
            GeRenItemView itemView = Global.AddWidget<GeRenItemView>(itemsGrids_grid.transform, GeRenObj_pre);
            itemView.SetInfo(rankType, 1 + i, Data, curTypeItemData.FatherID, this);
            cacheDetailItems.Add(itemView);
        }
        isCanMove = true;
        viewsize = uipanel.GetViewSize();
        maxHeight = viewsize.y / 2f + itemsGrids_grid.cellHeight / 2;
        minHeight = -maxHeight;
        if (cacheDetailItems.Count > 0)
        {
            // The first row is selected before InitMyData builds the player's own row, and a final
            // reposition follows half a second later through PaiLie.
            ClickDetailItem(cacheDetailItems[0]);

            itemsGrids_grid.Reposition();
            items_sv.ResetPosition();

            InitMyData();

            if (myRankItem == null)
            {
                myRankItem = Global.AddWidget<GeRenItemView>(mitems_grid.transform, m_GeRenObj_pre);
                myRankItem.SetInfo(Global.mInterClient.mChartType, Global.mInterClient.mChartMyRank, myDic, curTypeItemData.FatherID, this);
            }
            else
            {
                myRankItem.SetInfo(Global.mInterClient.mChartType, Global.mInterClient.mChartMyRank, myDic, curTypeItemData.FatherID, this);
            }
            myRankItem.SetHeadKuang(Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID(SC_AppearanceGroup.PLAYER_FACADE)));

            oldId = curTypeItemData.mID;
        }
        // Invoke finds the method by its string name, so PaiLie must keep that name and take no
        // parameters.
        Invoke("PaiLie", 0.50f);
    }
    public void PaiLie()
    {
        itemsGrids_grid.Reposition();
        items_sv.ResetPosition();
    }

    /// <summary>
    /// Lets the infinite scroll create its cells for dataList.Count rows, selects the first created
    /// cell, and then builds or refills the player's own row. The extra false argument differs from
    /// the call in MakeDetailItem.
    /// </summary>
    void MakeDetailItemNew(List<RankItemData> dataList)
    {
        scroll.InitCellData(dataList.Count, GeRenObj_pre, itemsGrids_grid.transform, null);

        if (itemsGrids_grid.transform.childCount > 0)
        {
            ClickDetailItem(itemsGrids_grid.transform.GetChild(0).GetComponent<GeRenItemView>());
        }

        InitMyData();

        if (myRankItem == null)
        {
            myRankItem = Global.AddWidget<GeRenItemView>(mitems_grid.transform, m_GeRenObj_pre);
            myRankItem.SetInfo(Global.mInterClient.mChartType, Global.mInterClient.mChartMyRank, myDic, curTypeItemData.FatherID, this, false);
        }
        else
        {
            myRankItem.SetInfo(Global.mInterClient.mChartType, Global.mInterClient.mChartMyRank, myDic, curTypeItemData.FatherID, this, false);
        }
        myRankItem.SetHeadKuang(Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID(SC_AppearanceGroup.PLAYER_FACADE)));
    }

    /// <summary>
    /// Recycles row views during scrolling. Movements of 2 units or less are ignored. Moving up,
    /// while the top row sits above maxHeight (with a 90 margin), it becomes the row after the
    /// current last one, until the last rank reaches typeRankAllData.Count. Moving down, while the
    /// bottom row is below minHeight (with a 200 margin) and the top rank is above 1, it becomes
    /// the row before the first.
    /// </summary>
    public void UpItems()
    {
        if (!isCanMove)
        {
            return;
        }
        moveDis = items_sv.transform.localPosition.y - svLastPos;
        if (Mathf.Abs(moveDis) <= 2f)
        {
            return;
        }

        isup = moveDis > 0 ? true : false;
        if (isup)
        {
            while (cacheDetailItems[0].transform.localPosition.y + items_sv.transform.localPosition.y + 90f > maxHeight)
            {
                if (cacheDetailItems[cacheDetailItems.Count - 1].rank >= typeRankAllData.Count)
                {
                    break;
                }
                GeRenItemView oldItem = cacheDetailItems[0];
                // Rank r lives at index r - 1, so the next rank (last rank + 1) reads index last
                // rank. Example: rows 1 to 9 visible and scrolled up, so the rank-1 view is
                // refilled as rank 10 from index 9 and placed one cell below rank 9.
                oldItem.SetInfo(Global.mInterClient.mChartType, cacheDetailItems[cacheDetailItems.Count - 1].rank + 1, typeRankAllData[cacheDetailItems[cacheDetailItems.Count - 1].rank], curTypeItemData.FatherID, this);
                cacheDetailItems.Add(oldItem);
                cacheDetailItems.RemoveAt(0);
                oldItem.transform.localPosition = cacheDetailItems[cacheDetailItems.Count - 2].transform.localPosition - new Vector3(0, itemsGrids_grid.cellHeight, 0);
                if (oldItem.rank == curRank)
                {
                    oldItem.SetSelect(true);
                }
                else
                {
                    oldItem.SetSelect(false);
                }
            }
        }
        else
        {
            while (cacheDetailItems[cacheDetailItems.Count - 1].transform.localPosition.y + items_sv.transform.localPosition.y + 200f < minHeight && cacheDetailItems[0].rank - 1 > 0)
            {
                GeRenItemView oldItem = cacheDetailItems[cacheDetailItems.Count - 1];
                // Going the other way, the new rank is first rank - 1, read from index first rank
                // - 2, and the view is placed one cell above the new second row.
                oldItem.SetInfo(Global.mInterClient.mChartType, cacheDetailItems[0].rank - 1, typeRankAllData[cacheDetailItems[0].rank - 2], curTypeItemData.FatherID, this);
                cacheDetailItems.Insert(0, oldItem);
                cacheDetailItems.RemoveAt(cacheDetailItems.Count - 1);
                oldItem.transform.localPosition = cacheDetailItems[1].transform.localPosition + new Vector3(0, itemsGrids_grid.cellHeight, 0);
                if (oldItem.rank == curRank)
                {
                    oldItem.SetSelect(true);
                }
                else
                {
                    oldItem.SetSelect(false);
                }
            }
        }
        svLastPos = items_sv.transform.localPosition.y;
    }

    /// <summary>
    /// Clicking the row that is already selected returns early only when its rankType still matches
    /// the current chart. Otherwise the old row is deselected, the new one selected, its rank
    /// stored in curRank, and the detail area refreshed.
    /// </summary>
    public void ClickDetailItem(object param)
    {
        GeRenItemView dataItem = param as GeRenItemView;

        if (curDetaiItemData == dataItem && (curDetaiItemData.rankType == rankType))
        {
            return;
        }

        if (curDetaiItemData != null)
        {
            curDetaiItemData.SetSelect(false);
            curDetaiItemData = dataItem;
            curDetaiItemData.SetSelect(true);
        }
        else
        {
            curDetaiItemData = dataItem;
            curDetaiItemData.SetSelect(true);
        }



        curRank = curDetaiItemData.rank;

        if (curDetaiItemData != null)
        {
            FreshDetailInfo();
        }
    }

    /// <summary>
    /// Chooses what to show for the selected row. In every branch that asks for an appearance, the
    /// reply comes back through OnResChartPlayerFacade. CrossServerSpecialShow runs last and
    /// overrides the display in cross-server mode.
    /// </summary>
    public void FreshDetailInfo()
    {
        Dictionary<object, object> Dic = curDetaiItemData.dic;

        // For the nationality rank with its special handling on, the first SubParamRank id is the
        // entry to show. A positive id requests its appearance; a missing or non-positive id shows
        // the no-data state.
        if ((GetPanelLogic().GetCurClickRankType == RankingType.NationalityRank) && GetPanelLogic().NationalityRankSpecialDealWitch())
        {
            List<long> subParamRankList = (List<long>)curDetaiItemData.dic["SubParamRank"];
            if (subParamRankList.Count > 0)
            {
                long roleId = subParamRankList[0];
                if (roleId > 0)
                {
                    Global.mInterClient.GetChartPlayerFacade(roleId);
                }
                else
                {
                    roleName_lbl.text = "";
                    SettingNoneTip(Global.GetTip("NoRankData_Tip"), true);
                    GameObjectExpand.AFHide(RenWuModel);
                    Global.SetGrey(chakan_spr, true);
                }
            }
            else
            {
                roleName_lbl.text = "";
                SettingNoneTip(Global.GetTip("NoRankData_Tip"), true);
                GameObjectExpand.AFHide(RenWuModel);
                Global.SetGrey(chakan_spr, true);
            }
        }
        else if (curDetaiItemData.RankPanelType == 0)
        {
            // For RankPanelType 0, SuccbusRank shows a pet model and name from the first
            // SubParamRank id. Other types show the shortened DDName and request the appearance of
            // DDRoleID, except in cross-server mode.
            if (curDetaiItemData.rankType == (int)RankingType.SuccbusRank)
            {
                long Id = ((List<long>)Dic["SubParamRank"])[0];
                pet_baseDB pet_db = JsonDB.Get_pet_baseDB(int.Parse(Id.ToString()));
                if (pet_db != null)
                {
                    ShowOtherModel(pet_db._modelID);
                    roleName_lbl.text = pet_db._name;
                }
            }
            else if (!GetPanelLogic().CurIsCrossServer())
            {
                roleName_lbl.text = StringHelper.GetShortName(Dic["DDName"].ToString());
                long RoleId = (long)Dic["DDRoleID"];
                Global.mInterClient.GetChartPlayerFacade(RoleId);
            }
        }
        else if (curDetaiItemData.RankPanelType == 1)
        {
            List<long> Ids = (List<long>)curDetaiItemData.dic["SubParamRank"];
            if (Ids.Count >= 1 && !GetPanelLogic().CurIsCrossServer())
            {
                long guildId = 0;
                guildId = Ids[0];
                List<byte[]> szParams = (List<byte[]>)curDetaiItemData.dic["DDSzParam"];
                if (szParams.Count >= 1)
                {
                    roleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(szParams[0]));
                }
                Global.mInterClient.GetChartPlayerFacade(guildId);
            }
        }
        else if (curDetaiItemData.RankPanelType == 2)
        {
            if (!GetPanelLogic().CurIsCrossServer())
            {
                List<byte[]> szParams = (List<byte[]>)Dic["DDSzParam"];
                if (szParams.Count > 0)
                {
                    roleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(szParams[0]));
                }

                List<long> Ids = (List<long>)Dic["SubParamRank"];
                long id = 0;
                if (Ids.Count > 0)
                {
                    id = Ids[0];
                }
                Global.mInterClient.GetChartPlayerFacade(id);
            }
        }

        CrossServerSpecialShow();
    }

    /// <summary>
    /// Loads a non-player model by instance id. It is placed at z 400, while ShowModel uses z 100.
    /// </summary>
    private void ShowOtherModel(int modelID)
    {
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = modelID;

            param.systemUId = (int)SystemOpenManager.SYSTEM_TYPE.RANKING_PANEL;
            param.centerSprite = modelParent_tf.GetComponent<UISprite>();
            param.pos = new UnityEngine.Vector3(0f, 0, 400);
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// The clicked tag id is written to the logic before the repeat check, so clicking the current
    /// category again still updates it. A new category freezes row recycling, resets the scroll,
    /// and runs the rest 0.25 seconds later through Invoke by name.
    /// </summary>
    public void ClickTypeItem(object param)
    {
        Ranking3DTypeItemData now = param as Ranking3DTypeItemData;
        GetPanelLogic().GetClickRankTypeTagId = now.mID;
        LoggerHelper.Debug("RankTypeId------>" + GetPanelLogic().GetClickRankTypeTagId);
        if (curTypeItemData == now)
        {
            return;
        }
        curTypeItemData = now;
        if (curTypeItemData != null)
        {
            isCanMove = false;
            itemsGrids_grid.repositionNow = true;
            items_sv.ResetPosition();
            Invoke("ClickTypeItem_operation", 0.25f);
        }
    }
    /// <summary>
    /// Marks the category as viewed and issues the page-0 request. It then clears the rows and
    /// names collected for the previous category and replaces both static lists.
    /// </summary>
    void ClickTypeItem_operation()
    {
        curTypeItemData.SetViewState(true);
        SendMsg();
        typeRankAllData.Clear();
        ItemNames.Clear();
        RankItemDataList = new List<RankItemData>();
        allRoleIdList = new List<long>();
    }

    /// <summary>
    /// Short names already added to typeRankAllData; GetAllData skips rows whose name is already
    /// here.
    /// </summary>
    public List<string> ItemNames = new List<string>();

    /// <summary>
    /// Handles a page of chart rows. Replies for a chart type other than the selected category are
    /// ignored.
    /// </summary>
    void OnGetChartInfo(object param)
    {
        if (curTypeItemData != null)
        {
            if (curTypeItemData.mID != Global.mInterClient.mChartType)
            {
                return;
            }
            List<Dictionary<object, object>> dicList = param as List<Dictionary<object, object>>;
            // An empty first page clears the rows, the selection, the model and the player's own
            // row, and shows the no-rank tip. An empty later page only reapplies the cross-server
            // display.
            if (dicList.Count == 0)
            {
                if (nowPage == -1)
                {
                    Global.SetGrey(chakan_spr, true);
                    roleName_lbl.text = "";
                    foreach (Transform child in itemsGrids_grid.transform)
                    {
                        Destroy(child.gameObject);
                    }
                    curDetaiItemData = null;
                    itemsGrids_grid.repositionNow = true;
                    SettingNoneTip(Global.GetTip("NoRank_tip"), true);
                    GameObjectExpand.AFHide(RenWuModel);

                    if (myRankItem != null)
                    {
                        Destroy(myRankItem.gameObject);
                    }
                    if (mitems_grid.GetChild(0) != null)
                    {
                        Destroy(mitems_grid.GetChild(0).gameObject);
                    }
                    mitems_grid.repositionNow = true;
                }
                else if (nowPage != -1)
                {
                    CrossServerSpecialShow();
                }
                else
                {
                    CrossServerSpecialShow();
                }
                return;
            }

            if (Global.mInterClient.mChartType == (int)RankingType.MountRank)
            {
                if (modelParentBoxCollider != null)
                {
                    modelParentBoxCollider.enabled = false;
                }
            }
            else
            {
                if (modelParentBoxCollider != null)
                {
                    modelParentBoxCollider.enabled = true;
                }
            }

            // Any non-empty page hides the tip, shows the model and enables the view button before
            // the rows are stored.
            SettingNoneTip(Global.GetTip("NoRankData_Tip"), false);
            GameObjectExpand.AFShow(RenWuModel);
            Global.SetGrey(chakan_spr, false);

            if (dicList.Count == 10)
            {
                haveMoreData = true;
            }

            // Chart type and page number are read from the first row, since every row of a reply
            // carries them.
            rankType = (int)dicList[0]["DDType"];
            nowPage = (int)dicList[0]["DDpage"];

            if (dicList.Count > 0)
            {
                GetAllData(dicList);
            }
        }
        CrossServerSpecialShow();
    }
    /// <summary>
    /// Every row goes into RankItemDataList with rank equal to the list count plus one, so ranks
    /// run on across pages: a first page of 10 rows gives 1 to 10 and the next page 11 to 20.
    /// typeRankAllData keeps only rows with a new short name.
    /// </summary>
    public void GetAllData(List<Dictionary<object, object>> dicList)
    {
        for (int i = 0; i < dicList.Count; i++)
        {
            if (!ItemNames.Contains(StringHelper.GetShortName(dicList[i]["DDName"].ToString())))
            {
                typeRankAllData.Add(dicList[i]);
                ItemNames.Add(StringHelper.GetShortName(dicList[i]["DDName"].ToString()));
            }

            RankItemData data = new RankItemData();
            data.rank = RankItemDataList.Count + 1;
            data.dic = dicList[i];
            data.panelData = this;
            data.rankType = rankType;
            RankItemDataList.Add(data);
        }
        // The scroll learns the new total before the next page is requested. Only page 0 selects
        // rank 1 and builds the cells; later pages just extend the count.
        scroll.UpdateDataCount(RankItemDataList.Count);
        if (haveMoreData)
        {
            Global.mInterClient.GetChartInfo(curTypeItemData.mID, nowPage + 1);
            if (nowPage == 0)
            {
                curRank = 1;
                MakeDetailItemNew(RankItemDataList);
            }
        }
    }

    /// <summary>
    /// Builds the selected entry's model from an appearance reply. The cloth, weapon, wing, gender,
    /// roleid, hardenEffecdId, Job and cloakId keys must all be present with those exact types, or
    /// the casts throw. Nothing is drawn when no row is selected or it has no data.
    /// </summary>
    void OnResChartPlayerFacade(object param)
    {
        if (param == null)
        {
            return;
        }
        Dictionary<string, object> Dic = param as Dictionary<string, object>;
        int cloth = (int)Dic["cloth"];
        int weapon = (int)Dic["weapon"];
        int wing = (int)Dic["wing"];
        int gender = (int)Dic["gender"];
        long roldId = (long)Dic["roleid"];
        int hardenEffecdId = (int)Dic["hardenEffecdId"];

        if (curDetaiItemData == null)
        {
            return;
        }
        if (curDetaiItemData.dic == null)
        {
            return;
        }
        Dictionary<object, object> Dic2 = curDetaiItemData.dic;
        // In the nationality special case the name label comes from DDSzParam rather than from
        // FreshDetailInfo.
        if ((GetPanelLogic().GetCurClickRankType == RankingType.NationalityRank) && GetPanelLogic().NationalityRankSpecialDealWitch())
        {
            if (Dic2.ContainsKey("DDSzParam"))
            {
                List<byte[]> szParams = (List<byte[]>)Dic2["DDSzParam"];
                if (szParams.Count > 0)
                {
                    roleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(szParams[0]));
                }
            }
        }

        SettingNoneTip(Global.GetTip("NoRankData_Tip"), false);
        GameObjectExpand.AFShow(RenWuModel);
        Global.SetGrey(chakan_spr, false);

        int job = (int)Dic["Job"];
        int cloakId = (int)Dic["cloakId"];

        // MountRank charts get no player model. CrossServerSpecialShow again has the last word.
        if (rankType != (int)RankingType.MountRank)
        {
            ShowModel(job, gender, cloth, weapon, wing, hardenEffecdId, cloakId,true);
        }
        CrossServerSpecialShow();
    }

    /// <summary>
    /// Only flags the own-row grid for repositioning; the argument is ignored.
    /// </summary>
    public void DesItems(object param = null)
    {
        mitems_grid.repositionNow = true;
    }

    /// <summary>
    /// Scrolls the category list so the selected sub-entry is in view. The step count is _index %
    /// 100 - 1, capped at 10, and each step is 60 units. Position and clip offset move by opposite
    /// amounts so the content shifts inside the clip. Example: 203 gives 2 steps, so 120 units; 115
    /// gives 14, capped to 10, so 600.
    /// </summary>
    public void PaiHangMove(int _index)
    {
        _index = _index % 100 - 1;
        if (_index > 10)
        {
            _index = 10;
        }
        paiHangBang_sv.transform.localPosition += new Vector3(0, 60 * _index, 0);
        paiHangBang_sv.panel.clipOffset += new Vector2(0f, -60 * _index);
    }

    /// <summary>
    /// Opens the detail panel for the selected row after rejecting these cases: no selection, the
    /// player's own DDRoleID, an invalid or own entry in the nationality special case, an empty
    /// SubParamRank for panel types 1 and 2, and cross-server mode.
    /// </summary>
    public void ChaKanClick(GameObject go)
    {
        if (curDetaiItemData == null)
        {
            Global.Alert(Global.GetTip("UnChaKan"));
            return;
        }
        if (long.Parse(curDetaiItemData.dic["DDRoleID"].ToString()) == Global.mInterClient.mMainCharacter.roleID)
        {
            Global.Alert(Global.GetTip("UnChaKan_1"));
            return;
        }

        if ((GetPanelLogic().GetCurClickRankType == RankingType.NationalityRank) && GetPanelLogic().NationalityRankSpecialDealWitch())
        {
            List<long> subParamRankList = (List<long>)curDetaiItemData.dic["SubParamRank"];
            if (subParamRankList.Count <= 0)
            {
                Global.Alert(Global.GetTip("UnChaKan_2"));
                return;
            }

            if (subParamRankList[0] <= 0)
            {
                Global.Alert(Global.GetTip("UnChaKan_2"));
                return;
            }

            if (subParamRankList[0] == Global.mInterClient.mMainCharacter.roleID)
            {
                Global.Alert(Global.GetTip("UnChaKan_1"));
                return;
            }
        }

        Ranking3DDetailData.OpenParam param = new Ranking3DDetailData.OpenParam();
        param.type = 0;

        // Type 0 uses DDRoleID and DDName. Types 1 and 2 use the first SubParamRank id and the
        // first DDSzParam name. Any other panel type opens with only the type field set.
        if (curDetaiItemData.RankPanelType == 0)
        {
            param.roleid = long.Parse(curDetaiItemData.dic["DDRoleID"].ToString());
            param.playerName = curDetaiItemData.dic["DDName"].ToString();
            param.rank = curDetaiItemData.rank;
        }
        else if (curDetaiItemData.RankPanelType == 2)
        {
            List<long> Ids = (List<long>)curDetaiItemData.dic["SubParamRank"];
            if (Ids.Count >= 1)
            {
                param.roleid = Ids[0];
                List<byte[]> szParams = (List<byte[]>)curDetaiItemData.dic["DDSzParam"];
                if (szParams.Count >= 1)
                {
                    param.playerName = Encoding.UTF8.GetString(szParams[0]);
                }
                param.rank = curDetaiItemData.rank;
            }
            else
            {
                return;
            }
        }
        else if (curDetaiItemData.RankPanelType == 1)
        {
            List<long> Ids = (List<long>)curDetaiItemData.dic["SubParamRank"];
            if (Ids.Count >= 1)
            {
                param.roleid = Ids[0];
                List<byte[]> szParams = (List<byte[]>)curDetaiItemData.dic["DDSzParam"];
                if (szParams.Count >= 1)
                {
                    param.playerName = Encoding.UTF8.GetString(szParams[0]);
                }
                param.rank = curDetaiItemData.rank;
            }
            else
            {
                return;
            }
        }

        if (GetPanelLogic().CurIsCrossServer())
        {
            Global.Alert(Global.GetTip("UnChaKan_2"));
            return;
        }

        SystemOpenUtil.OpenPanel((int)SystemOpenManager.SYSTEM_TYPE.RANKING_PLAYER_INFO_PANEL, param);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Closes through SystemOpenUtil with the same system id that ShowModel passes as the model's
    /// systemUId.
    /// </summary>
    public void GuanBi()
    {
        SystemOpenUtil.ClosePanel((int)SystemOpenManager.SYSTEM_TYPE.RANKING_PANEL);
    }
    #endregion
}
