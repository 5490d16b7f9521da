/// <summary>
/// Kind of a task, as InterTask.GetTaskType sorts task ids; the daily task panel also reads it as a
/// number from the task config. Nothing gives the numbers, so members keep GetTaskType's order.
/// </summary>
public enum DailyTaskType
{
	None,
	Main,
	Branch,
	RaisePig,
	Reward,
	Guild,
	Border,
	Business,
	Guard,
	NormalCy,
	EnemyCy,
	Fhly,
	Qdtf,
	Ctjq,
	Qyzz,
	Gcld,
	Yabiao
}
