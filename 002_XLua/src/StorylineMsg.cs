using UnityEngine;

/// <summary>
/// Event names for campaign messages. Each value equals its field name, so sender and listener must
/// use the same string exactly, misspellings included.
/// </summary>
public class StorylineMsg
{
    /// <summary>
	/// 关卡类活动信息更新
	/// </summary>
	public static string STORYLINE_CHAPTERINFO_UPDADE = "STORYLINE_CHAPTERINFO_UPDADE";
    /// <summary>
	/// 关卡活动更新界面
	/// </summary>
	public static string STORYLINE_CHAPTERINFO_UPDADE_PANEL = "STORYLINE_CHAPTERINFO_UPDADE_PANEL";
    /// <summary>
	/// 打开章节奖励界面
	/// </summary>
	public static string STORYLINE_OPEN_CHAPTER_REWARDS_TIPS_PANEL = "STORYLINE_OPEN_CHAPTER_REWARDS_TIPS_PANEL";
    /// <summary>
	/// 挑战次数更改
	/// </summary>
	public static string STORYLINE_BUY_CHALLENG_TIMES = "STORYLINE_BUY_CHALLENG_TIMES";
    /// <summary>
    /// 扫荡结果
    /// </summary>
    public static string STORYLINE_SWEEP_RESULT = "STORYLINE_SWEEP_RESULT";
    /// <summary>
    /// 购买扫荡次数更新界面
    /// </summary>
    public static string STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL = "STORYLINE_BUY_CHALLENG_TIMES_UPDATE_PANEL";
    /// <summary>
    /// 章节奖励状态改变更新界面
    /// </summary>
    public static string STORYLINE_CHAPTER_REWARDS_STATE_CHANGE_UPDATE_PANEL = "STORYLINE_CHAPTER_REWARDS_STATE_CHANGE_UPDATE_PANEL";
    /// <summary>
	/// 领取章节奖励状态改变
	/// </summary>
	public static string STORYLINE_CHAPTER_REWARDS_STATE_CHANGE = "STORYLINE_CHAPTER_REWARDS_STATE_CHANGE";
    /// <summary>
	/// 关卡信息初始化完成
	/// </summary>
	public static string STORYLINE_MANAGER_INIT_FINISH = "STORYLINE_MANAGER_INIT_FINISH";

    #region 膳食系统
    /// <summary>
	/// 得到膳食
	/// </summary>
	public static string STORYLINE_GET_MEAL = "STORYLINE_GET_MEAL";
    /// <summary>
	/// 膳食系统，刷新膳食
	/// </summary>
	public static string STORYLINE_REFRESH_MEAL = "STORYLINE_REFRESH_MEAL";
    #endregion

    #region 相机移动结束消息
    /// <summary>
	/// 相机移动结束消息
	/// </summary>
	public static string SECTION_FINISH_MOVE = "SECTION_FINISH_MOVE";
    #endregion

    /// <summary>
    /// 碎片进度
    /// </summary>
    public static string STORYLINE_DEBRES_PROGRESS = "STORYLINE_DEBRES_PROGRESS";
    /// <summary>
    /// 碎片可掉落提示
    /// </summary>
    public static string STORYLINE_DEBRIS_OPEN = "STORYLINE_DEBRIS_OPEN";
}
