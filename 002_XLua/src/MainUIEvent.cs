/// <summary>
/// Ids BatchUseItemPanelView.cs passes through MsgDispatch as MainUIEvent. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2226000, above every id
/// in use, so they cannot collide with another message.
/// CreatPubBgPrefab is 100202: sent with a PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public static class MainUIEvent
{
	public const int CreatPubBgPrefab = 100202;
	public const int OpenNumkeyboard = 100114;
}
