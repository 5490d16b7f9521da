namespace AllaNor
{
	/// <summary>
	/// Ids DisplayMap.cs passes through MsgDispatch as ENUM_GameEvent. Where nothing gives a number,
	/// members keep the order they are first met in, numbered upward from 2236000, above every id in
	/// use; no file sends or hears them under another number. ENUM_Event_ShowCommonTip is 100095: sent with
	/// a TipParam, like every literal sender of 100095.
	/// </summary>
	public static class ENUM_GameEvent
	{
		public const int ENUM_Event_UICameraUpdated = 2236000;
		public const int ENUM_Event_PlayDead = 2236001;
		public const int ENUM_Event_PlayerCreateModeCfg = 2236002;
		public const int ENUM_Event_ShowCommonTip = 100095;
		public const int ENUM_Event_CloseMonsterChangeCamera = 2236004;
		public const int ENUM_Event_MapCreateMapItems = 2236005;
	}
}
