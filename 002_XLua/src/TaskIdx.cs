/// <summary>
/// Values of TaskIdx as StoryManager.cs and its neighbours use them; callers cast them to and from
/// int. Task_Type_main is the main task line's id, 150, as the task panels and StartToDoTask(150) use it.
/// </summary>
public enum TaskIdx
{
	Task_Type_main = 150
}
