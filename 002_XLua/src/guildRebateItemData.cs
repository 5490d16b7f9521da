/*
 * Draws one day of a rebate list and, when clicked, opens the rank panel for that day and requests
 * that day's rebate data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class guildRebateItemData : MonoBehaviour
{
    public UIButton show_btn;
    public GameObject mask_go;
    public UILabel name_lbl;
    public UISprite icon_spr;
    public GameObject save_go;
    public UILabel num_lbl;

    int mDay;

    #region

    public void ShowClick()
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("Type", 0); //type == 0代表是点击天数的条目
        dict.Add("Day", mDay);//想要达到的日期
        // Opens the rank panel, which reads Type and Day from this dictionary in its Init. The
        // day's rebate request is sent only after the panel is opened.
        UIManager.GetInstance().Open("guildrebaterankpanel", dict, 0);

        GameActivity2.C_S_GetDailyRebate request = new GameActivity2.C_S_GetDailyRebate();
        request.nDay = mDay;
        Global.SendLuaMsg<GameActivity2.C_S_GetDailyRebate>("GameActivity", 986, request);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// 设置每天的数据
    /// </summary>
    /// <param name="day">那天</param>
    /// <param name="now">已经到了第几天</param>
    /// <param name="rebateNum">返利值</param>
    public void SetData(int day, int now, long rebateNum)
    {
        mDay = day;
        name_lbl.text = Global.GetTip("H_B_L_10688", Global.NumberToCharacter[mDay]);
        // Masks days after the current one; the current day and past days show the save object
        // instead.
        mask_go.SetActive(mDay > now);
        save_go.SetActive(mDay <= now);
        string desp = "";
        // Past days and the current day get different tip texts, and future days get an empty
        // string.
        if (mDay < now)
        {
            desp = Global.GetTip("P&G_R_I&1");
        }
        else if (mDay == now)
        {
            desp = Global.GetTip("p_10172");
        }
        save_go.GetComponent<UILabel>().text = desp;
        num_lbl.text = rebateNum + "";
    }

    #endregion
}
