/*
 * Runs a three-team flag battle panel. InitCamp stores the score cap, the local team id and the
 * team's station map and coordinates from the first field message, then fills one friendly bar and
 * two enemy bars. UpdateCamp redraws them from later team updates with the stored cap, so it
 * depends on InitCamp having run. InitMain splits the rank description into score labels and tip
 * text for AwardPreviewClick. GiveBackClick routes the player to the stored station point when a
 * character flag is 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class ThreeBoundaryDuelLeftPanelData : MonoBehaviour
{
    public UISlider enemyFirScore_sd;  //敌方1阵营
    public UILabel enemyFirScore_lbl;	//对方1积分

    public UISlider enemySecScore_sd;  //敌方2阵营
    public UILabel enemySecScore_lbl;	//对方2积分

    public UISlider friendScore_sd; //友方条
    public UILabel friendScore_lbl; //友方积分

    public UILabel myScore_lbl; //代表的积分
    public UILabel nextScore_lbl; //再获取多少积分获取进入下一个段位

    public UIButton awardPreview_btn;

    private string tipText = "";
    private List<FuBenDisplayInfo.otherReward> awardList = new List<FuBenDisplayInfo.otherReward>();

    private int maxPoint;

    /// <summary>
    /// These three fields stay null until InitCamp fills them; GiveBackClick reads them.
    /// </summary>
    private string sBornMapId;//本队驻扎点所在地图
    private string sX;//本队驻扎点X坐标
    private string sY;//本队驻扎点Y坐标

    /// <summary>
    /// 第一次初始化
    /// </summary>
    /// <param name="msg"></param>
    public void InitCamp(GrabFlagWar.Msg_S2C_FieldInfo msg)
    {
        this.maxPoint = msg.nCreditMax;
        // Stored globally because UpdateCamp receives no team id.
        Global.mInterClient.teamID = msg.nMyTeamId;

        this.sBornMapId = msg.sBornMapId;
        this.sX = msg.sX;
        this.sY = msg.sY;

        // Team 1 is red, 2 is blue and any other id is yellow. Enemy slots are ordered: red sees
        // yellow then blue, blue sees red then yellow, and yellow sees red then blue.
        if (Global.mInterClient.teamID == 1)
        {
            //属于红色方
            this.friendScore_sd.value = 1.0f * msg.nRedCredit / msg.nCreditMax;
            this.friendScore_lbl.text = msg.nRedCredit.ToString() + "/" + msg.nCreditMax.ToString();

            // 1.0f makes the division floating-point, so 45 yellow of 150 gives 0.3. A zero cap
            // gives Infinity or NaN rather than an exception.
            this.enemyFirScore_sd.value = 1.0f * msg.nYellowCredit / msg.nCreditMax;
            this.enemyFirScore_lbl.text = msg.nYellowCredit.ToString() + "/" + msg.nCreditMax.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nBlueCredit / msg.nCreditMax;
            this.enemySecScore_lbl.text = msg.nBlueCredit.ToString() + "/" + msg.nCreditMax.ToString();
        }
        else if (Global.mInterClient.teamID == 2)
        {
            //属于蓝色方
            this.friendScore_sd.value = 1.0f * msg.nBlueCredit / msg.nCreditMax;
            this.friendScore_lbl.text = msg.nBlueCredit.ToString() + "/" + msg.nCreditMax.ToString();

            this.enemyFirScore_sd.value = 1.0f * msg.nRedCredit / msg.nCreditMax;
            this.enemyFirScore_lbl.text = msg.nRedCredit.ToString() + "/" + msg.nCreditMax.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nYellowCredit / msg.nCreditMax;
            this.enemySecScore_lbl.text = msg.nYellowCredit.ToString() + "/" + msg.nCreditMax.ToString();
        }
        else
        {
            //属于黄色方
            this.friendScore_sd.value = 1.0f * msg.nYellowCredit / msg.nCreditMax;
            this.friendScore_lbl.text = msg.nYellowCredit.ToString() + "/" + msg.nCreditMax.ToString();

            this.enemyFirScore_sd.value = 1.0f * msg.nRedCredit / msg.nCreditMax;
            this.enemyFirScore_lbl.text = msg.nRedCredit.ToString() + "/" + msg.nCreditMax.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nBlueCredit / msg.nCreditMax;
            this.enemySecScore_lbl.text = msg.nBlueCredit.ToString() + "/" + msg.nCreditMax.ToString();
        }
    }

    public void UpdateCamp(GrabFlagWar.Msg_S2C_UpdateTeamInfo msg)
    {
        // Uses the cap saved by InitCamp. The branches match InitCamp's team order, so each bar
        // keeps showing the same team.
        if (Global.mInterClient.teamID == 1)
        {
            this.friendScore_sd.value = 1.0f * msg.nRedCredit / this.maxPoint;
            this.friendScore_lbl.text = msg.nRedCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemyFirScore_sd.value = 1.0f * msg.nYellowCredit / this.maxPoint;
            this.enemyFirScore_lbl.text = msg.nYellowCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nBlueCredit / this.maxPoint;
            this.enemySecScore_lbl.text = msg.nBlueCredit.ToString() + "/" + this.maxPoint.ToString();
        }
        else if (Global.mInterClient.teamID == 2)
        {
            this.friendScore_sd.value = 1.0f * msg.nBlueCredit / this.maxPoint;
            this.friendScore_lbl.text = msg.nBlueCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemyFirScore_sd.value = 1.0f * msg.nRedCredit / this.maxPoint;
            this.enemyFirScore_lbl.text = msg.nRedCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nYellowCredit / this.maxPoint;
            this.enemySecScore_lbl.text = msg.nYellowCredit.ToString() + "/" + this.maxPoint.ToString();
        }
        else
        {
            this.friendScore_sd.value = 1.0f * msg.nYellowCredit / this.maxPoint;
            this.friendScore_lbl.text = msg.nYellowCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemyFirScore_sd.value = 1.0f * msg.nRedCredit / this.maxPoint;
            this.enemyFirScore_lbl.text = msg.nRedCredit.ToString() + "/" + this.maxPoint.ToString();

            this.enemySecScore_sd.value = 1.0f * msg.nBlueCredit / this.maxPoint;
            this.enemySecScore_lbl.text = msg.nBlueCredit.ToString() + "/" + this.maxPoint.ToString();
        }
    }

    public void InitMain(FuBenDisplayInfo.RankInfos info)
    {
        string[] split = info.mRankInfo.stringDesp.Split('\n');

        // Three lines fill the two labels and the tip. A fourth line is appended to the tip after
        // a newline, and any further lines are ignored: lines a, b, c, d give the tip "c\nd".
        if (split.Length > 2)
        {
            this.myScore_lbl.text = split[0];
            this.nextScore_lbl.text = split[1];
            this.tipText = split[2];

            if (split.Length > 3)
            {
                this.tipText += "\n" + split[3];
            }
        }
        else
        {
            // With too few lines this only logs the count; the labels and tip keep their earlier
            // values.
            LoggerHelper.Debug("斩将夺旗==积分数据长度==" + split.Length);
        }

        // Saved whatever the line count; AwardPreviewClick skips a null or empty list.
        this.awardList = info.mRewardInfo;
    }

    /// <summary>
    /// 点击打开击杀奖励界面
    /// </summary>
    public void AwardPreviewClick()
    {
        if (this.awardList != null && this.awardList.Count > 0)
        {
            LoggerHelper.Debug("斩将夺旗==打开奖励预览页面");
            // The preview panel receives the tip and the list under the keys tipText and
            // awardList.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("tipText", this.tipText);
            param.Add("awardList", this.awardList);
            UIManager.GetInstance().Open("matchpreviewawardpanel", param);
        }
        else
        {
            LoggerHelper.Debug("斩将夺旗==打开奖励预览页面==奖励为空");
        }
    }

    public void GiveBackClick()
    {
        // Only a flag value of 1 starts auto-routing; any other value shows the ThreeBoundarFlag
        // tip instead.
        if (Global.mInterClient.mMainCharacter.ThreeBoundaryFlag == 1)
        {
            // The coordinates were saved as strings and are converted with AFToFloat, with 0f as
            // the second argument. The map id and coordinates come from InitCamp.
            DisplayMap.CrossAutoFindRoad(this.sBornMapId, StringExpand.AFToFloat(this.sX, 0f), StringExpand.AFToFloat(this.sY, 0f), "", 1);
        }
        else
        {
            Global.Alert(Global.GetTip("ThreeBoundarFlag"), false);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
