/// <summary>
/// Record whose GetCachePath joins the app path, the asset cache folder name and p.
/// </summary>
public class UnpackAssetsData
{
	public string n;
	public string m;
	public string p;
	public int f;
	public int s;

	public string GetCachePath()
	{
	    return GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + p;
	}
}
