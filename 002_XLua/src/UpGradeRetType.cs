/// <summary>
/// Values of UpGradeRetType as HunHuanSystemPanelView.cs and its neighbours use them; callers cast
/// them to and from int. They are the nOpenType numbers that FaZhenSystemPanelView.cs reads from the
/// same upgrade reply: 0 done, 2 a star level up, 3 a grade level up.
/// </summary>
public enum UpGradeRetType
{
	EURT_STAR_LEVEL_UP = 2,
	EURT_GRADE_LVE_UP = 3,
	EURT_OK = 0
}
