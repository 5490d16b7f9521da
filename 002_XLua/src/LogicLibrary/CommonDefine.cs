/// <summary>
/// Ids NpcTalkPanelLogic.cs passes through MsgDispatch as CommonDefine. Members whose handler
/// another listener registers under a literal id have that id (ASYNCUPDATE_COMPLETESTATR 100239,
/// MSG_QUITMAPLOADING 100184). Where nothing gives a number, members keep the order they are first
/// met in, numbered upward from 2208000, above every id in use; no file sends or hears them
/// under another number.
/// </summary>
public static class CommonDefine
{
	public const int ASYNCUPDATE_COMPLETESTATR = 100239;
	public const int MSG_QUITMAPLOADING = 100184;
	public const int MSG_ENTERMAP_FAIL = 2208000;
	public const int IS_TASK_USERMIND = 2208001;
	public const int NPCDIALOG2_NPCPIG = 2208002;
	public const int MSG_NPC_CLICK_HEND_TASK = 2208003;
}
