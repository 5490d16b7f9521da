/*
 * Holds the task module's tip keys and one flag for the main task panel; Dipsose sets that flag
 * back to false when the model is disposed.
 */
using DG.Tweening;
using UnityEngine;
using AllaNor;
using LogicLibrary;
using TaskInfo;

namespace LogicLibrary
{
	/// <summary>
	/// 任务模块
	/// </summary>
	public class MainTaskPanelLogic : ModelBase
	{

		public const string TIP_MAIN_TASK_NONEWTIP = "TIP_MAIN_TASK_NONEWTIP";//暂无最新提示
		public const string TIP_MAIN_TASK_NOTASKTIP = "TIP_MAIN_TASK_NOTASKTIP";//暂无任务提示
		public const string TIP_MAIN_TASK_NEEDLEVELTIP = "TIP_MAIN_TASK_NEEDLEVELTIP";//需要达到等级提示

		public bool mainTaskPanelShowEffect = false;//这个变量是为了 点击主菜单按钮的时候，会播放音效

		public override void Dipsose()
		{
			mainTaskPanelShowEffect = false;
		}
	}
}
