// Stand-in for UnityEngine.EventSystems: the uGUI event system. No program file uses a member of it; the
// type exists so the namespace the files import is there.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }
}
