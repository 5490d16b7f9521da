/// <summary>
/// Panel and system ids ShenJiangSystemViewData.cs passes to SystemOpenUtil and UIManager as
/// Systems. No caller gives their numbers; they keep the order they are first met in, numbered
/// upward from 2305000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class Systems
{
	public const int get_pet_notice = 2305000;
}
