/*
 * Integer id constants for two activities, ACTIVITY_SAUAN and ACTIVITY_WEDDING.
 */
namespace TELVABEX
{
    public class ActivityID
    {
        public ActivityID()
        {
        }

        public const int ACTIVITY_SAUAN = 14;

        public const int ACTIVITY_WEDDING = 18;
    }
}
