public struct ControllerShowData
{
    public ControllerShowData.EventType Type;
    /// <summary>
    /// For the show listener this must hold a bool.
    /// </summary>
    public object Object;

    public ControllerShowData(ControllerShowData.EventType type, object obj)
    {
        Type = type;
        Object = obj;
    }

    public enum EventType
    {
        Default = 0,
        /// <summary>
        /// All makes the listener toggle every configured group.
        /// </summary>
        All = 100,
        Arena = 101,
        type1 = 102,
        type2 = 103,
        type3 = 104,
        type4 = 105,
        // The arena fight sends Friend for PK type 1 and Guild otherwise; nothing gives their
        // numbers, so they follow on in the order they are first met in.
        Friend = 106,
        Guild = 107,
    }
}
