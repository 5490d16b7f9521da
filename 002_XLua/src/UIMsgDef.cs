/// <summary>
/// Ids SystemOpenUtil.cs passes through MsgDispatch as UIMsgDef. UIMSG_OPENALERT_PANEL is 100095:
/// sent with a TipParam, like every literal sender of 100095. UIMSG_OPENCOMMONTIP_PANEL is 100095:
/// sent with a TipParam, like every literal sender of 100095.
/// </summary>
public enum UIMsgDef
{
	UIMSG_OPENCOMMONTIP_PANEL = 100095,
	UIMSG_OPENALERT_PANEL = 100095
}
