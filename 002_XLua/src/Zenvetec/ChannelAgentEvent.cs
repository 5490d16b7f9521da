namespace Zenvetec
{
	/// <summary>
	/// Where ChannelAgent keeps the handlers of its events: the publisher bridge reports
	/// initialisation, sign-in (with its login data), sign-out, exit and its other messages (a key
	/// and a value) through these.
	/// </summary>
	public static class ChannelAgentEvent
	{
		public static System.Action<bool> InitializedEvent;

		public static System.Action<string> LoginEvent;

		public static System.Action LogoutEvent;

		public static System.Action ExitEvent;

		public static System.Action<string, string> CommonEvent;
	}
}
