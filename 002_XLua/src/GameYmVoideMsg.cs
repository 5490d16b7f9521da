/// <summary>
/// Plain data holders for two kinds of voice message record: a request ID, a time and text, with
/// GameYmVoideMsg adding file paths and a state. Strings start empty, and each constructor only
/// runs its static hotfix delegate when one is set.
/// </summary>
public class GameYmVoideDownMsg
{
	public string msg = "";
	public ulong reqid;
	public int time;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	[XLua.DoNotGen]
	public GameYmVoideDownMsg()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}
}

public class GameYmVoideMsg
{
	public string path = "";
	public string serverpath = "";
	public ulong reqid;
	public int time;
	public int state;
	public string strText = "";

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	[XLua.DoNotGen]
	public GameYmVoideMsg()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}
}
