namespace TipPanel
{
	/// <summary>
	/// Ids GuideTipPanelData.cs passes through MsgDispatch as TipPanel.EventId. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2970000, above every
	/// id in use, so they cannot collide with another message.
	/// </summary>
	public enum EventId
	{
		COMMON_TIP = 2970000
	}
}
