/*
 * Plain holder pairing a type ID with a ring panel message.
 */
using InterMsg;
using AllaNor;
namespace LogicLibrary
{
    public class MarryRingParam
    {
        public int typeID;

        public MarriageRing.S_C_Ring_Panel S_C_Ring_Panel;
    }
}
