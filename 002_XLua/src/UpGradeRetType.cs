/// <summary>
/// Values of UpGradeRetType as HunHuanSystemPanelView.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum UpGradeRetType
{
	EURT_STAR_LEVEL_UP,
	EURT_GRADE_LVE_UP,
	EURT_OK
}
