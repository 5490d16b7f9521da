/// <summary>
/// Ids MarryEditChatPanelDataView.cs passes through MsgDispatch as ECommand. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2227000, above every id
/// in use; no file sends or hears them under another number.
/// InitPubBgPrefab is 100202: sent with a PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public static class ECommand
{
	public const int InitPubBgPrefab = 100202;
}
