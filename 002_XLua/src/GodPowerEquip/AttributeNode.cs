/*
 * Defines the wire message for one attribute as a pair of a type code and a 64-bit value.
 * protobuf-net reads and writes it by the tag numbers on its two members. A list of these makes up
 * the attribute list in the god power panel reply.
 */
namespace GodPowerEquip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttributeNode")]
    public class AttributeNode : global::ProtoBuf.IExtensible
    {
        private int _nAttrType = default(int);

        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is zero, and TwosComplement
        /// encodes it as a plain varint, so a negative type takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nAttrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAttrType
        {
            get { return _nAttrType; }
            set { _nAttrType = value; }
        }

        private long _nValue = default(long);

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nValue
        {
            get { return _nValue; }
            set { _nValue = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Lazily keeps any fields the reader does not know, so they are not lost on a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
