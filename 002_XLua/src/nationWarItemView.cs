/*
 * Shows one entry of a war list for four record kinds: a nation war announcement, a camp war
 * announcement, a camp war history entry and a nation war record. SetInfo picks the kind by exact
 * runtime type. SetIcon then draws both nations' icons and marks the player's side, and SetTime
 * writes the date followed by the configured war time. For the two history kinds,
 * SettingWinStateIcon either places win_tf beside the winner or shows ping_go.
 */
using Country;
using DataLibrary;
using DG.Tweening;
using UnityEngine;
using AllaNor;
using CampWar;

public class nationWarItemView : MonoBehaviour
{
    #region 数据
    /// <summary>
    /// Each SetInfo call fills only the field matching its kind; the other three keep whatever they
    /// held before.
    /// </summary>
    private Country.WarAnnounce Info;
    private CampWar.CampWarAnnounce campInfo;
    private Country.WarRecord histroyInfo;
    private CampWar.CampWarHistory campWarHistroyInfo;


    #endregion

    #region UI
    public GameObject ping_go;
    public GameObject tip_go;
    public Transform win_tf;
    public UISprite icon_2_spr;
    public UISprite icon_1_spr;
    public UILabel date_lbl;
    public UILabel time_lbl;
    public GameObject bg_go;
    #endregion

    #region UI

    private void SetUI()
    {
    }

    /// <summary>
    /// Checks the attacker first, so if both ids equal the player's nation the tip sits at -150. If
    /// neither matches, the tip is hidden.
    /// </summary>
    private void SetIcon(int id1, int id2)
    {
        icon_1_spr.spriteName = Global.SetCardNationIcon(id1);
        icon_2_spr.spriteName = Global.SetCardNationIcon(id2);
        //查看是否有自己的国家的战报
        if (id1 == Global.mInterClient.mMainCharacter.mNation)
        {
            tip_go.transform.AFSetX(-150);
            tip_go.SetActive(true);
            return;
        }
        if (id2 == Global.mInterClient.mMainCharacter.mNation)
        {
            tip_go.transform.AFSetX(150);
            tip_go.SetActive(true);
            return;
        }
        tip_go.SetActive(false);
    }

    /// <summary>
    /// The win marker goes to X -114 when the first id won and to X 70 when the second did. A winId
    /// matching neither, such as 0, shows ping_go instead.
    /// </summary>
    private void SettingWinStateIcon(int id1, int id2, int winId)
    {
        if (id1 == winId)
        {
            GameObjectExpand.AFHide(this.ping_go);
            win_tf.AFSetX(-114);
            GameObjectExpand.AFShow(win_tf.gameObject);
        }
        else if (id2 == winId)
        {
            GameObjectExpand.AFHide(this.ping_go);
            win_tf.AFSetX(70);
            GameObjectExpand.AFShow(win_tf.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(this.ping_go);
            GameObjectExpand.AFHide(win_tf.gameObject);
        }
    }

    private void SetTime(int warTime, int costTime = 0)
    {
        System.DateTime warDate = TimeFormatHelper.GetDateTimeFrom1970Ticks(warTime);         //转时间格式
        // Only the text before the first '-' is shown; for example, "20:00-21:00" gives "20:00". A
        // value without '-' is shown whole.
        string[] warTimeArr = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
        date_lbl.text = StringHelper.BuildString(warDate.ToString("yyyy/MM/dd"), "  " , warTimeArr[0]);

        // costTime defaults to 0, so only the WarRecord path can append a duration, and a record
        // with costTime 0 still shows none.
        if (costTime > 0)//历史战报耗时
        {
            date_lbl.text = StringHelper.BuildString(date_lbl.text,"（", Global.GetTip("USETIME") , TimeFormatHelper.Second2Display(costTime), "）");
        }
    }

    /// <summary>
    /// 設置戦争信息
    /// </summary>
    public void SetInfo(object param)
    {
        // Hidden first so a reused item that showed a history entry has no stale marker for
        // announcements.
        GameObjectExpand.AFHide(this.win_tf.gameObject);
        // Any type other than the three checked is treated as WarRecord; a different type leaves
        // histroyInfo null and throws.
        if (param.GetType() == typeof(WarAnnounce))
        {
            Info = param as WarAnnounce;
            SetIcon(Info.attackCountryId, Info.defenseCountryId);
            SetTime(Info.warTime);
        }
        else if (param.GetType() == typeof(CampWarAnnounce))
        {
            this.campInfo = param as CampWarAnnounce;
            SetIcon(campInfo.nAttackCountryId, campInfo.nDefenseCountryId);
            SetTime(campInfo.nWarTime);
        }
        else if (param.GetType() == typeof(CampWarHistory))
        {
            this.campWarHistroyInfo = param as CampWarHistory;
            SetIcon(campWarHistroyInfo.nAttackCountryId, campWarHistroyInfo.nDefenseCountryId);
            SetTime(campWarHistroyInfo.nWarTime);
            SettingWinStateIcon(campWarHistroyInfo.nAttackCountryId, campWarHistroyInfo.nDefenseCountryId, campWarHistroyInfo.nWinCountryId);
        }
        else
        {
            histroyInfo = param as WarRecord;
            SetIcon(histroyInfo.attackCountryId, histroyInfo.defenseCountryId);
            SetTime(histroyInfo.warTime, histroyInfo.costTime);
            SettingWinStateIcon(histroyInfo.attackCountryId, histroyInfo.defenseCountryId, histroyInfo.winCountryId);
        }
    }
    #endregion

    #region 监听设置

    private void AddUIListeners()
    {
        UIEventListener.Get(this.bg_go).onClick = BgClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void BgClick(GameObject go)
    {

    }
    #endregion

    #region 音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
