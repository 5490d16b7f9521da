/*
 * Defines protobuf-net message contracts for the camp war feature. They are plain data classes
 * whose properties carry ProtoMember tag numbers, and those numbers, not the C# property names,
 * identify each field in the encoded bytes. Larger messages nest smaller ones: S_C_EndDisplay
 * holds KillRank entries, each KillRank holds RankPlayerNode entries, and S_C_SendCampWarPanel
 * holds DailyAward entries. No class has logic beyond field storage. Lists are built in
 * constructors and filled in place by the deserializer, and every class keeps an extension slot
 * for fields it does not declare.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using global::System.Collections.Generic;

    
namespace CampWar {
  /// <summary>
  /// One country's kill ranking: the country id, an ally country id, a total kill count and the
  /// player entries under tag 4. Tags 1 to 3 are required, so all three are written even when they
  /// hold 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"KillRank")]
  public class KillRank : global::ProtoBuf.IExtensible
  {
    public KillRank() {
      // The list is created here because the property has no setter. protobuf-net adds decoded
      // RankPlayerNode items to this existing instance, so it must exist before deserialization
      // starts.
      _plyList = new global::System.Collections.Generic.List<RankPlayerNode>();
    }
    private int _nCountryId;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so a negative id costs ten bytes on the
    /// wire. IsRequired makes the serializer emit the field even at the default 0, which lets a
    /// reader tell 0 apart from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountryId
    {
      get { return _nCountryId; }
      set { _nCountryId = value; }
    }
    
    private int _nAllyCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAllyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAllyCountryId
    {
      get { return _nAllyCountryId; }
      set { _nAllyCountryId = value; }
    }
    
    private int _nTotalKillNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nTotalKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTotalKillNum
    {
      get { return _nTotalKillNum; }
      set { _nTotalKillNum = value; }
    }
    
    private readonly global::System.Collections.Generic.List<RankPlayerNode> _plyList;
    /// <summary>
    /// Repeated field. An empty list writes nothing, and decoding appends one element for each
    /// occurrence of tag 4, in the order they arrive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"plyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankPlayerNode> plyList
    {
      get { return _plyList; }
    }
  
    /// <summary>
    /// Backing store for unknown fields. GetExtensionObject creates it only when createIfMissing is
    /// true, so instances that never meet an undeclared tag never allocate it. Fields with tags
    /// this class does not declare survive a decode followed by a re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A reward entry that pairs a type code with a state code. S_C_ReceiveDailyAward reuses the same
  /// two tags, and C_S_ReceiveDailyAward sends only the type under tag 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"DailyAward")]
  public class DailyAward : global::ProtoBuf.IExtensible
  {
    public DailyAward() {
    }
    private int _nType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    
    private int _nState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"S_C_SendCampWarPanel")]
  public class S_C_SendCampWarPanel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three lists are prebuilt for the same reason as in KillRank. A decoded panel that
    /// carried none of them still has empty lists here, not null.
    /// </summary>
    public S_C_SendCampWarPanel() {
      _countryList = new global::System.Collections.Generic.List<CountryInfo>();
      _announceList = new global::System.Collections.Generic.List<CampWarAnnounce>();
      _awardList = new global::System.Collections.Generic.List<DailyAward>();
    }
    /// <summary>
    /// Tag 1 holds CountryInfo entries. Their contents are defined by that type, and this message
    /// only passes them through as a list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CountryInfo> _countryList;
    [global::ProtoBuf.ProtoMember(1, Name=@"countryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CountryInfo> countryList
    {
      get { return _countryList; }
    }
  
    private readonly global::System.Collections.Generic.List<CampWarAnnounce> _announceList;
    [global::ProtoBuf.ProtoMember(2, Name=@"announceList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CampWarAnnounce> announceList
    {
      get { return _announceList; }
    }
  
    /// <summary>
    /// Tag 3 holds the panel's DailyAward entries. Each entry encodes as its own length-delimited
    /// nested message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DailyAward> _awardList;
    [global::ProtoBuf.ProtoMember(3, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DailyAward> awardList
    {
      get { return _awardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a single repeated record list under tag 1. A message with no records decodes to an empty
  /// recordList.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_CampWarHistory")]
  public class S_C_CampWarHistory : global::ProtoBuf.IExtensible
  {
    public S_C_CampWarHistory() {
      _recordList = new global::System.Collections.Generic.List<CampWarHistory>();
    }
    private readonly global::System.Collections.Generic.List<CampWarHistory> _recordList;
    [global::ProtoBuf.ProtoMember(1, Name=@"recordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CampWarHistory> recordList
    {
      get { return _recordList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds one required int under tag 1, exactly as S_C_CountryDeclareWar does. The two types
  /// therefore share a wire layout, and the bytes of either can be decoded as the other.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C_S_CountryDeclareWar")]
  public class C_S_CountryDeclareWar : global::ProtoBuf.IExtensible
  {
    public C_S_CountryDeclareWar() {
    }
    private int _nTargetCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTargetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTargetCountryId
    {
      get { return _nTargetCountryId; }
      set { _nTargetCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single required nTargetCountryId at tag 1 as C_S_CountryDeclareWar, so the value can be
  /// copied field for field from one to the other.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_CountryDeclareWar")]
  public class S_C_CountryDeclareWar : global::ProtoBuf.IExtensible
  {
    public S_C_CountryDeclareWar() {
    }
    private int _nTargetCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTargetCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTargetCountryId
    {
      get { return _nTargetCountryId; }
      set { _nTargetCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A list of LeftPanelNode entries plus a declaring country id. The id is required, so it is
  /// always present and reads as 0 when it was never set.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_LeftPanel")]
  public class S_C_LeftPanel : global::ProtoBuf.IExtensible
  {
    public S_C_LeftPanel() {
      _info = new global::System.Collections.Generic.List<LeftPanelNode>();
    }
    private readonly global::System.Collections.Generic.List<LeftPanelNode> _info;
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LeftPanelNode> info
    {
      get { return _info; }
    }
  
    /// <summary>
    /// Tag 2 follows the repeated tag 1. The tag, not the property's position in the class, decides
    /// how a reader matches the value.
    /// </summary>
    private int _nDeclareCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDeclareCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDeclareCountryId
    {
      get { return _nDeclareCountryId; }
      set { _nDeclareCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// End-of-war result: the declaring and winning country ids, a cost time, one KillRank per
  /// country under tag 4, and a single RankPlayerNode in selfRank.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_EndDisplay")]
  public class S_C_EndDisplay : global::ProtoBuf.IExtensible
  {
    public S_C_EndDisplay() {
      _rankList = new global::System.Collections.Generic.List<KillRank>();
    }
    private int _nDeclareCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDeclareCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDeclareCountryId
    {
      get { return _nDeclareCountryId; }
      set { _nDeclareCountryId = value; }
    }
    
    private int _nWinCountry;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nWinCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWinCountry
    {
      get { return _nWinCountry; }
      set { _nWinCountry = value; }
    }
    
    /// <summary>
    /// nCostTime is carried as a raw int, and this contract does not state its unit. Sender and
    /// reader must agree on it outside the message.
    /// </summary>
    private int _nCostTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCostTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCostTime
    {
      get { return _nCostTime; }
      set { _nCostTime = value; }
    }
    
    /// <summary>
    /// Prebuilt in the constructor like the other lists. Each KillRank in it carries its own nested
    /// player list, so decoding this field builds two levels of collections.
    /// </summary>
    private readonly global::System.Collections.Generic.List<KillRank> _rankList;
    [global::ProtoBuf.ProtoMember(4, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KillRank> rankList
    {
      get { return _rankList; }
    }
  
    /// <summary>
    /// Unlike the lists, this nested message has a setter and no constructor default. It stays null
    /// on a fresh instance until it is assigned or decoded.
    /// </summary>
    private RankPlayerNode _selfRank;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RankPlayerNode selfRank
    {
      get { return _selfRank; }
      set { _selfRank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required country ids, both varint encoded. A value of 0 is still written, so the reader
  /// always receives both fields.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_FightStartPanel")]
  public class S_C_FightStartPanel : global::ProtoBuf.IExtensible
  {
    public S_C_FightStartPanel() {
    }
    private int _nMyCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nMyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyCountryId
    {
      get { return _nMyCountryId; }
      set { _nMyCountryId = value; }
    }
    
    private int _nEnemyCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nEnemyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEnemyCountryId
    {
      get { return _nEnemyCountryId; }
      set { _nEnemyCountryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only the award type under tag 1. That tag matches tag 1 of DailyAward and
  /// S_C_ReceiveDailyAward, so a type code read from either can be copied here unchanged.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C_S_ReceiveDailyAward")]
  public class C_S_ReceiveDailyAward : global::ProtoBuf.IExtensible
  {
    public C_S_ReceiveDailyAward() {
    }
    private int _nType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wire-identical to DailyAward: both declare required varint ints at tags 1 and 2. Either class
  /// can decode the other's bytes, and nState keeps the same meaning in both.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S_C_ReceiveDailyAward")]
  public class S_C_ReceiveDailyAward : global::ProtoBuf.IExtensible
  {
    public S_C_ReceiveDailyAward() {
    }
    /// <summary>
    /// Required, so a reply for award type 0 still carries tag 1 explicitly rather than omitting
    /// it.
    /// </summary>
    private int _nType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    
    private int _nState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
