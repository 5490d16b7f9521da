/// <summary>
/// Values of SystemSkillType as HunHuanSystemPanelView.cs and its neighbours use them; callers cast
/// them to and from int. FAZHEN_SYSTEM is system 300, which FaZhenSystemPanelView.cs passes to the
/// same skill tip (costId_13).
/// </summary>
public enum SystemSkillType
{
	FAZHEN_SYSTEM = 300
}
