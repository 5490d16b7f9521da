/*
 * Member operation menu whose behaviour comes from "LogicLibrary.TeamMemberOperateLogic", loaded
 * in Awake. This component only carries UI references for that logic. Awake sends itself as the
 * payload. Clicks send the clicked GameObject, and destruction sends no payload at all.
 */
using System.Collections.Generic;
using UnityEngine;
using ObnoRio;
using AllaNor;

/// <summary>
/// logic name:队伍编辑成员操作界面
/// logic func:成员操作菜单
/// </summary>
public class TeamMemberOperateData : MonoBehaviour
{
    //头像部分
    public UITexture headKuang_tex;
    public UISprite iSZaixian_spr;
    public UISprite roleIcon_spr;
    public UISprite headKuang_spr;
    public UISprite roleCountry_spr;
    public UILabel levelNum_lbl;
    public UILabel roleName_lbl;
    public UILabel roleIs_lbl;
    public UILabel hunYin_lbl;

    public Transform mObj;
    public UISprite BG;
    public UIGrid mGrid;
    public UISprite RoleTxIcon;
    public UISprite RoleCountry;//国籍
    public UILabel RoleName;
    public UILabel RoleLevel;

    /// <summary>
    /// The list starts empty rather than null, so code reading it before the inspector fills it can
    /// still iterate.
    /// </summary>
    public List<UILabel> ButtonFonts = new List<UILabel>();
    public UISprite RoleState;//成员状态  离线  不可提取  妖师不可拉入
    public UILabel RoleState_lbl;//成员状态文字
    public UILabel bangPai_lbl;
    public UILabel mMarryState;

    public GameObject ShenQiTips;

    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    { 
        HotInterface.InitObject("LogicLibrary.TeamMemberOperateLogic");
        MsgDispatch.SendMsg("TeamMemberOperate_Awake", this);
    }

    void OnDestroy()
    {
        // Unlike Awake, this message carries no payload, so a handler cannot tell which instance
        // was destroyed.
        MsgDispatch.SendMsg("TeamMemberOperate_OnDestroy");
    }

    /// <summary>
    /// The sender is forwarded so one handler can tell apart the buttons that share this callback.
    /// </summary>
    public void Button_Click(GameObject sender)
    { 
        MsgDispatch.SendMsg("TeamMemberOperate_Button_Click", sender);
    }

    public void Hide_Click(GameObject sender)
    {
        MsgDispatch.SendMsg("TeamMemberOperate_Hide", sender);
    }
}
