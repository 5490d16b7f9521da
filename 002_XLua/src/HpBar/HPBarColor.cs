namespace HpBar
{
	/// <summary>
	/// Colour of a scene object's health bar. Nothing gives the numbers; members keep the order
	/// HPBarColorSelector first names them in.
	/// </summary>
	public enum HPBarColor
	{
		Red,
		Green
	}
}
