/*
 * Shows the domain war settlement result passed to Init, then closes itself after a 30-second
 * countdown or when the exit button is clicked. Init casts the parameter to S_C_SettlementPanel.
 * SetData then fills the result text and textures from nSuccFlag, the player's level, icon, points
 * and ranks, hides the battle panel's ControlShow, starts CountTime, and calls SetAward to build
 * the award items from config row 1. Both closing paths go through Close(true), which calls Fly
 * before asking UIManager to close "battlefieldreport".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
///   战报界面
/// </summary>
public class BattleFieldReportView : CustomBehavior
{
    public UITexture shenli_tex;

    public UITexture zhanbai_tex;

    public UIScrollView award_sv;

    public Transform award_tf;

    public UILabel battleResult_lbl;

    public UILabel tips_lbl;

    public UILabel rankNum_lbl;

    public UILabel mrankNum_lbl;

    public UILabel mJiFenNum_lbl;

    public UILabel roleLevel_lbl;

    public UISprite roleHeadIcon_spr;

    public GameObject tuiChuBtn_go;

    public GameObject zhanbaiTet_tex;

    public GameObject shenliTex_tex;

    public UILabel timerNum_lbl;

    /// <summary>
    /// Seconds left on the countdown. SetData sets it to 30 and CountTime lowers it by one each
    /// second.
    /// </summary>
    private int time;

    public int JifenNum;

    public int RankNum;

    public int mRank;

    /// <summary>
    /// Award item views kept between fills: award i reuses entry i, and new views are created only
    /// past the current count.
    /// </summary>
    private List<PubItemView> itemList = new List<PubItemView>();

    private GuildDomainWar.S_C_SettlementPanel panelData;

    private Coroutine timeCoroutine;

    private void Awake()
    {
        // onClick is assigned rather than added, so the handler is bound once however often Init
        // runs.
        AddUIListeners();
    }

    public override void Init(object param)
    {
        // A null param leaves the view unchanged. SetData and SetAward read panelData fields
        // directly, so param must be an S_C_SettlementPanel.
        if (param != null)
        {
            panelData = param as GuildDomainWar.S_C_SettlementPanel;
            SetData();
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(tuiChuBtn_go).onClick = TuiChuBtnClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void SetData()
    {
        mapinfoDB _mapinfo = JsonDB.Get_mapinfoDB(panelData.sDomainId);
        // An nSuccFlag of 1 picks the win tip and shows shenliTex_tex; any other value picks the
        // loss tip and shows zhanbaiTet_tex. With no map config row for sDomainId, neither the
        // text nor the textures change.
        if (panelData.nSuccFlag == 1)
        {
            if (_mapinfo != null)
            {
                battleResult_lbl.text = Global.GetTip("LingDiZhan_1", _mapinfo._mapname, StringHelper.GetShortName(panelData.sEnemyGuildName));
                this.zhanbaiTet_tex.AFHide();
                this.shenliTex_tex.AFShow();
            }
        }
        else if (_mapinfo != null)
        {
            battleResult_lbl.text = Global.GetTip("LingDiZhan_2", _mapinfo._mapname, StringHelper.GetShortName(panelData.sEnemyGuildName));
            this.zhanbaiTet_tex.AFShow();
            this.shenliTex_tex.AFHide();
        }

        roleLevel_lbl.text = Global.mInterClient.mMainCharacter.mLevel.ToString();
        roleHeadIcon_spr.spriteName = Global.GetSelfHeadIconName();
        roleHeadIcon_spr.MakePixelPerfect();
        mJiFenNum_lbl.text = panelData.nPoint.ToString();
        mrankNum_lbl.text = panelData.nMyGuildRank.ToString();
        rankNum_lbl.text = panelData.nRank.ToString();
        // Hides the in-battle panel's ControlShow under the report; this only runs when a
        // FactionBattlePanelView exists and its ControlShow is active.
        if (FindObjectOfType<FactionBattlePanelView>() != null && FindObjectOfType<FactionBattlePanelView>().ControlShow.activeSelf)
        {
            FindObjectOfType<FactionBattlePanelView>().ControlShow.SetActive(false);
        }

        time = 30;
        if (time > 0)
        {
            timeCoroutine = StartCoroutine(CountTime());
        }

        SetAward();
    }

    private void SetAward()
    {
        var _db = JsonDB.Get_GuildDomainWarPublicCfgDB(1);

        var awardInfo = new List<CommonAwardInfo>();
        // A win against an empty enemy guild name leaves awardInfo empty, so no award items are
        // shown.
        if (panelData.nSuccFlag == 1)
        {
            if (!string.IsNullOrEmpty(panelData.sEnemyGuildName))
            {
                awardInfo = Global.ParseAwardMsg(_db._win_awards);
            }
        }
        else
        {
            awardInfo = Global.ParseAwardMsg(_db._failed_awards);
        }

        if (awardInfo.Count > 0)
        {
            for (int i = 0; i < awardInfo.Count; i++)
            {
                var _i = new UtilItemParam();
                _i.mParent = award_tf;
                _i.mTypeID = awardInfo[i].typeId;
                _i.mZipNum = awardInfo[i].num;
                PubItemView ii;
                // Reuses a pooled view and re-creates it with the new award; a view is created and
                // pooled only when the pool is too short.
                if (i < itemList.Count)
                {
                    ii = itemList[i];
                    ii.gameObject.AFShow();
                    ii.Create(_i);
                }
                else
                {
                    ii = Global.uiMsgReceive.CreatPubItem(_i);
                    itemList.Add(ii);
                }

                // Repositions after each item, so the grid layout stays current while items are
                // added.
                award_tf.GetComponent<UIGrid>().Reposition();
            }
        }
    }

    /// <summary>
    /// Trace with time = 30: the label shows 30, the coroutine waits 1 s, and time becomes 29.
    /// After 1 is shown and the wait ends, time becomes 0 and Close(true) ends the view after about
    /// 30 seconds.
    /// </summary>
    private IEnumerator CountTime()
    {
        while (true)
        {
            timerNum_lbl.text = Global.GetTip("U_L_P_D_11772", this.time);
            yield return new WaitForSeconds(1);
            time--;
            if (this.time < 1)
            {
                this.Close(true);
                yield break;
            }
        }
    }

    public void TuiChuBtnClick(GameObject go)
    {
        // The exit button takes the same Fly-then-close path as the timeout.
        this.PlaySound();
        this.Close(true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// This parameterless overload only closes the UI and skips Fly.
    /// </summary>
    public void Close()
    {
        UIManager.GetInstance().Close("battlefieldreport");
    }

    private void Fly()
    {
        try
        {
            // When the current map id is "ghcj" there is no Fly. Any exception from the map lookup
            // or Fly is swallowed, so closing still goes ahead.
            if (!Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
            {
                Global.mInterClient.Fly("any", 0, 0, 1);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// C# overload resolution binds Close() below to the public parameterless method, so this call
    /// does not recurse. sendmsg true calls Fly first.
    /// </summary>
    void Close(bool sendmsg = false)
    {
        if (sendmsg)
        {
            Fly();
        }

        Close();
    }
}
