namespace MarrySystem
{
	/// <summary>
	/// Values of MarrySystem.TALK_ID as MainPanelIconNotify.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum TALK_ID
	{
		S_C_REC_PROPOSE,
		S_C_NTFY_DIS_WEDDING_ICON,
		S_C_SEND_PROPOSE_INFO,
		S_C_NOTIFY_CANCEL_PROPOSE_H,
		C_S_PROPOSE_CANCEL_W,
		C_S_PROPOSE_RESULT
	}
}
