/*
 * Runs a two-team score panel. InitCamp takes the score cap and the local team id from the first
 * field message and fills both bars. UpdateCamp later redraws the bars from team updates using
 * that stored cap, so it must run after InitCamp. InitMain splits a rank description into score
 * lines and a tip, and keeps the reward list that AwardPreviewClick passes, with the tip, to a
 * preview panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class FairyMagicHegemonyLeftPanelData : MonoBehaviour
{
    public UISlider friendScore_sd; //友方条
    public UILabel friendScore_lbl; //友方积分

    public UISlider enemyScore_sd; //敌方阵营
    public UILabel enemyScore_lbl; //对方积分

    public UILabel myScore_lbl; //代表的积分
    public UILabel nextScore_lbl; //再获取多少积分获取进入下一个段位

    public UIButton awardPreview_btn;

    /// <summary>
    /// Holds the third line of the rank description; it stays empty until InitMain receives at
    /// least three lines.
    /// </summary>
    private string tipText = "";
    private List<FuBenDisplayInfo.otherReward> awardList = new List<FuBenDisplayInfo.otherReward>();

    /// <summary>
    /// Score cap from the first field message. UpdateCamp divides by it, so it is 0 until InitCamp
    /// has run.
    /// </summary>
    private int maxPoint;

    /// <summary>
    /// 第一次初始化
    /// </summary>
    /// <param name="msg"></param>
    public void InitCamp(PeakednessFight.Msg_S2C_FieldInfo msg)
    {
        this.maxPoint = msg.nCreditMax;
        // The team id is stored globally because UpdateCamp gets no id of its own. Id 1 makes the
        // red credits friendly; any other id makes blue friendly.
        Global.mInterClient.teamID = msg.nMyTeamId;
        if (Global.mInterClient.teamID == 1)
        {
            // 1.0f forces float division: 30 red of 100 gives 0.3 rather than integer 0. A zero
            // cap gives Infinity or NaN, not an exception.
            this.friendScore_sd.value = 1.0f * msg.nRedCredit / msg.nCreditMax;
            this.friendScore_lbl.text = msg.nRedCredit.ToString() + "/" + msg.nCreditMax.ToString();
            this.enemyScore_sd.value = 1.0f * msg.nBlueCredit / msg.nCreditMax;
            this.enemyScore_lbl.text = msg.nBlueCredit.ToString() + "/" + msg.nCreditMax.ToString();
        }
        else
        {
            this.friendScore_sd.value = 1.0f * msg.nBlueCredit / msg.nCreditMax;
            this.friendScore_lbl.text = msg.nBlueCredit.ToString() + "/" + msg.nCreditMax.ToString();
            this.enemyScore_sd.value = 1.0f * msg.nRedCredit / msg.nCreditMax;
            this.enemyScore_lbl.text = msg.nRedCredit.ToString() + "/" + msg.nCreditMax.ToString();
        }
    }

    public void UpdateCamp(PeakednessFight.Msg_S2C_UpdateTeamInfo msg)
    {
        if (Global.mInterClient.teamID == 1)
        {
            this.friendScore_sd.value = 1.0f * msg.nRedCredit / this.maxPoint;
            this.friendScore_lbl.text = msg.nRedCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemyScore_sd.value = 1.0f * msg.nBlueCredit / this.maxPoint;
            this.enemyScore_lbl.text = msg.nBlueCredit.ToString() + "/" + this.maxPoint.ToString();
        }
        else
        {
            this.friendScore_sd.value = 1.0f * msg.nBlueCredit / this.maxPoint;
            this.friendScore_lbl.text = msg.nBlueCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemyScore_sd.value = 1.0f * msg.nRedCredit / this.maxPoint;
            this.enemyScore_lbl.text = msg.nRedCredit.ToString() + "/" + this.maxPoint.ToString();
        }
    }

    public void InitMain(FuBenDisplayInfo.RankInfos info)
    {
        // Needs at least three lines; with fewer, the labels and the tip keep their previous
        // values.
        string[] split = info.mRankInfo.stringDesp.Split('\n');

        if (split.Length > 2)
        {
            this.myScore_lbl.text = split[0];
            this.nextScore_lbl.text = split[1];
            this.tipText = split[2];
        }

        // Assigned whatever the line count; AwardPreviewClick checks for a null or empty list.
        this.awardList = info.mRewardInfo;
    }

    /// <summary>
    /// 点击打开击杀奖励界面
    /// </summary>
    public void AwardPreviewClick()
    {
        if (this.awardList != null && this.awardList.Count > 0)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("tipText", this.tipText);
            param.Add("awardList", this.awardList);
            UIManager.GetInstance().Open("matchpreviewawardpanel", param);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
