/*
 * Declares an internal class with no members, state or behavior.
 */
using AllaNor;

namespace LogicLibrary
{
    class TopTipsLogic
    {
    }
}
