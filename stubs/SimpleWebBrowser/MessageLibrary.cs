// Stand-in for the web browser's message library: the input and dialog event kinds that the program's
// generated XLua bridges name in their signatures. No member is used.
namespace MessageLibrary
{
    public enum KeyboardEventType
    {
    }

    public enum MouseButton
    {
    }

    public enum MouseEventType
    {
    }

    public enum DialogEventType
    {
    }
}
