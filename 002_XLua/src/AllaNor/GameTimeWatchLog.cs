using System.Diagnostics;

namespace AllaNor
{
	/// <summary>
	/// Times three stretches of the start-up for the log: the update/resource load, from starting the
	/// game to the role list, and entering the map. Each Print logs a step with the milliseconds since
	/// its stretch's Start.
	/// </summary>
	public class GameTimeWatchLog
	{
		private static Stopwatch updateLoadWatch = new Stopwatch();
		private static Stopwatch startGameToRoleWatch = new Stopwatch();
		private static Stopwatch enterMapWatch = new Stopwatch();

		public static void GameUpdateLoadWatchStart()
		{
			updateLoadWatch.Reset();
			updateLoadWatch.Start();
		}

		public static void GameUpdateLoadWatchStop()
		{
			updateLoadWatch.Stop();
			Print("GameUpdateLoad", updateLoadWatch, "stop");
		}

		public static void GameUpdateLoadWatchPrint(string step)
		{
			Print("GameUpdateLoad", updateLoadWatch, step);
		}

		public static void GameStartGameToRoleWatchStart()
		{
			startGameToRoleWatch.Reset();
			startGameToRoleWatch.Start();
		}

		public static void GameStartGameToRoleWatchStop()
		{
			startGameToRoleWatch.Stop();
			Print("GameStartGameToRole", startGameToRoleWatch, "stop");
		}

		public static void GameStartGameToRoleWatchPrint(string step)
		{
			Print("GameStartGameToRole", startGameToRoleWatch, step);
		}

		public static void GameEnterMapWatchStart()
		{
			enterMapWatch.Reset();
			enterMapWatch.Start();
		}

		public static void GameEnterMapWatchStop()
		{
			enterMapWatch.Stop();
			Print("GameEnterMap", enterMapWatch, "stop");
		}

		public static void GameEnterMapWatchPrint(string step)
		{
			Print("GameEnterMap", enterMapWatch, step);
		}

		private static void Print(string name, Stopwatch watch, string step)
		{
			LoggerHelper.Debug("[" + name + "] " + watch.ElapsedMilliseconds + "ms " + step);
		}
	}
}
