/// <summary>
/// Values of emEquipType as BossHeadControllerLogic.cs and its neighbours use them.
/// emEquipType_LingCha is the GetAppearanceID key the head icon name is read at, 2200 (Global.cs).
/// </summary>
public enum emEquipType
{
	emEquipType_LingCha = 2200
}
