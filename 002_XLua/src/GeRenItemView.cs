/*
 * Fills one ranking-list row from a dictionary of row values and handles its selection mark and
 * click. DataConfig takes an index from the scroll base class, reads that entry of
 * RankingPanelView.RankItemDataList and hands its type, rank, dictionary and panel to SetInfo.
 * SetInfo stores them in fields before IsHaveRank, FreshItem and SetSelect read them. FreshItem
 * draws the rank and the rank change, switches on rankType to pick one of three layout roots and
 * fill its labels, then runs DealWithMySelfNoRank and CrossServerShow, which can overwrite what
 * the switch wrote. ClickItem reports the item through MsgDispatch when clicking is allowed.
 */
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
/// Rows are driven by index through the DataConfig override, or directly through SetInfo, which is
/// the only way to pass a non-zero fatherID or to turn clicking off.
/// </summary>
public class GeRenItemView : NGUIScrollItemBase
{
    /// <summary>
    /// otherInfo_go and noRankTip_lbl work as a pair: IsHaveRank activates otherInfo_go with an
    /// empty tip on every call, and only in the cross-server case with an empty SubParamRank list
    /// does it hide otherInfo_go and fill the tip instead.
    /// </summary>
    public GameObject otherInfo_go;
    public UILabel noRankTip_lbl;
    /// <summary>
    /// The head frame is drawn with either this texture or headKuang_spr; SetHeadKuang activates
    /// one and hides the other, preferring the sprite when the atlas has a sprite of the requested
    /// name.
    /// </summary>
    public UITexture headKuang_tex;
    public UISprite headKuang_spr;
    public UILabel otherNum_lbl;
    /// <summary>
    /// Toggled only through SetSelect.
    /// </summary>
    public UISprite selectspr_spr;
    
    /// <summary>
    /// Zero or less means no rank and shows a tip text; 1 to 3 use rankNum_spr; above 3 use
    /// rankNum_lbl. The same value also caps the displayed rank change in FreshItem.
    /// </summary>
    public int rank = 0; //自己排名数值

    /// <summary>
    /// Compared against ERankTypeFlag values cast to int by FreshItem and GetCountryIcon; a value
    /// that matches none of their cases leaves the layout, labels and country sprites as the
    /// previous data left them.
    /// </summary>
    public int rankType = 0; //排行榜类型

    /// <summary>
    /// Each case in FreshItem's switch activates exactly one of these three roots: geRenObj_go for
    /// player boards, guojia_go for ERT_GUILD_MEMBERS and ERT_GUILD_TOTAL_POWER, bangpai_go for the
    /// guild level, building and arena boards. IsHaveRank and CrossServerShow can hide all three.
    /// </summary>
    public GameObject geRenObj_go;
    public GameObject guojia_go;
    public GameObject bangpai_go;
    /// <summary>
    /// Filled by GetCountryIcon through GetCountryIconName1 for player boards, while
    /// nationality_spr and nationalityBangPai_spr below are filled through GetCountryIconName.
    /// </summary>
    public UISprite nationnaliyGeRen_spr; //个人页面画的国家图标
    public UILabel bangPaiNameGeRen_lbl;
    public UISprite nationality_spr; //国家图标
    public UISprite nationalityBangPai_spr; //帮派国家图标

    /// <summary>
    /// Takes rankup or rankdown as its sprite name depending on the sign of DDCmpLastRank, and is
    /// hidden when that value is zero.
    /// </summary>
    public UISprite rankChange_spr; //排名增减标志
    public UILabel rankChangeNum_lbl;
    /// <summary>
    /// Holds each row's main value, usually DDParam shortened by GetShortNum; DealWithMySelfNoRank
    /// compares its final text against "0".
    /// </summary>
    public UILabel gistNum_lbl;
    public UISprite rankNum_spr;
    public UILabel bangPaiName_lbl;
    public UILabel roleName_lbl;
    public UISprite nationnaliy_spr;
    /// <summary>
    /// Set from DDLevel converted by AFToInt64 and formatted with Global.GetTotalLevelString on
    /// every player board.
    /// </summary>
    public UILabel level_lbl;
    /// <summary>
    /// Its sprite name comes from Global.GetPlayerHeadIconName with DDHeadId, DDGender and DDJob
    /// each parsed as int, so all three keys must hold integer text on player rows.
    /// </summary>
    public UISprite touXiang_spr;
    public UILabel rankNum_lbl;
    /// <summary>
    /// Second value on player boards; every case that shows it also calls ChangePos(2) and every
    /// case that hides it calls ChangePos(0), so its visibility and the x offset of geRenObj_go
    /// change together.
    /// </summary>
    public UILabel geRenNum_lbl;
    public UILabel guojiaRoleName_lbl; //玩家名字
    public UILabel bangPaiRoleName_lbl; //帮派成员名字
    public int fatherID = 0; //父节点Id

