/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as MyFirwareMessageDefine: the LocalMsgType ids
/// of the same messages (SHOW_FULI_PANEL, SHOW_CHAO_ZHI_PANEL).
/// </summary>
public enum MyFirwareMessageDefine
{
	MSG_OPENFULI = 100099,
	MSG_OPENLIMITSHOP = 100100
}
