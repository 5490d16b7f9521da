using System;
using ProtoBuf;

namespace Immortal
{
    /// <summary>
    /// One changed entry of the immortal (xianyuan) system, decoded by
    /// XianyuanPanelLogic.UpdateSingleData and sent on as Single_Data. Only the script side reads
    /// it; no file of the program names its fields or their tag numbers, so it declares none and a
    /// decode keeps what it reads in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_Immortal_SendSingleImmortalInfo")]
    public class Msg_S2C_Immortal_SendSingleImmortalInfo : IExtensible
    {
        public Msg_S2C_Immortal_SendSingleImmortalInfo() {}

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
