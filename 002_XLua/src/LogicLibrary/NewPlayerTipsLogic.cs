/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace LogicLibrary
{
    public class NewPlayerTipsLogic
    {
        public NewPlayerTipsLogic()
        {
        }
    }
}
