namespace NpcContentSpace
{
	/// <summary>
	/// Values of NpcContentSpace.eNpcContentType as LittleChatPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum eNpcContentType
	{
		eNpcContentType_EscortItem,
		eNpcContentType_ChargeScore
	}
}
