/*
 * Declares an empty class whose constructor does nothing.
 */
namespace LogicLibrary
{
    public class ServerInfoLogic
    {
        public ServerInfoLogic()
        {
        }
    }
}
