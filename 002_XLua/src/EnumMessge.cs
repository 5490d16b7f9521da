/// <summary>
/// Ids MountSkillPanelView.cs passes through MsgDispatch as EnumMessge. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2207000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public static class EnumMessge
{
	public const int MountSkill_ClickBookItem = 2207000;
	public const int ItemTipsViewData_ShowTips = 2207001;
	public const int MountSkillBook_LearmResult = 2207002;
}
