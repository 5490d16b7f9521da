/// <summary>
/// Ids of the network layer's own events on AllaNor.MsgDispatch.
/// </summary>
public enum en_Msg_ID
{
    /// <summary>AFSocket has connected (LocalMsgType.CONNECTCALLBACK); InterClient starts its timers.</summary>
    eMsgOperate_OnConnect = 100140,
}
