/*
 * Forwards the received object unchanged under the "FlowerSystem_UpdateGetShowInfo" event, passing
 * true as the extra argument.
 */
using FlowerSystem;
using LogicLibrary;
using ProtoBuf;
using AllaNor;

namespace LogicLibrary
{
    public class FlowerSystemGetPanelLogic : ModelBase
    {
        public void OnReceiveFlowerResult(object param)
        {
            MsgDispatch.SendMsg("FlowerSystem_UpdateGetShowInfo", param, true);
        }
    }
}
