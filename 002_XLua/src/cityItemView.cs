/*
 * Shows one city card in a guild domain war: the holder, the guilds bidding for it, the war start
 * time, the daily capture count and a countdown to the flag refresh. SetInfo fills everything. It
 * runs CheckState first, which sets the start-time label and the declaring flag that later steps
 * read. It then starts a coroutine that lowers refreshTime once per second and sets IsRefresh when
 * it reaches zero. SetIsMy must run before SetInfo so the war button reflects ownership. Both
 * click targets broadcast this view under "CityItemClick_Info".
 */
using System;
using System.Collections;
using AllaNor;
using UnityEngine;

public class cityItemView : MonoBehaviour
{
    private string kingSprName = "img_gjcc_cct3";
    private string notkingSprName = "img_gjcc_cct3";
    private bool IsMyCity;
    /// <summary>
    /// Setting IsRefresh also rewrites countdown_lbl. True shows the refreshed tip; false shows the
    /// countdown built from refreshStr, so refreshStr must be current before assigning.
    /// </summary>
    private bool IsRefresh {
        get {
            return this.isRefresh;
        }
        set {
            this.isRefresh = value;
            if (this.isRefresh) {
                this.countdown_lbl.text = Global.GetTip("H_S_L_P_D_11467");
            }
            else {
                this.countdown_lbl.text = Global.GetTip("W_R_T_TIP", this.refreshStr);
            }
        }
    }
    private bool IsDeclareIng;

    private GuildDomainWar.DomainPanelNode Node;

    private GuildDomainWarCfgDB DB;

    public GameObject war_go;
    public UISprite atkBgL_spr;
    public UISprite atkBgR_spr;
    public UILabel atkType_lbl;

    public GameObject info_go;
    public UILabel attack_lbl;
    public UILabel nation_lbl;
    public UILabel name_lbl;
    public UILabel countdown_lbl;
    public UILabel num_lbl;
    public UISprite icon_spr;
    public UILabel accupyName_lbl;
    public UISprite bg_spr;

    public UISprite tip_spr;

    public UILabel startTime_lbl;

    /// <summary>
    /// Seconds left until the flag refreshes. SetInfo and the SetRefresh coroutine share this
    /// field, and the coroutine decrements it.
    /// </summary>
    private int refreshTime = 10;
    private string refreshStr = "";
    private bool isRefresh;

    private Coroutine co;

    public string GetId() {
        return this.Node.sDomainId;
    }

    public GuildDomainWar.DomainPanelNode GetNode() {
        return this.Node;
    }

    public GuildDomainWarCfgDB GetDB() {
        return this.DB;
    }

    private void CheckState() {
        // Clears the declaring flag and hides the start label before deciding what to show.
        this.IsDeclareIng = false;
        this.startTime_lbl.gameObject.AFHide();
        var info_db = JsonDB.Get_GuildActCfgDB(1);

        // A list time of zero with at least one bidder means bidding is under way. A zero time
        // with no bidders leaves the label hidden.
        if (this.Node.nDetermineTheListTm == 0) {
            if (this.Node.sBidGuildName.Count > 0) {
                this.startTime_lbl.text = Global.GetTip("D_W_I");
                this.startTime_lbl.gameObject.AFShow();
                this.IsDeclareIng = true;
            }
        }
        else {
            var _time = TimeFormatHelper.GetDateTimeFrom1970Ticks(this.Node.nDetermineTheListTm);

            // A list date of today gives S_W_T_1 and a date of yesterday gives S_W_T_2. Any other
            // date still shows the label, with whatever text it held before.
            if (_time.Date == DateTime.Now.Date) {
                this.startTime_lbl.text = Global.GetTip("S_W_T_1", info_db._openTime);
            }
            else {
                if (DateTime.Now.Date == _time.Date.AddDays(1)) {
                    this.startTime_lbl.text = Global.GetTip("S_W_T_2", info_db._openTime);
                }
            }

            this.startTime_lbl.gameObject.AFShow();
        }
    }

    /// <summary>
    /// With refreshTime 3 the label shows 3, then 2, then 1 second. After the third wait
    /// refreshTime reaches 0, IsRefresh switches the label to the refreshed tip, and the loop ends.
    /// </summary>
    private IEnumerator SetRefresh() {
        while (this.refreshTime > 0) {
            this.refreshStr = TimeFormatHelper.Second2Display(this.refreshTime, false);
            this.countdown_lbl.text = Global.GetTip("W_R_T_TIP", this.refreshStr);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.refreshTime--;

            if (this.refreshTime == 0) {
                this.IsRefresh = true;
            }
        }
    }

