/*
 * Builds the end-of-battle result panel for one of three battle kinds, picked by the exact runtime
 * type of the object given to Init: a nation war result, a camp war display or an escort kill
 * ranking. Init stores that object in its own field, fills the left and right role lists, nation
 * icons, side sprites and kill totals, and then calls SetTime, SetTilte, SetKillCount and
 * CreateMyItem. Each of those four checks the nation war field first, then camp war, then escort.
 * A camp war result also lists rewards and starts a 30-second countdown that ends in ExitClick.
 * The other two kinds close through the mask click instead.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Country;

public class WarEndPanelView : CustomBehavior
{
    public GameObject warEndRoleItem_pref;

    /// <summary>
    /// Init sets at most one of these three result fields per call, and later methods pick their
    /// branch by which one is non-null.
    /// </summary>
    private s_c_country_war_end_panel Info;
	private  CampWar.S_C_EndDisplay campWarInfo;
    private EscortPrincess.S_C_KillEnemyRank princessResultInfo;
    /// <summary>
    /// Local player's nation-war entry, found by CreateItem while it scans both side lists.
    /// </summary>
    private Country.RoleInfo mInfo;
    private CampWar.RankPlayerNode myCampWarInfo;
    private EscortPrincess.RankStu princessMyRankInfo;
    /// <summary>
    /// Zero-based list index in a nation war, but the server's rank in a camp war (CreateMyItem
    /// subtracts 1 there).
    /// </summary>
    private int mMyRank = 0;
    /// <summary>
    /// Kill totals for the left side (attacker, declarer or offensive side) and the right side.
    /// </summary>
    private int lkillNum;
    private int rKillNum;
    private Coroutine countTimeCor;

    public GameObject closeTips_go;
    public UILabel countTime_lbl;
    public GameObject exit_go;

    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public UITexture title_tex;
    public UILabel time_lbl;
    public Transform myRank_tf;
    public UISprite rState_spr;
    public UISprite rNation_spr;
    public UILabel rKillNum_lbl;
    public UILabel downTip_lbl;
    public UISprite lState_spr;
    public UISprite lNation_spr;
    public UILabel lKillNum_lbl;
    public GameObject mask_go;
    public UIScrollView lItem_sv;
    public Transform lItem_tf;
    public UIScrollView rItem_sv;
    public Transform rItem_tf;

    private void SetTilte()
    {
        string result = "";
        if (Info != null)
        {
            if (Info.winCid == Global.mInterClient.mMainCharacter.mNation)
            {
                result = "img_shengli";
            }
            else
            {
                result = "img_shibai";
            }
        }
        else if (campWarInfo != null)
        {
            // A winner id of 0 means a draw, and a win by the player's ally counts as a victory
            // for the title, although Init picks a separate ally reward.
            if (campWarInfo.nWinCountry == 0)
            {
                result = "img_pingju";
            }
            else if (campWarInfo.nWinCountry == Global.mInterClient.mMainCharacter.mNation || campWarInfo.nWinCountry == Global.mInterClient.mMainCharacter.mAllyNation)
            {
                result = "img_shengli";
            }
            else
            {
                result = "img_shibai";
            }
        }
        else if (princessResultInfo != null)
        {
            if (princessResultInfo.nWinCountry == Global.mInterClient.mMainCharacter.mNation)
            {
                result = "img_shengli";
            }
            else
            {
                result = "img_shibai";
            }
        }

        UITextureParam param = new UITextureParam(title_tex.gameObject);
        param.texturePath = AssetsManager.data_CommonTexPath + result;
        param.texture = title_tex;
        param.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    /// <summary>
    /// Each battle kind keeps its duration in a differently named field, and all three are
    /// formatted the same way. The label is left untouched when no result field is set.
    /// </summary>
    private void SetTime()
    {
        if (Info != null)
        {
            time_lbl.text = StringHelper.BuildString(Global.GetTip("USETIME"), TimeFormatHelper.Second2Display(Info.useTime, true, true, true));
        }
        else if (campWarInfo != null)
        {
            time_lbl.text = StringHelper.BuildString(Global.GetTip("USETIME"), TimeFormatHelper.Second2Display(campWarInfo.nCostTime, true, true, true));
        }
        else if (princessResultInfo != null)
        {
            time_lbl.text = StringHelper.BuildString(Global.GetTip("USETIME"), TimeFormatHelper.Second2Display(princessResultInfo.nUseTime, true, true, true));
        }
    }

    private void OnClickClose()
    {
        // After closing, calls Send_WarOpneInfo on the NationSystemPanelViewData model.
        UIManager.GetInstance().Close("warendpanel");
		ModelManager.Instance.Get<DataLibrary.NationSystemPanelViewData>().Send_WarOpneInfo();
    }

    /// <summary>
    /// Only the first 20 entries get a row widget, but every entry adds to the returned kill total
    /// and is checked against the player. For example, with 25 entries and the player at index 22,
    /// no row is drawn for them, yet mInfo and mMyRank = 22 are set, so CreateMyItem still shows
    /// them.
    /// </summary>
    private int CreateItem(List<RoleInfo> list, Transform parent)
    {
        int totalKill = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (i < 20)
            {
                Global.AddWidget<warEndRoleItemView>(parent, warEndRoleItem_pref).SetInfo(list[i], i);
            }

            // The search stops after the first match, so once the player is found in the attacker
            // list the defender list is not searched.
            if (mInfo == null)
            {
                if (Global.mInterClient.mMainCharacter.roleID == (long)list[i].roleId)
                {
                    mInfo = list[i];
                    mMyRank = i;
                }
            }

            totalKill += list[i].killNum;
        }
        // Reposition lays out the newly added rows in the grid.
        parent.GetComponent<UIGrid>().Reposition();
        return totalKill;
    }

    /// <summary>
    /// Applies the same 20-row cap as CreateItem, but sums no kills and searches for no player,
    /// because the camp war message already carries nTotalKillNum and selfRank.
    /// </summary>
    private void CreateCampWarPlayerItem(List<CampWar.RankPlayerNode> list, Transform parent)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (i < 20)
            {
                Global.AddWidget<warEndRoleItemView>(parent, warEndRoleItem_pref).SetCampWarInfo(list[i], i);
            }
        }
        parent.GetComponent<UIGrid>().Reposition();
    }

    private void CreatePrincessRankItem(List<EscortPrincess.RankStu> list, Transform parent, int myRank)
    {
        // Sorts the caller's list in place by ascending nRank. Unlike the other builders, a row is
        // added for every entry, with no cap.
        list.Sort((EscortPrincess.RankStu left, EscortPrincess.RankStu right) => left.nRank.CompareTo(right.nRank));
        for (int i = 0; i < list.Count; i++)
        {
            Global.AddWidget<warEndRoleItemView>(parent, warEndRoleItem_pref).SetPrincessInfo(list[i]);

            // Init passes 0 as myRank for the side the player is not on.
            if (princessMyRankInfo == null)
            {
                if (myRank == list[i].nRank)
                    princessMyRankInfo = list[i];
            }
        }

        parent.GetComponent<UIGrid>().Reposition();
    }

    void SetIcon(int id, UISprite icon)
    {
        icon.spriteName = Global.SetCardNationIcon(id);
    }

    void SetKillCount()
    {
        // The slash is passed first for the left label and last for the right one, so it sits
        // between the two counts.
        lKillNum_lbl.text = StringHelper.BuildString("/", Global.GetTip("N_K_N", lkillNum));
        rKillNum_lbl.text = StringHelper.BuildString(Global.GetTip("N_K_N", rKillNum), "/");
    }

    /// <summary>
    /// Fills the separate myRank_tf slot with the player's own row. Any case without mInfo or
    /// myCampWarInfo falls through to the escort call.
    /// </summary>
    void CreateMyItem()
    {
        warEndRoleItemView view = Global.AddWidget<warEndRoleItemView>(myRank_tf, warEndRoleItem_pref);
        if (mInfo != null)
        {
            view.SetInfo(mInfo, mMyRank);
        }
        else if (myCampWarInfo != null)
        {
            // Converts the server rank to the zero-based index that CreateCampWarPlayerItem passes
            // for list rows, so a rank of 3 becomes 2.
            view.SetCampWarInfo(myCampWarInfo, mMyRank - 1);
        }
        else
        {
            view.SetPrincessInfo(princessMyRankInfo);
        }
    }

    /// <summary>
    /// Dispatch uses GetType equality, so only the exact message types match. A null param does
    /// nothing, while an unmatched type still runs the four setup calls with no result field set.
    /// </summary>
    public override void Init(System.Object param)
    {
        if (param != null)
        {
            if (param.GetType() == typeof(s_c_country_war_end_panel))
            {
                Info = param as s_c_country_war_end_panel;

                // The attacker list goes left and the defender list right. The return values
                // become the kill totals.
                lkillNum = CreateItem(Info.atkCountryRank, lItem_tf);
                rKillNum = CreateItem(Info.defCountryRank, rItem_tf);

                SetIcon(Info.atkCid, lNation_spr);
                SetIcon(Info.defCid, rNation_spr);
                downTip_lbl.text = Global.GetTip("P&W_E_P&2");

                // The side sprites follow the player's role: when the player's nation attacked,
                // left gets the bficon sprite and right the dficon one.
                if (Global.mInterClient.mMainCharacter.mNation == Info.atkCid)
                {
                    lState_spr.spriteName = "img_gzjs_bficon";
                    rState_spr.spriteName = "img_gzjs_dficon";
                }
                else
                {
                    rState_spr.spriteName = "img_gzjs_bficon";
                    lState_spr.spriteName = "img_gzjs_dficon";
                }

                // Nation war and escort results show the close tips and hide the exit button,
                // leaving the mask click as the way out.
                GameObjectExpand.AFShow(closeTips_go);
                GameObjectExpand.AFHide(exit_go);
            }
            else if (param.GetType() == typeof(CampWar.S_C_EndDisplay))
            {
                GameObjectExpand.AFHide(closeTips_go);
                GameObjectExpand.AFShow(exit_go);
                campWarInfo = param as CampWar.S_C_EndDisplay;
                mMyRank = campWarInfo.selfRank.nRank;

                myCampWarInfo = campWarInfo.selfRank;

                // The declaring country's entry goes left and every other entry goes right. With
                // more than two entries, each later one overwrites rKillNum and the right icon and
                // adds its rows to the same right grid.
                for (int i = 0; i < campWarInfo.rankList.Count; i++)
                {
                    if (campWarInfo.rankList[i].nCountryId == campWarInfo.nDeclareCountryId)
                    {
                        lkillNum = campWarInfo.rankList[i].nTotalKillNum;
                        CreateCampWarPlayerItem(campWarInfo.rankList[i].plyList, lItem_tf);
                        SetIcon(campWarInfo.rankList[i].nCountryId, lNation_spr);
			
                    }
                    else
                    {
                        rKillNum = campWarInfo.rankList[i].nTotalKillNum;
                        CreateCampWarPlayerItem(campWarInfo.rankList[i].plyList, rItem_tf);
                        SetIcon(campWarInfo.rankList[i].nCountryId, rNation_spr);
                    }
                }

                downTip_lbl.text = Global.GetTip("P&W_E_P&2");

                if (Global.mInterClient.mMainCharacter.mNation == campWarInfo.nDeclareCountryId)
                {
                    lState_spr.spriteName = "img_gzjs_bficon";
                    rState_spr.spriteName = "img_gzjs_dficon";
                }
                else
                {
                    rState_spr.spriteName = "img_gzjs_bficon";
                    lState_spr.spriteName = "img_gzjs_dficon";
                }

                // Reads config row 1; if it is missing, no rewards are listed.
                CampWarPublicCfgDB publicCfg = JsonDB.Get_CampWarPublicCfgDB(1);
                if (publicCfg != null)
                {
                    int awardMsgId = 0;
                    // Chooses among four reward messages: draw, own nation won, ally won, or loss.
                    if (campWarInfo.nWinCountry == 0)
                    {
                        awardMsgId = publicCfg._campWar_dogfall_show;
                    }
                    else if (campWarInfo.nWinCountry == Global.mInterClient.mMainCharacter.mNation)
                    {
                        awardMsgId = publicCfg._campWar_win_show;
                    }
                    else if (campWarInfo.nWinCountry == Global.mInterClient.mMainCharacter.mAllyNation)
                    {
                        awardMsgId = publicCfg._campWar_ally_show;
                    }
                    else
                    {
                        awardMsgId = publicCfg._campWar_fail_show;
                    }

                    List<CommonAwardInfo> list = Global.ParseAwardMsg(awardMsgId);

                    for (int i = 0; i < list.Count; i++)
                    {
                        UtilItemParam param1 = new UtilItemParam();
                        param1.mParent = reward_grid.transform;
                        param1.mTypeID = list[i].typeId;
                        param1.mZipNum = list[i].num;
                        param1.mAlwaysShowNum = true;
                        Global.uiMsgReceive.CreatPubItem(param1);

                        // The grid is repositioned after each created item, and the scroll view is
                        // reset once after the loop.
                        reward_grid.Reposition();
                    }

                    reward_sv.ResetPosition();
                }

                // Camp war results close only through the exit button or this countdown; the
                // handle is kept so OnDestroy can stop it.
                countTimeCor = StartCoroutine(CountTime());                
            }
            else if (param.GetType() == typeof(EscortPrincess.S_C_KillEnemyRank))
            {
                GameObjectExpand.AFShow(closeTips_go);
                GameObjectExpand.AFHide(exit_go);
                princessResultInfo = param as EscortPrincess.S_C_KillEnemyRank;
                // Only the player's own side is searched for nMyRank; the other side receives 0.
                var isOffensive = princessResultInfo.offensiveInfo.nCountryId == Global.mInterClient.mMainCharacter.mNation;
                CreatePrincessRankItem(princessResultInfo.offensiveInfo.list, lItem_tf, isOffensive ? princessResultInfo.nMyRank : 0);
                CreatePrincessRankItem(princessResultInfo.defenderInfo.list, rItem_tf, isOffensive ? 0 : princessResultInfo.nMyRank);
                lkillNum = princessResultInfo.offensiveInfo.nTotalKillNum;
                rKillNum = princessResultInfo.defenderInfo.nTotalKillNum;

                SetIcon(princessResultInfo.offensiveInfo.nCountryId, lNation_spr);
                SetIcon(princessResultInfo.defenderInfo.nCountryId, rNation_spr);
                downTip_lbl.text = Global.GetTip("P&W_E_P&4");

                // In the escort branch the sprites follow the winner rather than the attacker:
                // left gets bficon when the player's nation won.
                if (Global.mInterClient.mMainCharacter.mNation == princessResultInfo.nWinCountry)
                {
                    lState_spr.spriteName = "img_gzjs_bficon";
                    rState_spr.spriteName = "img_gzjs_dficon";
                }
                else
                {
                    rState_spr.spriteName = "img_gzjs_bficon";
                    lState_spr.spriteName = "img_gzjs_dficon";
                }
            }

            SetTime();
            SetTilte();
            SetKillCount();
            CreateMyItem();
        }
    }

    /// <summary>
    /// Hooks the mask and exit clicks once, when the component wakes.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(exit_go).onClick = ExitClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Start()
    {

    }

    /// <summary>
    /// Stops the countdown so it cannot call ExitClick after the panel is destroyed.
    /// </summary>
    void OnDestroy()
    {
        if (countTimeCor != null)
            StopCoroutine(countTimeCor);
    }

    IEnumerator CountTime()
    {
        // Waits one frame, then shows 30, 29 … 1, one value per second, and after the value 1 has
        // been shown for its second calls ExitClick.
        yield return null;
        int time = 30;
        while (time > 0)
        {
            countTime_lbl.text = StringHelper.BuildString("[D32F1D]", time, "[F1F0D6]", Global.GetTip("P&G_I_E&1"));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
        ExitClick(null);
    }

    /// <summary>
    /// Ignores its argument, so the countdown can pass null. Clears the auto-path and cross-auto
    /// state, stops the player target's movement, and then calls Fly with fixed arguments.
    /// </summary>
    public void ExitClick(GameObject go)
    {
        DisplayMap.mContinuFindRoud = "";
        DisplayMap.lastEnermyCountryLoadData.Reset();
        DisplayMap.mIsCrossAuto = false;
        DisplayMap.mTarget.StopMove();
        Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
    }

    public void MaskClick(GameObject go)
    {
        // Clicking the mask only closes the panel after an escort battle or a nation war;
        // faction-war results ignore the mask.
        if (princessResultInfo != null || Info != null)
        {
            OnClickClose();
            PlaySound();
        }
    }

    /// <summary>
    /// Plays the shared open/close sound after a mask close.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
