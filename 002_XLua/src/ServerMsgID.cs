/// <summary>
/// Ids LightWeaponPanelView.cs passes through MsgDispatch as ServerMsgID. Members whose handler
/// another listener registers under a literal id have that id (C_S_Msg_ItemDepotChanged_Gac
/// 100121).
/// </summary>
public static class ServerMsgID
{
	public const int C_S_Msg_ItemDepotChanged_Gac = 100121;
}
