/// <summary>
/// Bundles an icon id, a prop id with its required count, and a click callback.
/// </summary>
public class HeadIconParam
    {
        public int _iconId;
        public int _propId;

        public int _needPropNum;
        public System.Action _clickItemMethod;
    }
