namespace FlowerSystem
{
	/// <summary>
	/// Values of FlowerSystem.TALK_ID as MainPanelIconNotify.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum TALK_ID
	{
		S_C_InformReceIcon
	}
}
