/*
 * A protobuf-net message with one required int, bossDefId, at field 1, encoded as a varint; the
 * extension slot below keeps any fields this contract does not declare.
 */
using System;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"c_s_supremeBoss_relive")]
    public class c_s_supremeBoss_relive : IExtensible
    {
        private int _bossDefId;

        [ProtoMember(1, IsRequired = true, Name = @"bossDefId", DataFormat = DataFormat.TwosComplement)]
        public int bossDefId
        {
            get { return _bossDefId; }
            set { _bossDefId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
