namespace MarrySystem
{
	/// <summary>
	/// Values of MarrySystem.Cmd as MarryEditChatPanelDataView.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Cmd
	{
		Recv_QiHuangBroadCast
	}
}
