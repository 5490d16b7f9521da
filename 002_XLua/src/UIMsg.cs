/// <summary>
/// Ids AddFriendPanelData.cs passes through MsgDispatch as UIMsg. Members whose handler another
/// listener registers under a literal id have that id (s_CloseAllOpenPanel 219). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2013000, above every id
/// in use; no file sends or hears them under another number.
/// s_SetPubBgPrefab is 100202: sent with a PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public enum UIMsg
{
	s_CloseAllOpenPanel = 219,
	s_SetPubBgPrefab = 100202,
	s_CloseBtnNotifyGM = 2013001
}
