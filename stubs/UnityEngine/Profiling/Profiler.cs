// Stand-in for UnityEngine.Profiling: the namespace the files import; no file samples anything, and there is
// no profiler here.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}
