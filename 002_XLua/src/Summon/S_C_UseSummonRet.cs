/*
 * A protobuf-net message of four required fields: two ints, nUserId and nItemId, at 1 and 2, and
 * two strings, str1 and str2, at 3 and 4. The ints are varint-encoded and the strings
 * length-prefixed, and the serializer writes the fields in number order whatever their declaration
 * order.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"S_C_UseSummonRet")]
    public class S_C_UseSummonRet : IExtensible
    {
        private int _nUserId;

        [ProtoMember(1, IsRequired = true, Name = @"nUserId", DataFormat = DataFormat.TwosComplement)]
        public int nUserId
        {
            get { return _nUserId; }
            set { _nUserId = value; }
        }
        private int _nItemId;

        [ProtoMember(2, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        private string _str1;

        /// <summary>
        /// The numbers 3 and 4, not the names str1 and str2, are what must agree with the peer's
        /// schema for the strings to land in the right properties.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"str1", DataFormat = DataFormat.Default)]
        public string str1
        {
            get { return _str1; }
            set { _str1 = value; }
        }
        private string _str2;

        [ProtoMember(4, IsRequired = true, Name = @"str2", DataFormat = DataFormat.Default)]
        public string str2
        {
            get { return _str2; }
            set { _str2 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
