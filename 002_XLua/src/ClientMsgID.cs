/// <summary>
/// Ids HuoDongCtrlData.cs passes through MsgDispatch as ClientMsgID. UpdateRedPoint is
/// LocalMsgType.HUODONG_RED_POINT 100243, sent with the activity's window id. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2018000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public enum ClientMsgID
{
	UpdateRedPoint = 100243,
	UpdateGuideBtnUI = 2018001
}
