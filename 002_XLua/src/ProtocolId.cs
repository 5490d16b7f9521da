/// <summary>
/// Ids JiMaoXinGetPanelView.cs passes through MsgDispatch as ProtocolId. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2225000, above every
/// id in use; no file sends or hears them under another number. PubBgPrefabView is 100202: sent with a
/// PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public static class ProtocolId
{
	public const int PubBgPrefabView = 100202;
}
