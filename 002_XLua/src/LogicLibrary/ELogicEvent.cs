/// <summary>
/// Ids MiniTaskPanelLogic.cs passes through MsgDispatch as ELogicEvent. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2061000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public enum ELogicEvent
{
	RefreshRightShowCountAndShowBorderGoal = 2061000
}
