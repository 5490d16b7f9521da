/*
 * Defines a protobuf-net message with two required ints, type at tag 1 and id at tag 2. Both are
 * always written as varints, even at 0.
 */
namespace CareerFirstRecharge
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"c_s_get_highRecharge_award")]
    [global::System.Serializable]
    public partial class c_s_get_highRecharge_award : global::ProtoBuf.IExtensible
    {
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
  
        /// <summary>
        /// Tag numbers, not member order, fix the wire layout, so renumbering tag 1 or 2 breaks
        /// decoding of existing payloads.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
