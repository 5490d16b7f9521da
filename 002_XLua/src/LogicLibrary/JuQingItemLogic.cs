/*
 * Declares an empty class with no fields, methods or behavior.
 */
using AllaNor;

namespace LogicLibrary
{
    class JuQingItemLogic
    {
    }
}
