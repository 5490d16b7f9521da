
/*
 * Declares an empty class whose constructor takes no arguments and does nothing.
 */
namespace LogicLibrary
{
    class JiXianItemLogic
    {
        public JiXianItemLogic()
        {
        }
    }
}
