/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as NoticeTypeDefine. Members whose handler
/// another listener registers under a literal id have that id (AnnounceAttributeChange 100098,
/// AnnounceGameMoneyChange 175). Where nothing gives a number, members keep the order they are
/// first met in, numbered upward from 2012000, above every id in use, so they cannot collide with
/// another message.
/// </summary>
public enum NoticeTypeDefine
{
	AnnounceGuildStateChange = 2012000,
	AnnounceAttributeChange = 100098,
	AnnounceGameMoneyChange = 175,
	AnnounceAlert = 2012001,
	AnnouncePLAYER_TALK = 2012002,
	AnnounceLevelChange = 2012003
}