    /// <summary>
    /// Sprite name given to rankChange_spr when DDCmpLastRank is positive; rankdown below is used
    /// when it is negative.
    /// </summary>
    public string rankup = "";

    public string rankdown = "";
    /// <summary>
    /// Supplies curRank for the selection mark and mitems_grid, which FreshItem activates on every
    /// refresh and the guojia_go cases hide again; the grid belongs to the panel, so the item
    /// refreshed last decides its state.
    /// </summary>
    public RankingPanelView panelData;
    /// <summary>
    /// Keys are strings and values stay boxed in the types they were stored as: SubParamRank must
    /// be a List&lt;long&gt;, DDSzParam a List&lt;byte[]&gt;, and country a boxed int for the cases
    /// that unbox it directly. Reading a missing key through the indexer throws
    /// KeyNotFoundException, so DDCmpLastRank and DDNewGuildName must be present on every row.
    /// </summary>
    public Dictionary<object, object> dic = new Dictionary<object, object>();
    /// <summary>
    /// FreshItem sets 0 for geRenObj_go layouts, 1 for guojia_go and 2 for bangpai_go.
    /// </summary>
    public int RankPanelType = 0; //  受否显示父节点

    /// <summary>
    /// World y of this item's transform, captured at the end of SetInfo.
    /// </summary>
    public float y = 0;

    /// <summary>
    /// Last index passed to DataConfig.
    /// </summary>
    int Index = 0;

    /// <summary>
    /// Filled by GetPanelLogic on first use and reused afterwards.
    /// </summary>
    private Ranking3DPanelLogic panelLogic = null;
    /// <summary>
    /// Set by each SetInfo call and checked by ClickItem; DataConfig always leaves it true through
    /// SetInfo's default.
    /// </summary>
    private bool canIsClick = true;


    private void AddUIListeners()
    {
        
    }

    private void AddListeners()
    {
        
    }

    private void RemoveListeners()
    {
        
    }

    
    /// <summary>
    /// The index must lie within RankingPanelView.RankItemDataList or the list indexer throws.
    /// fatherID is always 0 here and clicking stays enabled.
    /// </summary>
    public override void DataConfig(int index)
    {
        Index = index;
        SetInfo(RankingPanelView.RankItemDataList[index].rankType, RankingPanelView.RankItemDataList[index].rank,
            RankingPanelView.RankItemDataList[index].dic, 0, RankingPanelView.RankItemDataList[index].panelData);
    }

    public void SetInfo(int type, int rank, Dictionary<object, object> _dic, int fatherID, RankingPanelView panelData, bool canIsClickTmp = true)
    {
        // Every later step reads these fields rather than the parameters, so they must be assigned
        // before IsHaveRank and FreshItem run.
        rankType = type;
        this.rank = rank;
        dic = _dic;
        this.fatherID = fatherID;
        this.panelData = panelData;
        canIsClick = canIsClickTmp;
        // IsHaveRank runs first to reset otherInfo_go and the tip; FreshItem then activates one
        // layout root in its switch, and its closing CrossServerShow call repeats the hiding for
        // an empty cross-server list.
        IsHaveRank();
        FreshItem();
        // Read after FreshItem, which moves only geRenObj_go through ChangePos, so this is the
        // item's own position.
        y = transform.position.y;
        // Selected only when this row's rank equals the panel's curRank, for example rank 5 with
        // curRank 5; panelData must not be null here.
        SetSelect(this.rank == this.panelData.curRank);
    }

    /// <summary>
    /// 设置头像框
    /// </summary>
    /// <param name="headKuangName"></param>
    public void SetHeadKuang(string headKuangName = "")
    {
        // A sprite with this name in the current atlas wins: it is applied and the texture hidden.
        // Otherwise the name is treated as a file under data_GoodIconPath and loaded into
        // headKuang_tex. If the atlas lacks the sprite and headKuang_tex is null, nothing changes.
        string _bgID = headKuangName;
        // The atlas null check comes first because GetSprite is called on it.
        if (headKuang_spr.atlas != null && headKuang_spr.atlas.GetSprite(_bgID) != null)
        {
            headKuang_spr.spriteName = _bgID;
            GameObjectExpand.AFShow(headKuang_spr.gameObject);
            if (headKuang_tex != null)
            {
                GameObjectExpand.AFHide(headKuang_tex.gameObject);
            }
            // Returning here keeps the texture path from also being requested.
            return;
        }
        if (headKuang_tex != null)
        {
            // The request carries the owning object, the full path built from data_GoodIconPath
            // plus the name, and the target texture, and is handed to UITextureManager.
            UITextureParam param = new UITextureParam(headKuang_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + _bgID;
            param.texture = headKuang_tex;
            UITextureManager.Instance.LoadTexture(param);
            // The sprite is hidden so only the texture frame is visible.
            GameObjectExpand.AFHide(headKuang_spr.gameObject);
            GameObjectExpand.AFShow(headKuang_tex.gameObject);
        }
    }

    /// <summary>
    /// Fetches Ranking3DPanelLogic from ModelManager once and reuses it; if the fetch gives null,
    /// the next call tries again.
    /// </summary>
    private Ranking3DPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<Ranking3DPanelLogic>();
        }

