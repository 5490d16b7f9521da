/*
 * One required int, nItemId, at field 1, plus an extension slot that keeps unrecognised fields
 * across a read and re-write, the same layout as the other single-item messages here.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"C_S_ReqSummonCanUse")]
    public class C_S_ReqSummonCanUse : IExtensible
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
