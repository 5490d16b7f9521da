using System;
using XLua;

public class ServerInfo
{
	public string plat_id;
	public string plat_name;
	public int last_server;
	public long server_time;
	public ServerItem[] server_list;
	/// <summary>
	/// Static hook, shared by every ServerInfo; once something assigns it a Lua function, it
	/// receives each new instance. CSharpCallLua lets C# call Lua through this delegate type.
	/// </summary>
	[CSharpCallLua]
	private static Action<ServerInfo> _c__Hotfix0_ctor;

	public ServerInfo()
	{
		// With no hook assigned, construction leaves only the field defaults.
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}

public class GamePackageInfo
{
	public string version;
	public string name;
	public string desc;
	public string url;
	public long size;
	public string md5;
	public string msg;
	[CSharpCallLua]
	private static Action<GamePackageInfo> _c__Hotfix0_ctor;

	public GamePackageInfo()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}

public class ServerItem
{
	public int id;
	public int show_id;
	/// <summary>
	/// These empty-string initializers run before the constructor body, so a hotfix hook never sees
	/// null here.
	/// </summary>
	public string name = "";
	public long open_time;
	public int flag;
	public string ip = "";
	public int port;
	public int role_limit;
	public int cross_id;
	public string cross_ip = "";
	public int cross_port;
	[CSharpCallLua]
	private static Action<ServerItem> _c__Hotfix0_ctor;

	public ServerItem()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
			return;
		}
	}
}
