/*
 * Protobuf-net message with one required integer, nTimes, stored as field 1. The extension object
 * keeps any unrecognised fields read from the wire so they are written back out again.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_InfiniteTurnplateLottry")]
    public class C_S_InfiniteTurnplateLottry : global::ProtoBuf.IExtensible
    {
        private int _nTimes;
        /// <summary>
        /// IsRequired makes nTimes be written even when it is 0. TwosComplement is a plain varint,
        /// so a negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTimes
        {
          get { return _nTimes; }
          set { _nTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
