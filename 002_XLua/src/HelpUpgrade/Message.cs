namespace HelpUpgrade
{
	/// <summary>
	/// Values of HelpUpgrade.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		Msg_S2C_HelpButtonIsShow,
		Msg_S2C_HelpUpgradePanelData,
		Msg_S2C_BrideBonusMsg
	}
}
