/// <summary>
/// Whether the god-power equipment panel shows the player's own equipment (Main) or someone else's.
/// </summary>
public enum GodPowerUIType
{
	Main,
	Other
}
