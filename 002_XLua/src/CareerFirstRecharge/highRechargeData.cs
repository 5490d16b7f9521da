using System;
using ProtoBuf;

namespace CareerFirstRecharge
{
    /// <summary>
    /// A high-recharge reward track, s_c_get_base_data.mRechargeInfos and sRechargeInfos. Only the
    /// script side reads it; no file of the program names its fields or their tag numbers, so it
    /// declares none and a decode keeps what it reads in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"highRechargeData")]
    public class highRechargeData : IExtensible
    {
        public highRechargeData() {}

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
