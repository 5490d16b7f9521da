/// <summary>
/// Ids BossTargetTreasurePanelData.cs passes through MsgDispatch as GameMainJump. Members whose
/// handler another listener registers under a literal id have that id (JumpMainWindowByType 219).
/// </summary>
public enum GameMainJump
{
	JumpMainWindowByType = 219
}
