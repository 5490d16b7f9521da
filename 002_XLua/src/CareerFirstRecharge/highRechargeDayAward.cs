using System;
using ProtoBuf;

namespace CareerFirstRecharge
{
    /// <summary>
    /// One day of a high-recharge reward track (highRechargeData). Only the script side reads it;
    /// no file of the program names its fields or their tag numbers, so it declares none and a
    /// decode keeps what it reads in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"highRechargeDayAward")]
    public class highRechargeDayAward : IExtensible
    {
        public highRechargeDayAward() {}

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
