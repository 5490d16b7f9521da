/*
 * Drives a reward panel: Awake wires the close and claim buttons, subscribes to common Lua
 * messages and fills the reward grid from a global config string. Clicking claim sends a Lua
 * request, and when a matching server state message reports state 1 the panel closes itself
 * through UIManager. OnDestroy removes the listener added in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using LogicLibrary;

/// <summary>
/// 大玩家面板
/// </summary>
public class DawanjiaPanelView : MonoBehaviour
{
    public GameObject close_go;
    public GameObject getAward_go;
    public UIScrollView award_sv;
    public UIGrid award_grid;

    #region 初始化注册
    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = this.CloseClick;
        UIEventListener.Get(getAward_go).onClick = this.GetAwardClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener((int)MessageType.CS_MSG_COMMON_LUAMSG, this.CommonLuaMsg);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MessageType.CS_MSG_COMMON_LUAMSG, this.CommonLuaMsg);
    }
    #endregion
    /// <summary>
    /// Only window 2009 with talk id 30 and a non-null body is handled. The dictionary must hold
    /// all three keys with the expected types, or the lookup or casts throw.
    /// </summary>
    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> _dic = (Dictionary<object, object>)param;
        int windowId = (int)_dic["windowid"];
        int talkId = (int)_dic["talkid"];
        System.IO.Stream msg_body = (System.IO.Stream)_dic["msg"];
        if (windowId == 2009 && msg_body != null)
        {
            if (talkId == 30)
            {
                Misc.S_C_DaWanJiaState noticeObj = Global.ProtoDeserialize<Misc.S_C_DaWanJiaState>(msg_body);
                if (noticeObj.nState == 1)
                {
                    CloseClick(null);
                }
            }
        }
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        LoadAward();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }


    void LoadAward()
    {
        // Config is '|'-separated entries of 'typeId;count'; for example "1001;5|1002;1" creates
        // two items, ids 1001 and 1002 with counts 5 and 1. An entry without ';' makes awardArr[1]
        // throw.
        string[] lvls = Global.GetGlobalConfig("DA_WAN_JIA_JIANG_LI").Split('|');
        for (int i = 0; i < lvls.Length; i++)
        {
            string[] awardArr = lvls[i].Split(';');
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = awardArr[0].AFToInt(0);
            param.mZipNum = awardArr[1].AFToInt(0);

            param.mParent = award_grid.transform;
            Global.uiMsgReceive.CreatPubItem(param);
            award_grid.Reposition();
        }
        // Fewer than eight rewards are centered in the scroll view, eight or more start at the
        // left, and ResetPosition applies the pivot.
        if (lvls.Length < 8)
        {
            award_sv.contentPivot = UIWidget.Pivot.Center;
        }
        else
        {
            award_sv.contentPivot = UIWidget.Pivot.Left;
        }
        award_sv.ResetPosition();
    }


    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("dawanjiapanel");
    }

    public void GetAwardClick(GameObject go)
    {
        Global.mInterClient.LuaMsg("misc", (ushort)Misc.MiscLuaMsgType.get_dawanjia_award, "");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
