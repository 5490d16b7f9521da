/// <summary>
/// Ids FactionBanditRankView.cs passes through MsgDispatch as UIMainName. aoiPubUiViewBgPanel is
/// 100202: sent with a PubBgPrefabParam, like every literal sender of 100202.
/// </summary>
public enum UIMainName
{
	aoiPubUiViewBgPanel = 100202
}
