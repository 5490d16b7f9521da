/*
 * Protobuf-net message with a single required integer, nActType, as field 1. Unknown fields are
 * held in the extension object for round-tripping.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_RankActivityData")]
    public class C_S_RankActivityData : global::ProtoBuf.IExtensible
    {
        private int _nActType;
        /// <summary>
        /// Being required, a value of 0 is still sent. Negative values are legal but encode as
        /// ten-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
          get { return _nActType; }
          set { _nActType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
