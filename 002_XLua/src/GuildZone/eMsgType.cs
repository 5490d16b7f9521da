namespace GuildZone
{
	/// <summary>
	/// Values of GuildZone.eMsgType as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum eMsgType
	{
		Msg_S2C_Open_Occupy,
		MSG_S2C_OPEN_INFO_DETAIL,
		Msg_S2C_Open_ZhanShu,
		Msg_S2C_ZhanShu_End,
		S2C_ICON,
		S2C_DOMAIN_WAR_OPEN_PANEL,
		S2C_DOMAIN_WAR_UPDATE_RANKING,
		S2C_DOMAIN_WAR_RESULTS,
		S2C_UPDATE_CITY_DOMAIN,
		S2C_OPEN_DOMAIN_WAR_GETAWARD_PANEL,
		S2C_GET_PALACEDOMAIN_AWARDS
	}
}
