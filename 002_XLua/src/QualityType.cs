/// <summary>
/// Values of QualityType as dragonBagItemView.cs and its neighbours use them; callers cast them to
/// and from int. Yellow is quality 4, as DragonBeadTipsView.cs asks the same dismantle question of
/// the same dragon item quality.
/// </summary>
public enum QualityType
{
	Yellow = 4
}
