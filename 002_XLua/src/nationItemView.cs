/*
 * Shows one nation in a nation list and lets the player open diplomacy for it. SetInfo stores a
 * Country.CountryInfo, works out whether the nation is locked, greys and hides the item when it
 * is, and fills the state, flag and ally sprites. Awake wires clicks on the nation sprite to
 * OnClickBg. OnClickBg plays a sound and, unless the tip is showing or the nation is locked,
 * dispatches "Nation_Diplomacy" with this view, so a listener can read the nation through GetInfo.
 */
using DataLibrary;
using DG.Tweening;
using UnityEngine;
using AllaNor;
using CampWar;

public class nationItemView : MonoBehaviour
{
    #region 成员变量
    /// <summary>
    /// Holds the same object passed to SetInfo, so the state reset for locked nations is visible to
    /// whoever else holds it.
    /// </summary>
    private Country.CountryInfo info;
    private bool isLock;
    public Transform fightIcon_tf;
    public UISprite state_spr;
    public GameObject tip_go;
    public UISprite nation_spr;
    public UILabel tip_lbl;
    /// <summary>
    /// 军基坐标用
    /// </summary>
    public Transform point_tf;
    public GameObject ally_go;
    public UISprite ally_spr;
    #endregion

    #region UI
    private void OnClickBg(GameObject go)
    {
        PlaySound();

        // tip_go is active only for the player's own nation, so clicking your own nation just
        // plays the sound.
        if (tip_go.activeSelf)
            return;

        if (isLock)
        {
            Global.Alert(Global.GetTip("LOCK_Nation_Tip"));
            return;
        }

        MsgDispatch.SendMsg("Nation_Diplomacy", this);
    }
    #endregion

    #region 数据获取

    public Country.CountryInfo GetInfo()
    {
        return info;
    }

    #endregion

    #region 数据处理

    public void SetInfo(object param)
    {
        // param must be a Country.CountryInfo; any other value leaves info null and the next line
        // throws.
        info = param as Country.CountryInfo;
        //是否有下一小节等级的国家才会黑白显示
        isLock = !NationSystemPanelViewData.GetNationIDShow(info.countryId);
        if (isLock)
        {
            info.state = Country.CountryState.enStateNone;
            GameObjectExpand.AFHide(this.gameObject);
        }
        // Runs for both outcomes so that a reused item loses its grey when it is filled with an
        // unlocked nation.
        Global.SetGreyRecursively(this.gameObject, isLock);

        state_spr.gameObject.SetActive(info.state != 0);
        state_spr.spriteName = Global.GetNationState(info.state);
        nation_spr.spriteName = Global.GetNationSprName((UtilCountryType)info.countryId);

        // Marks the entry whose countryId equals the player's nation.
        tip_go.SetActive(Global.mInterClient.mMainCharacter.mNation == info.countryId);

        GameObjectExpand.AFHide(ally_go);
        ally_spr.spriteName = Global.SetCardNationIcon(info.allyCountryId);

        tip_lbl.text = StringHelper.BuildString(Global.GetTip("P&N_I&1"), Global.GetTip("A_H_11413"));
        // The label text is built on every call even though the label is then hidden.
        GameObjectExpand.AFHide(tip_lbl.gameObject);
    }

    #endregion

    #region 监听设置

    #region Mono
    private void Awake()
    {
        AddUIListeners();
    }
    #endregion

    private void AddUIListeners()
    {
        UIEventListener.Get(this.nation_spr.gameObject).onClick = OnClickBg;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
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
