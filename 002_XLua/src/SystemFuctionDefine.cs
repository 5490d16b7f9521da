/// <summary>
/// Ids InterServicePanelData.cs passes through MsgDispatch as SystemFuctionDefine. Members whose
/// handler another listener registers under a literal id have that id (eCommonLuaMsg 219). Nothing
/// gives the others; they keep the order they are first met in, numbered upward from 2035000, above
/// every id in use; no file sends or hears them under another number.
/// </summary>
public enum SystemFuctionDefine
{
	eCommonLuaMsg = 219,
	eLinkRsp = 2035000
}
