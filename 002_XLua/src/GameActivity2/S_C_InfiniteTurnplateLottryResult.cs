/*
 * Protobuf-net message made only of repeated fields: a list of integers and two lists of record
 * nodes. Nothing is required, so an empty message decodes to three empty lists.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_InfiniteTurnplateLottryResult")]
    public class S_C_InfiniteTurnplateLottryResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The lists are readonly and exposed without setters. Protobuf-net therefore appends
        /// decoded items into the existing instance, and callers fill them with Add rather than by
        /// assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _nIndex = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked each integer gets its own tag. For example, indices 3 and 7 are written
        /// as two separate field-1 entries rather than one length-prefixed block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> nIndex
        {
          get { return _nIndex; }
        }
              
        private readonly global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> _svRecord = new global::System.Collections.Generic.List<InfiniteTurnplateRecordNode>();
        /// <summary>
        /// Fields 2 and 3 share the record node type. They differ only by tag number, so mixing
        /// them up changes which list receives each entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"svRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> svRecord
        {
          get { return _svRecord; }
        }
              
        private readonly global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> _plyRecord = new global::System.Collections.Generic.List<InfiniteTurnplateRecordNode>();
        [global::ProtoBuf.ProtoMember(3, Name=@"plyRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<InfiniteTurnplateRecordNode> plyRecord
        {
          get { return _plyRecord; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
