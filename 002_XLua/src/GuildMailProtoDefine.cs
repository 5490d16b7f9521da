/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as GuildMailProtoDefine: the mail replies'
/// server numbers InterClient dispatches (InterProtocol cNotifyNewMail 1001, cResMail 1005,
/// cResMailTitle 1007; CSON and CSOF both name the mail-title reply).
/// </summary>
public enum GuildMailProtoDefine
{
	SCNEW = 1001,
	SC_SYN = 1005,
	CSON = 1007,
	CSOF = 1007
}
