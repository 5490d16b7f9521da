/// <summary>
/// Ids EquipBagView.cs passes through MsgDispatch as TipDefine. Members whose handler another
/// listener registers under a literal id have that id (EST_ITEM_CHANGE 1000003, MSG_SORT_ITEM_START
/// 141, MSG_SORT_ITEM 142, MSG_EXTENT_BAG_SLOT 191, EST_COMMON_LUA_MSG 219), or the server's message
/// (EST_ITEM_EXTRA_PARAM_COMMON_CHANGE_NTFY, InterProtocol.S_C_Item_Extra_Param_Common_Change_Ntfy).
/// </summary>
public static class TipDefine
{
	public const int EST_ITEM_CHANGE = 1000003;
	public const int MSG_SORT_ITEM_START = 141;
	public const int MSG_SORT_ITEM = 142;
	public const int MSG_EXTENT_BAG_SLOT = 191;
	public const int EST_ITEM_EXTRA_PARAM_COMMON_CHANGE_NTFY = 1000007;
	public const int EST_COMMON_LUA_MSG = 219;
}
