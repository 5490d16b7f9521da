/// <summary>
/// Holder of the GameElements.* types the callers name; only these nested types are used.
/// </summary>
public class GameElements
{
	/// <summary>
	/// Values of GameElements.UIWindow as RechargeActivityLogic.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum UIWindow
	{
		RechargeUI
	}
}
