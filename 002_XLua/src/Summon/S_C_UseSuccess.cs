/*
 * A protobuf-net message with one required int, nItemId, at field 1, and an extension slot that
 * preserves unknown fields; otherwise it only holds data.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"S_C_UseSuccess")]
    public class S_C_UseSuccess : IExtensible
    {
        private int _nItemId;

        [ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
