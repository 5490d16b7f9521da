/*
 * A protobuf-net message returning an int, nResult, at field 2 for the item named by nItemId at
 * field 1.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"S_C_CanUseSummonRet")]
    public class S_C_CanUseSummonRet : IExtensible
    {
        private int _nItemId;

        [ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        private int _nResult;

        /// <summary>
        /// The code gives nResult no meaning of its own; it is an opaque int, and because it is
        /// required, a result of 0 is still written explicitly.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
