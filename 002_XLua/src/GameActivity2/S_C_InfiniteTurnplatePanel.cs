/*
 * Protobuf-net message combining a required integer, four repeated lists and a required string in
 * fields 1 to 6. Two lists hold ItemNode values from CommonSpace, and two reuse the record node
 * type from this namespace. Every list is created empty at construction and is filled in place
 * during decoding. The two required fields are always emitted, and the extension object preserves
 * fields this version does not declare.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_InfiniteTurnplatePanel")]
    public class S_C_InfiniteTurnplatePanel : global::ProtoBuf.IExtensible
    {
        private int _nCountDown;
        /// <summary>
        /// Required, so a nCountDown of 0 is still written. A negative count encodes as a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
          get { return _nCountDown; }
          set { _nCountDown = value; }
        }

        /// <summary>
        /// Each readonly list is only ever added to. Deserializing into an already-used instance
        /// would append to the existing items rather than replace them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _lotryCon = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(2, Name=@"lotryCon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.ItemNode> lotryCon
        {
          get { return _lotryCon; }
        }
              
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _PondList = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(3, Name=@"PondList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.ItemNode> PondList
        {
          get { return _PondList; }
        }
              
        /// <summary>
        /// Tags 4 and 5 carry the same record type as fields 2 and 3 of the other result message.
        /// The tag numbers differ here, so the two messages are not wire-compatible for these
        /// lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> _svRecord = new global::System.Collections.Generic.List<InfiniteTurnplateRecordNode>();
        [global::ProtoBuf.ProtoMember(4, Name=@"svRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> svRecord
        {
          get { return _svRecord; }
        }
              
        private readonly global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> _plyRecord = new global::System.Collections.Generic.List<InfiniteTurnplateRecordNode>();
        [global::ProtoBuf.ProtoMember(5, Name=@"plyRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> plyRecord
        {
          get { return _plyRecord; }
        }
              
        private string _sPlayDesc;
        /// <summary>
        /// Field 6 is required, so it is written on every send, including when it holds an empty
        /// string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sPlayDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sPlayDesc
        {
          get { return _sPlayDesc; }
          set { _sPlayDesc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
