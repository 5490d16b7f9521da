/*
 * Holds one ring reward row under an integer key, read field by field from a dictionary. The
 * parameterless constructor leaves every field at its default.
 */
using System.Collections;

public class TaskRingRewardDef
{
	public int key;
	public int t_ring;
	public string t_reward;
	public string dynamic_reward;
	public string t_exreward_show;
	public string dynamic_exreward_show;

	public TaskRingRewardDef()
	{
	}

	public TaskRingRewardDef(int key, IDictionary jd)
	{
		this.key = key;
		t_ring = AFJsonUtil.GetInt(jd, "t_ring");
		t_reward = AFJsonUtil.GetString(jd, "t_reward");
		dynamic_reward = AFJsonUtil.GetString(jd, "dynamic_reward");
		t_exreward_show = AFJsonUtil.GetString(jd, "t_exreward_show");
		dynamic_exreward_show = AFJsonUtil.GetString(jd, "dynamic_exreward_show");
	}
}
