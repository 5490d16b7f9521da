/*
 * Fills one row of a damage ranking with the rank, a shortened name, the damage and the damage
 * share. The data comes either from a result node or, when called with no argument, from the main
 * character, using tip texts.
 */
using UnityEngine;

using System;
using AllaNor;
using XLua;

public class tumoRankItemView : MonoBehaviour
{
    #region Delegate
    #endregion

    public UILabel atkRatio_lbl;
    public UILabel atk_lbl;
    public UILabel name_lbl;
    public UILabel rank_lbl;

    public void SetInfo(FuBenDisplayInfo.KillDevilEndPanelNode node)
    {
        atk_lbl.text = node.nDmg.ToString();
        // The share is stored in hundredths of a percent, and "0.0#" keeps one or two decimals, so
        // 1250 gives "12.5%" and 1200 gives "12.0%".
        atkRatio_lbl.text = StringHelper.BuildString((node.nDmgPer/ 100f).ToString("0.0#"), "%");
        name_lbl.text = StringHelper.GetShortName(node.sName);
        rank_lbl.text = node.nRank.ToString();
    }
    public void SetInfo()
    {
        atk_lbl.text = Global.GetTip("Rank3DPanel_selfRankTips");
        // The share is fixed at zero and shown as "0.0%".
        atkRatio_lbl.text = StringHelper.BuildString((0f).ToString("0.0#"), "%");
        name_lbl.text = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
        rank_lbl.text = Global.GetTip("F_A_P_L_10957");
    }
    void AddUIListeners()
    {
    }

    #region Sys

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    #endregion

    #region Interface_LifeCircle

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
