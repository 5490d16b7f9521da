namespace AllaNor
{
	/// <summary>
	/// Ids DisplayMap.cs passes through MsgDispatch as ENUM_GameEvent. Where nothing gives a number,
	/// members keep the order they are first met in, numbered upward from 2236000, above every id in
	/// use; no file sends or hears them under another number. ENUM_Event_ShowCommonTip is 100095: sent with
	/// a TipParam, like every literal sender of 100095. ENUM_Event_PlayerCreateModeCfg is 100212: sent with the
	/// head info (userTempID, modelTf, objectType, show) that SceneUIManager hears as ObjectHeadInfoChange 100212,
	/// like GameMsgReceive.processMapMeet's.
	/// </summary>
	public static class ENUM_GameEvent
	{
		public const int ENUM_Event_UICameraUpdated = 2236000;
		public const int ENUM_Event_PlayDead = 2236001;
		public const int ENUM_Event_PlayerCreateModeCfg = 100212;
		public const int ENUM_Event_ShowCommonTip = 100095;
		public const int ENUM_Event_CloseMonsterChangeCamera = 2236004;
		public const int ENUM_Event_MapCreateMapItems = 2236005;
	}
}
