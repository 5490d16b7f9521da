/// <summary>
/// Panel and system ids GuildTaskPanelView.cs passes to SystemOpenUtil and UIManager as
/// EM_SYSTEM_UI. No caller gives their numbers; they keep the order they are first met in, numbered
/// upward from 2303000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class EM_SYSTEM_UI
{
	public const int EM_GUILD = 2303000;
}