        return panelLogic;
    }

    private void IsHaveRank()
    {
        // Resets otherInfo_go and the tip on every call, so an item filled with new data does not
        // keep an earlier no-data state. Only a cross-server board whose row carries an empty
        // SubParamRank list switches to the no-data tip.
        GameObjectExpand.AFShow(otherInfo_go);
        noRankTip_lbl.text = "";
        if (GetPanelLogic().CurIsCrossServer())
        {
            if (dic.ContainsKey("SubParamRank"))
            {
                // The cast requires the stored value to be a List<long>; any other type throws
                // InvalidCastException.
                List<long> _lst = (List<long>) dic["SubParamRank"];
                LoggerHelper.Debug("排行榜跨服==特殊显示==长度==" + _lst.Count);

                // A count of zero hides otherInfo_go and all three layout roots and shows the
                // NoRankData_Tip_1 text.
                if (_lst.Count <= 0)
                {
                    GameObjectExpand.AFHide(otherInfo_go);
                    noRankTip_lbl.text = Global.GetTip("NoRankData_Tip_1");
                    GameObjectExpand.AFHide(geRenObj_go);
                    GameObjectExpand.AFHide(guojia_go);
                    GameObjectExpand.AFHide(bangpai_go);
                }
            }
           
        }
        
    }


    /// <summary>
    /// 在跨服状态下展示特殊效果
    /// </summary>
    private void CrossServerShow()
    {
        // Runs last in FreshItem, so on cross-server boards its server label replaces the guild
        // name written by the switch and by the Rank_WBP fallback. The first SubParamRank entry is
        // used as the server id: a list starting with 12 formats RankService_Tip_1 with 12. An
        // empty list hides all three layout roots again, undoing the switch; rows without
        // SubParamRank are left alone.
        if (GetPanelLogic().CurIsCrossServer())
        {
            long _serverId = 0;
            if (dic.ContainsKey("SubParamRank"))
            {
                List<long> _lst = (List<long>) dic["SubParamRank"];
                LoggerHelper.Debug("排行榜跨服==特殊显示==长度==" + _lst.Count);

                if (_lst.Count > 0)
                {
                    _serverId = _lst[0];
                    LoggerHelper.Debug("排行榜跨服==特殊显示==服务器Id==" + _serverId);
                    bangPaiNameGeRen_lbl.text = Global.GetTip("RankService_Tip_1", _serverId);
                }
                else
                {
                    GameObjectExpand.AFHide(geRenObj_go);
                    GameObjectExpand.AFHide(guojia_go);
                    GameObjectExpand.AFHide(bangpai_go);
                }
            }
        }
    }
    #region NGUIScrollBaseItem

    private void Update()
    {
        
    }
    #endregion

    #region 业务逻辑部分

    /// <summary>
    /// 初始化排行数据
    /// </summary>
    public void FreshItem()
    {
        // Rank zero or less shows only the label with the Rank3DPanel_selfRankTips text. For 1 to
        // 3 the sprite from GetQiSprite is active and the label inactive; above 3 the reverse.
        // Example: rank 2 activates the sprite and leaves "2" in a hidden label; rank 7 shows "7"
        // while the sprite is inactive.
        if (rank <= 0)
        {
            rankNum_spr.gameObject.SetActive(false);
            rankNum_lbl.gameObject.SetActive(true);
            rankNum_lbl.text = Global.GetTip("Rank3DPanel_selfRankTips");
        }
        else
        {
            rankNum_spr.gameObject.SetActive(rank <= 3);
            rankNum_spr.spriteName = UI.Ranking3DUtil.GetQiSprite(rank);
            // MakePixelPerfect sizes the sprite to the sprite just named, so it must come after
            // spriteName is set.
            rankNum_spr.MakePixelPerfect();
            rankNum_lbl.text = rank.ToString();
            rankNum_lbl.gameObject.SetActive(rank > 3);
        }

        // DDCmpLastRank is read through ToString and int.Parse, so any boxed integer works but
        // non-integer text throws FormatException. Its sign picks the direction sprite and its
        // magnitude is capped at rank. Example: -5 with rank 3 shows 3 with rankdown; 2 with rank
        // 10 shows 2 with rankup; 0 hides the marker.
        int cpmRank = int.Parse(dic["DDCmpLastRank"].ToString());

        if (cpmRank < 0)
        {
            cpmRank = System.Math.Abs(cpmRank);
            if (cpmRank > rank)
            {
                cpmRank = rank;
            }

            GameObjectExpand.AFShow(rankChange_spr.gameObject);
            rankChangeNum_lbl.text = cpmRank.ToString();
            rankChange_spr.spriteName = rankdown;
        }
        else if (cpmRank > 0)
        {
            cpmRank = System.Math.Abs(cpmRank);
            if (cpmRank > rank)
            {
                cpmRank = rank;
            }

            GameObjectExpand.AFShow(rankChange_spr.gameObject);
            rankChangeNum_lbl.text = cpmRank.ToString();
            rankChange_spr.spriteName = rankup;
        }
        else
        {
            GameObjectExpand.AFHide(rankChange_spr.gameObject);
        }
        // Activated on each refresh; ERT_GUILD_MEMBERS and ERT_GUILD_TOTAL_POWER hide it again
        // further down.
        GameObjectExpand.AFShow(panelData.mitems_grid.gameObject);
        int bgID = 0;
        // The head frame changes only when DDHeadBgId exists and its text parses as an int;
        // otherwise the frame from the item's previous data stays.
        if (dic.ContainsKey("DDHeadBgId") && int.TryParse(dic["DDHeadBgId"].ToString(), out bgID))
        {
            SetHeadKuang(Global.GetPlayerHeadIconBgName(bgID));
        }
        

        // Player boards share one pattern: activate geRenObj_go, fill gistNum_lbl, the shortened
        // DDName, the head icon, the level, the country icon and the shortened guild name, then
        // pair geRenNum_lbl's visibility with ChangePos. The cases differ mainly in where
        // gistNum_lbl and geRenNum_lbl get their text. Guild boards skip the player fields and
        // fill their own labels.
        switch (rankType)
        {
            // DDParam is unboxed straight to long here, so it must be stored as a boxed long, and
            // country is parsed from text instead of being unboxed as int. geRenNum_lbl shows the
            // first SubParamRank entry shortened, or nothing when the list is empty.
            case (int)ERankTypeFlag.ERT_LEVEL:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = Global.GetTotalLevelString(
                    (long) dic["DDParam"]);
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon(int.Parse(dic["country"].ToString()));
                bangPaiNameGeRen_lbl.text =
                    StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = StringHelper.GetShortNum(lst[0]);
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // The main value is DDParam parsed from text and shortened; there is no second value,
            // so geRenNum_lbl is hidden and offset 0 is used.
            case (int)ERankTypeFlag.ERT_POW_POINT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(
                    dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                ChangePos(0);
            }
                break;
            case (int)ERankTypeFlag.ERT_REALM:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                // RealmName looks up DDParam in the realm table and yields either no entries or
                // exactly three, so a count above zero guarantees indexes 0 to 2. gistNum_lbl gets
                // the small name, the level and a literal suffix passed to BuildString in that
                // order; geRenNum_lbl gets the big name. A missing table row blanks both.
                List<string> _lst;
                _lst = RealmName(long.Parse(dic["DDParam"].ToString()));

                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                if (_lst.Count > 0)
                {
                    gistNum_lbl.text = StringHelper.BuildString(_lst[1], _lst[0],"级");
                    geRenNum_lbl.text  = _lst[2];
                }
                else
                {
                    gistNum_lbl.text = "";
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // Standard player layout with only the main value; geRenNum_lbl is hidden and its text
            // cleared.
            case (int)ERankTypeFlag.ERT_ATTACK:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // Same fields and layout as ERT_ATTACK.
            case (int)ERankTypeFlag.ERT_DEFENCE:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // The second value is the first SubParamRank entry passed with a literal suffix to
            // BuildString, blank when the list is empty.
            case (int)ERankTypeFlag.ERT_MULTIPLE:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = StringHelper.BuildString(lst[0],"阶");
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // Only the main value is shown; geRenNum_lbl is hidden without touching its text.
            case (int)ERankTypeFlag.ERT_POSSUM:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                ChangePos(0);
            }
                break;
            // The second value uses plain ToString rather than GetShortNum, so a value such as
            // 123456 is shown with every digit.
            case (int)ERankTypeFlag.ERT_ADVENTURELEVEL:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // Same display as ERT_ADVENTURELEVEL; the text is cleared first and then set from the
            // first SubParamRank entry.
            case (int)ERankTypeFlag.ERT_ADVENTURECOUNT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // The main value is a name from GetGuanZhi with type 1 rather than a number; DDParam
            // goes through long.Parse and an int cast, so DDParam 7 looks up key 1007.
            case (int)ERankTypeFlag.ERT_GENERAL_ACHIEVEMENT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = GetGuanZhi(1, (int) long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                ChangePos(0);
            }
                break;
            // Type 2 in GetGuanZhi, so DDParam 7 looks up key 2007.
            case (int)ERankTypeFlag.ERT_WARRIORS_ACHIEVEMENT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = GetGuanZhi(2, (int) long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                ChangePos(0);
            }
                break;
            // The second value is the first SubParamRank entry as plain text, blank for an empty
            // list.
            case (int)ERankTypeFlag.ERT_SpecialProject:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // Main value only; geRenNum_lbl is hidden and cleared.
            case (int)ERankTypeFlag.ERT_SpecialProject_month:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // The monthly and yearly boards share one body with the main value only.
            case (int)ERankTypeFlag.ERT_ATTACK_MONTH:
            case (int)ERankTypeFlag.ERT_ATTACK_YEAR:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // Uses the guojia_go layout. The country id comes from DDRoleID, which must be a boxed
            // long because it is unboxed to long before the int cast. The name label takes the
            // first DDSzParam entry decoded as UTF-8; with an empty list it keeps whatever text it
            // had. mitems_grid is hidden for this board.
            case (int)ERankTypeFlag.ERT_GUILD_MEMBERS:
            {
                GameObjectExpand.AFHide(geRenObj_go);
                GameObjectExpand.AFShow(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                GetCountryIcon((int) (long) dic["DDRoleID"]);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                RankPanelType = 1;
                GameObjectExpand.AFShow(guojiaRoleName_lbl.transform.gameObject);
                List<byte[]> _NameLst = (List<byte[]>) dic["DDSzParam"];
                if (_NameLst.Count >= 1)
                {
                    guojiaRoleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(_NameLst[0]));
                }

                GameObjectExpand.AFHide(panelData.mitems_grid.gameObject);
            }
                break;
            // Same layout as ERT_GUILD_MEMBERS, but the name label is cleared and DDSzParam is not
            // read; DDRoleID is passed as a long and GetCountryIcon narrows it.
            case (int)ERankTypeFlag.ERT_GUILD_TOTAL_POWER:
            {
                GameObjectExpand.AFHide(geRenObj_go);
                GameObjectExpand.AFShow(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                GetCountryIcon((long) dic["DDRoleID"]);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                RankPanelType = 1;
                GameObjectExpand.AFShow(guojiaRoleName_lbl.gameObject);
                guojiaRoleName_lbl.text = "";
                GameObjectExpand.AFHide(panelData.mitems_grid.gameObject);
            }
                break;
            case (int)ERankTypeFlag.ERT_ADVENTURE_STEPS: //广义联盟总战力 = 名字不变 迎合需求只改显示 无特殊逻辑
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                // Unlike the other player boards, the guild name is written without GetShortName.
                bangPaiNameGeRen_lbl.text = dic["DDNewGuildName"].ToString();
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // All four boards share this body: the main value from DDParam and, as the second
            // value, the first SubParamRank entry as plain text.
            case (int)ERankTypeFlag.ERT_TRUMP:
            case (int)ERankTypeFlag.ERT_TRUMP_MONTH:
            case (int)ERankTypeFlag.ERT_TRUMP_YEAR:
            case (int)ERankTypeFlag.ERT_TRUMP_COUNT: //神器排行榜
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    geRenNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                ChangePos(2);
            }
                break;
            // All four boards share this body with the main value only.
            case (int)ERankTypeFlag.ERT_HONOR:
            case (int)ERankTypeFlag.ERT_HONOR_YESTERDAY:
            case (int)ERankTypeFlag.ERT_HONOR_MONTH:
            case (int)ERankTypeFlag.ERT_HONOR_YEAR: //百尺竿头
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // All four boards share this body with the main value only.
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_AMULET_POINT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_AMULET_POINT_CHANGE:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_YESTERDAY:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_POINT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // The main value comes from the first SubParamRank entry instead of DDParam, which
            // this case does not read; an empty list leaves it blank.
            case (int)ERankTypeFlag.ERT_SOUL:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count > 0)
                {
                    gistNum_lbl.text = lst[0].ToString();
                }
                else
                {
                    gistNum_lbl.text = "";
                }

                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // All four boards share this body with the main value only.
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_SPECIALPROJECT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_CHANGE:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_YESTERDAY:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
            // Uses bangpai_go and makes no ChangePos call. The country id is the second
            // SubParamRank entry, so fewer than two entries clear nationalityBangPai_spr instead.
            // DDName fills bangPaiName_lbl and the first DDSzParam entry, decoded as UTF-8, fills
            // bangPaiRoleName_lbl, which is cleared when the list is empty.
            case (int)ERankTypeFlag.ERT_GUILD_GENERAL_TOTAL_LEVEL:
            {
                GameObjectExpand.AFHide(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFShow(bangpai_go);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count >= 2)
                {
                    GetCountryIcon((int) lst[1]);
                }
                else
                {
                    nationalityBangPai_spr.spriteName = "";
                }

                List<byte[]> _NameLst = (List<byte[]>) dic["DDSzParam"];
                bangPaiName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                RankPanelType = 2;
                GameObjectExpand.AFShow(bangPaiRoleName_lbl.gameObject);
                if (_NameLst.Count > 0)
                {
                    bangPaiRoleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(_NameLst[0]));
                }
                else
                {
                    bangPaiRoleName_lbl.text = "";
                }
            }
                break;
            // These four boards show the same fields as ERT_GUILD_GENERAL_TOTAL_LEVEL; only the
            // point where DDSzParam is read differs.
            case (int)ERankTypeFlag.ERT_GUILD_GENERAL_TOTAL_LEVEL_MONTH:
            case (int)ERankTypeFlag.ERT_GUILD_WARRIORS_TOTAL_LEVEL:
            case (int)ERankTypeFlag.ERT_GUILD_BUILDING:
            case (int)ERankTypeFlag.ERT_ARENA_GUILD_LEVEL:
            {
                GameObjectExpand.AFHide(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFShow(bangpai_go);
                List<long> lst = (List<long>) dic["SubParamRank"];
                if (lst.Count >= 2)
                {
                    GetCountryIcon((int) lst[1]);
                }
                else
                {
                    nationalityBangPai_spr.spriteName = "";
                }

                bangPaiName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                RankPanelType = 2;
                GameObjectExpand.AFShow(bangPaiRoleName_lbl.gameObject);
                 List<byte[]> _NameLst = (List<byte[]>) dic["DDSzParam"];
                if (_NameLst.Count > 0)
                {
                    bangPaiRoleName_lbl.text = StringHelper.GetShortName(Encoding.UTF8.GetString(_NameLst[0]));
                }
                else
                {
                    bangPaiRoleName_lbl.text = "";
                }
            }
                break;
            // Standard layout with the main value only, followed by a debug log of the row's name,
            // level, head, gender and job.
            case (int)ERankTypeFlag.ERT_PKRANK:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                ChangePos(0);

                LoggerHelper.Debug("排行榜跨服==特殊显示==数据=" + StringHelper.GetShortName(dic["DDName"].ToString()) + "==" +
                                   dic["DDLevel"].ToString() + "==" + int.Parse(dic["DDHeadId"].ToString()) + "==" +
                                   int.Parse(dic["DDGender"].ToString()) + "==" +
                                   int.Parse(dic["DDJob"].ToString()));
            }
                break;
            case (int)ERankTypeFlag.ERT_TREASURE_HUNT:
            {
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                GameObjectExpand.AFShow(geRenNum_lbl.gameObject);
                List<byte[]> _NameLst = (List<byte[]>) dic["DDSzParam"];
                if (_NameLst.Count > 0)
                {
                    // On this board the second column shows the decoded first entry of DDSzParam
                    // instead of a number. geRenNum_lbl is shown above so this text is visible.
                    geRenNum_lbl.text = Encoding.UTF8.GetString(_NameLst[0]);
                }
                else
                {
                    geRenNum_lbl.text = "";
                }

                // The remaining fields follow the standard player layout, with offset 2 because
                // the second value is shown.
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                ChangePos(2);
            }
                break;
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_SELF:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_LAST:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_HISTORY:
            case (int)ERankTypeFlag.ERT_BATTLE_HISTORY:
            {
                // All five boards share this body with the main value from DDParam.
                GameObjectExpand.AFShow(geRenObj_go);
                GameObjectExpand.AFHide(guojia_go);
                GameObjectExpand.AFHide(bangpai_go);
                gistNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));
                roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
                touXiang_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()),
                    int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()), false);
                level_lbl.text = Global.GetTotalLevelString(
                    StringExpand.AFToInt64(dic["DDLevel"].ToString()));
                GetCountryIcon((int) dic["country"]);
                bangPaiNameGeRen_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
                RankPanelType = 0;
                // The weeknight battle cases hide geRenNum_lbl and clear its text.
                GameObjectExpand.AFHide(geRenNum_lbl.gameObject);
                geRenNum_lbl.text = "";
                ChangePos(0);
            }
                break;
        }

        // Runs for every rank type after the switch, so an empty DDNewGuildName replaces the
        // guild-name text with the Rank_WBP tip, also on guild boards whose case never wrote that
        // label.
        if (dic["DDNewGuildName"].ToString() == null || dic["DDNewGuildName"].ToString() == "")
        {
            bangPaiNameGeRen_lbl.text = Global.GetTip("Rank_WBP");
        }

        // DealWithMySelfNoRank needs the final gistNum_lbl text from the switch, and
        // CrossServerShow goes last so its server label wins.
        DealWithMySelfNoRank();
        CrossServerShow();
    }



    /// <summary>
    /// 处理查看自己排名的情况下这个值有列有0
    /// </summary>
    private void DealWithMySelfNoRank()
    {
        // Replaces the main value with NoRankData_Tip_2 only when DDRoleID parses as a long equal
        // to the main character's roleID and gistNum_lbl reads exactly "0". Rows of other roles,
        // and own rows with any other text, are left as they are.
        long roleId = 0;
        if (dic.ContainsKey("DDRoleID") && long.TryParse(dic["DDRoleID"].ToString(), out roleId)&& roleId == Global.mInterClient.mMainCharacter.roleID && gistNum_lbl.text == "0")
        {
            gistNum_lbl.text = Global.GetTip("NoRankData_Tip_2");
        }
    }

    /// <summary>
    /// Passes x -115 for type 0, -140 for type 1 and -170 for type 2 to AFSetX on geRenObj_go's
    /// transform; any other value leaves it. FreshItem uses 2 when geRenNum_lbl is shown and 0 when
    /// it is hidden.
    /// </summary>
    public void ChangePos(int _type)
    {
        switch (_type)
        {
            case 0:
                TransformExpand.AFSetX(geRenObj_go.transform, -115);
                break;
            case 1:
                TransformExpand.AFSetX(geRenObj_go.transform, -140);
                break;
            case 2:
                TransformExpand.AFSetX(geRenObj_go.transform, -170);
                break;
        }
    }

    public void SetSelect(bool _rank)
    {
        // SetInfo passes whether this row's rank equals panelData.curRank.
        selectspr_spr.gameObject.SetActive(_rank);
    }

    /// <summary>
    /// 获得国家Icon
    /// </summary>
    /// <param name="countryId"></param>
    public void GetCountryIcon(long countryId)
    {
        // The id is cast to int, to UtilCountryType and back to int before the name lookup. Which
        // sprite receives the name depends on the rankType field, not on the argument: player
        // boards fill nationnaliyGeRen_spr via GetCountryIconName1, the two guojia_go boards fill
        // nationality_spr and the guild level boards fill nationalityBangPai_spr via
        // GetCountryIconName. Types not listed change nothing.
        UtilCountryType id = (UtilCountryType) (int) countryId;
        switch (rankType)
        {
            case (int)ERankTypeFlag.ERT_LEVEL:
            case (int)ERankTypeFlag.ERT_POW_POINT:
            case (int)ERankTypeFlag.ERT_REALM:
            case (int)ERankTypeFlag.ERT_ATTACK:
            case (int)ERankTypeFlag.ERT_DEFENCE:
            case (int)ERankTypeFlag.ERT_MULTIPLE:
            case (int)ERankTypeFlag.ERT_POSSUM:
            case (int)ERankTypeFlag.ERT_ADVENTURELEVEL:
            case (int)ERankTypeFlag.ERT_ADVENTURECOUNT:
            case (int)ERankTypeFlag.ERT_GENERAL_ACHIEVEMENT:
            case (int)ERankTypeFlag.ERT_WARRIORS_ACHIEVEMENT:
            case (int)ERankTypeFlag.ERT_SpecialProject:
            case (int)ERankTypeFlag.ERT_SpecialProject_month:
            case (int)ERankTypeFlag.ERT_ATTACK_MONTH:
            case (int)ERankTypeFlag.ERT_ATTACK_YEAR:
            case (int)ERankTypeFlag.ERT_ADVENTURE_STEPS:
            case (int)ERankTypeFlag.ERT_TRUMP:
            case (int)ERankTypeFlag.ERT_TRUMP_MONTH:
            case (int)ERankTypeFlag.ERT_TRUMP_COUNT:
            case (int)ERankTypeFlag.ERT_TRUMP_YEAR:
            case (int)ERankTypeFlag.ERT_WORHIPME_COUNT:
            case (int)ERankTypeFlag.ERT_HONOR:
            case (int)ERankTypeFlag.ERT_HONOR_YESTERDAY:
            case (int)ERankTypeFlag.ERT_HONOR_MONTH:
            case (int)ERankTypeFlag.ERT_HONOR_YEAR:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_AMULET_POINT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_AMULET_POINT_CHANGE:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_YESTERDAY:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENT_POINT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_CHANGE:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_YESTERDAY:
            case (int)ERankTypeFlag.ERT_ACHIEVEMENTCOLLECT_SPECIALPROJECT:
            case (int)ERankTypeFlag.ERT_PKRANK:
            case (int)ERankTypeFlag.ERT_SOUL:
            case (int)ERankTypeFlag.ERT_TREASURE_HUNT:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_SELF:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_LAST:
            case (int)ERankTypeFlag.ERT_WEEKNIGHTBATTLE_SCORE_HISTORY:
            case (int)ERankTypeFlag.ERT_BATTLE_HISTORY:
                nationnaliyGeRen_spr.spriteName = GetCountryIconName1((int) id);
                break;
            case (int)ERankTypeFlag.ERT_GUILD_MEMBERS:
            case (int)ERankTypeFlag.ERT_GUILD_TOTAL_POWER:
                nationality_spr.spriteName = GetCountryIconName((int) id);
                break;
            case (int)ERankTypeFlag.ERT_GUILD_GENERAL_TOTAL_LEVEL:
            case (int)ERankTypeFlag.ERT_GUILD_GENERAL_TOTAL_LEVEL_MONTH:
            case (int)ERankTypeFlag.ERT_GUILD_WARRIORS_TOTAL_LEVEL:
            case (int)ERankTypeFlag.ERT_GUILD_BUILDING:
            case (int)ERankTypeFlag.ERT_ARENA_GUILD_LEVEL:
                nationalityBangPai_spr.spriteName = GetCountryIconName((int) id);
                break;
        }
    }

    private string GetCountryIconName(int countryId = 0)
    {
        // Forwards to Global; the default of 0 applies only when a caller omits the argument,
        // which GetCountryIcon never does.
        return Global.GetCountryIconName(countryId);
    }

    private string GetCountryIconName1(int countryId = 0)
    {
        return Global.GetCountryIconName1(countryId);
    }

    /// <summary>
    /// 阶名
    /// </summary>
    List<string> data_Name = new List<string>();

    /// <summary>
    /// 获取修士境界信息
    /// </summary>
    /// <param name="_key"></param>
    /// <returns></returns>
    private List<string> RealmName(long _key)
    {
        // Reuses the data_Name list: it is cleared and refilled on each call and the same instance
        // is returned, so a caller that keeps the result sees it change on the next call. The key
        // is cast to int for the realm table lookup; a missing row returns the empty list.
        data_Name.Clear();
        realmDB db = JsonDB.Get_realmDB((int) _key);
        if (db != null)
        {
            // Entry order is level, small name, big name; the ERT_REALM case reads them by index
            // in that order.
            data_Name.Add(db._small_realm_level.ToString());
            data_Name.Add(db._small_realm_name);
            data_Name.Add(db._big_realm_name);
        }

        return data_Name;
    }

    /// <summary>
    /// 修士评价显示
    /// </summary>
    /// <param name="_lv"></param>
    /// <returns></returns>
    private string GetGuanZhi(int _type, int _lv)
    {
        // The table key is type times 1000 plus level, so type 2 and level 15 give 2015. A missing
        // row returns null, which the caller assigns to gistNum_lbl as it is.
        achieve_amuletDB db = JsonDB.Get_achieve_amuletDB(_type * 1000 + _lv);
        if (db != null)
        {
            return db._name;
        }

        return null;
    }

    private void OnBecameVisible()
    {
    }
    #endregion

    public void PlaySound()
    {
        // Only forwards to Global.OpenCloseSound.
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 跳转到玩家信息面板
    /// </summary>
    public void ClickItem()
    {
        // When canIsClick is true, sends NewRanking3DItemData_ClickItem with this item as the
        // payload, so a listener can read its dic, rank and rankType; with clicking turned off
        // through SetInfo it does nothing.
        if (canIsClick)
        {
            MsgDispatch.SendMsg("NewRanking3DItemData_ClickItem", this);
        }
    }
}
