/// <summary>
/// Holds one task definition row; the main-task panel reads t_name, t_award, dynamic_show,
/// t_needlevel, t_huax and t_kjia from it. XLuaGetProperty returns an empty string for any property
/// name.
/// </summary>
public class TaskXDef
{
	public int t_status;
	public string t_name;
	public int t_needlevel;
	public string t_status_desp;
	public string t_target;
	public int t_target_num;
	public string t_award;
	public string dynamic_show;
	public int t_reward_front;
	public string t_shortdesp;
	public string t_longdesp;
	public string t_word;
	public string t_introduction = "";
	public string t_chapter;
	public int sort;
	public string t_huax;
	public int t_kjia;
	public string t_flyShoes = "";
	public int t_chapter_id;

	public string XLuaGetProperty(string propertyName)
	{
		return string.Empty;
	}
}
