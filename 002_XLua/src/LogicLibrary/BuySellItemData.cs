/*
 * Plain data holder for a tradable item's type, purchase counts, limit, price, consumed item and
 * extra parameters.
 */
using ProtoBuf;
using ObnoRio;
using InterMsg;
using DataLibrary;
using XLua;

namespace LogicLibrary
{
    public class BuySellItemData
    {
        public int typeID;
        public int buyTimes;
        public int limitNum;
        public int price;
        public int initNum;
        public int consumeItemId;
        public object[] param;
    }
}
