/*
 * Declares an empty marker attribute that can be placed on delegates and methods.
 */
namespace RecastNavMap
{
    using System.Runtime.InteropServices;
    [ComVisible(true)]
    [System.AttributeUsage(System.AttributeTargets.Delegate | System.AttributeTargets.Method)]
    internal class MonoPInvokeCallbackAttribute : System.Attribute
    {
    }
}
