/*
 * Drives an activity leaderboard panel. Init reads the activity id and ranking kind from its
 * parameter and sends a rank request for that activity. The reply comes back through MsgDispatch
 * under ActRankPanelData_RankActivityData and is handled by OnGetChartInfoNew. That handler fills
 * in the local player's own row, converts each entry into the dictionary layout ActRanktiaoData
 * reads, and hands the list to MakeDetailItems, which lays out rows in the grid. Listeners are
 * added in Awake and removed in OnDestroy, so replies are only handled while the panel exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
///   排行榜界面
/// </summary>
public class ActRankPanelData : CustomBehavior
{
    public UISprite country_spr;
    public UILabel mLv_lbl;
    public GameObject close_go;
    public UILabel mName_lbl;
    public UILabel mNum_lbl;
    public GameObject mask_go;
    public Transform bgParent_tf;
    public UILabel name_lbl;
    public UILabel fightingname_lbl;
    public UIGrid grid_grid;
    public UISprite sprite_headIconBg_spr;
    public UISprite sprite_headIcon_spr;
    public UILabel label_myRank_lbl;
    public GameObject ActRanktiao;
    private Dictionary<int, Transform> ranktiaoDic = new Dictionary<int, Transform>();
    /// <summary>
    /// Rows created so far, in grid order. MakeDetailItems reuses entry i for rank i+1 and appends
    /// a new row only when a reply is longer than this list.
    /// </summary>
    private List<ActRanktiaoData> cacheDetailItems = new List<ActRanktiaoData>();
    private int nowPage;
    private int rankType;
    /// <summary>
    /// Kind of ranking from the Init parameter. Start uses it to pick the column title, and
    /// OnGetChartInfoNew copies it into rankType when data arrives.
    /// </summary>
    private int rankType_param;
    /// <summary>
    /// Stays 0 when the Init parameter has no underscore.
    /// </summary>
    private int nActType; // 用于活动排行榜的活动ID

    /// <summary>
    /// Message key that rank replies are dispatched under; OnGetChartInfoNew subscribes to it.
    /// </summary>
    public const string ActRankPanelData_RankActivityData = "ActRankPanelData_RankActivityData";

    public void CloseClick(GameObject go)
    {
        CloseRankPanel();
        PlaySound();
    }

    public void MaskClick(GameObject go)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    // Use this for initialization
    private void Awake()
    {
        AddListeners();
    }

    public override void Init(object param)
    {
        // The parameter is either a bare number or "activity_kind". For "3", rankType_param is 3
        // and nActType stays 0. For "5_100", the split below overwrites the values, giving
        // nActType 5 and rankType_param 100.
        rankType_param = AFUtil.ParseInt(param.ToString(), 0);
        string[] actList = param.ToString().Split('_');
        if(actList.Length >= 2)
        {
            rankType_param = AFUtil.ParseInt(actList[1], 0);
            nActType = AFUtil.ParseInt(actList[0], 0);
        }

        // The request carries nActType, and OnGetChartInfoNew later drops any reply whose nActType
        // differs.
        GameActivity2.C_S_RankActivityData C_S_RankActivityData_1 = new GameActivity2.C_S_RankActivityData();
        C_S_RankActivityData_1.nActType = nActType;

        Global.SendLuaMsg("GameActivity", (int)GameActivity2.TALK_ID.GameActivity_C_Get_RankActivityData, C_S_RankActivityData_1);
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void Start()
    {
        // Sets the value column title from the ranking kind. The Guzhan kinds and any kind not
        // listed leave the label unchanged.
        switch (rankType_param)
        {
            case (int)RankType.Level:
                fightingname_lbl.text = Global.GetTip("R_DD_4");
                break;
            case (int)RankType.SchoolerLv:
                fightingname_lbl.text = Global.GetTip("p_10189");
                break;
            case (int)RankType.ExpLv:
                fightingname_lbl.text = Global.GetTip("p_10190");
                break;
            case (int)RankType.VipLv:
                fightingname_lbl.text = Global.GetTip("STAR_T");
                break;
            case (int)RankType.ArenaRank:
                fightingname_lbl.text = Global.GetTip("PaiHang_33");
                break;
            case (int)RankType.Camp:
                fightingname_lbl.text = Global.GetTip("ActRankTitleName_1");
                break;
            case (int)RankType.PetBang:
                fightingname_lbl.text = Global.GetTip("p_10192");
                break;
            case (int)RankType.GuzhanRank:
            case (int)RankType.GuzhanJifen:
                break;
            default:
                break;
        }
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ActRanktiao_Click", Clickthis);
        MsgDispatch.AddListener(ActRankPanelData_RankActivityData, OnGetChartInfoNew);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ActRanktiao_Click", Clickthis);
        MsgDispatch.RemoveListener(ActRankPanelData_RankActivityData, OnGetChartInfoNew);
    }

    private void OnGetChartInfo(object param)
    {
        // Returns early for data of another chart type or an empty list. Page and type are read
        // from the first entry only.
        if (rankType_param != Global.mInterClient.mChartType)
        {
            return;
        }
        var guildList = param as List<Dictionary<object, object>>;
        if (guildList.Count == 0)
        {
            return;
        }

        nowPage = (int)guildList[0]["DDpage"];

        sprite_headIconBg_spr.spriteName = Global.GetSelfHeadIconBgName();
        sprite_headIcon_spr.spriteName = Global.GetSelfHeadIconName(false);

        rankType = (int)guildList[0]["DDType"];

        if (Global.mInterClient.mChartMyRank == 0)
            label_myRank_lbl.text = Global.GetTip("F_Z_S_P_3");
        else
        {
            label_myRank_lbl.text = Global.GetTip("A_P_L_10563", Global.mInterClient.mChartMyRank);
        }

        mName_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
        mLv_lbl.text = Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel, true, false, false);
        mNum_lbl.text = Global.mInterClient.mChartMyParam.ToString();

        country_spr.spriteName = Global.GetCountryIconName1(Global.mInterClient.mMainCharacter.mNation);

        MakeDetailItems(guildList);
    }

    // GameActivity2.S_C_RankActivityData
    private void OnGetChartInfoNew(object param)
    {
        // Reply handler for the request sent in Init. A null reply changes nothing.
        if (param != null)
        {
            var _param = param as GameActivity2.S_C_RankActivityData;

            // Replies meant for other activities are skipped. A panel opened for activity 5
            // ignores a reply for activity 7.
            if(nActType != _param.nActType)
            {
                return;
            }
            sprite_headIconBg_spr.spriteName = Global.GetSelfHeadIconBgName();
            sprite_headIcon_spr.spriteName = Global.GetSelfHeadIconName(false);

            rankType = rankType_param;
            
            var nMyRank = 0;
            var nMyValue = "0";
            // Finds the local player's entry by comparing role ids as strings. If the player is
            // not in the list, the rank stays 0 and the value stays "0".
            for (var i = 0; i < _param.rankList.Count; i++)
            {
                if (_param.rankList[i].sRoleId == Global.mInterClient.mMainCharacter.roleID.ToString())
                {
                    nMyRank = _param.rankList[i].iRank;
                    nMyValue = _param.rankList[i].param;
                    break;
                }
            }

            if (nMyRank == 0)
                label_myRank_lbl.text = Global.GetTip("F_Z_S_P_3");
            else
            {
                label_myRank_lbl.text = Global.GetTip("A_P_L_10563", nMyRank);
            }

            mName_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
            mLv_lbl.text = Global.GetTotalLevelString(Global.mInterClient.mMainCharacter.mLevel, true, false, false);
            mNum_lbl.text = nMyValue;

            // A value of "0" is replaced by a tip text. Otherwise, when rankType_param is 100, the
            // value is parsed as a 64-bit number and shown as a level string.
            if(nMyValue == "0")
            {
                mNum_lbl.text = Global.GetTip("P_A_I_D_11543");
            }
            else
            {
                if (rankType_param == 100)
                {
                    mNum_lbl.text = Global.GetTotalLevelString(AFUtil.ParseInt64(nMyValue, 0L), true, false, false);
                }
            }

            country_spr.spriteName = Global.GetCountryIconName1(Global.mInterClient.mMainCharacter.mNation);

            // Rebuilds each entry under the keys ActRanktiaoData reads. DDHeadId is always 0.
            // DDParam and DDRoleID are parsed to long with 0 as the fallback; DDRoleID has to be a
            // boxed long because the row casts it that way.
            var rankList = new List<Dictionary<object, object>>();
            for (var i = 0; i < _param.rankList.Count; i++)
            {
                var v = _param.rankList[i];
                var temp = new Dictionary<object, object>();
                
                temp.Add("DDheadBgId", v.nHeadBackground);
                temp.Add("DDHeadId", 0);
                temp.Add("DDName", v.sName);
                temp.Add("DDLevel", v.nLevel);
                temp.Add("country", v.nCountry);
                temp.Add("DDParam", AFUtil.ParseInt64(v.param, 0L));
                temp.Add("DDJob", v.nJob);
                temp.Add("DDGender", v.nGender);
                temp.Add("DDRoleID", AFUtil.ParseInt64(v.sRoleId, 0L));

                rankList.Add(temp);
            }

            MakeDetailItems(rankList);
        }
    }

    /// <summary>
    /// Rank numbers come from list position (i+1), not from iRank, so the list must arrive already
    /// sorted.
    /// </summary>
    private void MakeDetailItems(List<Dictionary<object, object>> dicList)
    {
        for (var i = 0; i < dicList.Count; i++)
        {
            var detailDic = dicList[i];
            ActRanktiaoData script;
            if (i < cacheDetailItems.Count)
            {
                script = cacheDetailItems[i];
                script.SetInfo(this.rankType, i + 1, detailDic);

                // A cached row may have been hidden, so it is shown again.
                if (!script.gameObject.activeSelf)
                    script.gameObject.AFShow();
            }
            else
            {
                // New rows are built from the ActRanktiao prefab under the grid and kept for later
                // replies.
                script = Global.AddWidget<ActRanktiaoData>(grid_grid.transform, ActRanktiao);
                script.SetInfo(this.rankType, i + 1, detailDic);
                cacheDetailItems.Add(script);
            }
        }
        // Reposition runs once after all rows are set, so the grid lays out the final set.
        grid_grid.Reposition();
    }

    private void Clickthis(object param)
    {
        // Receives the rank sent by ActRanktiaoData.Select_tiao; the payload must be an int.
        var id = (int)param;
    }

    private void CloseRankPanel()
    {
        // Closes the panel by its registered name "actrankpanel".
        UIManager.GetInstance().Close("actrankpanel");
    }
}
