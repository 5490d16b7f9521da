/*
 * Integer codes for auto-connect steps, numbered 0 to 5, from none to entering the game.
 */
namespace ObnoRio
{
    internal class AutoConnectState
    {
        public const int NONE = 0;

        public const int NOTICE = 1;

        public const int SELECTSERVER = 2;

        public const int SELECTCHAR = 3;

        public const int CREATECHAR = 4;

        public const int ENTERGAME = 5;
    }
}
