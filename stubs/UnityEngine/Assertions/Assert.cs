// Stand-in for UnityEngine.Assertions: the namespace the files import; no file calls an assertion.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
