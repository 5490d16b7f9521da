/*
 * Defines a protobuf-net message with one required string and four optional strings, tagged 1
 * through 5. Each optional field keeps null in its backing field to mean absent, and its getter
 * hides that null by returning an empty string. Its Specified flag and its ShouldSerialize and
 * Reset methods let the serializer and ComponentModel tooling check or clear presence without
 * seeing the null.
 */
namespace GroupProto
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqTeamTip")]
    public class ReqTeamTip : global::ProtoBuf.IExtensible
    {
        public ReqTeamTip() {}
        private string _text;
        /// <summary>
        /// Required tag 1, and unlike the optional fields below its getter has no empty-string
        /// fallback, so an unset instance returns null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
          get { return _text; }
          set { _text = value; }
        }
        private string _lbtfont;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lbtfont", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string lbtfont
        {
          // Reads as empty when absent, so a caller can only tell an absent value from an explicit
          // empty string through lbtfontSpecified.
          get { return _lbtfont ?? ""; }
          set { _lbtfont = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lbtfontSpecified
        {
          get { return _lbtfont != null; }
          // Acts only when the flag would change. Setting true while the field is null stores the
          // getter's result, an empty string, so the field becomes present. Setting false while it
          // holds a value clears it to null. Setting true on a set value, or false on null, does
          // nothing.
          set { if (value == (_lbtfont == null))_lbtfont = value ? lbtfont : (string)null; }
        }
        /// <summary>
        /// protobuf-net and ComponentModel find this by name and skip writing the field when it
        /// returns false.
        /// </summary>
        private bool ShouldSerializelbtfont() { return lbtfontSpecified; }
        private void Resetlbtfont() { lbtfontSpecified = false; }

        private string _lbtevent;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lbtevent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string lbtevent
        {
          get { return _lbtevent ?? ""; }
          set { _lbtevent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lbteventSpecified
        {
          get { return _lbtevent != null; }
          set { if (value == (_lbtevent == null))_lbtevent = value ? lbtevent : (string)null; }
        }
        private bool ShouldSerializelbtevent() { return lbteventSpecified; }
        private void Resetlbtevent() { lbteventSpecified = false; }

        private string _rbtfont;
        /// <summary>
        /// The rbt pair follows the same null-means-absent pattern as the lbt pair, with the same
        /// Specified, ShouldSerialize and Reset behaviour.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rbtfont", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rbtfont
        {
          get { return _rbtfont ?? ""; }
          set { _rbtfont = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rbtfontSpecified
        {
          get { return _rbtfont != null; }
          set { if (value == (_rbtfont == null))_rbtfont = value ? rbtfont : (string)null; }
        }
        private bool ShouldSerializerbtfont() { return rbtfontSpecified; }
        private void Resetrbtfont() { rbtfontSpecified = false; }

        private string _rbtevent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rbtevent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rbtevent
        {
          get { return _rbtevent ?? ""; }
          set { _rbtevent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rbteventSpecified
        {
          get { return _rbtevent != null; }
          set { if (value == (_rbtevent == null))_rbtevent = value ? rbtevent : (string)null; }
        }
        private bool ShouldSerializerbtevent() { return rbteventSpecified; }
        private void Resetrbtevent() { rbteventSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire that match no tag above, created on demand through
        /// GetExtensionObject when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
