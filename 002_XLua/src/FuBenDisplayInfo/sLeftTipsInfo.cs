/*
 * A protobuf-net message that carries a required key and flag, an optional bool and six optional
 * strings, plus four plain fields that are never serialized. Each optional member keeps a nullable
 * backing field, where null means absent, and exposes a Specified property with private
 * ShouldSerialize and Reset methods that protobuf-net finds by name. Required fields are always
 * written; optional ones are written only while their backing field is non-null. Getters turn
 * absent values into false or "", so only the Specified property tells an unset field from a
 * default one. Unknown tags met while reading are kept in the extension object.
 */
namespace FuBenDisplayInfo
{
    /// <summary>
    /// sLeftTipsInfo
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"sLeftTipsInfo")]
    [global::System.Serializable]
    public class sLeftTipsInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves every backing field at null or 0, so a new instance has all optional members
        /// unspecified.
        /// </summary>
        public sLeftTipsInfo() {}
        
        /// <summary>
        /// Tag 1, required. TwosComplement writes a plain varint, so a negative key takes ten bytes
        /// on the wire.
        /// </summary>
        private int _nKey;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nKey
        {
            get { return _nKey; }
            set { _nKey = value; }
        }
        private int _nFlag;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get { return _nFlag; }
            set { _nFlag = value; }
        }
        /// <summary>
        /// Null means the field is absent. A stored false is still specified and is written.
        /// </summary>
        private bool? _bFinger;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"bFinger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bFinger
        {
            get { return _bFinger.GetValueOrDefault(); }
            set { _bFinger = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bFingerSpecified
        {
            get { return _bFinger != null; }
            // Acts only when the requested state differs from the current one. Example: with the
            // field null, setting true stores this.bFinger, which is false, so the field becomes
            // specified as false. Setting true again does nothing. Setting false stores null.
            set { if (value == (_bFinger == null)) _bFinger = value ? this.bFinger : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name to decide whether tag 3 is written.
        /// </summary>
        private bool ShouldSerializebFinger() { return bFingerSpecified; }
        /// <summary>
        /// Clearing Specified sets the backing field to null, which drops the field from the next
        /// write.
        /// </summary>
        private void ResetbFinger() { bFingerSpecified = false; }
        
        private string _strParam1;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam1
        {
            // An assigned "" is non-null, so it counts as specified and is written, unlike null,
            // even though both read back as "".
            get { return _strParam1 ?? ""; }
            // Assigning null removes the field from the output, the same as setting
            // strParam1Specified to false.
            set { _strParam1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam1Specified
        {
            get { return _strParam1 != null; }
            // Turning this on while the field is null stores the getter's "", so an empty string
            // is then serialized.
            set { if (value == (_strParam1 == null)) _strParam1 = value ? this.strParam1 : (string)null; }
        }
        private bool ShouldSerializestrParam1() { return strParam1Specified; }
        private void ResetstrParam1() { strParam1Specified = false; }
        
        private string _strParam2;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"strParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam2
        {
            get { return _strParam2 ?? ""; }
            set { _strParam2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam2Specified
        {
            get { return _strParam2 != null; }
            set { if (value == (_strParam2 == null)) _strParam2 = value ? this.strParam2 : (string)null; }
        }
        private bool ShouldSerializestrParam2() { return strParam2Specified; }
        private void ResetstrParam2() { strParam2Specified = false; }
        
        private string _strParam3;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"strParam3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam3
        {
            get { return _strParam3 ?? ""; }
            set { _strParam3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam3Specified
        {
            get { return _strParam3 != null; }
            set { if (value == (_strParam3 == null)) _strParam3 = value ? this.strParam3 : (string)null; }
        }
        private bool ShouldSerializestrParam3() { return strParam3Specified; }
        private void ResetstrParam3() { strParam3Specified = false; }
        
        private string _strParam4;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"strParam4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam4
        {
            get { return _strParam4 ?? ""; }
            set { _strParam4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam4Specified
        {
            get { return _strParam4 != null; }
            set { if (value == (_strParam4 == null)) _strParam4 = value ? this.strParam4 : (string)null; }
        }
        private bool ShouldSerializestrParam4() { return strParam4Specified; }
        private void ResetstrParam4() { strParam4Specified = false; }
        
        private string _strParam5;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"strParam5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam5
        {
            get { return _strParam5 ?? ""; }
            set { _strParam5 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam5Specified
        {
            get { return _strParam5 != null; }
            set { if (value == (_strParam5 == null)) _strParam5 = value ? this.strParam5 : (string)null; }
        }
        private bool ShouldSerializestrParam5() { return strParam5Specified; }
        private void ResetstrParam5() { strParam5Specified = false; }
        
        /// <summary>
        /// Uses tag 9 despite its name. Wire order follows tag numbers, so this field comes after
        /// strParam5.
        /// </summary>
        private string _strParam0;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"strParam0", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam0
        {
            get { return _strParam0 ?? ""; }
            set { _strParam0 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strParam0Specified
        {
            get { return _strParam0 != null; }
            set { if (value == (_strParam0 == null)) _strParam0 = value ? this.strParam0 : (string)null; }
        }
        private bool ShouldSerializestrParam0() { return strParam0Specified; }
        private void ResetstrParam0() { strParam0Specified = false; }
        
        /// <summary>
        /// Read by the countdown rows of FBTipCtrlLogic (scene name, row type, seconds left, task
        /// marker). No file of the program gives them a tag number, so they are not on the wire
        /// and start at 0 or null.
        /// </summary>
        public int nType;
        public int nMonsterRefrash;
        public int nTaskAccess;
        /// <summary>
        /// Unlike the strParam members, this has no getter fallback, so it reads as null until
        /// assigned.
        /// </summary>
        public string strSceneName;

        /// <summary>
        /// Starts null and is created only on request, for example when deserialization meets tags
        /// this class does not declare.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, this returns the current object, which may be null. With
        /// true, it creates and stores one first.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
