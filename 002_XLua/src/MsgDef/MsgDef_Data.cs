namespace MsgDef
{
	/// <summary>
	/// Ids ReBackPanelLogic.cs passes through MsgDispatch as MsgDef.MsgDef_Data. Nothing gives the
	/// others; they keep the order they are first met in, numbered upward from 2103000, above every id
	/// in use, so they cannot collide with another message.
	/// </summary>
	public enum MsgDef_Data
	{
		uiCreatPubItem = 2103000,
		uiCreatPubBgPrefab = 2103001
	}
}
