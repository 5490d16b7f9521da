/// <summary>
/// Ids SystemOpenUtil.cs passes through MsgDispatch as UIMsgDef. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2029000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum UIMsgDef
{
	UIMSG_OPENCOMMONTIP_PANEL = 2029000,
	UIMSG_OPENALERT_PANEL = 2029001
}
