/// <summary>
/// Values of Liebiao as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum Liebiao
{
	S_C_Send_Marriage_Data,
	S_C_Send_Hall_Data,
	S_C_Send_Wedding_Data,
	S_C_WeddingStart_Send_Data,
	S_C_Send_PlayAndParterRelation,
	Msg_S_C_Concern_Rest,
	Msg_S_Other_Is_Marry,
	Msg_S_Update_NPC_Status,
	Msg_S_C_Edit_Notice_Back,
	Msg_S_Response_Propose
}
