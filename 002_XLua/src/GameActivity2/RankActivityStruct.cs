/*
 * Defines protobuf-net contracts for ranking-activity data. S_C_RankActivityData carries an
 * activity type and a list of RankActivityStruct entries, each describing one ranked role. Tags 1
 * to 3 of an entry are required and always written. Tags 4 to 10 are optional: each keeps a
 * nullable backing field, so an absent value can be told apart from an empty string or zero. Each
 * optional field also has a Specified flag and ShouldSerialize and Reset methods following the
 * naming pattern that protobuf-net and System.ComponentModel look for, so a field is written only
 * while it is set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameActivity2
{

    [global::ProtoBuf.ProtoContract(Name = @"RankActivityStruct")]
    [global::System.Serializable]
    public class RankActivityStruct : global::ProtoBuf.IExtensible
    {
        private int _iRank;
        /// <summary>
        /// Required, so rank 0 is still written. TwosComplement encodes it as a plain varint, so a
        /// negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRank
        {
            get { return _iRank; }
            set { _iRank = value; }
        }
        private string _sRoleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return _sRoleId; }
            set { _sRoleId = value; }
        }
        private string _sNeedParam;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sNeedParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sNeedParam
        {
            get { return _sNeedParam; }
            set { _sNeedParam = value; }
        }
        private string _sName;
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            // Returns an empty string when unset, so reading sName cannot tell absent from empty;
            // check sNameSpecified for that.
            get { return _sName ?? ""; }
            set { _sName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sNameSpecified
        {
            get { return _sName != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Setting true on an unset field stores "" (the getter's fallback), making it present
            // but empty. Setting false on a set field nulls it. Setting true on a set field keeps
            // its text.
            set { if (value == (_sName == null))_sName = value ? sName : (string)null; }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 4, so an unset name is skipped
        /// and an empty but specified one is written. Reset clears it back to unset.
        /// </summary>
        private bool ShouldSerializesName() => sNameSpecified;
        private void ResetsName() => sNameSpecified = false;

        private string _param;
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param
        {
            // Same fallback as sName: an unset param reads as an empty string.
            get { return _param ?? ""; }
            set { _param = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool paramSpecified
        {
            get { return _param != null; }
            set { if (value == (_param == null))_param = value ? param : (string)null; }
        }
        private bool ShouldSerializeparam() => paramSpecified;
        private void Resetparam() => paramSpecified = false;

        /// <summary>
        /// The nullable backing lets an explicit 0 be kept apart from an absent tag 6.
        /// </summary>
        private int? _nJob;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"nJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nJob
        {
            // An absent job reads as 0, the same as an explicit 0.
            get { return _nJob ?? default(int); }
            set { _nJob = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nJobSpecified
        {
            get { return _nJob != null; }
            // Example: on an unset field, nJobSpecified = true stores 0 explicitly, so tag 6 is
            // then written with value 0. Setting it to false drops the value.
            set { if (value == (_nJob == null))_nJob = value ? nJob : (int?)null; }
        }
        /// <summary>
        /// Because this checks presence rather than the value, an explicit 0 is serialized while an
        /// unset job is not.
        /// </summary>
        private bool ShouldSerializenJob() => nJobSpecified;
        private void ResetnJob() => nJobSpecified = false;

        private int? _nGender;
        /// <summary>
        /// nGender, nCountry, nLevel and nHeadBackground below repeat the nJob pattern for tags 7
        /// to 10: absent reads as 0, and only a specified value is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"nGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGender
        {
            get { return _nGender ?? default(int); }
            set { _nGender = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGenderSpecified
        {
            get { return _nGender != null; }
            set { if (value == (_nGender == null))_nGender = value ? nGender : (int?)null; }
        }
        private bool ShouldSerializenGender() => nGenderSpecified;
        private void ResetnGender() => nGenderSpecified = false;

        private int? _nCountry;
        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountry
        {
            get { return _nCountry ?? default(int); }
            set { _nCountry = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountrySpecified
        {
            get { return _nCountry != null; }
            set { if (value == (_nCountry == null))_nCountry = value ? nCountry : (int?)null; }
        }
        private bool ShouldSerializenCountry() => nCountrySpecified;
        private void ResetnCountry() => nCountrySpecified = false;

        private int? _nLevel;
        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null))_nLevel = value ? nLevel : (int?)null; }
        }
        private bool ShouldSerializenLevel() => nLevelSpecified;
        private void ResetnLevel() => nLevelSpecified = false;

        /// <summary>
        /// Same presence rules as nJob, on tag 10.
        /// </summary>
        private int? _nHeadBackground;
        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name=@"nHeadBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHeadBackground
        {
            get { return _nHeadBackground ?? default(int); }
            set { _nHeadBackground = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHeadBackgroundSpecified
        {
            get { return _nHeadBackground != null; }
            set { if (value == (_nHeadBackground == null))_nHeadBackground = value ? nHeadBackground : (int?)null; }
        }
        private bool ShouldSerializenHeadBackground() => nHeadBackgroundSpecified;
        private void ResetnHeadBackground() => nHeadBackgroundSpecified = false;

        /// <summary>
        /// Holds fields with tags other than 1 to 10 that protobuf-net finds while reading this
        /// entry.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"S_C_RankActivityData")]
    [global::System.Serializable]
    public class S_C_RankActivityData : global::ProtoBuf.IExtensible
    {
        private int _nActType;
        /// <summary>
        /// Required, so the activity type is always written, even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        /// <summary>
        /// Readonly and never null. Entries keep the order in which they were read or added;
        /// nothing here sorts them by iRank or rejects repeated roles.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankActivityStruct> _rankList = new global::System.Collections.Generic.List<RankActivityStruct>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankActivityStruct> rankList => _rankList;

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with undeclared tags for this message, separate from the extension store
        /// each entry holds.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
