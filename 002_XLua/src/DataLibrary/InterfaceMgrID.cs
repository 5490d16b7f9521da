namespace DataLibrary
{
	/// <summary>
	/// Ids RewardTaskPanelView.cs passes through MsgDispatch as DataLibrary.InterfaceMgrID. Where
	/// nothing gives a number, members keep the order they are first met in, numbered upward from
	/// 2504000, above every id in use, so they cannot collide with another message.
	/// </summary>
	public enum InterfaceMgrID
	{
		TIP_SHOW_SINGLECHOOSE_DIALOG = 2504000
	}
}
