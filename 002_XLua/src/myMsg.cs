/// <summary>
/// Talk ids of window 2009 (MessageTypes.MSG_2009) that InterClient.TranslateMsg.cs switches on. Nothing in the
/// client gives their numbers. Window 2009 already carries talk ids 2, 15 to 19, 26 to 30 and 100
/// (handled there and in KillrecordLogic.cs, Setting3DEffectView.cs, P_FlyUpRoadPanelData.cs and
/// UIMsgReceive), and these must not collide with them, so they keep the order they are first met in,
/// numbered on from 101, past the largest of those.
/// </summary>
public static class myMsg
{
	public const int TimeSyn = 101;
	public const int KillInfo = 102;
	public const int MaxLvPlayer = 103;
	public const int ServerOpenDay = 104;
	public const int RecordID = 105;
	public const int ThirdPartySkipAddr = 106;
	public const int RechargeCallbackParam = 107;
	public const int PreviewDataBack = 108;
	public const int CTStory = 109;
	public const int UGMMessage = 110;
}
