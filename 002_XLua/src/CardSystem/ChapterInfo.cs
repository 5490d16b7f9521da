/*
 * Defines a protobuf-net message with two required ints and one optional int. The optional value
 * is kept in a nullable field, so an absent value and an explicit zero stay distinct on the wire.
 */
namespace CardSystem
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"ChapterInfo")]
    [global::System.Serializable]
    public partial class ChapterInfo : global::ProtoBuf.IExtensible
    {
        private int _chapterId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId; }
            set { _chapterId = value; }
        }
  
        private int _activeNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeNum
        {
            get { return _activeNum; }
            set { _activeNum = value; }
        }
  
        /// <summary>
        /// Null means absent. The getter then reports 0, and any assignment, even of 0, marks the
        /// value present.
        /// </summary>
        private int? _redpoint = default(int?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"redpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int redpoint
        {
            get { return _redpoint ?? default(int); }
            set { _redpoint = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool redpointSpecified
        {
            get { return _redpoint != null; }
            // This acts only when the flag changes. Setting true on an absent value stores 0, and
            // setting false drops the value; for example, null then true gives 0, which is then
            // written under tag 3.
            set { if (value == (_redpoint == null))_redpoint = value ? this.redpoint : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 3, so an unset value is skipped.
        /// </summary>
        private bool ShouldSerializeredpoint() { return redpointSpecified; }
        private void Resetredpoint() { redpointSpecified = false; }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
