namespace AfBase
{
	/// <summary>
	/// Talk ids of the soul (MSG_TYPE_SOUL) window as InterClient.TranslateMsg.cs routes them; callers cast
	/// them to int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum soul
	{
		Msg_SC_SoulInfoArray,
		Msg_SC_OpenLevelPanel,
		Msg_SC_OpenTrainPanel,
		Msg_SC_SoulFollowStatus,
		Msg_SC_SoulOpera,
		Msg_SC_SoulSwitchSkili,
		Msg_SC_RaceEmbattle,
		Msg_SC_RaceEmbattleLevelUp,
		Msg_SC_SoulPanelInfo,
		Msg_SC_SoulAllAttr,
		Msg_SC_SoulAwake,
		Msg_SC_FormationPanelInfoResult,
		Msg_SC_SlaveJoinFormationResult,
		Msg_SC_SlaveLeaveFormationResult
	}
}
