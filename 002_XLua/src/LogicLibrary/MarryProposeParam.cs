/*
 * Plain holder pairing a long role ID with a name.
 */
using InterMsg;
using AllaNor;
namespace LogicLibrary
{
    public class MarryProposeParam
    {
        public long rollID;
        public string name;
    }
}
