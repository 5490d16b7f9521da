/// <summary>
/// The shorter forms of Global's calls that some panels use.
/// </summary>
public partial class Global
{
	/// <summary>
	/// Sends a message to the Lua system a command system names: ECmdMarry is "marrySystem", the
	/// name the other marriage panels send to. These callers give no message id, and nothing in the
	/// client tells which one each request goes under, so it goes as 0.
	/// </summary>
	public static void SendLuaMsg<T>(ECommandSystem system, T t)
	{
		SendLuaMsg("marrySystem", 0, t);
	}

	/// <summary>
	/// Opens the panel with this id, as the other panels open theirs through SystemOpenUtil.
	/// </summary>
	public static void OpenUI(UIDefine id, object param)
	{
		SystemOpenUtil.OpenPanel((int)id, param, false);
	}
}
