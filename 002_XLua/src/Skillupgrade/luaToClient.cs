namespace Skillupgrade
{
	/// <summary>
	/// Values of Skillupgrade.luaToClient as RotaryContrillerView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum luaToClient
	{
		RES_QUICK_POS_CHANGE
	}
}
