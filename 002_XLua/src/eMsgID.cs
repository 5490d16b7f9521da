/// <summary>
/// Ids Player3DMain.cs passes through MsgDispatch as eMsgID. Members whose handler another listener
/// registers under a literal id have that id (NtyMapEnter 1071). Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2700000, above every id in
/// use; no file sends or hears them under another number.
/// OnShowTopTip is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public enum eMsgID
{
	ShowBtn_Pet = 2700000,
	Change_Follow_OBJ_ID = 919,
	FollowTargetMove = 100093,
	PlayTPEffect = 2700003,
	OnBeforeFlyCheckResult = 100161,
	NtyMapEnter = 1071,
	OnShowTopTip = 100095,
	FindRoadAttack = 2700006,
	ShouldResetTransform = 2700007,
	CameraChangeEnd = 2700008,
	CameraChangeStart = 2700009
}
