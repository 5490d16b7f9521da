/*
 * Declares protocol buffer message contracts for protobuf-net covering country war data, war
 * records, alliance applications, war declarations, guild domain war advance notices and princess
 * escort entries. Each class maps its properties to wire field numbers through ProtoMember
 * attributes, so the encoded bytes carry only those numbers and never the property names. Scalar
 * fields have getters and setters, while repeated fields are read-only lists created with the
 * object, which the deserializer fills in place. Classes link to each other only through nested
 * message lists, such as WarRecord inside s_c_country_war_record and GuildDataNode inside
 * GuildDomainWarAdvance. Every class keeps a private extension store for fields it does not
 * declare.
 */
namespace Country
{
  /// <summary>
  /// The contract Name is the message name protobuf-net uses for this type, for example when
  /// producing a schema; the binary form itself holds only field numbers and values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_war_data")]
  public class s_c_country_war_data : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// There is no setter, so protobuf-net adds decoded items to this existing list; deserializing
    /// into an instance that already holds items appends to them, and a message with no entries
    /// leaves the list empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CountryInfo> _countryList = new global::System.Collections.Generic.List<CountryInfo>();
    /// <summary>
    /// Repeated nested messages are written one entry per item, each behind the key (1 &lt;&lt; 3)
    /// | 2 = 0x0A followed by the item's byte length and its encoded body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"countryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CountryInfo> countryList
    {
      get { return _countryList; }
    }
    private int _warAwardType;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0, where an optional int at
    /// its default would be left out. TwosComplement encodes it as a plain varint: 300 becomes 0xAC
    /// 0x02 after the key 0x10, while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"warAwardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warAwardType
    {
      get { return _warAwardType; }
      set { _warAwardType = value; }
    }
    private int _warAwardState;
    /// <summary>
    /// Same encoding as warAwardType under field number 3, so a state of 0 is still sent on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"warAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warAwardState
    {
      get { return _warAwardState; }
      set { _warAwardState = value; }
    }
    /// <summary>
    /// Field 4 follows the same in-place list rules as countryList; its items are encoded by the
    /// WarAnnounce contract.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WarAnnounce> _announceList = new global::System.Collections.Generic.List<WarAnnounce>();
    [global::ProtoBuf.ProtoMember(4, Name=@"announceList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarAnnounce> announceList
    {
      get { return _announceList; }
    }
    /// <summary>
    /// Starts null; Extensible.GetExtensionObject creates the store only when createIfMissing is
    /// true, and protobuf-net keeps fields with unknown numbers there so they are written back when
    /// the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarRecord")]
  public class WarRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All five WarRecord fields are required ints, so each record always carries five varints,
    /// including any that are 0.
    /// </summary>
    private int _attackCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attackCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackCountryId
    {
      get { return _attackCountryId; }
      set { _attackCountryId = value; }
    }
    private int _defenseCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defenseCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defenseCountryId
    {
      get { return _defenseCountryId; }
      set { _defenseCountryId = value; }
    }
    private int _winCountryId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"winCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winCountryId
    {
      get { return _winCountryId; }
      set { _winCountryId = value; }
    }
    /// <summary>
    /// Both time fields are 32-bit ints, so any value sent here must fit in Int32 or it cannot be
    /// represented by this contract.
    /// </summary>
    private int _warTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"warTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warTime
    {
      get { return _warTime; }
      set { _warTime = value; }
    }
    private int _costTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"costTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int costTime
    {
      get { return _costTime; }
      set { _costTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_war_record")]
  public class s_c_country_war_record : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field of this message; an empty list writes no bytes at all, giving a zero-length
    /// message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WarRecord> _recordList = new global::System.Collections.Generic.List<WarRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"recordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarRecord> recordList
    {
      get { return _recordList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_country_apply_ally")]
  public class c_s_country_apply_ally : global::ProtoBuf.IExtensible
  {
    private int _targetCountryId;
    /// <summary>
    /// Field numbers 1 and 2 match those of s_c_country_apply_ally exactly, so bytes written from
    /// one class decode into the other with the same values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetCountryId
    {
      get { return _targetCountryId; }
      set { _targetCountryId = value; }
    }
    private int _tp;
    /// <summary>
    /// tp is carried as a required varint like targetCountryId; nothing in this contract limits its
    /// range beyond Int32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tp
    {
      get { return _tp; }
      set { _tp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_apply_ally")]
  public class s_c_country_apply_ally : global::ProtoBuf.IExtensible
  {
    private int _targetCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetCountryId
    {
      get { return _targetCountryId; }
      set { _targetCountryId = value; }
    }
    private int _tp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tp
    {
      get { return _tp; }
      set { _tp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_country_declareWar")]
  public class c_s_country_declareWar : global::ProtoBuf.IExtensible
  {
    private int _targetCountryId;
    /// <summary>
    /// This message and s_c_country_declareWar share one required field under the same number, so
    /// their encoded bytes are interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetCountryId
    {
      get { return _targetCountryId; }
      set { _targetCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_declareWar")]
  public class s_c_country_declareWar : global::ProtoBuf.IExtensible
  {
    private int _targetCountryId;
    /// <summary>
    /// With a single required int, an encoded instance is the key 0x08 followed by the varint, for
    /// example 0x08 0x05 for a target id of 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetCountryId
    {
      get { return _targetCountryId; }
      set { _targetCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDataNode")]
  public class GuildDataNode : global::ProtoBuf.IExtensible
  {
    private string _sGuildName;
    /// <summary>
    /// Strings are written as UTF-8 with a length prefix under wire type 2, so the stored byte
    /// count can exceed the character count for non-ASCII names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sGuildName
    {
      get { return _sGuildName; }
      set { _sGuildName = value; }
    }
    private int _nGuildLevel;
    /// <summary>
    /// Guild level is a required varint and is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGuildLevel
    {
      get { return _nGuildLevel; }
      set { _nGuildLevel = value; }
    }
    private string _sGuildFlag;
    /// <summary>
    /// Carried as UTF-8 text like sGuildName rather than as a number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sGuildFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sGuildFlag
    {
      get { return _sGuildFlag; }
      set { _sGuildFlag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDomainWarAdvance")]
  public class GuildDomainWarAdvance : global::ProtoBuf.IExtensible
  {
    private int _nType;
    /// <summary>
    /// nType is the first field of this contract; as a required varint it is always present in the
    /// output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    private string _sDomainId;
    /// <summary>
    /// The domain id travels as length-prefixed UTF-8 text rather than a varint, so it is not
    /// limited to numeric values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sDomainId
    {
      get { return _sDomainId; }
      set { _sDomainId = value; }
    }
    private string _sBelongName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sBelongName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sBelongName
    {
      get { return _sBelongName; }
      set { _sBelongName = value; }
    }
    /// <summary>
    /// Each warring guild becomes its own nested GuildDataNode entry under field 4; the list is
    /// filled in place and is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildDataNode> _sWarringGuild = new global::System.Collections.Generic.List<GuildDataNode>();
    [global::ProtoBuf.ProtoMember(4, Name=@"sWarringGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildDataNode> sWarringGuild
    {
      get { return _sWarringGuild; }
    }
    private int _warTime;
    /// <summary>
    /// Unlike the lists around it, warTime is a required scalar, so it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"warTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warTime
    {
      get { return _warTime; }
      set { _warTime = value; }
    }
    private readonly global::System.Collections.Generic.List<PlayerLikeInfo> _likeInfo = new global::System.Collections.Generic.List<PlayerLikeInfo>();
    /// <summary>
    /// Field 6 holds nested PlayerLikeInfo messages and follows the same append-on-deserialize
    /// behavior as the other read-only lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"likeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerLikeInfo> likeInfo
    {
      get { return _likeInfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EscortPrincessStu")]
  public class EscortPrincessStu : global::ProtoBuf.IExtensible
  {
    private int _attackCountryId;
    /// <summary>
    /// attackCountryId and defenseCountryId use field numbers 1 and 2 here as in WarRecord, but the
    /// third field differs, so the two contracts do not decode into each other field for field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attackCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackCountryId
    {
      get { return _attackCountryId; }
      set { _attackCountryId = value; }
    }
    private int _defenseCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defenseCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defenseCountryId
    {
      get { return _defenseCountryId; }
      set { _defenseCountryId = value; }
    }
    private int _startTime;
    /// <summary>
    /// startTime is a 32-bit required varint under field 3, sent even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private readonly global::System.Collections.Generic.List<PlayerLikeInfo> _likeInfo = new global::System.Collections.Generic.List<PlayerLikeInfo>();
    /// <summary>
    /// Field 4 here and field 6 in GuildDomainWarAdvance both carry PlayerLikeInfo items, each
    /// encoded as its own length-delimited entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"likeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerLikeInfo> likeInfo
    {
      get { return _likeInfo; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension store as the other contracts, created only when protobuf-net asks for it
    /// with createIfMissing set.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
