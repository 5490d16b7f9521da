/// <summary>
/// Values of emEquipType as BossHeadControllerLogic.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum emEquipType
{
	emEquipType_LingCha
}
