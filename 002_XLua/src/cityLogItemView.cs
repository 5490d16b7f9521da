/*
 * Fills one row of a city capture log from a CaptureRecordNode. The row shows the capturing
 * nation's icon, the capture time and the guild name, each placed inside a localized tip.
 */
using AllaNor;
using UnityEngine;

public class cityLogItemView : MonoBehaviour
{
    public UILabel time_lbl;
    public UISprite nation_spr;
    public UILabel name_lbl;

    public void SetInfo(GuildDomainWar.CaptureRecordNode node) {
        this.nation_spr.spriteName = Global.SetCardNationIcon(node.nCountry);
        var _time = TimeFormatHelper.GetDateTimeFrom1970Ticks(node.nTime);
        // Uses a 24-hour clock, down to the minute.
        string msg = _time.ToString("yyyy-MM-dd HH:mm");
        this.time_lbl.text = Global.GetTip("CITY_LOG_1", msg);
        // The shortened guild name is wrapped in the G_N_T tip first, and that text is then placed
        // into CITY_LOG_2.
        this.name_lbl.text = Global.GetTip("CITY_LOG_2", Global.GetTip("G_N_T", StringHelper
            .GetShortName(node.sGuildName)));
    }

    private void AddUIListeners() {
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

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
