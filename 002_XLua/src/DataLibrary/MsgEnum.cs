namespace DataLibrary
{
	/// <summary>
	/// Ids InternalAffairsPanelView.cs passes through MsgDispatch as DataLibrary.MsgEnum. Where nothing
	/// gives a number, members keep the order they are first met in, numbered upward from 2503000,
	/// above every id in use, so they cannot collide with another message.
	/// </summary>
	public enum MsgEnum
	{
		OnGameMoneyChange = 175
	}
}
