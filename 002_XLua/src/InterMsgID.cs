/// <summary>
/// Ids RewardTaskPanelView.cs passes through MsgDispatch as InterMsgID. Members whose handler
/// another listener registers under a literal id have that id (msg_taskChg 177, msg_claimMoney 175,
/// the money change).
/// </summary>
public enum InterMsgID
{
	msg_taskChg = 177,
	msg_claimMoney = 175
}
