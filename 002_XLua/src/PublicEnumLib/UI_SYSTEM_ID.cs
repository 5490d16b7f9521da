namespace PublicEnumLib
{
	/// <summary>
	/// Values of PublicEnumLib.UI_SYSTEM_ID as MaterialSystemPanelData.cs and its neighbours use them.
	/// ID_1047 is 1047, the number its name ends with.
	/// </summary>
	public static class UI_SYSTEM_ID
	{
		public const int ID_1047 = 1047;
	}
}
