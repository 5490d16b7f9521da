namespace GodBeast
{
	/// <summary>
	/// Values of GodBeast.GodBeast_Msg as GodBeastSystemViewData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum GodBeast_Msg
	{
		C_S_RpInfo,
		C_S_AllInfo,
		C_S_SingleInfo,
		C_S_ActiveBeast,
		C_S_RefreshBead,
		C_S_Up
	}
}
