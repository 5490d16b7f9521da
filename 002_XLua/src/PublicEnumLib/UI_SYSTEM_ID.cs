namespace PublicEnumLib
{
	/// <summary>
	/// Values of PublicEnumLib.UI_SYSTEM_ID as MaterialSystemPanelData.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum UI_SYSTEM_ID
	{
		ID_1047
	}
}
