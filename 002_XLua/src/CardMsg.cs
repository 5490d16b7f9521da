/// <summary>
/// Values of CardMsg as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum CardMsg
{
	Msg_S_C_CardWindow,
	Msg_S_C_CollectList,
	Msg_S_C_FateList,
	Msg_S_C_FateActiveResult,
	Msg_S_C_BagItemInfo,
	Msg_S_C_CardDecompositionResult,
	Msg_S_C_CardMergeResult,
	Msg_S_C_StrokeList,
	Msg_S_C_StrokeResult,
	Msg_S_C_OneKeyDecompositionResult
}
