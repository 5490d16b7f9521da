/// <summary>
/// Ids TeamInFBTipLogic.cs passes through MsgDispatch as SharedMemoryID. Members whose handler
/// another listener registers under a literal id have that id (PartnerBattleID1 219, DisConnectID
/// 1000001). Where nothing gives a number, members keep the order they are first met in, numbered
/// upward from 2003000, above every id in use; no file sends or hears them under another number.
/// </summary>
public enum SharedMemoryID
{
	PartnerListID = 2003000,
	PartnerID = 2003001,
	SelfBattleInfoID = 2003002,
	OtherBattleInfo = 2003003,
	NewPlayerInfoDetailID = 2003004,
	PartnerBattleID1 = 219,
	PartnerBattleID2 = 2003005,
	DisConnectID = 1000001,
	PartnerBattleID3 = 2003006,
	PartnerBattleID4 = 2003007
}
