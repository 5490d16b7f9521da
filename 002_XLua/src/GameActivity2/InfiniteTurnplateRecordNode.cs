/*
 * Protobuf-net element type for one record entry: a string and two integers, all required. It is
 * reused as the element type of the svRecord and plyRecord lists in other messages of this
 * namespace. Unknown fields are kept in the extension object.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"InfiniteTurnplateRecordNode")]
    public class InfiniteTurnplateRecordNode : global::ProtoBuf.IExtensible
    {
        private string _name;
        /// <summary>
        /// Field 1 is written whenever the message is serialized, so readers always see a name. An
        /// empty string still occupies a tag and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
          get { return _name; }
          set { _name = value; }
        }

        private int _nItemID;
        /// <summary>
        /// Fields 2 and 3 are twos-complement varints. Their tag numbers, not the property names,
        /// identify them on the wire, so renumbering breaks compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
          get { return _nItemID; }
          set { _nItemID = value; }
        }

        private int _nCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
          get { return _nCount; }
          set { _nCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
