/// <summary>
/// Names the MsgDispatch id under which a command handler takes one protocol command, as
/// Ranking3DDetailData sends its friend request: the handler's type name and the command.
/// </summary>
public static class ActionDispatcher
{
	public static string Reflect(System.Type handler, int command)
	{
		return handler.Name + "." + command;
	}
}
