/*
 * Sorts integer task IDs into kinds by fixed ID ranges and turns each kind into display data: a
 * localized prefix, an icon name, a type caption, a DailyTaskType value and a task name. Apart
 * from the exact ID 150, the ranges run from 1000 to 9100 with no gaps or overlaps, so each ID in
 * that span matches exactly one Is… test and the order of the if/else chains does not change which
 * branch wins. IDs outside every range fall to the final else, which gives string.Empty or
 * DailyTaskType.None. GetTaskName and GetTaskLevel also read per-task config rows. Instances hold
 * one task's ID, state and parameters, which GetYabiaoTaskData scans on the main character.
 */
using System;
using LogicLibrary;
using UnityEngine;

namespace InterMsg
{
	public class InterTask
	{
		/// <summary>
		/// Picks a localized prefix tip for the task's kind. Branch and daily IDs use the same key,
		/// I_T_10276, so they show the same prefix. An ID such as 500 matches nothing and gives
		/// string.Empty.
		/// </summary>
		public static string GetTaskPre(int taskID)
		{
			string text;
			if (InterTask.IsMainTask(taskID))
			{
				text = Global.GetTip("I_T_10275", Array.Empty<object>());
			}
			else if (InterTask.IsBranchTask(taskID))
			{
				text = Global.GetTip("I_T_10276", Array.Empty<object>());
			}
			else if (InterTask.IsRewardTask(taskID))
			{
				text = Global.GetTip("I_T_10277", Array.Empty<object>());
			}
			else if (InterTask.IsGuildTask(taskID))
			{
				text = Global.GetTip("I_T_10278", Array.Empty<object>());
			}
			else if (InterTask.IsBorderTask(taskID))
			{
				text = Global.GetTip("I_T_10279", Array.Empty<object>());
			}
			else if (InterTask.IsYabiaoTask(taskID))
			{
				text = Global.GetTip("I_T_1", Array.Empty<object>());
			}
			else if (InterTask.IsDailyTask(taskID))
			{
				text = Global.GetTip("I_T_10276", Array.Empty<object>());
			}
			else
			{
				text = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Returns an icon name only for main, branch, reward, guild, border, escort and
		/// run-business tasks. Daily IDs and 7001–8900 fall through to string.Empty.
		/// </summary>
		public static string GetTaskIcon(int taskID)
		{
			string result;
			if (InterTask.IsMainTask(taskID))
			{
				result = "zhu";
			}
			else if (InterTask.IsBranchTask(taskID))
			{
				result = "zhi";
			}
			else if (InterTask.IsRewardTask(taskID))
			{
				result = "shang";
			}
			else if (InterTask.IsGuildTask(taskID))
			{
				result = "icon_bang";
			}
			else if (InterTask.IsBorderTask(taskID))
			{
				result = "bian";
			}
			else if (InterTask.IsYabiaoTask(taskID))
			{
				result = "biao";
			}
			else if (InterTask.IsRunBusinessTask(taskID) || taskID == -9999999)
			{
				result = "pao";
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Returns the caption for the task's kind. Branch and daily share M_T_I_2, and -9999999
		/// gets the run-business caption M_T_I_5.
		/// </summary>
		public static string GetTaskTypeDesc(int taskID)
		{
			string text;
			if (InterTask.IsMainTask(taskID))
			{
				text = Global.GetTip("M_T_I_1", Array.Empty<object>());
			}
			else if (InterTask.IsBranchTask(taskID))
			{
				text = Global.GetTip("M_T_I_2", Array.Empty<object>());
			}
			else if (InterTask.IsDailyTask(taskID))
			{
				text = Global.GetTip("M_T_I_2", Array.Empty<object>());
			}
			else if (InterTask.IsRewardTask(taskID))
			{
				text = Global.GetTip("M_T_I_3", Array.Empty<object>());
			}
			else if (InterTask.IsGuildTask(taskID))
			{
				text = Global.GetTip("M_T_I_4", Array.Empty<object>());
			}
			else if (InterTask.IsBorderTask(taskID))
			{
				text = Global.GetTip("M_T_I_7", Array.Empty<object>());
			}
			else if (InterTask.IsShouHuBianJinTask(taskID))
			{
				text = Global.GetTip("SHBJ_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsWoXinChangDanTask(taskID))
			{
				text = Global.GetTip("WXCD_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsDGSL(taskID))
			{
				text = Global.GetTip("DGSL_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsFHLYL(taskID))
			{
				text = Global.GetTip("FHLY_TaskTile", Array.Empty<object>());
			}
			else if (InterTask.IsCTJQ(taskID))
			{
				text = Global.GetTip("CTJQ_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsQYZZ(taskID))
			{
				text = Global.GetTip("QYZZ_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.GongChengLueDi(taskID))
			{
				text = Global.GetTip("GCLD_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsRunBusinessTask(taskID) || taskID == -9999999)
			{
				text = Global.GetTip("M_T_I_5", Array.Empty<object>());
			}
			else if (InterTask.IsQDTF(taskID))
			{
				text = Global.GetTip("QDTF_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsRaisePigTask(taskID))
			{
				text = Global.GetTip("RaisePig_TaskTitle", Array.Empty<object>());
			}
			else if (InterTask.IsYabiaoTask(taskID))
			{
				text = Global.GetTip("M_T_I_8", Array.Empty<object>());
			}
			else
			{
				text = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Returns the same bracketed hex colour tag whatever the ID is.
		/// </summary>
		public static string GetTaskColor(int taskID)
		{
			return "[E6974E]";
		}

		/// <summary>
		/// Matches only the single ID 150.
		/// </summary>
		public static bool IsMainTask(int taskID)
		{
			return taskID == 150;
		}

		/// <summary>
		/// All range tests are inclusive at both ends, so 2000 is a branch task and 2001 is a
		/// reward task.
		/// </summary>
		public static bool IsBranchTask(int taskID)
		{
			return 1000 <= taskID && taskID <= 2000;
		}

		public static bool IsRewardTask(int taskID)
		{
			return 2001 <= taskID && taskID <= 3000;
		}

		public static bool IsGuildTask(int taskID)
		{
			return 3001 <= taskID && taskID <= 4000;
		}

		public static bool IsBorderTask(int taskID)
		{
			return 4001 <= taskID && taskID <= 5000;
		}

		public static bool IsRunBusinessTask(int taskID)
		{
			return 5001 <= taskID && taskID <= 6000;
		}

		public static bool IsShouHuBianJinTask(int taskID)
		{
			return 7001 <= taskID && taskID <= 7100;
		}

		public static bool IsWoXinChangDanTask(int taskID)
		{
			return 7101 <= taskID && taskID <= 7600;
		}

		public static bool IsDGSL(int taskID)
		{
			return 7601 <= taskID && taskID <= 8000;
		}

		/// <summary>
		/// Daily IDs sit between run-business (to 6000) and 7001, the start of the next range.
		/// </summary>
		public static bool IsDailyTask(int taskID)
		{
			return 6001 <= taskID && taskID <= 7000;
		}

		public static bool IsFHLYL(int taskID)
		{
			return 8001 <= taskID && taskID <= 8100;
		}

		public static bool IsQDTF(int taskID)
		{
			return 8101 <= taskID && taskID <= 8500;
		}

		public static bool IsCTJQ(int taskID)
		{
			return 8501 <= taskID && taskID <= 8600;
		}

		public static bool IsQYZZ(int taskID)
		{
			return 8601 <= taskID && taskID <= 8700;
		}

		public static bool GongChengLueDi(int taskID)
		{
			return 8701 <= taskID && taskID <= 8800;
		}

		public static bool IsYabiaoTask(int taskID)
		{
			return 8901 <= taskID && taskID <= 9100;
		}

		/// <summary>
		/// The raise-pig range 8801–8900 fills the space between 8800 and the escort range that
		/// starts at 8901.
		/// </summary>
		public static bool IsRaisePigTask(int taskID)
		{
			return 8801 <= taskID && taskID <= 8900;
		}

		/// <summary>
		/// Maps an ID to its DailyTaskType. Both the daily range and the raise-pig range give
		/// RaisePig. -9999999 has no special case here, so it stays None.
		/// </summary>
		public static DailyTaskType GetTaskType(int taskID)
		{
			DailyTaskType result = DailyTaskType.None;
			if (InterTask.IsMainTask(taskID))
			{
				result = DailyTaskType.Main;
			}
			else if (InterTask.IsBranchTask(taskID))
			{
				result = DailyTaskType.Branch;
			}
			else if (InterTask.IsDailyTask(taskID))
			{
				result = DailyTaskType.RaisePig;
			}
			else if (InterTask.IsRewardTask(taskID))
			{
				result = DailyTaskType.Reward;
			}
			else if (InterTask.IsGuildTask(taskID))
			{
				result = DailyTaskType.Guild;
			}
			else if (InterTask.IsBorderTask(taskID))
			{
				result = DailyTaskType.Border;
			}
			else if (InterTask.IsRunBusinessTask(taskID))
			{
				result = DailyTaskType.Business;
			}
			else if (InterTask.IsShouHuBianJinTask(taskID))
			{
				result = DailyTaskType.Guard;
			}
			else if (InterTask.IsWoXinChangDanTask(taskID))
			{
				result = DailyTaskType.NormalCy;
			}
			else if (InterTask.IsDGSL(taskID))
			{
				result = DailyTaskType.EnemyCy;
			}
			else if (InterTask.IsFHLYL(taskID))
			{
				result = DailyTaskType.Fhly;
			}
			else if (InterTask.IsQDTF(taskID))
			{
				result = DailyTaskType.Qdtf;
			}
			else if (InterTask.IsCTJQ(taskID))
			{
				result = DailyTaskType.Ctjq;
			}
			else if (InterTask.IsQYZZ(taskID))
			{
				result = DailyTaskType.Qyzz;
			}
			else if (InterTask.GongChengLueDi(taskID))
			{
				result = DailyTaskType.Gcld;
			}
			else if (InterTask.IsYabiaoTask(taskID))
			{
				result = DailyTaskType.Yabiao;
			}
			else if (InterTask.IsRaisePigTask(taskID))
			{
				result = DailyTaskType.RaisePig;
			}
			return result;
		}

		/// <summary>
		/// Builds a display name for a task. Most kinds read a config row keyed by the task ID and
		/// its state. A missing row or an ID in no range gives string.Empty.
		/// </summary>
		public static string GetTaskName(InterTask task)
		{
			string result;
			try
			{
				int mTaskID = task.mTaskID;
				if (InterTask.IsMainTask(mTaskID))
				{
					// Main-task names come from the GetTaskXDef row for this ID and state, and the
					// result is read without a null check.
					result = Global.uiMsgReceive._DisplayGround.GetTaskXDef(mTaskID, task.mState).t_name;
				}
				else if (InterTask.IsBranchTask(mTaskID) || InterTask.IsBorderTask(mTaskID))
				{
					// Branch and border names are looked up by task ID alone, without the state.
					result = JsonDB.Get_taskdefDB(mTaskID)._t_task_name;
				}
				else
				{
					if (InterTask.IsDailyTask(mTaskID))
					{
						// The key is 100 * ID + state, so task 6005 in state 2 reads row 600502.
						// The same scheme is used for every kind below.
						taskDailyDefDB taskDailyDefDB = JsonDB.Get_taskDailyDefDB(100 * mTaskID + task.mState);
						// When no daily row exists, no later test matches a daily ID, so control
						// reaches the final else and returns string.Empty.
						if (taskDailyDefDB != null)
						{
							return taskDailyDefDB._t_name;
						}
					}
					if (InterTask.IsRewardTask(mTaskID) || InterTask.IsGuildTask(mTaskID))
					{
						// Reward and guild names are a formatted tip filled in with mParam_4.
						result = Global.GetTip("I_T_10280", new object[]
						{
							task.mParam_4
						});
					}
					else if (InterTask.IsRunBusinessTask(mTaskID))
					{
						// Run-business names read public config row 1.
						taskpublicdefDB taskpublicdefDB = JsonDB.Get_taskpublicdefDB(1);
						if (taskpublicdefDB != null)
						{
							// The name shows the finished count from RunBusinessTaskPanelLogic
							// next to the configured _runBusinessCnt, e.g. 3 and 10.
							int finishTaskCount = ModelManager.Instance.Get<RunBusinessTaskPanelLogic>().finishTaskCount;
							result = Global.GetTip("I_T_10281", new object[]
							{
								finishTaskCount,
								taskpublicdefDB._runBusinessCnt
							});
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsShouHuBianJinTask(mTaskID))
					{
						taskGuarddefDB taskGuarddefDB = JsonDB.Get_taskGuarddefDB(100 * mTaskID + task.mState);
						if (taskGuarddefDB != null)
						{
							result = taskGuarddefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsWoXinChangDanTask(mTaskID))
					{
						tasknormalCydefDB tasknormalCydefDB = JsonDB.Get_tasknormalCydefDB(100 * mTaskID + task.mState);
						if (tasknormalCydefDB != null)
						{
							result = tasknormalCydefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsDGSL(mTaskID))
					{
						taskenemyCydefDB taskenemyCydefDB = JsonDB.Get_taskenemyCydefDB(100 * mTaskID + task.mState);
						if (taskenemyCydefDB != null)
						{
							result = taskenemyCydefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsFHLYL(mTaskID))
					{
						taskfhlydefDB taskfhlydefDB = JsonDB.Get_taskfhlydefDB(100 * mTaskID + task.mState);
						if (taskfhlydefDB != null)
						{
							result = taskfhlydefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsCTJQ(mTaskID))
					{
						taskctjqdefDB taskctjqdefDB = JsonDB.Get_taskctjqdefDB(100 * mTaskID + task.mState);
						if (taskctjqdefDB != null)
						{
							result = taskctjqdefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsQYZZ(mTaskID))
					{
						taskqyzzdefDB taskqyzzdefDB = JsonDB.Get_taskqyzzdefDB(100 * mTaskID + task.mState);
						if (taskqyzzdefDB != null)
						{
							result = taskqyzzdefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.GongChengLueDi(mTaskID))
					{
						task_gcldDB task_gcldDB = JsonDB.Get_task_gcldDB(100 * mTaskID + task.mState);
						if (task_gcldDB != null)
						{
							result = task_gcldDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsQDTF(mTaskID))
					{
						taskqdtfdefDB taskqdtfdefDB = JsonDB.Get_taskqdtfdefDB(100 * mTaskID + task.mState);
						if (taskqdtfdefDB != null)
						{
							result = taskqdtfdefDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsRaisePigTask(mTaskID))
					{
						task_GuildRaisePigDB task_GuildRaisePigDB = JsonDB.Get_task_GuildRaisePigDB(100 * mTaskID + task.mState);
						if (task_GuildRaisePigDB != null)
						{
							result = task_GuildRaisePigDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else if (InterTask.IsYabiaoTask(mTaskID))
					{
						task_EscortCarDB task_EscortCarDB = JsonDB.Get_task_EscortCarDB(100 * mTaskID + task.mState);
						if (task_EscortCarDB != null)
						{
							result = task_EscortCarDB._t_name;
						}
						else
						{
							result = string.Empty;
						}
					}
					else
					{
						result = string.Empty;
					}
				}
			}
			catch (Exception)
			{
				// Any exception here, such as a null task or a null row in the unchecked main,
				// branch or border paths, is logged at debug level and gives string.Empty.
				LoggerHelper.Debug("任务配置好像有点问题", null, false);
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Reads the required level from the same GetTaskXDef row used for main-task names. Any
		/// exception gives 0, so 0 also stands for a failed lookup.
		/// </summary>
		public static int GetTaskLevel(TaskData taskData)
		{
			int result;
			try
			{
				result = Global.uiMsgReceive._DisplayGround.GetTaskXDef(taskData.mTaskID, taskData.mState).t_needlevel;
			}
			catch
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Returns the first escort task that the enumeration yields with mState above 0, or null
		/// if there is none. If several qualify, the enumeration order decides which one is
		/// returned.
		/// </summary>
		public static InterTask GetYabiaoTaskData()
		{
			foreach (InterTask interTask in Global.mInterClient.mMainCharacter.mTasks.Values)
			{
				if (InterTask.IsYabiaoTask(interTask.mTaskID) && interTask.mState > 0)
				{
					return interTask;
				}
			}
			return null;
		}

		/// <summary>
		/// The value every Is… test and config key is built from.
		/// </summary>
		public int mTaskID;

		/// <summary>
		/// Added to 100 * mTaskID to form per-state config keys. A value above 0 lets
		/// GetYabiaoTaskData return this task.
		/// </summary>
		public int mState;

		public int mFlags;

		public int mParam_1;

		public int mParam_2;

		public int mParam_3;

		/// <summary>
		/// The value GetTaskName puts into the reward and guild name tip.
		/// </summary>
		public int mParam_4;

		public int mDespState;

		public string mDesp;

		public int taskTime;

		/// <summary>
		/// mState values: 0 not taken, 2 in progress, 3 done and waiting to be handed in (the task
		/// panels show their doing and finish buttons for 2 and 3). Nothing tells which of the two
		/// submit names is 3; they keep the order they are first met in over the values left.
		/// </summary>
		public enum TaskState
		{
			TASK_NOT_ACCEPT = 0,
			TASK_CAN_SUBMIT = 1,
			TASK_HAS_ACCEPT = 2,
			TASK_READY_SUBMIT = 3
		}
	}
}
