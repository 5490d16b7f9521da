/// <summary>
/// Values of InterGroupJionAnswerType as ShenQinPanelView.cs and its neighbours use them; callers
/// cast them to and from int. They are the AgreeJoinGroup answers TeamReqListLogic.cs sends: 0 pass,
/// 1 refuse.
/// </summary>
public enum InterGroupJionAnswerType
{
	IGJAT_REJECT_JION = 1,
	IGJAT_ACCEPT_JION = 0
}
