// Stand-in for the voice and chat SDK's listener interfaces. The stand-in raises no event, so it
// calls none of a listener's methods and the interfaces declare none.
namespace YIMEngine
{
    public interface LoginListen
    {
    }

    public interface MessageListen
    {
    }

    public interface DownloadListen
    {
    }

    public interface ReconnectListen
    {
    }
}
