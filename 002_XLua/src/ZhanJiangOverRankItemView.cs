/*
 * Fills one row of the end-of-match ranking. InitShowInfo writes the rank number and, from a
 * GrabFlagWar RankRoleInfo, the shortened player name, kills, times killed and score.
 * ZhanJiangOverPanelView calls it on pooled rows, on cloned rows and on the extra copy of the
 * local player's row. Every method except the constructor first passes control to its own static
 * delegate when one is set.
 */
using DG.Tweening;
using GrabFlagWar;
using UnityEngine;
using AllaNor;

public class ZhanJiangOverRankItemView: MonoBehaviour
{
    public UILabel rank_lbl;
    public UILabel name_lbl;
    public UILabel killNum_lbl;
    public UILabel deathNum_lbl;
    public UILabel score_lbl;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_InitShowInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    #region mono
    /// <summary>
    /// The listener hooks have no body besides the delegate check. Awake calls the add hooks, and
    /// OnDestroy calls RemoveListeners.
    /// </summary>
    void AddUIListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddUIListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }

    void AddListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }

    void RemoveListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_RemoveListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }
    #endregion

    #region Mono
    void Awake()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_Awake;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_OnDestroy;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        RemoveListeners();
    }

    #endregion


    /// <summary>
    /// Every label is reset before the data is applied, so a reused row keeps no values from its
    /// last use. A null roleInfo leaves the rank, an empty name and three zeros. Example: rank 2
    /// with nKillPlayerCount 5, nBeKilledPlayerCount 1 and nCredit 340 shows 2, the short name, 5,
    /// 1 and 340.
    /// </summary>
    public void InitShowInfo(int rank= 0, RankRoleInfo roleInfo=null)
    {
        XLua.__XLua_Gen_Delegate355 fn = __Hotfix0_InitShowInfo;
        if (fn != null) {
            fn(this, rank, roleInfo);
            return; /// if contains hotfix method, call it and return
        }
        rank_lbl.text=rank.ToString();

        name_lbl.text = "";
        killNum_lbl.text= "0";
        deathNum_lbl.text = "0";
        score_lbl.text = "0";
        if (roleInfo != null)
        {
            name_lbl.text = StringHelper.GetShortName(roleInfo.playerName);
            killNum_lbl.text = roleInfo.nKillPlayerCount.ToString();
            deathNum_lbl.text = roleInfo.nBeKilledPlayerCount.ToString();
            score_lbl.text = roleInfo.nCredit.ToString();
        }
    }



    #region UI Respond

    /// <summary>
    /// Plays Global.OpenCloseSound. Nothing in this class calls it.
    /// </summary>
    public void PlaySound()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_PlaySound;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        Global.OpenCloseSound();
    }

    #endregion

    public ZhanJiangOverRankItemView() {
        XLua.__XLua_Gen_Delegate0 fn = _c__Hotfix0_ctor;
        fn?.Invoke(this);
    }
}
