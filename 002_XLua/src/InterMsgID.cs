/// <summary>
/// Ids RewardTaskPanelView.cs passes through MsgDispatch as InterMsgID. Members whose handler
/// another listener registers under a literal id have that id (msg_taskChg 177). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2016000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public enum InterMsgID
{
	msg_taskChg = 177,
	msg_claimMoney = 175
}
