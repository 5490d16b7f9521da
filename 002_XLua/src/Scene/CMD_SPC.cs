namespace Scene
{
	/// <summary>
	/// Scene-module notification ids passed through MsgDispatch: the server's status change
	/// (InterProtocol.cNotifyStatusChange 121) and the LocalMsgType ids the settings send
	/// (SETTING_TITLE_ACTIVE, SETTING_OTHER_NAME_ACTIVE).
	/// </summary>
	public static class CMD_SPC
	{
		public const int CMD_SPC_STATUS = 121;
		public const int EventOnSettingTitleActive = 100154;
		public const int EventOnSettingNameActive = 100157;
	}
}
