/*
 * Holds a flower-panel contact's appearance with sort keys and a recency time stamp.
 */
using CommonSpace;

namespace LogicLibrary
{
    public class FlowerMember
    {
        public int online = 1;

        public int intimacy;

        public int love;

        public int title;

        public long createTime;

        public PlayerFacadeInfo facade;
    }
}
