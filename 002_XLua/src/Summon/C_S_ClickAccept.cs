/*
 * A protobuf-net message carrying three ints, nType, nUserId and nItemId, as fields 1, 2 and 3; it
 * only holds them for the serializer.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"C_S_ClickAccept")]
    public class C_S_ClickAccept : IExtensible
    {
      
        private int _nType;

        /// <summary>
        /// IsRequired makes the serializer write this field even when it holds 0, a value it would
        /// otherwise leave out as the default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        private int _nUserId;

        [ProtoMember(2, IsRequired = true, Name = @"nUserId", DataFormat = DataFormat.TwosComplement)]
        public int nUserId
        {
            get { return _nUserId; }
            set { _nUserId = value; }
        }
        private int _nItemId;

        [ProtoMember(3, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Fields read from the wire that this contract does not declare are kept here, created on
        /// demand, so writing the object back out does not drop them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
