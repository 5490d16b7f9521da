using System;
using ProtoBuf;

namespace Immortal
{
    /// <summary>
    /// The full state of the immortal (xianyuan) system, decoded by
    /// XianyuanPanelLogic.UpdateTotalData and sent on as Total_Data. Only the script side reads
    /// it; no file of the program names its fields or their tag numbers, so it declares none and a
    /// decode keeps what it reads in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_Immortal_SendImmortalInfo")]
    public class Msg_S2C_Immortal_SendImmortalInfo : IExtensible
    {
        public Msg_S2C_Immortal_SendImmortalInfo() {}

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
