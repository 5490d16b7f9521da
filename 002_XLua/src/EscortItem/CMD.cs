namespace EscortItem
{
	/// <summary>
	/// Ids RotaryContrillerView.cs passes through MsgDispatch as EscortItem.CMD. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2502000, above every
	/// id in use; no file sends or hears them under another number.
	/// </summary>
	public enum CMD
	{
		FUNC = 2502000,
		ADD_SPEED = 2502001
	}
}
