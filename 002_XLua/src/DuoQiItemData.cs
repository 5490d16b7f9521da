/*
 * Forwards this list item's lifecycle and data calls through MsgDispatch under keys that begin
 * with "DuoQiItemData_". Awake creates the "LogicLibrary.DuoQiItemLogic" object before it sends
 * the Awake message. Calls that take arguments pass a dictionary whose "this" entry is the
 * component.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;


public class DuoQiItemData : MonoBehaviour
{
    public UILabel mName;
    public UISprite mTitle;

    public UISprite mTouXiang;

    public UITexture Bg;
    public Texture2D mLan_bg;
    public Texture2D mHong_bg;


    int mjob = 0; //0 未知 1战士2弓箭手3法师

    DuoQiPanelData mTarget;

    [HideInInspector]
    public string mRoleName;
    //设置头相
    private int mType;
    /// <summary>
    /// Maps four integer keys, 100 to 103, to sprite-name strings. The keys are not in numeric
    /// order of the names; for example, 100 maps to "tx2".
    /// </summary>
    private Dictionary<int, string> headDic = new Dictionary<int, string>()
        {
        { 100, "tx2" },
        { 101, "tx1" },
        { 102, "tx3" },
        { 103, "tx4"},
    };
    private void Awake()
    {
        object typeObj = (object)HotInterface.InitObject("LogicLibrary.DuoQiItemLogic");
        MsgDispatch.SendMsg("DuoQiItemData_Awake", this, true);
        
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("DuoQiItemData_OnDestroy", this, true);
    }
    /// <summary>
    /// Passes the server's sign-up record as it is, under the key "PlayerInfo".
    /// </summary>
    public void GetServerData(GrabFlagWar.sSignUpPlayerInfo PlayerInfo)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("PlayerInfo", PlayerInfo);
        MsgDispatch.SendMsg("DuoQiItemData_GetServerData", param, true);
    }
    
    /// <summary>
    /// Sends the panel reference and the integer type together in one message.
    /// </summary>
    public void SetData(DuoQiPanelData target, int type)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("target", target);
        param.Add("type", type);
        MsgDispatch.SendMsg("DuoQiItemData_SetData", param, true);
    }
}
