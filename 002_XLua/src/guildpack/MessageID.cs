namespace guildpack
{
	/// <summary>
	/// Ids UnionDepotPanelData.cs passes through MsgDispatch as guildpack.MessageID. Where nothing
	/// gives a number, members keep the order they are first met in, numbered upward from 2501000,
	/// above every id in use; no file sends or hears them under another number.
	/// </summary>
	public enum MessageID
	{
		MSG_C_S_DEPOT_DESTROY_ITEM_REQ = 2501000,
		MSG_C_S_OPEN_DEPOT_REQ = 2501001,
		MSG_C_S_CLOSE_DEPOT_REQ = 2501002
	}
}
