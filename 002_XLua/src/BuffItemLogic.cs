/*
 * Fills one row of the buff list with its icon, name, parameter-filled description and remaining
 * time. RefreshTime rewrites "name   time" every 0.2 s from ns.nowDura through BuildTimeString; it
 * only reads nowDura and never changes it. ExpWineBuff looks the buff up in the trigger table. On
 * a match it shows a freeze control and lets paramList[1] decide whether the timer runs, hosted on
 * Global.uiMsgReceive. Init then skips its own timer on data for those rows. The shared stopIs
 * flag ends the refresh loop.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using AllaNor;

public class BuffItemLogic
{
    public BuffItemData data;

    BuffManagerLogic managerLogic;
    InterMsg.InterStatus ns;

    private buff_msgDB def;

    Coroutine timeCor;

    /// <summary>
    /// When true, RefreshTime writes the label once and exits; it starts true, so no loop runs
    /// until Init or ExpWineBuff clears it.
    /// </summary>
    private bool stopIs;

    /// <summary>
    /// Set by ExpWineBuff; marks a row whose timer lives on Global.uiMsgReceive instead of on data.
    /// </summary>
    private bool expWineBuffIs;

    public BuffItemLogic()
    {
        stopIs = true;
        MsgDispatch.AddListener("BuffItemData_Awake", Awake);
    }

    private void Awake(object param)
    {
        if (data == null)
        {
            data = (BuffItemData)param;
        }
        data.LogicStart = LogicStart;
        data.LogicOnDestroy = LogicOnDestroy;
    }

    private void LogicOnDestroy(object param)
    {
        MsgDispatch.RemoveListener("BuffItemData_Awake", Awake);
        // A coroutine on Global.uiMsgReceive outlives this row, so it is stopped here; ones
        // started on data end with data's object.
        if (expWineBuffIs && timeCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(timeCor);
            timeCor = null;
        }
    }

    private void LogicStart(object param)
    {
    }

    public void Init(BuffManagerLogic managerLogic, InterMsg.InterStatus ns, buff_msgDB def)
    {
        this.managerLogic = managerLogic;
        this.ns = ns;
        this.def = def;

        if (data != null && def != null)
        {
            data.buffId = def._id;

            //技能buff配置表
            data.icon_spr.spriteName = def._icon.ToString();
            data.icon_tex.gameObject.AFHide();
            LoadIconTex(def._icon.ToString());

            data.name_lbl.text = def._name;

            data.GetStopIs = false;
            data.GetNs = ns;
            data.GetDef = def;
            
            // The time shown starts from the current remaining seconds.
            data.GetTime = ns.nowDura;
            data.ShowTime(data.GetTime);

            data.desp_lbl.text = StringHelper.ReplaceDesc(def._desc, ns.paramList);
            //描述说明的长度
            if(data.isActiveAndEnabled)
                data.StartCoroutine(TryMoveLabel2());

            ExpWineBuff();
        }
        // Passive buffs keep the plain name with no refreshing time.
        if (ns.passive == 1)
        {
            return;
        }

        // Special rows already set up their timer in ExpWineBuff, so this branch is skipped for
        // them.
        if(data != null && data.gameObject != null && data.gameObject.activeInHierarchy && !expWineBuffIs)
        {
            stopIs = false; data.GetStopIs = false;
            if (timeCor != null)
            {
                data.StopCoroutine(timeCor);
            }
            timeCor = data.StartCoroutine(RefreshTime());

            // The freeze control is hidden for ordinary timed buffs.
            data.freeze_go.AFHide();
        }
    }

    private void LoadIconTex(string iconStr = "")
    {
        if (data.icon_spr.atlas != null && data.icon_spr.atlas.GetSprite(iconStr) != null)
        {
            data.icon_spr.spriteName = iconStr;
            data.icon_spr.gameObject.AFShow();
            if (iconStr != null)
            {
                data.icon_tex.gameObject.AFHide();
            }
        }
        else
        {
            UITextureParam uiTextureParam = new UITextureParam(data.icon_tex.gameObject);
            uiTextureParam.texturePath = $"{AssetsManager.data_GoodIconPath}{iconStr}";
            uiTextureParam.texture = data.icon_tex;
            
            UITextureManager.Instance.LoadTexture(uiTextureParam, true);

            data.icon_tex.gameObject.AFShow();
            data.icon_spr.spriteName = "";
        }
    }

    IEnumerator TryMoveLabel2()
    {
        // Waits one frame so the label width reflects the new text.
        yield return 1;

        int desWidth = data.desp_lbl.width;
        // For width 300: frameX = -106 - (300 - 210 + 5) = -201, so the label slides from x -106
        // to -201, its overflow plus 5.
        if (desWidth > 210)
        {
            int frameX = -106 - (desWidth - 210 + 5);

            data.tweenPosition.from = new Vector3(-106, 0);
            data.tweenPosition.to = new Vector3(frameX, 0);
            data.tweenPosition.PlayForward();
        }
    }
    IEnumerator RefreshTime()
    {
        while (true)
        {
            // stopIs is checked after writing, so a stopped row still gets one fresh time string.
            if(data.name_lbl!=null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(def._name);
                sb.Append("   ");
                sb.Append(BuildTimeString());

                data.name_lbl.text = sb.ToString();
            }

            if (stopIs)
            {
                yield break;
            }

            yield return WaitForSecondsCache.WaitForSeconds_02;
        }
    }
    /// <summary>
    /// 特殊处理1
    /// </summary>
    void ExpWineBuff()
    {
        bufftriggerDB triggerDB = null;
        // The search stops at the first row whose _buff_type_id matches; model 15 is checked only
        // on that row.
        foreach (bufftriggerDB item in JsonDB.bufftriggerDBDict.Values)
        {
            if (item._buff_type_id == def._id)
            {
                if (item._model_id == 15)//是否是老酒buff
                {
                    triggerDB = item;
                }
                break;
            }
        }
        if (triggerDB != null)
        {
            expWineBuffIs = true;
            // With fewer than two params, stopIs and the timer are left as they were.
            if (ns.paramList.Count >= 2)
            {
                // Stopping the earlier coroutine keeps repeated Init calls from stacking refresh
                // loops.
                if (timeCor != null)
                {
                    Global.uiMsgReceive.StopCoroutine(timeCor);
                }
                // paramList[1] == 0 runs the timer; any other value keeps it stopped.
                if (ns.paramList[1] == 0)
                {
                    stopIs = false; data.GetStopIs = false;
                    data.freezeBtn_lbl.text = Global.GetTip("PHU_DongJie");

                    timeCor = Global.uiMsgReceive.StartCoroutine(RefreshTime());
                }
                else
                {
                    stopIs = true; data.GetStopIs = true;
                    data.freezeBtn_lbl.text = Global.GetTip("PHU_JieDong");
                }
            }

            data.freeze_go.AFShow();
        }
    }

    public void SettingTimerState()
    {
        int buffId = data.buffId;
        Global.SendLuaMsg<string>("DiGongGuaJi", 102, "");
    }

    private string BuildTimeString()
    {
        string s = string.Empty;
        int dura = ns.nowDura;

        int day = 0;
        int hour = 0;
        int minute = 0;
        int sec = 0;
        // For 90061 s: day 1, leaving 3661, then hour 1, minute 1, sec 1. A negative value gives
        // all zeros.
        day = dura / 86400 > 0 ? dura / 86400 : 0;
        dura = dura - 86400 * day;
        hour = dura > 0 ? dura / 3600 : 0;
        dura = dura - 3600 * hour;
        minute = dura > 0 ? dura / 60 : 0;
        dura = dura - 60 * minute;
        sec = dura > 0 ? dura : 0;

        s += day > 0 ? $"{day}{Global.GetTip("p_10161")}" : "";
        s += hour > 0 ? $"{hour}{Global.GetTip("T_F_H_10534")}" : "";
        // Minutes appear only when there are no days, and seconds only when there are no hours
        // either. So 90061 shows days and hours, 3661 shows hours and minutes, and 125 shows 2
        // minutes and 5 seconds.
        if (!s.Contains(Global.GetTip("p_10161")))
        {
            s += minute > 0 ? $"{minute}{Global.GetTip("P_S_10284")}" : "";
            if (!s.Contains(Global.GetTip("T_F_H_10534")))
            {
                s += $"{sec}{Global.GetTip("P_S_10285")}";
            }
        }

        return s;
    }
}
