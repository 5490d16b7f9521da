namespace MsgDef
{
	/// <summary>
	/// Ids ReBackPanelLogic.cs passes through MsgDispatch as MsgDef.MsgDef_Data.
	/// uiCreatPubBgPrefab is 100202: sent with a PubBgPrefabParam, like every literal sender of 100202.
	/// uiCreatPubItem is 100017: sent with a UtilItemParam, like every literal sender of 100017.
	/// </summary>
	public enum MsgDef_Data
	{
		uiCreatPubItem = 100017,
		uiCreatPubBgPrefab = 100202
	}
}
