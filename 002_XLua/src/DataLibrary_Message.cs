/// <summary>
/// Ids advanceWarNoticePupupView.cs passes through MsgDispatch as DataLibrary_Message. Nothing
/// gives the others; they keep the order they are first met in, numbered upward from 2224000, above
/// every id in use; no file sends or hears them under another number.
/// Inner_OpenBGPrefab is 100202: sent with a PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public static class DataLibrary_Message
{
	public const int Inner_OpenBGPrefab = 100202;
}
