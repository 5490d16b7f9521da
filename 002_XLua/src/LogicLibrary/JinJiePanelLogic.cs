/*
 * Declares an empty class with no members or logic at all.
 */
using AllaNor;
namespace LogicLibrary
{
    class JinJiePanelLogic
    {
    }
}
