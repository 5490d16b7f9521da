/// <summary>
/// Ids BatchUseItemPanelView.cs passes through MsgDispatch as MainUIEvent. OpenNumkeyboard is
/// LocalMsgType.NUM_KEY_BOARD, sent with the keyboard's dictionary like its literal senders.
/// CreatPubBgPrefab is 100202: sent with a PubBgPrefabParam, like the literal senders of 100202.
/// </summary>
public static class MainUIEvent
{
	public const int CreatPubBgPrefab = 100202;
	public const int OpenNumkeyboard = 100114;
}
