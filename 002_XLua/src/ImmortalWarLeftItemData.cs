/*
 * Drives one objective row of the left-side battle panel from a left-tips entry. Init first shows
 * the row, then sets up three things: the title, sprite and NPC link from the display table; a
 * per-second countdown with a progress bar; and the colours and state of the owning team.
 * SetTeamLabel runs after SetTitle, so its sprite choice replaces the one SetTitle set. At most
 * one countdown coroutine runs, because each new time stops the old one first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;

public class ImmortalWarLeftItemData : MonoBehaviour
{
    public UILabel part_lbl;
    public UISprite huangdi_spr;
    public UILabel state_lbl;
    public UIButton goToNpc_btn;
    public UISlider progressbg_sd;
    public UILabel counttime_lbl;
    public UISprite progress_spr;
    /// <summary>
    /// The row key, from 5 to 8, is set by ImmortalWarLeftPanelData when it creates the row.
    /// </summary>
    public int id;
    /// <summary>
    /// Link text that GoToNpcClick hands to the link parser. It stays empty until SetTitle reads a
    /// valid table entry.
    /// </summary>
    private string npc;
    /// <summary>
    /// The length of a full countdown in seconds, used to work out the progress fraction. It starts
    /// at 15 until an entry provides a value.
    /// </summary>
    private int maxTime;
    private Coroutine countDown;

    public ImmortalWarLeftItemData()
    {
        this.npc = "";
        this.maxTime = 15;
    }

    public void Init(FuBenDisplayInfo.sLeftTipsInfo info)
    {
        if (info.nFlag <= 0)
        {
            // Showing the row before SetTime matters, because SetTime starts no countdown on an
            // inactive object.
            this.gameObject.AFHide();
        }
        else
        {
            this.gameObject.AFShow();
            this.SetTitle(info.nKey);
            this.SetTime(info.strParam4, info.strParam2);
            this.SetTeamLabel(info.strParam1, info.strParam3);
        }
    }

    private void SetTitle(int key)
    {
        fbleftdisplyDB fbleftdisplyDb = JsonDB.Get_fbleftdisplyDB(key);
        if (fbleftdisplyDb == null)
            return;
        // The short description is split on '|' and must have at least 7 parts, or nothing
        // changes. Part 0 is the title text, part 1 the sprite name and part 2 the NPC link.
        string[] strArray = fbleftdisplyDb._shortdesp.Split('|');
        if (strArray.Length <= 6)
            return;
        this.huangdi_spr.spriteName = strArray[1];
        this.part_lbl.text = strArray[0];
        if (strArray[1].Equals("img_dqxflvj"))
            this.part_lbl.effectColor = AFUtil.BuildColor(20f, 67f, 0.0f, (float)byte.MaxValue);
        else
            this.part_lbl.effectColor = AFUtil.BuildColor(94f, 18f, 0.0f, (float)byte.MaxValue);
        this.npc = strArray[2];
    }

    private void SetTime(string param4, string param2)
    {
        // A non-numeric value converts to 0, and a missing value keeps the previous maximum.
        if (!string.IsNullOrEmpty(param4))
            this.maxTime = param4.AFToInt(0);
        if (string.IsNullOrEmpty(param2))
            return;
        int timeCount = param2.AFToInt(0);
        // Any running countdown is stopped before a new one starts, so two coroutines never write
        // to the same label.
        if (this.countDown != null)
            this.StopCoroutine(this.countDown);
        if (!this.gameObject.activeInHierarchy)
            return;
        this.countDown = this.StartCoroutine(this.StartCountDown(timeCount));
    }

    private IEnumerator StartCountDown(int timeCount)
    {
        // The loop shows the remaining time, waits one second, and then decrements. A start of 3
        // shows 3, 2 and 1 over three seconds, then clears.
        while (timeCount > 0)
        {
            this.SetTimeMsg(timeCount);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            --timeCount;
        }
        this.SetTimeMsg(0);
    }

    private void SetTimeMsg(int time)
    {
        if (time > 0)
        {
            this.counttime_lbl.text = StringHelper.BuildString((object)time, Global.GetTip("P_S_10285"));
            // The bar shows the fraction of time left. For example, 6 seconds of a 15-second
            // maximum gives 0.4.
            this.progressbg_sd.value = (float)(1.0 * time / this.maxTime);
        }
        else
        {
            // When time runs out, the text is cleared and the bar is shown full.
            this.counttime_lbl.text = "";
            this.progressbg_sd.value = 1f;
        }
    }

    private void SetTeamLabel(string param1, string param3)
    {
        // An empty owner leaves every visual unchanged.
        if (string.IsNullOrEmpty(param1))
            return;
        // The bar sprite and the marker sprite switch between two variants depending on whether
        // the owner id equals the player's team id.
        this.progress_spr.spriteName = param1 == Global.mInterClient.mMainCharacter.mTeamID.ToString() ? "img_jindutiaolv" : "img_jindutiaohong";
        this.huangdi_spr.spriteName = param1 == Global.mInterClient.mMainCharacter.mTeamID.ToString() ? "img_dqxflvj" : "img_dqxfhongj";
        // Owner ids "0" and "1" show fixed localized tips. Any other id shows the camp name from
        // param3, coloured by whether it is the player's team.
        if (param1 == "0")
        {
            this.state_lbl.text = Global.GetTip("I_W_L_I_D_11470");
            this.state_lbl.effectStyle = UILabel.Effect.Outline;
            this.state_lbl.effectColor = AFUtil.BuildColor(55f, 22f, 1f, (float)byte.MaxValue);
            this.state_lbl.color = AFUtil.BuildColor((float)byte.MaxValue, (float)byte.MaxValue, (float)byte.MaxValue, (float)byte.MaxValue);
        }
        else if (param1 == "1")
        {
            this.state_lbl.text = Global.GetTip("I_W_L_I_D_11471");
            this.state_lbl.effectStyle = UILabel.Effect.Outline;
            this.state_lbl.effectColor = AFUtil.BuildColor(55f, 22f, 1f, (float)byte.MaxValue);
            this.state_lbl.color = AFUtil.BuildColor((float)byte.MaxValue, (float)byte.MaxValue, (float)byte.MaxValue, (float)byte.MaxValue);
        }
        else if (param1 == Global.mInterClient.mMainCharacter.mTeamID.ToString())
        {
            this.state_lbl.text = ImmortalWarLogic.GetCampName(param3);
            this.state_lbl.effectStyle = UILabel.Effect.Outline;
            this.state_lbl.effectColor = AFUtil.BuildColor(20f, 67f, 0.0f, (float)byte.MaxValue);
            this.state_lbl.color = AFUtil.BuildColor(14f, (float)byte.MaxValue, 67f, (float)byte.MaxValue);
        }
        else
        {
            this.state_lbl.text = ImmortalWarLogic.GetCampName(param3);
            this.state_lbl.effectStyle = UILabel.Effect.Outline;
            this.state_lbl.effectColor = AFUtil.BuildColor(94f, 18f, 0.0f, (float)byte.MaxValue);
            this.state_lbl.color = AFUtil.BuildColor((float)byte.MaxValue, 6f, 0.0f, (float)byte.MaxValue);
        }
    }

    public void GoToNpcClick()
    {
        if (string.IsNullOrEmpty(this.npc))
            return;
        // The stored link text is passed unchanged to the shared link parser.
        XmlDataParse.mInstance.ParseLinkText(this.npc, "", false, 0, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
