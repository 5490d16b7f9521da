/*
 * A protobuf-net message holding one required int, key, at field 1; the lowercase class name
 * matches its contract Name, but only the number 1 matters to the bytes.
 */
using System;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"c_s_supremeBoss_enter")]
    public class c_s_supremeBoss_enter : IExtensible
    {
        private int _key;

        [ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
