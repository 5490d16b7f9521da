// Stand-in for the web browser's message library: the dialog event kind that a generated XLua
// bridge names in its signature. No member is used.
namespace MessageLibrary
{
    public enum DialogEventType
    {
    }
}
