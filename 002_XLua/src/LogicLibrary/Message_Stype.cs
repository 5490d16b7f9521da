/// <summary>
/// Ids BossHeadControllerLogic.cs passes through MsgDispatch as Message_Stype. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2048000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public enum Message_Stype
{
	SYSTEM_DYNAMIC_INFO_N2C = 130
}
