/// <summary>
/// Ids InterClient.ItemList.cs passes through MsgDispatch as MessageID. Members whose handler another
/// listener registers under a literal id have that id (RP_WingLianLingPanel_GwUpPanel_UpBtn
/// 100121). Where nothing gives a number, members keep the order they are first met in, numbered
/// upward from 2960000, above every id in use; no file sends or hears them under another number.
/// Item_Add is 1000003: InterClient sends it with the position/typeID/show_flags/clientmsg
/// dictionary that every Process_Item_Change listener of 1000003 reads.
/// </summary>
public static class MessageID
{
	public const int Item_Add = 1000003;
	public const int Item_Strong_Update = 2960001;
	public const int Item_WashPray_Update = 2960002;
	public const int Item_Purify_Update = 2960003;
	public const int Item_Extra_Update = 2960004;
	public const int RP_WingLianLingPanel_GwUpPanel_UpBtn = 100121;
}
