/// <summary>
/// Data records for MP3 entries read from JSON; each constructor and method first runs its static
/// hotfix delegate when one is set, and that delegate replaces the method body.
/// </summary>
public class YmMp3ServerData
{
	public string name;

	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	[XLua.DoNotGen]
	public YmMp3ServerData()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}
}

public class YmMp3AssetsData
{
	public string n;
	public int s;

	private static XLua.__XLua_Gen_Delegate25 __Hotfix0_GetCachePath;
	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public string GetCachePath()
	{
		var __Hotfix = __Hotfix0_GetCachePath;
		if (__Hotfix != null)
		{
			return __Hotfix(this);
		}

		// With n = "a.mp3" the path ends in "mp3/a.mp3" under the app's asset cache folder.
		return GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + GameYmMp3Manager.mp3_dir + n;
	}

	[XLua.DoNotGen]
	public YmMp3AssetsData()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}
}
