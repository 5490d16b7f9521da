namespace AllaNor
{
    /// <summary>
    /// The Loader's own logger, so the Loader part needs nothing of the game's LoggerHelper.
    /// </summary>
    public static class LoggerHelper2
    {
        public static void Error(string message)
        {
            UnityEngine.Debug.LogError("[Loader]" + message);
        }
    }
}
