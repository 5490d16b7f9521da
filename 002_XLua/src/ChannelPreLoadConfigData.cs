/*
 * Plain key and value pair record for channel preload configuration.
 */
using XLua;

public class ChannelPreLoadConfigData
{
	public string key;
	public string value;
}
