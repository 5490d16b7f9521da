/// <summary>
/// Values of MarryTalkID as MarryProposeNotifyPanelDataView.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum MarryTalkID
{
	TALKID_S_C_DISAGREE_MARRY,
	TALKID_C_S_LEAVE_MARRY_SCENE,
	TALKID_C_S_PROPOSE_RESULT,
	TALKID_C_S_SEND_PROPOSE
}
