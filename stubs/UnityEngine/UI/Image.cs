// Stand-in for UnityEngine.UI (the engine's uGUI): the program names only the Image component (in an alias)
// and uses none of its members; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }
}
