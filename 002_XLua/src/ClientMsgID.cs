/// <summary>
/// Ids HuoDongCtrlData.cs passes through MsgDispatch as ClientMsgID. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2018000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public enum ClientMsgID
{
	UpdateRedPoint = 100151,
	UpdateGuideBtnUI = 2018001
}
