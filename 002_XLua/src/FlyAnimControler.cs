/// <summary>
/// Holder of the FlyAnimControler.* types the callers name; only these nested types are used.
/// </summary>
public class FlyAnimControler
{
	/// <summary>
	/// Values of FlyAnimControler.FlyType as SecretBossLeftPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum FlyType
	{
		KillSpeBoss
	}
}
