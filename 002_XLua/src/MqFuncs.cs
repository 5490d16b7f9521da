/// <summary>
/// Ids AneraBtnMenuView.cs passes through MsgDispatch as MqFuncs: the id the other
/// OnUpdateRedPointTip listeners hear (LocalMsgType.BAGSLOTCHANGE 100151).
/// </summary>
public enum MqFuncs
{
	MQ_JJC_RED_POT = 100151
}
