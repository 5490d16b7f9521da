namespace AllaNor
{
	/// <summary>
	/// Ids BuySellLogic.cs passes through MsgDispatch as AllaNor.ActionName. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2505000, above every
	/// id in use; no file sends or hears them under another number.
	/// PubBgPrefabView_SetBg is 100202: sent with a PubBgPrefabParam, like every literal sender of 100202.
	/// ShowCommTips is 100095: sent with a TipParam, like every literal sender of 100095.
	/// </summary>
	public enum ActionName
	{
		ShowCommTips = 100095,
		PubBgPrefabView_SetBg = 100202,
		Numkeyboard = 100114,
		ARMReplaceBybarbarian_ButtonClick = 2505003
	}
}
