/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as NoticeTypeDefine: the server's message
/// numbers InterClient dispatches (InterProtocol cNotGuildStateChange 800, cNotifyAlert 182,
/// cNotifyPlayerTalk 194, cNotifyLevelChange 179, cNotifyGameMoneyChange 175) or the id other
/// listeners of the same handler use (AnnounceAttributeChange 100098).
/// </summary>
public enum NoticeTypeDefine
{
	AnnounceGuildStateChange = 800,
	AnnounceAttributeChange = 100098,
	AnnounceGameMoneyChange = 175,
	AnnounceAlert = 182,
	AnnouncePLAYER_TALK = 194,
	AnnounceLevelChange = 179
}
