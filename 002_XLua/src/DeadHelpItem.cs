/*
 * Shows one help request row and counts down its remaining seconds on the button label. Init
 * stores the owning panel, key and data, then fills the row. A coroutine then ticks the count down
 * and, when it reaches zero, asks the panel to delete the row.
 */
using DeadHelpSysSpace;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class DeadHelpItem : MonoBehaviour
{
    public UISprite spriteHead;
    public UISprite spriteHeadKuang;
    public UILabel labelLevel;
    public UILabel labelWord;
    public UILabel labelButtonText;

    private int index;
    private HelpPlayerData data;
    private DeadHelpPanel panel;
    private float countTime;
    private Coroutine corAutoCutButtonText;
    [Hotfix]
    public void Init(DeadHelpPanel panel, int index, HelpPlayerData data)
    {
        this.panel = panel;
        this.index = index;
        this.data = data;
        SetData();
    }

    [Hotfix]
    public int GetIndex()
    {
        return index;
    }

    [Hotfix]
    private void SetData()
    {
        spriteHead.spriteName = Global.GetPlayerHeadIconName(data.nHeadIcon, data.nGender, data.nJob, false);
        spriteHeadKuang.spriteName = Global.GetPlayerHeadIconBgName(data.nHeadBackgroundID);
        spriteHead.MakePixelPerfect();
        spriteHeadKuang.MakePixelPerfect();
        labelLevel.text = Global.GetTotalLevelString(data.nLevel);
        labelWord.text = data.strContent;
        int time = data.nOsEndTime - TimerManager.GetUnixTimeStamp();
        // Stopping the old countdown keeps a repeated Init from running two counters on one label.
        if (corAutoCutButtonText != null)
        {
            StopCoroutine(corAutoCutButtonText);
        }
        corAutoCutButtonText = StartCoroutine(AutoCutButtonText(time));
    }

    [Hotfix]
    private IEnumerator AutoCutButtonText(int time)
    {
        while (time > 0)
        {
            labelButtonText.text = Global.GetTip("D_H_I_11307", new object[] { time });
            yield return 1;
            countTime += Time.deltaTime;
            // Whole seconds are taken from the accumulated frame time and the fraction is kept.
            // With 0.4 s frames, the third frame brings the total to 1.2, so time drops by one and
            // 0.2 carries over.
            while (countTime > 1)
            {
                countTime -= 1;
                time--;
            }
        }
        // This is also reached at once when the end time has already passed.
        panel.DeleteItem(this);
        yield break;
    }
    [Hotfix]
    public void OnGo()
    {
        Global.mInterClient.LuaMsg("DeadHelpSys", 101, index.ToString());
    }

}
