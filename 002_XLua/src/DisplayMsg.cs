/// <summary>
/// Ids Player3DLoadRenderComponent.cs passes through MsgDispatch as DisplayMsg. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2205000, above every id
/// in use; no file sends or hears them under another number.
/// </summary>
public static class DisplayMsg
{
	public const int SETTING_PLAYER = 100148;
	public const int SETTING_PETLINGCHONG = 100153;
	public const int SETTING_EFFECTS = 100160;
	public const int CHANGE_NAMEINFO_SHOW = 2205003;
}
