/*
 * Shows one country in an ally list, built from a Country.ApplyNode. SetInfo stores the node and
 * fills the icon, the state badge and the name. A click on the background plays a sound and
 * broadcasts this view under "Nation_AllySelectItem".
 */
using AllaNor;
using UnityEngine;

public class allyItemView : MonoBehaviour
{
    private Country.ApplyNode Node;

    public UISprite icon_spr;
    public UISprite state_spr;
    public UISprite quality_spr;
    public UILabel name_lbl;

    public GameObject bg_go;

    /// <summary>
    /// The id comes from the node passed to the most recent SetInfo.
    /// </summary>
    public int GetId() {
        return this.Node.applyCountryId;
    }

    public void SetInfo(Country.ApplyNode node) {
        this.Node = node;
        this.icon_spr.spriteName = this.GetNationSmallIconName((UtilCountryType)node.applyCountryId);
        // The state badge is visible only for states other than enStateNormal. Its sprite name is
        // set in every case.
        this.state_spr.gameObject.SetActive(node.state != Country.CountryState.enStateNormal);
        this.state_spr.spriteName = Global.GetNationState(node.state);
        this.name_lbl.text = JsonDB.Get_country_baseDB(node.applyCountryId)._name;
    }

    public string GetNationSmallIconName(UtilCountryType type) {
        return Global.GetCountryIconName((int)type);
    }

    private string GetState(Country.CountryState state) {
        switch (state) {
            case Country.CountryState.enStateNormal:
                return "img_jszg_bz1";
            case Country.CountryState.enStateStrong:
                return "img_jszg_bz2";
            case Country.CountryState.enStateSuper:
                return "img_jszg_bz3";
            default:
                return "img_jszg_bz1";
        }
    }

    private void Awake() {
        this.AddUIListeners();
    }

    private void AddUIListeners() {
        // Registered once in Awake. Assigning onClick replaces any earlier handler on bg_go
        // instead of adding to it.
        UIEventListener.Get(this.bg_go).onClick = this.BgClick;
    }

    private void AddListeners() {
    }

    private void RemoveListeners() {
    }

    public void BgClick(GameObject go) {
        this.PlaySound();
        // Listeners get this view itself and can call GetId to learn which country was picked.
        MsgDispatch.SendMsg("Nation_AllySelectItem", this, false);
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
