/*
 * Shows a gift-score guardian ranking with a today/yesterday/history tab row and a
 * this-server/all-server switch. A tab click asks GameYTalkManager for that period's ranking, and
 * ParseRankInfo sends the ranked user IDs to GameHttpManager for their details. It keeps only
 * users that have details, splits them into a this-server list and an all-server list, and works
 * out the player's own ranks. CreateItem draws whichever list panelType selects, putting the first
 * entry in a separate top slot and reusing pooled row views. The server switch makes no new
 * request: it redraws from the lists kept from the last parse and refills the own-info labels from
 * the cached self fields.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections;
using AllaNor;
using UnityEngine.Video;
using System.Runtime.InteropServices;


public class GuardianPanelView : MonoBehaviour
{
    #region 成员变量
    public UILabel benFuBtn_lbl;
    public UILabel quanFuBtn_lbl;
    public UIScrollView wanJianSv_sv;
    public UIGrid wanJiaGrid_grid;
    public Transform none_tf;
    public UILabel serverOrFaction_lbl;//服务器，家族
    public GameObject guanBiBtn_go;
    public GameObject lishiBtn_go;
    public UILabel lishiTxt_lbl;
    public UISprite lishiSelectBg_spr;
    public GameObject zuoriBtn_go;
    public UILabel zuoriTxt_lbl;
    public UISprite zuoriSelectBg_spr;
    public GameObject jinriBtn_go;
    public UILabel jinriTxt_lbl;
    public UISprite jinriSelectBg_spr;
    public UILabel jinriRanking_lbl;
    public UILabel jinriLove_lbl;
    public UILabel jinriGuardianNum_lbl;
    public UISprite BenFuShouHuBtn_spr;
    public GameObject BenFuBtn_go;
    public GameObject QuanFuBtn_go;
    public UISprite QuanFuShouHuBtn_spr;
    public UIGrid fistGuardian_grid;
    public UIGrid wanjia_grids;
    public GameObject guardianItem_pre;
    public GameObject fistGuardian_pre;

    /// <summary>
    /// Sprite names for the server switch (Selectspr, NoSelectspr) and for the period tabs
    /// (Selectspr1, NoSelectspr1), set in the inspector. Note the crossing with the colours below:
    /// the server switch labels use selectColor1 and noSelectColor1, while the tabs use selectColor
    /// and noSelectColor.
    /// </summary>
    public string Selectspr = "";
    public string NoSelectspr = "";
    public string Selectspr1 = "";
    public string NoSelectspr1 = "";
    public Color selectColor;
    public Color noSelectColor;
    public Color selectColor1;
    public Color noSelectColor1;
    public Ranking3DTypeItemData curTypeItemData;
    /// <summary>
    /// Pool of row views. CreateItem and CreatItems reuse them by position and add new ones only
    /// when the list is too short. CreateItem hides the rows it leaves unused.
    /// </summary>
    public List<GuardianItemView> guardiansLists = new List<GuardianItemView>();
    /// <summary>
    /// The single top-slot view for the first entry. It is created on first need under
    /// fistGuardian_grid and reused afterwards.
    /// </summary>
    public FistGuardianItemView fistGuardian;
    #endregion

    #region 数据变量
    /// <summary>
    /// Detail records from the last HTTP rank-info response, keyed by user ID as text. A ranked
    /// user counts as shown only if this map has its ID.
    /// </summary>
    Dictionary<string, System.Collections.Generic.IDictionary<string, object>> mJson;    
    /// <summary>
    /// Ranked users with details, kept in ranking order. selfServer holds only users whose SvrArea
    /// equals this server's ID; allServer holds every such user.
    /// </summary>
    List<YmRankInfo> selfServer = new List<YmRankInfo>();
    List<YmRankInfo> allServer = new List<YmRankInfo>();
    /// <summary>
    /// Read by CreateItem, RefreshSelfUI and the anchor-name callback to pick the list and the rank
    /// to show. ChangePanelMsg handles only 0 and 1.
    /// </summary>
    public int panelType = 0;   //0：本服的  1：全服的
    /// <summary>
    /// Compared with Global.mInterClient.mChartType in OnGetChartInfo, so chart data for another
    /// chart type is ignored.
    /// </summary>
    public int mID;
    string[] checkroleid2;
    System.Collections.Generic.Dictionary<object, object> dic;
    /// <summary>
    /// Period word set by SelectYemian and passed as the first argument of every own-info tip in
    /// SetSelfUI.
    /// </summary>
    string selfStr = "";
    /// <summary>
    /// Cached own values from the last parse. RefreshSelfUI rebuilds the own labels from them when
    /// the server switch changes, with no new request. A rank of 0 means the player was not found.
    /// </summary>
    long selfScore = 0;
    string selfLoveName = "";
    int selfServerRank = 0;
    int selfAllRank = 0;
    #endregion

    
    #region Mono
    void Awake()
    {
        // The "no ranking" holder starts hidden. CreateItem shows it again only when no row was
        // drawn.
        GameObjectExpand.AFHide(none_tf.gameObject);
        jinriTxt_lbl.text = Global.GetTip("Guardian_1");
        zuoriTxt_lbl.text = Global.GetTip("Guardian_2");
        lishiTxt_lbl.text = Global.GetTip("Guardian_3");
        AddUIListeners();
        AddListeners();        
        // Opens on the today tab. This requests today's ranking and selects that tab's look; the
        // clicked object argument is not used.
        JinriBtnClick(null);        
    }

    void OnEnable()
    {
        
    }


    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion


    #region 添加按钮事件--AddUIListeners


    /// <summary>
    /// 添加UI按钮监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(guanBiBtn_go).onClick = GuanBiBtnClick;
        UIEventListener.Get(lishiBtn_go).onClick = LishiBtnClick;
        UIEventListener.Get(zuoriBtn_go).onClick = ZuoriBtnClick;
        UIEventListener.Get(jinriBtn_go).onClick = JinriBtnClick;        
        UIEventListener.Get(QuanFuBtn_go).onClick = QuanFuBtnClick;
        UIEventListener.Get(BenFuBtn_go).onClick = BenFuBtnClick;        
    }

    #endregion

    #region 添加事件监听--AddListeners
    void AddListeners()
    {
        
    }
    #endregion

    #region 移除事件监听--RemoveListeners
    void RemoveListeners()
    {
        
    }
    #endregion

    string[] Test()
    {
        string[] ss = new string[100];
        int index = 0;
        for (int i = 100; i < 300; i++)
        {
            int svrid = 1;
            if (i < 200)
            {
                svrid = 1;
            }
            else if (i < 300)
            {
                svrid = 2;
            }
            if (i % 2 == 0)
            {
                var val = "dev" + "_" + svrid + "_" + i;
                ss[index] = val;
                index++;
            }
        }
        return ss;
    }

    private void ParseRankInfo(Dictionary<string, YmRankInfo> YmRankInfoDic)
    {
        allServer.Clear();
        selfServer.Clear();

        YmRankInfo selfRankInfo = null;
        YmRankInfo firstRank_server = null;
        YmRankInfo firstRank_all = null;
        int selfThisServerRankIndex = -1;
        int selfAllServerRankIndex = -1;

        long score = 0;
        string loveName = "";
        int rank = 0;
        // Compared as text against each entry's SvrArea to decide who belongs to this server.
        string serverid = config.serverThisID.ToString();
        string thisroleid = GameYoumesdkConfig.GetUserID();

        // 获取talkinggame中的所有数据
        string[] arrUserwithChatRoom = new string[YmRankInfoDic.Keys.Count];
        // The ranked user IDs become the query list for the detail request. The callback below
        // then matches the response against these same keys.
        YmRankInfoDic.Keys.CopyTo(arrUserwithChatRoom, 0);
        GameHttpManager._instance.GetRankInfo((retValue, param) =>
        {
            string text = retValue as string;
            if (!String.IsNullOrEmpty(text))
            {
                try
                {
                    int i = 0;
                    // Expects a top-level object keyed by user ID. If the text is not such an
                    // object, doc is null and the exception lands in the catch below.
                    IDictionary doc = fastJSON.JSON.Parse(text) as IDictionary;
                    mJson = new Dictionary<string, System.Collections.Generic.IDictionary<string, object>>(doc.Count);
                    foreach (DictionaryEntry entry in doc)
                    {
                        // A value that is not an object is stored as null, but its key still
                        // counts in ContainsKey checks later.
                        System.Collections.Generic.IDictionary<string, object> item = entry.Value as System.Collections.Generic.IDictionary<string, object>;
                        mJson.Add(entry.Key.ToString(), item);
                        i++;
                    }

                    System.Collections.Generic.IDictionary<string, object> firstRankInfo_Server = null;

                    int selfthisserverindex = 0;
                    int allplayerrank = 0;
                    // Ranks are positions in the dictionary's enumeration order, counting only
                    // users that have details. For example, with this server 2 and entries A
                    // (server 1), B (server 2, the player) and C (no details): B gets all-server
                    // rank 2 and this-server rank 1, and C is skipped entirely.
                    foreach (var YmRankInfo in YmRankInfoDic)
                    {
                        if (mJson.ContainsKey(YmRankInfo.Key))
                        {
                            // The first matched user is kept as the overall leader. Both this
                            // value and firstRank_server are only assigned here and not read
                            // later.
                            if (firstRank_all == null)
                            {
                                firstRank_all = YmRankInfo.Value;
                                firstRankInfo_Server = mJson[YmRankInfo.Key];
                            }
                            allServer.Add(YmRankInfo.Value);

                            if (YmRankInfo.Value.SvrArea == serverid)
                            {
                                if (firstRank_server == null)
                                {
                                    firstRank_server = YmRankInfo.Value;
                                }
                                selfthisserverindex++;
                                selfServer.Add(YmRankInfo.Value);
                                // Records the player's position among this server's users only.
                                // The check below records the position among all matched users.
                                if (YmRankInfo.Value.UserID == thisroleid)
                                {
                                    selfRankInfo = YmRankInfo.Value;
                                    selfThisServerRankIndex = selfthisserverindex;
                                }
                            }

                            allplayerrank++;
                            if (YmRankInfo.Value.UserID == thisroleid)
                            {
                                selfRankInfo = YmRankInfo.Value;
                                selfAllServerRankIndex = allplayerrank;
                            }
                        }
                    }

                    // The own score values are reset here, then taken from the player's entry
                    // when ranked; the anchor name follows once its lookup returns.
                    selfScore = 0;
                    selfLoveName = "";
                    selfServerRank = 0;
                    selfAllRank = 0;
                    // Without a ranked own entry the self fields stay at zero and empty.
                    // RefreshSelfUI below then shows a rank of 0 and the fallback anchor text.
                    if (selfRankInfo != null && mJson.ContainsKey(selfRankInfo.UserID))
                    {
                        score = selfRankInfo.GiftScore;
                        selfScore = score;
                        selfServerRank = selfThisServerRankIndex;
                        selfAllRank = selfAllServerRankIndex;
                        YmFavoriteAnchorInfo scoreAnchor = selfRankInfo.GetScoreAnchor();
                        if (scoreAnchor != null)
                        {
                            // The favourite-anchor name arrives through a callback. At that point
                            // it overwrites the labels written by RefreshSelfUI below, and picks
                            // the rank by the panelType current at that moment, so a server switch
                            // made meanwhile is respected.
                            GameYTalkManager._instance.GetAnchorInfo("", scoreAnchor.AnchorID, (YmAnchorBaseInfo info) =>
                            {
                                LoggerHelper.Debug("最爱主播名字-->" + info.Nickname);
                                loveName = info.Nickname;
                                selfLoveName = loveName;
                                if (panelType == 0)
                                {
                                    rank = selfThisServerRankIndex;
                                }
                                else
                                {
                                    rank = selfAllServerRankIndex;
                                }
                                
                                SetSelfUI(score, loveName, rank);
                            });
                        }
                    }                    
                    // Fills the own labels at once with the cached values, with the anchor name
                    // still empty unless the callback above has already run.
                    RefreshSelfUI();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error("GetGiftScoreRank(解析文件失败)--->" + ex.Message);
                }
            }
            else
            {
                LoggerHelper.Warning("GetGiftScoreRank查询不到玩家详细信息", null, true);
            }

            // Runs even when the response was empty or parsing failed. The lists were cleared at
            // the start, so in that case the list shows the empty state.
            if(panelType == 0)
            {
                CreateItem(selfServer);
            }
            else
            {
                CreateItem(allServer);
            }

        }, arrUserwithChatRoom);        
    }

    /// <summary>
    /// Resets to the this-server view and draws selfServer from the last parse.
    /// </summary>
    void OpenPanelInit()
    {
        panelType = 0;
        ChangePanelMsg();
        CreateItem(selfServer);
    }

    /// <summary>
    /// Writes the three own-info labels, each prefixed with the current period word. An empty
    /// anchor name is replaced by a fallback tip text.
    /// </summary>
    void SetSelfUI(long score, string loveName, int rank)
    {
        LoggerHelper.Debug("主播排行榜==个人信息");
        jinriGuardianNum_lbl.text = Global.GetTip("Guard_Score", selfStr, score);

        if (string.IsNullOrEmpty(loveName))
        {
            loveName = Global.GetTip("P&U_I&34");;
        }
        jinriLove_lbl.text = Global.GetTip("Guard_LoveTheAnchor", selfStr, loveName);
        jinriRanking_lbl.text = Global.GetTip("Guard_Rank", selfStr, rank);
    }

    private void RefreshSelfUI()
    {
        // Shows the server rank for panelType 0 and the all-server rank otherwise. In both cases
        // the score and anchor name come from the last parse.
        SetSelfUI(selfScore, selfLoveName, panelType == 0 ? selfServerRank : selfAllRank);
    }

    void SetFirstRankUI(YmRankInfo info)
    {
    }

    /// <summary>
    /// 点击类型
    /// </summary>
    /// <param name="param"></param>
    public void ClickTypeItem(object param)
    {
    }

    public void OnGetChartInfo(object param)
    {
        // Chart data is shared across chart types, so only updates for this panel's mID are drawn.
        if (Global.mInterClient.mChartType != mID)
        {
            return;
        }
        List<Dictionary<object, object>> dicList = param as List<Dictionary<object, object>>;
        // An empty result gets one placeholder entry with blank or zero fields. This way the top
        // slot still receives data in CreatItems.
        if (dicList.Count == 0)
        {
            Dictionary<object, object> tmpDic = new Dictionary<object, object>();
            tmpDic.Add("DDHeadId", "");
            tmpDic.Add("country", 0);
            tmpDic.Add("DDName", "");
            tmpDic.Add("DDCharm", "");
            tmpDic.Add("DDParam", 0);
            tmpDic.Add("DDLevel", 0);
            dicList.Add(tmpDic);
        }
        CreatItems(dicList);
    }

    /// <summary>
    /// 创建排行榜条目
    /// </summary>
    /// <param name="YmRankInfoList">Rank infos to show.</param>
    public void CreateItem(List<YmRankInfo> YmRankInfoList)
    {
        // index counts drawn entries and is also the pool position. The first entry goes both to
        // the top slot and to row 1 with rank 1.
        int index = 0;
        YmRankInfo info = null;
        FistGuardianItemView firstGuardian;
        for (int i = 0; i < YmRankInfoList.Count; i++)
        {
             info = YmRankInfoList[i];

            System.Collections.Generic.IDictionary<string, object> tmpDic = null;
            bool tmpBlong = panelType == 0;
            int tmpIndex = index + 1;
            // mJson comes from the last parse. Users without a detail record get tmpDic null.
            if (mJson.ContainsKey(info.UserID))
            {
                tmpDic = mJson[info.UserID];
            }
            if (index == 0)
            {
                if (fistGuardian == null)
                {
                    firstGuardian = Global.AddWidget<FistGuardianItemView>(fistGuardian_grid.transform, fistGuardian_pre);
                    fistGuardian = firstGuardian;
                }
                // The top slot is set before the detail check, so it receives the first entry even
                // when that entry has no details (tmpDic null).
                fistGuardian.SetInfo(info, tmpDic, tmpBlong);
            }

            // An entry without details ends the whole call here. The empty-state handling, the
            // hiding of spare rows and the grid reposition below do not run for that call.
            if (tmpDic == null)
            {
                return;
            }
            GuardianItemView guardianItem;
            if (index < guardiansLists.Count)
            {
                guardianItem = guardiansLists[index];
                GameObjectExpand.AFShow(guardianItem.gameObject);
            }
            else
            {                
                guardianItem = Global.AddWidget<GuardianItemView>(wanjia_grids.transform, guardianItem_pre);
                guardiansLists.Add(guardianItem);
            }
            guardianItem.SetInfo(info, tmpDic, tmpIndex, tmpBlong);            
            index++;
        }
        
        // Nothing drawn. The "no ranking" tip is added under none_tf only once, because a child
        // there means it already exists. The own labels are zeroed and the top slot is set to its
        // empty state.
        if (index == 0)
        {
            if (none_tf.childCount == 0)
            {
                UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoRank_tip"), none_tf);                
            }
            SetSelfUI(0, "", 0);
            if (fistGuardian == null)
            {
                firstGuardian = Global.AddWidget<FistGuardianItemView>(fistGuardian_grid.transform, fistGuardian_pre);
                fistGuardian = firstGuardian;
            }
            fistGuardian.SetNone();            
        }
        none_tf.gameObject.SetActive(index == 0? true: false);

        // Rows left over from a longer earlier list are hidden rather than destroyed, so the next
        // draw can reuse them.
        for (int i = index; i < guardiansLists.Count; i++)
        {
            GameObjectExpand.AFHide(guardiansLists[i].gameObject);
        }
        wanjia_grids.Reposition();
    }

    /// <summary>
    /// 创建排行榜条目
    /// </summary>
    /// <param name="dicList">Rank entries to show.</param>
    public void CreatItems(List<Dictionary<object, object>> dicList)
    {
        for (int i = 0; i < dicList.Count; i++)
        {
            // Entry 0 fills the top slot. Entry i (i ≥ 1) fills pool row i-1 with rank i+1; for
            // example, the third entry goes to guardiansLists[1] as rank 3.
            dic = dicList[i];
            if (i == 0)
            {
                if (fistGuardian != null)
                {
                    fistGuardian.Init(i + 1, panelType, dic);
                }
                else
                {
                    FistGuardianItemView firstGuardian = Global.AddWidget<FistGuardianItemView>(fistGuardian_grid.transform, fistGuardian_pre);
                    firstGuardian.Init(i + 1, panelType, dic);
                    fistGuardian = firstGuardian;
                }
                
            }
            else
            {
                // Both branches reuse an existing row when one exists at i-1. A new row is created
                // and appended only when the pool is shorter, which keeps guardiansLists[i-1]
                // aligned with entry i.
                if(guardiansLists.Count >= dicList.Count -1)
                {
                    guardiansLists[i - 1].Init(i +1, panelType, dic);
                }
                else if (i-1 < guardiansLists.Count)
                {
                    guardiansLists[i - 1].Init(i +1, panelType, dic);
                }
                else
                {                    
                    GuardianItemView guardianItem = Global.AddWidget<GuardianItemView>(wanjia_grids.transform, guardianItem_pre);
                    guardianItem.Init(i + 1, panelType, dic);
                    guardiansLists.Add(guardianItem);                    
                }
            }              
        }

        ChangePanelMsg();
        wanjia_grids.Reposition();
        fistGuardian_grid.Reposition();
        
        
    }

    /// <summary>
    /// Sets the header text, the switch sprites and the label colours for the current panelType.
    /// Any other value leaves them unchanged.
    /// </summary>
    public void ChangePanelMsg()
    {
        if(panelType == 0)
        {
            serverOrFaction_lbl.text = Global.GetTip("C_union");
            BenFuShouHuBtn_spr.spriteName = Selectspr;
            QuanFuShouHuBtn_spr.spriteName = NoSelectspr;
            benFuBtn_lbl.color = selectColor1;
            quanFuBtn_lbl.color = noSelectColor1;
        }
        else if(panelType == 1)
        {
            serverOrFaction_lbl.text = Global.GetTip("Guardian_4");
            BenFuShouHuBtn_spr.spriteName = NoSelectspr;
            QuanFuShouHuBtn_spr.spriteName = Selectspr;
            benFuBtn_lbl.color = noSelectColor1;
            quanFuBtn_lbl.color = selectColor1;
        }
    }

    /// <summary>
    /// 0 selects today, 1 yesterday and 2 history. All three tab backgrounds are shown and only
    /// their sprites and text colours change. selfStr is set here, so the own labels use the new
    /// period word whenever SetSelfUI next runs.
    /// </summary>
    public void SelectYemian(int _count)
    {
        if( _count == 0)
        {
            GameObjectExpand.AFShow(lishiSelectBg_spr.gameObject);
            lishiSelectBg_spr.spriteName = NoSelectspr1;
            GameObjectExpand.AFShow(zuoriSelectBg_spr.gameObject);
            zuoriSelectBg_spr.spriteName = NoSelectspr1;
            GameObjectExpand.AFShow(jinriSelectBg_spr.gameObject);
            jinriSelectBg_spr.spriteName = Selectspr1;

            jinriTxt_lbl.color = selectColor;
            zuoriTxt_lbl.color = noSelectColor;
            lishiTxt_lbl.color = noSelectColor;

            selfStr = Global.GetTip("M_D_today");
        }
        else if(_count == 1)
        {
            GameObjectExpand.AFShow(lishiSelectBg_spr.gameObject);
            lishiSelectBg_spr.spriteName = NoSelectspr1;
            GameObjectExpand.AFShow(zuoriSelectBg_spr.gameObject);
            zuoriSelectBg_spr.spriteName = Selectspr1;
            GameObjectExpand.AFShow(jinriSelectBg_spr.gameObject);
            jinriSelectBg_spr.spriteName = NoSelectspr1;

            jinriTxt_lbl.color = noSelectColor;
            zuoriTxt_lbl.color = selectColor;
            lishiTxt_lbl.color = noSelectColor;

            selfStr = Global.GetTip("Yesterday_T");
        }
        else if(_count == 2)
        {
            GameObjectExpand.AFShow(lishiSelectBg_spr.gameObject);
                lishiSelectBg_spr.spriteName = Selectspr1;
            GameObjectExpand.AFShow(zuoriSelectBg_spr.gameObject);
            zuoriSelectBg_spr.spriteName = NoSelectspr1;
            GameObjectExpand.AFShow(jinriSelectBg_spr.gameObject);
            jinriSelectBg_spr.spriteName = NoSelectspr1;

            jinriTxt_lbl.color = noSelectColor;
            zuoriTxt_lbl.color = noSelectColor;
            lishiTxt_lbl.color = selectColor;

            selfStr = Global.GetTip("History_T");
        }
        
    }

    public void GuanBiBtnClick(GameObject go)
    {
        SystemOpenUtil.ClosePanel(105902);
    }

    public void LishiBtnClick(GameObject go)
    {
        // Each tab asks for its period's ranking with ParseRankInfo as the handler. That handler
        // rebuilds both lists and the own fields before drawing.
        GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.history, ParseRankInfo);
        SelectYemian(2);
    }

    public void ZuoriBtnClick(GameObject go)
    {
        GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.yesterday, ParseRankInfo);
        SelectYemian(1);
    }

    public void JinriBtnClick(GameObject go)
    {
        GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.today, ParseRankInfo);
        SelectYemian(0);
    }

    public void BenFuBtnClick(GameObject go)
    {
        // Switching servers makes no new request. It redraws from the lists and self values kept
        // from the last parse for the current tab.
        panelType = 0;
        ChangePanelMsg();
        CreateItem(selfServer);
        RefreshSelfUI();
    }

    public void QuanFuBtnClick(GameObject go)
    {
        panelType = 1;
        ChangePanelMsg();
        CreateItem(allServer);
        RefreshSelfUI();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #region Effect

    #endregion
    #region Utility

    #endregion
}
