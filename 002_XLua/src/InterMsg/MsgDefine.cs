namespace InterMsg
{
	/// <summary>
	/// Ids InterClient passes to dispatchMsg (and so through MsgDispatch) when a server packet has been
	/// read. A packet's handler dispatches under the packet's own InterProtocol number (the listeners
	/// registered under those literal numbers, e.g. 171 processPlayerChange, 1083, 174, 144, 224, 131,
	/// 185, 204, 191, 121, 161, hear them; LOST_CONNECTION is cNotifySessionClosed 17, the id
	/// AFSocket sends the close reason under), except BAT_REMOVEITEM, 1000003, sent with the position/typeID/show_flags/
	/// clientmsg dictionary that every item-change listener of 1000003 reads.
	/// </summary>
	public static class MsgDefine
	{
		public const int PLAYER_CHANGE = 171;
		public const int PICK_UP_EFFECT = 224;
		public const int BAT_REMOVEITEM = 1000003;
		public const int NOTIFY_GEM_POSE_CHANGE = 217;
		public const int BAGSLOTADD_UPDATE = 191;
		public const int MAP_OPTION_CHANGE = 1084;
		public const int WAR_STATE_CHANGE = 190;
		public const int LOST_CONNECTION = 17;
		public const int PLAY_EFFECT = 187;
		public const int SYSTEM_COWNDOWN = 186;
		public const int FB_COWNDOWN = 204;
		public const int PLAYER_ADD_INFO = 1083;
		public const int PLAYER_ITEM_TALK = 144;
		public const int PLAYER_TALK = 194;
		public const int CHARACTER_STATUS_CHANGE = 121;
		public const int GHOST_FLY_PICTURE = 131;
		public const int NPC_ADD_INFO = 1094;
		public const int MONSTER_ADD_INFO = 1080;
		public const int PLANT_ADD_INFO = 1082;
		public const int ACTIVE_ATT_CHANGE = 174;
		public const int PK_STATE_CHANGE = 185;
		public const int CHART_UPDATE = 161;

		/// <summary>
		/// Kind of shop a price is looked up for (CheckFuncHelper.GetShopPrice takes it as an int).
		/// Only Item is named by the callers.
		/// </summary>
		public enum ShopType
		{
			Item
		}
	}
}
