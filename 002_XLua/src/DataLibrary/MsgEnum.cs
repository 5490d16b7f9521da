namespace DataLibrary
{
	/// <summary>
	/// Ids InternalAffairsPanelView.cs passes through MsgDispatch as DataLibrary.MsgEnum: the server's
	/// money change, InterProtocol.cNotifyGameMoneyChange 175, as the other GameMoneyChange listeners.
	/// </summary>
	public enum MsgEnum
	{
		OnGameMoneyChange = 175
	}
}
