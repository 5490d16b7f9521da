/*
 * Defines a protobuf-net message with a single required int at tag 1 and a store for unknown
 * fields.
 */
namespace CareerFirstRecharge
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"c_s_get_award")]
    [global::System.Serializable]
    public partial class c_s_get_award : global::ProtoBuf.IExtensible
    {
        private int _id = default(int);
        /// <summary>
        /// Because it is required, even 0 is written; a negative id takes ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
