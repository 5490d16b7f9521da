/*
 * Holds a position, an item ID and an int-to-int map that the constructor creates empty.
 */
using System.Collections.Generic;
namespace LogicLibrary
{
    public class BrokenItemInfo
    {
        public int pos;
        public int itemID;
        public Dictionary<int, int> mTypeID_num_dic;

        public BrokenItemInfo()
        {
            mTypeID_num_dic = new Dictionary<int, int>();
        }
    }
}
