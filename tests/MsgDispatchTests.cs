using System;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using Xunit;

public class MsgDispatchTests
{
    readonly List<object> got = new List<object>();

    void OnLoginStatus(object param)
    {
        got.Add(param);
    }

    [Fact]
    public void DeliversToListenersByEnumOrNumberAndNotAfterRemoval()
    {
        PlayerLoopStandIn.Reset();
        MsgDispatch.AddListener(EMsgType.EMSG_LOGIN_STATUS, new Action<object>(OnLoginStatus));

        MsgDispatch.SendMsg(EMsgType.EMSG_LOGIN_STATUS, "a");
        // InterClient hands the server's numbered messages on as ints.
        MsgDispatch.SendMsg((int)EMsgType.EMSG_LOGIN_STATUS, "b");
        MsgDispatch.SendMsg(EMsgType.EMSG_CONNECT, "other");
        Assert.Equal(new object[] { "a", "b" }, got);

        // Removed with a new delegate over the same method, as LoginController does.
        MsgDispatch.RemoveListener(EMsgType.EMSG_LOGIN_STATUS, new Action<object>(OnLoginStatus));
        MsgDispatch.SendMsg(EMsgType.EMSG_LOGIN_STATUS, "c");
        Assert.Equal(2, got.Count);
    }

    [Fact]
    public void StringNamesAreTheirOwnIds()
    {
        PlayerLoopStandIn.Reset();
        int calls = 0;
        Action<object> handler = p => calls++;
        MsgDispatch.AddListener("TeamList_Awake", handler);
        MsgDispatch.SendMsg("TeamList_Awake", null);
        MsgDispatch.SendMsg("TeamList_Init", null);
        MsgDispatch.RemoveListener("TeamList_Awake", handler);
        MsgDispatch.SendMsg("TeamList_Awake", null);
        Assert.Equal(1, calls);
    }
}
