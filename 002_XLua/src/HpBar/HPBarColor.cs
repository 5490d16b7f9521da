namespace HpBar
{
	/// <summary>
	/// Colour of a scene object's health bar. Nothing gives the numbers; members keep the order
	/// HPBarColorSelector first names them in, then STATUE_GREEN, which the player loader compares.
	/// </summary>
	public enum HPBarColor
	{
		Red,
		Green,
		STATUE_GREEN
	}
}
