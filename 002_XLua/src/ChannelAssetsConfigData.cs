/*
 * Holds a named channel asset entry whose path GetPath prefixes with the stream asset directory.
 */
using XLua;

public class ChannelAssetsConfigData
{
	public string name;
	public string path;
	public string effect;

	public string GetPath()
	{
	    return GameConfigManager.STREAM_PATH_D + AssetsManager.channelassets_dir + path;
	}
}
