/*
 * Defines four protobuf-net message contracts for guild data: a count of free creations, the name
 * sent after a successful creation, a summary panel, and a full guild record that nests a player
 * facade for the admin. Every field is marked required, so protobuf-net writes each one on
 * serialization, even a zero or an empty string. Wire layout comes only from the tag numbers in
 * each ProtoMember, so two classes that share tags and types, such as the panel and the first four
 * fields of the full record, encode those fields the same way. Each class keeps an extension slot
 * for tags it does not declare.
 */
namespace guildpack
{
    /// <summary>
    /// The wire data holds tag numbers and values, not names, so renaming a class or property
    /// leaves encoded bytes unchanged, while changing a tag breaks decoding of data written with
    /// the old tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Get_Create_Guild_Info_Res")]
    public class S_C_Get_Create_Guild_Info_Res : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds the instance through this parameterless constructor and then sets
        /// each property it reads from the stream.
        /// </summary>
        public S_C_Get_Create_Guild_Info_Res() {}
        
        private int _nFreeCreateNum;
        /// <summary>
        /// TwosComplement writes a plain varint, so a count of 3 takes one byte after the key,
        /// while any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFreeCreateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFreeCreateNum
        {
            get { return _nFreeCreateNum; }
            set { _nFreeCreateNum = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true; protobuf-net
        /// keeps fields with unknown tags there so they are written back out when the object is
        /// re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_CreateGuildSucc")]
    public class S_C_CreateGuildSucc : global::ProtoBuf.IExtensible
    {
        public S_C_CreateGuildSucc() {}
        
        private string _sGuildName;
        /// <summary>
        /// A string field is written as length-prefixed UTF-8, and being required it is emitted
        /// even when the name is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get { return _sGuildName; }
            set { _sGuildName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GuildMainPanel")]
    public class S_C_GuildMainPanel : global::ProtoBuf.IExtensible
    {
        public S_C_GuildMainPanel() {}
        
        private string _sGuildName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get { return _sGuildName; }
            set { _sGuildName = value; }
        }
        
        private string _sGuildID;
        /// <summary>
        /// This ID is carried as text, not as a number, so leading zeros or non-digit characters
        /// survive the round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sGuildID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildID
        {
            get { return _sGuildID; }
            set { _sGuildID = value; }
        }
        
        private string _nGuildFlag;
        /// <summary>
        /// Although the property is declared as a string, it is encoded as length-prefixed text
        /// under tag 3, not as a varint, so both ends must treat tag 3 as a string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nGuildFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nGuildFlag
        {
            get { return _nGuildFlag; }
            set { _nGuildFlag = value; }
        }
        
        private int _nGuildLevel;
        /// <summary>
        /// Uses the same tag and format as nGuildLevel in S_C_GuildInfo, so a level written by
        /// either class decodes the same in the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLevel
        {
            get { return _nGuildLevel; }
            set { _nGuildLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GuildInfo")]
    public class S_C_GuildInfo : global::ProtoBuf.IExtensible
    {
        public S_C_GuildInfo() {}
        
        private string _sGuildName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get { return _sGuildName; }
            set { _sGuildName = value; }
        }
        
        private string _sGuildID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sGuildID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildID
        {
            get { return _sGuildID; }
            set { _sGuildID = value; }
        }
        
        private string _nGuildFlag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nGuildFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nGuildFlag
        {
            get { return _nGuildFlag; }
            set { _nGuildFlag = value; }
        }
        
        private int _nGuildLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLevel
        {
            get { return _nGuildLevel; }
            set { _nGuildLevel = value; }
        }
        
        private string _nAdminName;
        /// <summary>
        /// Declared as a string, so tag 5 carries text, not a number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nAdminName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nAdminName
        {
            get { return _nAdminName; }
            set { _nAdminName = value; }
        }
        
        private string _sDomain;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sDomain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomain
        {
            get { return _sDomain; }
            set { _sDomain = value; }
        }
        
        private int _nMaintainMoney;
        /// <summary>
        /// Like the other int fields, this is sent as a varint; a negative amount costs ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nMaintainMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaintainMoney
        {
            get { return _nMaintainMoney; }
            set { _nMaintainMoney = value; }
        }
        
        private int _nMemberNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMemberNum
        {
            get { return _nMemberNum; }
            set { _nMemberNum = value; }
        }
        
        private int _nMemberMaxNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nMemberMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMemberMaxNum
        {
            get { return _nMemberMaxNum; }
            set { _nMemberMaxNum = value; }
        }
        
        private int _nBonus;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"nBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBonus
        {
            get { return _nBonus; }
            set { _nBonus = value; }
        }
        
        private CommonSpace.PlayerFacadeInfo _AdminInfo;
        /// <summary>
        /// A nested message is written as a length-delimited block under tag 11, and the
        /// PlayerFacadeInfo contract decides the fields inside that block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AdminInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CommonSpace.PlayerFacadeInfo AdminInfo
        {
            get { return _AdminInfo; }
            set { _AdminInfo = value; }
        }
        
        private string _sGuildNotice;
        /// <summary>
        /// Tag 12 is the highest tag in this contract; a new field needs a tag not yet used here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"sGuildNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildNotice
        {
            get { return _sGuildNotice; }
            set { _sGuildNotice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
