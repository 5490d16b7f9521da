// Stand-in for the JSON types the voice and chat SDK carries in its own namespace; the program only
// names them (in its script bindings), so they hold nothing.
namespace YIMEngine
{
    public class JsonData
    {
    }

    public interface IJsonWrapper
    {
    }

    public enum JsonType
    {
    }

    public enum JsonToken
    {
    }
}
