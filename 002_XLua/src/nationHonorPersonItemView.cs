/*
 * Renders one row of the personal honor ranking from a loosely typed dictionary: a shortened name,
 * a rank badge or number, the nation name from the country table, a score and two sub-values.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;

public class nationHonorPersonItemView : MonoBehaviour {

    public UISprite bg_spr;
    public UISprite rank_spr;
    public UILabel rank_lbl;
    public UILabel num_lbl;
    public UILabel maxAttackNum_lbl;
    public UILabel feat_lbl;
    public UILabel nation_lbl;
    public UISprite icon_spr;
    public UILabel name_lbl;
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="rank"></param>
    /// <param name="dic"></param>
    public void SetInfo(int rank,Dictionary<object,object> dic)
    {
        icon_spr.gameObject.AFHide();
        // Each key read here (DDName, country, SubParamRank, DDParam) must be present, or the
        // dictionary indexer throws.
        name_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString());
        if (rank <= 3)
        {
            rank_spr.spriteName = UI.Ranking3DUtil.GetQiSprite(rank);
            rank_lbl.text = "";
        }
        else
        {
            rank_lbl.text = rank.ToString();
        }
        // Badge visibility is set after the branch, so ranks above 3 hide the badge and keep the
        // number.
        rank_spr.gameObject.SetActive(rank <= 3);
        // The (int) cast unboxes, so country must be stored as a boxed int.
        nation_lbl.text = JsonDB.Get_country_baseDB((int)dic["country"])._name;
        // SubParamRank needs at least two entries: index 0 fills maxAttackNum_lbl and index 1
        // fills num_lbl.
        var param = (List<long>)dic["SubParamRank"];
        feat_lbl.text = dic["DDParam"].ToString();
        maxAttackNum_lbl.text = Convert.ToString(param[0]);
        num_lbl.text = Convert.ToString(param[1]);
        // Shading follows rank parity, so odd ranks are opaque and even ranks are faint.
        SetBg(rank);
    }

    private void SetBg(int index)
    {
        if (index % 2 == 0)
        {
            bg_spr.alpha = 0.05f;
            return;
        }
        bg_spr.alpha = 1f;
    }

    #region Function
    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }


    #region Mono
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
    /// 点击事件
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
