/// <summary>
/// Ids BossHeadControllerLogic.cs passes through MsgDispatch as Message_Stype: the server's message
/// InterClient dispatches (InterProtocol.S_C_DynamicOwnerInfoChange 130).
/// </summary>
public enum Message_Stype
{
	SYSTEM_DYNAMIC_INFO_N2C = 130
}
