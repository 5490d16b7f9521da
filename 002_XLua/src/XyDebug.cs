/// <summary>
/// Logging for the logic classes' MyDebugLog / MyDebugError helpers: the text goes to
/// LoggerHelper with the sender's class name in front, so a line tells which logic wrote it.
/// </summary>
public static class XyDebug
{
    public static void DebugLog(object sender, string content)
    {
        LoggerHelper.Debug(Prefix(sender) + content);
    }

    public static void DebugError(object sender, string content)
    {
        LoggerHelper.Error(Prefix(sender) + content);
    }

    private static string Prefix(object sender)
    {
        return sender == null ? "" : "[" + sender.GetType().Name + "] ";
    }
}
