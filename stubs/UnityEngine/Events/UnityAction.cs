// Stand-in for UnityEngine.Events: the callback delegate of the scene-loaded event.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
