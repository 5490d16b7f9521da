/// <summary>
/// Values of Wed as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum Wed
{
	S_C_Send_Wedding_Data,
	S_C_Send_Wedding_Progress,
	S_C_Send_Patrol_Left,
	S_C_Send_Patrol_Data,
	S_C_Send_Follow_State
}
