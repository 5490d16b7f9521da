namespace InterMsg
{
	/// <summary>
	/// Ids InterClient passes to dispatchMsg (and so through MsgDispatch) when a server packet has been
	/// read. PLAY_EFFECT is 187, the id the play-effect handlers listen on, and LOST_CONNECTION is
	/// 1000001, the id the disconnect handlers listen on. Nothing gives the others; they keep the
	/// order InterClient first sends them in, numbered upward from 2400000, above every id in use, so
	/// they cannot collide with another message.
	/// </summary>
	public static class MsgDefine
	{
		public const int PLAYER_CHANGE = 2400000;
		public const int PICK_UP_EFFECT = 2400001;
		public const int BAT_REMOVEITEM = 2400002;
		public const int NOTIFY_GEM_POSE_CHANGE = 2400003;
		public const int BAGSLOTADD_UPDATE = 2400004;
		public const int MAP_OPTION_CHANGE = 2400005;
		public const int WAR_STATE_CHANGE = 2400006;
		public const int LOST_CONNECTION = 1000001;
		public const int PLAY_EFFECT = 187;
		public const int SYSTEM_COWNDOWN = 2400007;
		public const int FB_COWNDOWN = 2400008;
		public const int PLAYER_ADD_INFO = 2400009;
		public const int PLAYER_ITEM_TALK = 2400010;
		public const int PLAYER_TALK = 2400011;
		public const int CHARACTER_STATUS_CHANGE = 2400012;
		public const int GHOST_FLY_PICTURE = 2400013;
		public const int NPC_ADD_INFO = 2400014;
		public const int MONSTER_ADD_INFO = 2400015;
		public const int PLANT_ADD_INFO = 2400016;
		public const int ACTIVE_ATT_CHANGE = 2400017;
		public const int PK_STATE_CHANGE = 2400018;
		public const int CHART_UPDATE = 2400019;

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
