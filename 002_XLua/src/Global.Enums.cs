public partial class Global
{
	/// <summary>
	/// Task 150, the auto level-up task: task150def rows are keyed by its state, and the task list
	/// puts it first (MiniTaskControllerData checks mTaskID 150).
	/// </summary>
	public const int QXZWX = 150;

	/// <summary>
	/// Ring type of the bounty (reward) tasks in taskringreward ids (type * 1000 + ring): 3 for
	/// bounty, 4 for guild, as GuildTaskPanelData reads them.
	/// </summary>
	public const int ring_reward_task = 3;

	/// <summary>
	/// Status sent with the disconnect message (1000001) when the socket connects: AFSocket sends 0
	/// on success and 1 on failure, and the other disconnect handlers ignore 0.
	/// </summary>
	public const int SOCKET_START = 0;

	/// <summary>
	/// A task's mState as the server sends it: 0 none, 1 triggered and waiting to be taken, 2 in
	/// progress, 3 done and waiting to be handed in (the guild task panel shows its take, doing and
	/// finish buttons for 1, 2 and 3, and only sends finish for 3).
	/// </summary>
	public enum ETASKSTATE
	{
		ETASKSTATUS_NONE = 0,
		ETASKSTATUS_TRIGGER_FINISH = 1,
		ETASKSTATUS_WIP = 2,
		ETASKSTATUS_FINISH = 3
	}

	/// <summary>
	/// Message ids of the bounty task page sent to the "task" script system. Nothing gives the
	/// numbers, so members keep the order they are first met in.
	/// </summary>
	public enum TASKPAGEOFFSET
	{
		TPO_REWARD_COLLECET,
		TPO_ONEKEYFINISH_REWARD
	}

	/// <summary>
	/// Message ids of the bounty task requests sent to the "task" script system. Nothing gives the
	/// numbers, so members keep the order they are first met in.
	/// </summary>
	public enum POFFSET
	{
		POFFSET_FINISH_TASK,
		POFFSET_RECEIVE_SINGLE,
		POFFSET_FINISH_SINGLE
	}

	/// <summary>
	/// mondef boss_type values. Nothing gives the numbers; they keep declaration order above the
	/// types the client names elsewhere (4, 7, 13, 14), so no other monster kind is taken for them.
	/// </summary>
	public enum BossType
	{
		MidasGhost = 15,
		TomGhost = 16
	}

	/// <summary>
	/// Office ids: 0 is no office (callers test officeId &gt; 0), 1000 the king (the office that
	/// may always take the microphone when no office row is found).
	/// </summary>
	public enum EOffice
	{
		none = 0,
		king = 1000
	}

	/// <summary>
	/// MsgDispatch ids: SHOW_icon is sent with a UtilItemParam, like every literal sender of 100017.
	/// </summary>
	public enum EventType
	{
		SHOW_icon = 100017
	}

	/// <summary>
	/// Relation sent with InterClient.FriendChange: adding a friend sends 100 everywhere else.
	/// </summary>
	public enum FriendType
	{
		OTHER = 100
	}

	/// <summary>
	/// Ranking type handed to the 3D ranking detail panel; the other flower-giving openers pass 0.
	/// </summary>
	public enum Ranking3DType
	{
		KILL_BOSS = 0
	}

	/// <summary>
	/// Events the shop pages send through MsgDispatch under the enum value itself.
	/// </summary>
	public enum GameEventType
	{
		CheckShopNotice
	}
}
