/*
 * Holds the Inspector-assigned widgets of one friend list entry and forwards its lifecycle and UI
 * events as named messages through MsgDispatch, so the behaviour lives in whatever handles those
 * messages. Awake first initialises the object named LogicLibrary.FriendItemLogic through
 * HotInterface, then announces the item, and OnDestroy announces its removal. GetData and
 * ChangeInfo pack the item and their arguments into one string-keyed payload. Adding a friend goes
 * through the LogicAddFriend delegate instead, which must be assigned before AddFriend runs.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class FriendItemData : MonoBehaviour
{
    /// <summary>
    /// 好友Item的背景框
    /// </summary>
    public UISprite mBg;
    /// <summary>
    /// 好友Item的玩家名字
    /// </summary>
    public UILabel mName;
    /// <summary>
    /// 好友Item的等级
    /// </summary>
    public UILabel mLevel;
    /// <summary>
    /// 好友Item的头像
    /// </summary>
    public UISprite mTouXiang;
    public UISprite mTouXiangBg;
    /// <summary>
    /// 在Item上的好友亲密度
    /// </summary>
    public UILabel mFriendIntimacyLab;
    /// <summary>
    /// 在Item上的伴侣亲密度
    /// </summary>
    public UILabel mLoverIntimacy;
    /// <summary>
    /// 添加好友下的按钮
    /// </summary>
    public GameObject mAddFrindBtn;
    public UISprite mUpLineStateSpr;
    /// <summary>
    /// 红点提示
    /// </summary>
    public GameObject mRedPoint;
    private Dictionary<object, object> mParam = new Dictionary<object, object>();
    /// <summary>
    /// Hidden from the Inspector and never written by this class, so it stays 0 unless code outside
    /// sets it.
    /// </summary>
    [HideInInspector]
    public int mIndex = 0;
    [HideInInspector]
    public long ullRoleID = 0;
    public string selectSprName = "btn_bkdi1";
    public string unselectSprName = "btn_bkdi2";
    Color TouXiangColor = new Color(1, 1, 1, 0.11764706f);

    /// <summary>
    /// AddFriend invokes this with null; if nothing has assigned it, the call throws a
    /// NullReferenceException.
    /// </summary>
    public DataCallLogic LogicAddFriend;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.FriendItemLogic");
        // The component itself is the payload, so the handler can reach its widgets and fields
        // directly.
        MsgDispatch.SendMsg("FriendItemData_Awake", this);
       
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("FriendItemData_OnDestroy", this);
    }
    /// <summary>
    /// 添加好友初始数据
    /// </summary>
    /// <param name="target">FriendPanelView类型的this</param>
    /// <param name="param">数据字典</param>
    /// <param name="index">索引</param>
    public void GetData(FriendPanelView target, Dictionary<object, object> param, int index)
    {
        // A handler reading this payload must use exactly these keys: "this", "target", "param"
        // and "index".
        Dictionary<string, object> dicParm = new Dictionary<string, object>();
        dicParm.Add("this", this);
        dicParm.Add("target", target);
        dicParm.Add("param", param);
        dicParm.Add("index", index);
        MsgDispatch.SendMsg("FriendItemData_GetData", dicParm);
    }
    /// <summary>
    /// 改变信息
    /// </summary>
    /// <param name="param">数据字典</param>
    public void ChangeInfo(Dictionary<object, object> param)
    {
        // Same payload shape as GetData, but without the target panel or the index.
        Dictionary<string, object> dicParm = new Dictionary<string, object>();
        dicParm.Add("this", this);
        dicParm.Add("param", param);
        MsgDispatch.SendMsg("FriendItemData_ChangeInfo", dicParm);

    }
    /// <summary>
    /// 查看玩家信息
    /// </summary>
    public void ShowAttributePanel()
    {
        MsgDispatch.SendMsg("FriendItemData_ShowAttributePanel", this);
      }
    /// <summary>
    /// 选择一个好友
    /// </summary>
    public void SeleteFriend()
    {
        MsgDispatch.SendMsg("FriendItemData_SeleteFriend", this);
       
    }
    /// <summary>
    /// 添加好友
    /// </summary>
    public void AddFriend()
    {
        LogicAddFriend(null);
    }
    /// <summary>
    /// 打开好友子面板的按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
