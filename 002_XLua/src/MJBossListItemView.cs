/*
 * Fills one row of the secret-place ranking list from a rank node, showing the rank, the shortened
 * player name and the total damage.
 */
using DG.Tweening;
using LogicLibrary;
using GuildActivity;
using static GarteRel.StaticData;
using Debug = UnityEngine.Debug;
using UnityEngine;
using AllaNor;

/// <summary>
/// 秘境列表排行子项
/// </summary>
[XLua.LuaCallCSharp]
public class MJBossListItemView : MonoBehaviour
{
    [Header("排名背景")]
    public UISprite kuang_spr;
    
    [Header("排名")]
    public UILabel rank_lbl;  
    [Header("总伤害")]
    public UILabel totalDamage_lbl;
    [Header("名称")]
    public UILabel roleName_lbl;
    [Header("拖动列表")]
    public UIDragScrollView dragSv;

    
    #region Function

    #endregion
    
    
    #region UI

    #endregion

    #region Mono

    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    }
    
    void RemoveListeners()
    {
    }

    /// <summary>
    /// 展示排行信息
    /// </summary>
    /// <param name="uIScrollView"></param>
    /// <param name="rankData"></param>
    /// <param name="lastIs"></param>
    public void InitShowInfo(UIScrollView uIScrollView, GuildSecretPlaceRankNode rankData = null, bool lastIs = false)
    {
        // Linking the row's UIDragScrollView to the list lets a drag on the row scroll the list.
        // This link is made even when rankData is null, and in that case the texts are left as
        // they were.
        dragSv.scrollView = uIScrollView;
        if (rankData != null)
        {
            // A normal row hides the rank background and shows nRank; when lastIs is true, the
            // background is shown and the rank text is replaced by the tip text for key
            // BpAct_MiJing_1.
            if (!lastIs)
            {
                //排名背景
                kuang_spr.gameObject.AFHide();
                rank_lbl.text = rankData.nRank.ToString();
            }
            else
            {
                //排名背景
                kuang_spr.gameObject.AFShow();
                rank_lbl.text = Global.GetTip("BpAct_MiJing_1");
            }

            //名字
            roleName_lbl.text = StringHelper.GetShortName(rankData.sName);
            //总伤害
            totalDamage_lbl.text = rankData.nDmg.ToString();
        }
    }
    #endregion

    #region Click

    /// <summary>
    /// 点击声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
