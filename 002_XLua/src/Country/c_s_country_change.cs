using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Asks to move to another nation (Country message 201). No file of the program gives the
    /// field's tag number, so targetCId carries no ProtoMember and is not written to the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"c_s_country_change")]
    public class c_s_country_change : IExtensible
    {
        public c_s_country_change() {}

        private int _targetCId;
        public int targetCId
        {
            get { return _targetCId; }
            set { _targetCId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
