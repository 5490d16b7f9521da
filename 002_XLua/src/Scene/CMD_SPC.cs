namespace Scene
{
	/// <summary>
	/// Scene-module notification ids passed through MsgDispatch. Nothing gives the numbers; they keep
	/// the order SceneHeadNameItemData first names them in, numbered upward from 2001100, above every
	/// id in use.
	/// </summary>
	public static class CMD_SPC
	{
		public const int CMD_SPC_STATUS = 121;
		public const int EventOnSettingTitleActive = 100154;
		public const int EventOnSettingNameActive = 100157;
	}
}
