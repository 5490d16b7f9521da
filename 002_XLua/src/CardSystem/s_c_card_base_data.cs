/*
 * Defines a protobuf-net message made of three repeated message fields: ChapterInfo entries at tag
 * 1 and two separate AttrNode lists at tags 2 and 3. Each list element is written as its own
 * length-prefixed entry, and an empty list writes nothing.
 */
namespace CardSystem
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"s_c_card_base_data")]
    [global::System.Serializable]
    public partial class s_c_card_base_data : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is get-only and created with the object, so it is never null. The decoder
        /// appends each element it reads, and callers fill the list in place rather than replacing
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardSystem.ChapterInfo> _chapterList = new global::System.Collections.Generic.List<CardSystem.ChapterInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"chapterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardSystem.ChapterInfo> chapterList
        {
            get { return _chapterList; }
        }
  
        private readonly global::System.Collections.Generic.List<CardSystem.AttrNode> _attrList = new global::System.Collections.Generic.List<CardSystem.AttrNode>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardSystem.AttrNode> attrList
        {
            get { return _attrList; }
        }
  
        /// <summary>
        /// Holds the same AttrNode shape as attrList but under its own tag, so the two lists never
        /// mix when decoded.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardSystem.AttrNode> _roleLevelAttrScaleList = new global::System.Collections.Generic.List<CardSystem.AttrNode>();
        [global::ProtoBuf.ProtoMember(3, Name=@"roleLevelAttrScaleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardSystem.AttrNode> roleLevelAttrScaleList
        {
            get { return _roleLevelAttrScaleList; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
