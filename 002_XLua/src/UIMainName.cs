/// <summary>
/// Ids FactionBanditRankView.cs passes through MsgDispatch as UIMainName. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2049000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum UIMainName
{
	aoiPubUiViewBgPanel = 2049000
}
