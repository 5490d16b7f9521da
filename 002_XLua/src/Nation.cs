/// <summary>
/// Ids SceneHeadNameItemData.cs passes through MsgDispatch as Nation. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2708000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public enum Nation
{
	EventChangePlayerOfficeId = 2708000,
	EventChangeOffice = 2708001
}
