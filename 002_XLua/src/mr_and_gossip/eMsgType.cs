namespace mr_and_gossip
{
	/// <summary>
	/// Talk ids of the gossip (MSG_TYPE_GOSSIP) window as InterClient.TranslateMsg.cs routes them; callers
	/// cast them to int. Nothing in the client gives the numbers, so members keep the order they
	/// are first met in.
	/// </summary>
	public enum eMsgType
	{
		S2C_GossipPanelInfo,
		S2C_PanelInfo,
		S2C_GossipLevelInfo,
		S2C_RetOperate,
		S2C_RetOperateOfPair,
		Msg_S_C_Gossip_Level_Attribute_Info
	}
}
