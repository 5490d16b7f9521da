/*
 * Defines a protobuf-net message with two required fields, an int at tag 1 and a long at tag 2,
 * plus a store for unknown fields. s_c_card_base_data carries lists of it.
 */
namespace CardSystem
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"AttrNode")]
    [global::System.Serializable]
    public partial class AttrNode : global::ProtoBuf.IExtensible
    {
        private int _attrId = default(int);
        /// <summary>
        /// Because the field is required, it is written even when the value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attrId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attrId
        {
            get { return _attrId; }
            set { _attrId = value; }
        }
  
        private long _attrValue = default(long);
        /// <summary>
        /// The long is varint-encoded too, so a negative value such as -1 always takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long attrValue
        {
            get { return _attrValue; }
            set { _attrValue = value; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
