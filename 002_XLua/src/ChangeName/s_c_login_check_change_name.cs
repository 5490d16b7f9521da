using System;
using ProtoBuf;

namespace ChangeName
{
    /// <summary>
    /// Sent at login; res 1 means the player must pick a new name, and InterClient then opens the
    /// rename panel. No file of the program gives the field's tag number, so res carries no
    /// ProtoMember and reads 0 after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_login_check_change_name")]
    public class s_c_login_check_change_name : IExtensible
    {
        public s_c_login_check_change_name() {}

        private int _res;
        public int res
        {
            get { return _res; }
            set { _res = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
