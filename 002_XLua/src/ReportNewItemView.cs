/*
 * Fills one row of an arena battle-history list from an Arena.sArenaHisInfo record. InitShowInfo
 * sets the opponent's head, frame, country and level, and decides the background, the result icon
 * and the name shown by comparing the main character's name with the record's attacker and winner
 * names. It also sets the rank gap with its arrow and a relative time string from
 * GetReportChallengeTime. It hands the caller's scroll view to the row's drag component so that
 * dragging the row scrolls the list.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class ReportNewItemView : MonoBehaviour {
    public UISprite headKuang_spr;
    public UISprite jianTou_spr;
    public UISprite stateBg_spr;
    public UISprite resultIcon_spr;
    public UILabel rank_lbl;
    public UISprite headIcon_spr;
    public UILabel level_lbl;
    public UISprite countryIcon_spr;
    public UILabel playerName_lbl;
    public UILabel time_lbl;
    public UIDragScrollView dragSv;

    public const string stateBgName1 = "img_dzjl_gjf";
    public const string stateBgName2 = "img_dzjl_fsf";
    public const string resultIconName1 = "img_gz_slxbq";
    public const string resultIconName2 = "img_gz_sbxbq";
    public const string jianTouName1 = "img_jiantou3";
    public const string jianTouName2 = "img_jiantou4";


    private void AddUIListeners() {

    }

    private void AddListeners() {

    }
    private void RemoveListeners() {

    }

    public void InitShowInfo(Arena.sArenaHisInfo data,UIScrollView uIScrollView) {
        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(data.nOpponentHeadID, data.nOpponentGender,data.nOpponentJob, false);
        headKuang_spr.spriteName = Global.GetPlayerHeadIconBgName(data.nOpponentHeadBgID);
        string myName = Global.mInterClient.mMainCharacter.mName;
        // Exact ordinal string equality with the main character's name, so the first background
        // appears only when the names match character for character.
        stateBg_spr.spriteName = myName == data.strAttackName ? stateBgName1 : stateBgName2;
        bool isWin = myName == data.strWinerName;
        resultIcon_spr.spriteName = isWin ? resultIconName1 : resultIconName2;
        int country = data.nOpponentCountry;
        countryIcon_spr.spriteName = Global.GetCountryIconName(country);
        // The row shows the other party: the loser's name when the local player won, otherwise the
        // winner's name.
        playerName_lbl.text = isWin ? StringHelper.GetShortName(data.strLoserName) : StringHelper.GetShortName(data.strWinerName);
        level_lbl.text = Global.GetTip("ArenaPanel_Tip_1", data.nOpponentLevel);
        LoggerHelper.Debug("战报==" + data.nOpponentHeadID, null, false);
        time_lbl.text = GetReportChallengeTime(data.nBattleTime);
        dragSv.scrollView = uIScrollView;
        LoggerHelper.Debug("竞技排名数据==" + data.nWinerRank+"=="+data.nLoserRank, null, false);
        // Only the size of the gap is shown, for example ranks 12 and 5 give 7; the direction
        // comes solely from the arrow sprite chosen below.
        int result = Mathf.Abs(data.nWinerRank - data.nLoserRank);
        // The arrow is shown first so the no-exchange branch below can hide it again.
        GameObjectExpand.AFShow(jianTou_spr.gameObject);
        rank_lbl.text = Global.GetTip("ArenaPanel_Tip_2", result);
        if (!isWin)
        {
            jianTou_spr.spriteName = jianTouName2;
            jianTou_spr.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }else
            jianTou_spr.spriteName = jianTouName1;
        // With no rank exchange (flag 0), the text and arrow set above are cleared and hidden, so
        // this check has to stay after those assignments.
        if (data.nIsExchangeRank == 0)
        {
            rank_lbl.text = "";
            GameObjectExpand.AFHide(jianTou_spr.gameObject);
        }

    }


    /// <summary>
    /// Picks the largest nonzero unit of t seconds: 90000 gives h=25 and dayNum 1, so the day text;
    /// 7200 gives 2 hours; 125 gives 2 minutes; 0 or any negative value (h and m truncate to 0, s
    /// is negative) falls through to the final tip.
    /// </summary>
    private string GetReportChallengeTime(int t) {
        int h = t / 3600;
        int m = (t % 3600) / 60;
        int s = t % 60;
        // Equal to h / 24, because chained integer division floors the same way.
        int dayNum = t / 3600 / 24;
        if (h > 0)
        {
            if (h >= 24)
            {
                return dayNum.ToString() + Global.GetTip("T_F_H_10531");
            }
            else
            {
                return h.ToString() + Global.GetTip("T_F_H_10532");
            }
            
        }
        else if (m > 0)
        {
            return m.ToString() + Global.GetTip("T_F_H_10533");
        }
        else if (s > 0)
        {
            return s.ToString() + Global.GetTip("A_P_L_10550");
        }
        else
        {
            return Global.GetTip("A_P_L_10551");
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
