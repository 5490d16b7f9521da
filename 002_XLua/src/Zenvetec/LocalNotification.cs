/*
 * Defines the calendar units a repeating notification can use, from Era at 0 to Quarter at 8. The
 * send and cancel methods accept their arguments and return without doing anything.
 */
namespace Zenvetec
{
    public static class LocalNotification
    {
        public enum CalendarUnit
        {
            Era = 0,
            Year,
            Month,
            Day,
            Hour,
            Minute,
            Second,
            Week,
            Quarter,
        }

		public static void SendNotification(int id, long triggerAtMillis, string title, string message)
		{
			
		}

        public static void SendRepeatingNotification(int id, long triggerAtMillis, CalendarUnit repeatInterval, string title, string message)
        {
        }

        public static void CancelNotification(int id)
        {
        }

		public static void CancelAllNotifications(int maxID = 50)
		{
			
		}
	}
}
