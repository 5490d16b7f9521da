/// <summary>
/// Panel and system ids CardInfoView.cs passes to SystemOpenUtil and UIManager as SystemOpenID. No
/// caller gives their numbers; they keep the order they are first met in, numbered upward from
/// 2300000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class SystemOpenID
{
	public const int VIPGiftPageList = 2300000;
	public const int CardTitle = 2300001;
	public const int CardManual = 2300002;
	public const int MyBeauty = 2300003;
}
