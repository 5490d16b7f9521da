// Stand-in for NGUI's Localization: looks up localized text by key. No language data is loaded here, so every
// key stands for itself.
public static class Localization
{
	/// <summary>The text for the key: the key itself, as no language data is loaded.</summary>
	public static string Get(string key, bool warnIfMissing = true)
	{
		return key;
	}
}
