/// <summary>
/// Ids FourSystemEquipPanelData.cs passes through MsgDispatch as UIMsgID. Members whose handler
/// another listener registers under a literal id have that id (eOpenCommonWindow 219, WorldLeaveMap
/// 1073, BuffWordPlay LocalMsgType.PLAY_BUFF_WORD 100164; the big-event messages are the ids their
/// listeners use: BigNewStart UPDATABIGNEW 100242, BigNewShowHappen 100253, BigNewEnd 100252).
/// PubItemInit is 100017: sent with a UtilItemParam, like the literal senders of 100017.
/// </summary>
public static class UIMsgID
{
	public const int PubItemInit = 100017;
	public const int eOpenCommonWindow = 219;
	public const int WorldLeaveMap = 1073;
	public const int BigNewShowHappen = 100253;
	public const int BigNewStart = 100242;
	public const int BigNewEnd = 100252;
	public const int BuffWordPlay = 100164;
}
