/*
 * Codes 0 to 3 that pick which no-network tip to show: default, server IP, network or timeout.
 */
namespace ObnoRio
{
    public class NoNetworkTipsType
    {
        public const int DEFAULT = 0;

        public const int SERVER_IP = 1;

        public const int NET_WORK = 2;

        public const int CONNECT_TIME_OUT = 3;
    }
}
