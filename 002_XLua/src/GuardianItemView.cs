/*
 * Fills one row of a ranking list: crown or rank number, name, score, level, head sprite and
 * country sprite. SetInfo and Init fill the row from different data and do not call each other.
 * SetInfo takes a YmRankInfo plus a string-keyed dictionary, while Init takes an object-keyed
 * dictionary read through keys such as "DDName" and "DDParam". Both show the crown for ranks of 3
 * or below and the rank label above 3, so the two never show together. Crown sprite names come
 * from the HuangGuan fields, which must hold names before either call.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuardianItemView : MonoBehaviour
{
    public UISprite huangGuan_spr;
    public UILabel guardianNum_lbl;
    public UILabel serverOrFaction_lbl;
    public UILabel roleName_lbl;
    public UISprite countrySpr_spr;
    public UILabel roleLv_lbl;
    public UISprite roleIcon_spr;
    public UILabel rankNum_lbl;
    public UISprite countryIcon_spr;
    public string roleName;
    public string severOrFaction;
    public int guardianNum;
    public int rankId;
    public int panelType;
    /// <summary>
    /// Holds the dictionary last passed to Init; SetInfo reads its own parameter, which hides this
    /// field inside that method.
    /// </summary>
    public Dictionary<object, object> dic = new Dictionary<object, object>();
    public string HuangGuan1 = "";
    public string HuangGuan2 = "";
    public string HuangGuan3 = "";

    public void SetInfo(YmRankInfo info, IDictionary<string, object> dic, int rank, bool isSelf)
    {
        // A null info or dictionary leaves the row exactly as it was.
        if (dic == null || info == null)
        {
            return;
        }
        GameObjectExpand.AFHide(this.countryIcon_spr.gameObject);
        // rankId must be set before SetRnakIcon runs, because that method uses it to choose which
        // of the crown and rank label to show.
        this.rankId = rank;
        this.SetRnakIcon(rank);
        this.roleName_lbl.text = StringHelper.GetShortName(info.NickName);
        this.guardianNum_lbl.text = info.GiftScore.ToString();
        // The keys "lv", "gender", "job" and "country" must be present (plus "guild" for the
        // player's own row), or the indexer throws.
        this.roleLv_lbl.text = dic["lv"].ToString();
        if (!isSelf)
        {
            // Other players' rows show their server area through a tip template; the player's own
            // row shows the guild name.
            this.serverOrFaction_lbl.text = Global.GetTip("RankService_Tip_1", info.SvrArea);
        }
        else
        {
            this.serverOrFaction_lbl.text = StringHelper.GetShortName(dic["guild"].ToString());
        }
        int gender = Convert.ToInt32(dic["gender"]);
        int job = Convert.ToInt32(dic["job"]);
        this.roleIcon_spr.spriteName = Global.GetPlayerHeadIconName(0, gender, job, false);
        int country = Convert.ToInt32(dic["country"]);
        this.countrySpr_spr.spriteName = Global.GetNationSprName((UtilCountryType) country);
    }

    private void SetRnakIcon(int rank)
    {
        // A rank outside 1 to 3 keeps the previous crown sprite; a rank of 0 or below still shows
        // that crown, since the test is rankId <= 3.
        if (rank == 1)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan1;
        }
        else if (rank == 2)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan2;
        }
        else if (rank == 3)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan3;
        }
        this.huangGuan_spr.gameObject.SetActive(this.rankId <= 3);
        this.rankNum_lbl.text = this.rankId.ToString();
        this.rankNum_lbl.gameObject.SetActive(this.rankId > 3);
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void Init(int _rankId, int _panelType, Dictionary<object, object> _dic)
    {
        this.rankId = _rankId;
        this.panelType = _panelType;
        this.dic = _dic;
        // Panel type 0 swaps the server label for the large country icon, type 1 shows the label,
        // and any other value leaves both as they were.
        if (this.panelType == 0)
        {
            GameObjectExpand.AFHide(this.serverOrFaction_lbl.gameObject);
            GameObjectExpand.AFShow(this.countryIcon_spr.gameObject);
            this.countryIcon_spr.spriteName = this.GetCountryBigIcon(int.Parse(this.dic["country"].ToString()));
        }
        else if (this.panelType == 1)
        {
            GameObjectExpand.AFShow(this.serverOrFaction_lbl.gameObject);
        }
        this.roleName_lbl.text = StringHelper.GetShortName(this.dic["DDName"].ToString());
        // int.Parse and long.Parse here throw if the stored text is not a number.
        this.guardianNum_lbl.text = StringHelper.GetShortNum(long.Parse(this.dic["DDParam"].ToString()));
        this.roleLv_lbl.text = this.dic["DDLevel"].ToString();
        this.roleIcon_spr.spriteName = this.dic["DDHeadId"].ToString();
        this.huangGuan_spr.gameObject.SetActive(this.rankId <= 3);
        this.rankNum_lbl.text = this.rankId.ToString();
        this.rankNum_lbl.gameObject.SetActive(this.rankId > 3);
        this.countrySpr_spr.spriteName = this.GetCountryIcon(int.Parse(this.dic["country"].ToString()));
        if (this.rankId == 1)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan1;
        }
        else if (this.rankId == 2)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan2;
        }
        else if (this.rankId == 3)
        {
            this.huangGuan_spr.spriteName = this.HuangGuan3;
        }
    }

    public string GetCountryIcon(int countryId)
    {
        return Global.GetCountryIconName1(countryId);
    }

    public string GetCountryBigIcon(int countryId)
    {
        return Global.GetCountryIconName(countryId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
