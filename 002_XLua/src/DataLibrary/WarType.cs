namespace DataLibrary
{
	/// <summary>
	/// Which war the diplomacy popup is shown for.
	/// </summary>
	public enum WarType
	{
		Camp,
		Country
	}
}
