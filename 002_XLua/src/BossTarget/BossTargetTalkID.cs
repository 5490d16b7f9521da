namespace BossTarget
{
	/// <summary>
	/// Values of BossTarget.BossTargetTalkID as BossPrivilegeTargetPanelData.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum BossTargetTalkID
	{
		ONE_KEY_GET_PRIVILEGE_TASK_AWARDS,
		S_C_OPEN_PRIVILEGE_TASK_PANEL,
		S_C_OPEN_BOSS_TARGET_PANEL,
		S_C_GET_BOSS_TARGET_AWARD_RESULT,
		OPEN_BOSS_TARGET_PANEL,
		S_C_S_C_UPDATE_BOSS_TARGET_TASK
	}
}
