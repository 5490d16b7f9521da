/*
 * A protobuf-net message with a single required int, nItemId, as field 1; TwosComplement encodes
 * it as a plain varint, so a negative id takes ten bytes on the wire.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"C_S_OpenSummonPanel")]
    public class C_S_OpenSummonPanel : IExtensible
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
