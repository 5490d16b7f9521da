/// <summary>
/// Ids TreasureMapPanelData.cs passes through MsgDispatch as GameMsgDef. GM_PUBBG_SHOW is 100202: sent
/// with a PubBgPrefabParam, like every literal sender of 100202. GM_SHOW_COMMON_ITEM is 100017:
/// sent with a UtilItemParam, like every literal sender of 100017. GM_SHOW_TREASURETIP is 100203:
/// sent with a typeId/num dictionary, like every literal sender of 100203.
/// </summary>
public enum GameMsgDef
{
	GM_SHOW_COMMON_ITEM = 100017,
	GM_PUBBG_SHOW = 100202,
	GM_SHOW_TREASURETIP = 100203
}
