    /// <summary>
    /// One award entry: an item type id, a count and a bind flag.
    /// </summary>
    public class CommonAwardInfo
    {
        public CommonAwardInfo()
        {
        }

        public int typeId;

        public int num;

        public bool bind;
    }
