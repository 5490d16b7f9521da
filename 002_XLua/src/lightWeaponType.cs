/// <summary>
/// Tabs of the light weapon panel: each value is the panel id the tab button is named after and
/// LightWeaponPanelView switches on (133401 the weapon itself, 133402 intensify, 133403
/// inscription).
/// </summary>
public enum lightWeaponType
{
	Active = 133401,
	Intensify = 133402,
	Inscription = 133403
}
