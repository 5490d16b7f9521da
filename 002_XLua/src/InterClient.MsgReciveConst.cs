public partial class InterClient
{
	/// <summary>
	/// Ids of messages InterClient raises after a server packet has been read. ITEM_CHANGE is
	/// 1000003, the id every other Process_Item_Change listener uses.
	/// </summary>
	public enum MsgReciveConst
	{
		ITEM_CHANGE = 1000003
	}
}
