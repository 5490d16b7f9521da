namespace MeiRenNameSpace
{
	/// <summary>
	/// Values of MeiRenNameSpace.MeiRenMsg as InterClient.TranslateMsg.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum MeiRenMsg
	{
		S_C_To_Client_Meiren_Panel_Data_,
		S_C_To_Client_Meiren_Activation_Msg_,
		S_C_To_Client_Player_Meiren_Zonglan_Data_
	}
}
