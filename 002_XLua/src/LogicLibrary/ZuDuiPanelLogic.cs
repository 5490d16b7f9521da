/*
 * Declares an empty class; it has no fields or methods.
 */
namespace LogicLibrary
{
    class ZuDuiPanelLogic
    {
    }
}