    public void SetInfo(GuildDomainWar.DomainPanelNode node, GuildDomainWarCfgDB db) {
        this.Node = node;
        // CheckState must run before the bidder section below, which reads IsDeclareIng. DB is
        // stored afterwards: CheckState does not use it, but SetNameAndBg and the war-button check
        // do.
        this.CheckState();
        this.DB = db;

        if (!string.IsNullOrEmpty(this.Node.sGuildFlag)) {
            this.nation_lbl.text = this.Node.sGuildFlag;
        }
        else {
            this.nation_lbl.text = Global.GetTip("NONE_TEXT");
        }

        if (this.Node.capRcd == null) {
            this.icon_spr.gameObject.AFHide();
        }
        else {
            this.icon_spr.gameObject.AFShow();
            this.icon_spr.spriteName = Global.SetCardNationIcon(this.Node.capRcd.nCountry);
            this.accupyName_lbl.text = StringHelper.GetShortName(this.Node.capRcd.sGuildName);
        }

        if (this.Node.sBidGuildName.Count == 0) {
            this.attack_lbl.gameObject.AFHide();
        }
        else {
            this.atkType_lbl.text = Global.GetTip("CITY_ATTACK_T");
            string msg = "";

            if (this.IsDeclareIng) {
                this.atkType_lbl.text = Global.GetTip("D_W_G");
            }

            // Each bidder name is shortened and followed by a newline, giving one name per line.
            for (int i = 0; i < this.Node.sBidGuildName.Count; i++) {
                msg = StringHelper.BuildString(msg, StringHelper.GetShortName(this.Node.sBidGuildName[i]), "\n");
            }

            this.attack_lbl.text = msg;
            // The background height starts at 18 for one bidder and grows by 14 for each extra
            // one. For example, three bidders give 18 + 2*14 = 46.
            int _height = 18 + (this.Node.sBidGuildName.Count - 1) * 14;
            this.atkBgL_spr.SetDimensions(90, _height);
            this.atkBgR_spr.SetDimensions(90, _height);
            this.attack_lbl.gameObject.AFShow();
        }

        if (this.Node.nDailyCapture > 0) {
            this.num_lbl.text = Global.GetTip("NATION_C_A_N", this.Node.nDailyCapture);
        }
        else {
            this.num_lbl.text = Global.GetTip("NATION_C_A_NONE");
        }

        this.refreshTime = this.Node.nRefreshFlagTm;
        this.refreshStr = TimeFormatHelper.Second2Display(this.refreshTime, true);
        // Assigning IsRefresh here already fills countdown_lbl with its first text.
        this.IsRefresh = refreshTime <= 0;

        if (!this.IsRefresh) {
            // Any earlier countdown is stopped first, so a reused card does not run two loops that
            // both decrement refreshTime.
            if (co != null) {
                StopCoroutine(this.co);
            }

            this.co = this.StartCoroutine(this.SetRefresh());
        }

        this.SetNameAndBg();

        // The war button shows only when this is not the player's city and the configured country
        // equals the player's nation. IsMyCity comes from an earlier SetIsMy call.
        this.war_go.SetActive(!this.IsMyCity && this.DB._country == Global.mInterClient.mMainCharacter.mNation);
    }

    private void SetNameAndBg() {
        // Country 1 gets the first capital name and background; every other value gets the second.
        if (this.DB._country == 1) {
            this.name_lbl.text = Global.GetTip("CountryCapital_1");
            this.bg_spr.spriteName = "img_gjcc_cct3";
        }
        else {
            this.name_lbl.text = Global.GetTip("CountryCapital_2");
            this.bg_spr.spriteName = "img_gjcc_cct3_1";
        }

        this.bg_spr.MakePixelPerfect();
    }

    public bool GetIsMyCity() {
        return this.IsMyCity;
    }

    public void SetIsMy(bool isMy) {
        this.IsMyCity = isMy;
        this.tip_spr.gameObject.SetActive(isMy);
    }

    private void AddUIListeners() {
        UIEventListener.Get(this.info_go).onClick = this.InfoClick;
        UIEventListener.Get(this.war_go).onClick = this.WarClick;
    }

    private void AddListeners() {
    }

    private void RemoveListeners() {
    }

    private void Awake() {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy() {
        this.RemoveListeners();
    }

    public void WarClick(GameObject go) {
        this.PlaySound();
        MsgDispatch.SendMsg("CityItemClick_Info", this, true);
    }

    public void InfoClick(GameObject go) {
        this.PlaySound();
        MsgDispatch.SendMsg("CityItemClick_Info", this, true);
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
