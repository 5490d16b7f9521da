using System;

/// <summary>
/// The script side's per-frame functions, run by InterClient's timer steps one after another: the
/// socket receive, then the receive logic and main script logic, the local timers, the activity
/// countdowns and the logic timers. The script fills the function fields it has; a step whose
/// function is not set does nothing.
/// </summary>
public class YouyiLuaFunc
{
	private static YouyiLuaFunc instance;

	public static YouyiLuaFunc GetInstance()
	{
		if (instance == null)
		{
			instance = new YouyiLuaFunc();
		}
		return instance;
	}

	public Action processReceive;
	public Action processLogicTimer;
	public Action processLocalTimer;
	public Action activityCountDown;
	public Action processLogicTimer2;

	public void ProcessReceive()
	{
		Run(processReceive);
	}

	public void ProcessLogicTimer()
	{
		Run(processLogicTimer);
	}

	public void ProcessLocalTimer()
	{
		Run(processLocalTimer);
	}

	public void ActivityCountDown()
	{
		Run(activityCountDown);
	}

	public void _ProcessLogicTimer()
	{
		Run(processLogicTimer2);
	}

	/// <summary>
	/// A failing script function is logged, so the remaining steps of the frame still run.
	/// </summary>
	private static void Run(Action func)
	{
		if (func == null)
		{
			return;
		}
		try
		{
			func();
		}
		catch (Exception e)
		{
			LoggerHelper.Error("YouyiLuaFunc: " + e);
		}
	}
}
