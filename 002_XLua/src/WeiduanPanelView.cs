/*
 * Drives a reward panel whose claim button depends on client type. Awake wires the buttons,
 * subscribes to common Lua messages, fills the reward grid from config and sets the button label.
 * In the matching client the button requests the reward, and elsewhere it opens a configured
 * download address. A server state of 1 closes the panel, and OnDestroy removes the listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GamePCSDK;
using AllaNor;
using LogicLibrary;

/// <summary>
/// 微端面板
/// </summary>
public class WeiduanPanelView : MonoBehaviour
{
    public GameObject close_go;
    public GameObject getAward_go;
    public UILabel btnName_lbl;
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

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        LoadAward();
        CheckBtnState();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void LoadAward()
    {
        // Each '|'-separated entry must hold at least 'typeId;count', or awardArr[1] throws. One
        // item is created per entry, and the grid is relaid out after each.
        string[] lvls = Global.GetGlobalConfig("WEI_DUAN_DENG_LU_JIANG_LI").Split('|');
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
        // Under eight rewards the scroll view centers them, and eight or more align left.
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
    /// <summary>
    /// 检查修改奖励领取按钮状态,微端显示领取,页游显示前往下载微端
    /// </summary>
    void CheckBtnState()
    {
        if(IsWeiduan())
        {
            btnName_lbl.text = Global.GetTip("getAwardBtn");
        }
        else
        {
            btnName_lbl.text = Global.GetTip("P&W_P&27");
        }
    }
    /// <summary>
    /// 是否是微端
    /// </summary>
    /// <returns></returns>
    bool IsWeiduan()
    {
        // Exact, case-sensitive match on the "exts" launch parameter; any other value, including
        // an empty one, counts as not this client.
        string _exts = InterfacePCsdk.Get360GameParamByKey("exts");
        return _exts.Equals("client=pc&version=3");
    }

    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> _dic = (Dictionary<object, object>)param;
        int windowId = (int)_dic["windowid"];
        int talkId = (int)_dic["talkid"];
        System.IO.Stream msg_body = (System.IO.Stream)_dic["msg"];
        // Only window 2009, talk id 29 with a body is handled, and a state of 1 closes the panel.
        if (windowId == 2009 && msg_body != null)
        {
            if (talkId == 29)
            {
                Misc.S_C_WeiDuanDengLuState noticeObj = Global.ProtoDeserialize<Misc.S_C_WeiDuanDengLuState>(msg_body);
                if (noticeObj.nState == 1)
                {
                    CloseClick(null);
                }
            }
        }
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("weiduanpanel");
    }

    public void GetAwardClick(GameObject go)
    {
        if(IsWeiduan())
        {
            Global.mInterClient.LuaMsg("misc", (ushort)Misc.MiscLuaMsgType.get_weiduandenglu_award, "");
        }
        else
        {
            string _url = Global.GetGlobalConfig("WEI_DUAN_DENG_LU_URL");
            // An empty or missing URL config makes the click do nothing.
            if(!string.IsNullOrEmpty(_url))
            {
                Application.OpenURL(_url);
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
