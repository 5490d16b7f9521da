using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// View of the one-key add friends panel ("onekeyaddfriendspanel"). It only forwards: Awake loads
/// LogicLibrary.OneKeyAddFriendsLogic, and every step and button goes out as an
/// "oneKeyAddFriends_*" message with this component as sender, which the logic checks against the
/// view it kept. Init sends the open parameter as {"this", "param"}.
/// </summary>
public class OneKeyAddFriendsData : CustomBehavior
{
    public UISprite title;
    public UIGrid grid;
    // One row per offered player; the row carries a Friend component.
    public GameObject friendPrefab;

    // Add mode shows oneKeyAdd; request mode shows agree, clear and refuse.
    public GameObject oneKeyAdd;
    public GameObject agree;
    public GameObject clear;
    public GameObject refuse;

    void Awake()
    {
        // The logic has to exist before the awake message goes out, or nobody keeps this view.
        HotInterface.InitObject("LogicLibrary.OneKeyAddFriendsLogic");
        MsgDispatch.SendMsg("oneKeyAddFriends_Awake", this, true);

        UIEventListener.Get(oneKeyAdd).onClick = OneKeyAddClick;
        UIEventListener.Get(agree).onClick = AgreeClick;
        UIEventListener.Get(clear).onClick = ClearClick;
        UIEventListener.Get(refuse).onClick = RefuseClick;
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_OnDestroy", this, true);
    }

    public override void Init(object param)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic["this"] = this;
        dic["param"] = param;
        MsgDispatch.SendMsg("oneKeyAddFriends_AFUIInit", dic, true);
    }

    /// <summary>
    /// Switches the panel to request mode (agree, clear, refuse).
    /// </summary>
    public void ShowRequest()
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_ShowRequest", this, true);
    }

    void OneKeyAddClick(GameObject go)
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_AddSelectFriend", this, true);
    }

    void AgreeClick(GameObject go)
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_AgreeRequests", this, true);
    }

    void ClearClick(GameObject go)
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_ClearRequests", this, true);
    }

    void RefuseClick(GameObject go)
    {
        MsgDispatch.SendMsg("oneKeyAddFriends_RefuseRequests", this, true);
    }
}
