/*
 * One country entry in the escort-princess selection list. InitData picks the background and icon
 * sprites from the country table row. It then either greys the entry out or shows its ally and
 * state from the server info, and only in that second case does it store the info. ItemClick
 * checks the stored info and, if the country may be chosen, broadcasts this item through
 * MsgDispatch so that a listener can handle the selection.
 */
using UnityEngine;
using AllaNor;

public class EscortPrincessCountryItemView : MonoBehaviour
{
    public int CountryId
    {
        get
        {
            // Reads 0 while no info is stored, as for a hidden country or before InitData has run.
            return (this.countryInfo != null) ? this.countryInfo.countryId : 0;
        }
    }

    public UISprite countryIcon_spr;

    public GameObject itemClick_go;

    public GameObject noAllyTips_go;

    public UISprite state_spr;

    public UISprite countryAlly_spr;

    public UISprite bg_spr;

    /// <summary>
    /// Set only by InitData when the country is shown; ItemClick treats null as not selectable.
    /// </summary>
    private EscortPrincess.CountryInfo countryInfo;

    private void AddUIListeners()
    {
        UIEventListener.Get(this.itemClick_go).onClick = new UIEventListener.VoidDelegate(this.ItemClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void InitData(country_baseDB db, EscortPrincess.CountryInfo info)
    {
        // Ids other than 1 to 4 match no case, so the entry keeps whatever sprites it already had.
        switch (db._country_id)
        {
            case 1:
                this.bg_spr.spriteName = "img_ycs_xiangd";
                this.countryIcon_spr.spriteName = "img_dt_xian";
                break;
            case 2:
                this.bg_spr.spriteName = "img_ycs_mogd";
                this.countryIcon_spr.spriteName = "img_dt_mo";
                break;
            case 3:
                this.bg_spr.spriteName = "img_ycs_yaogd";
                this.countryIcon_spr.spriteName = "img_dt_yao";
                break;
            case 4:
                this.bg_spr.spriteName = string.Empty;
                this.countryIcon_spr.spriteName = string.Empty;
                break;
        }
        this.bg_spr.MakePixelPerfect();
        // A zero show flag greys the entry and skips storing info. The state sprite is then left
        // untouched, and later clicks are refused.
        if (db._country_show == 0)
        {
            Global.SetGrey(this.bg_spr, true);
            Global.SetGrey(this.countryIcon_spr, true);
            GameObjectExpand.AFShow(this.noAllyTips_go);
            GameObjectExpand.AFHide(this.countryAlly_spr.gameObject);
        }
        else
        {
            this.countryInfo = info;
            // Only a positive ally id counts as having an ally; 0 or below shows the no-ally tip
            // instead.
            if (info.allyCountryId > 0)
            {
                GameObjectExpand.AFHide(this.noAllyTips_go);
                GameObjectExpand.AFShow(this.countryAlly_spr.gameObject);
                this.countryAlly_spr.spriteName = Global.GetCountryIconName(info.allyCountryId);
            }
            else
            {
                GameObjectExpand.AFHide(this.countryAlly_spr.gameObject);
                GameObjectExpand.AFShow(this.noAllyTips_go);
            }
            if (info.state != 0)
            {
                GameObjectExpand.AFShow(this.state_spr.gameObject);
                this.state_spr.spriteName = Global.GetNationState((Country.CountryState)info.state);
                this.state_spr.MakePixelPerfect();
            }
            else
            {
                GameObjectExpand.AFHide(this.state_spr.gameObject);
            }
        }
    }

    public void ItemClick(GameObject go)
    {
        if (this.countryInfo == null)
        {
            Global.Alert(Global.GetTip("P&W_A_N_I&10", new object[0]), false, new object[0]);
            return;
        }
        // Refuses the country that is already the player's ally nation. When the player's ally
        // value is 0 or less, this check is skipped.
        if (Global.mInterClient.mMainCharacter.mAllyNation > 0 && this.countryInfo.countryId == Global.mInterClient.mMainCharacter.mAllyNation)
        {
            Global.Alert(Global.GetTip("P&W_A_N_I&11", new object[0]), false, new object[0]);
            return;
        }
        MsgDispatch.SendMsg("EscortPrincess_EscortPrincessSelectCountryItem", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
