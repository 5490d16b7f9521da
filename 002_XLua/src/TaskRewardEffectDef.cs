/*
 * Holds one task reward effect row under an integer key, reading the level range, effect string
 * and item ID string from JSON by field name.
 */
using LitJson;
public class TaskRewardEffectDef
{
	public int key;
	public int levelmin;
	public int levelmax;
	public string t_task_effect;
	public string t_itemid;

	public TaskRewardEffectDef(int key, JsonData jd)
	{
		this.key = key;
		levelmin = AFJsonUtil.GetInt(jd, "levelmin");
		levelmax = AFJsonUtil.GetInt(jd, "levelmax");
		t_task_effect = AFJsonUtil.GetString(jd, "t_task_effect");
		t_itemid = AFJsonUtil.GetString(jd, "t_itemid");
	}
}
