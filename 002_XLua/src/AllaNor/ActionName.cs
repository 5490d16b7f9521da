namespace AllaNor
{
	/// <summary>
	/// Ids BuySellLogic.cs passes through MsgDispatch as AllaNor.ActionName. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2505000, above every
	/// id in use, so they cannot collide with another message.
	/// </summary>
	public enum ActionName
	{
		ShowCommTips = 2505000,
		PubBgPrefabView_SetBg = 2505001,
		Numkeyboard = 2505002,
		ARMReplaceBybarbarian_ButtonClick = 2505003
	}
}
