/*
 * Declares protobuf-net message contracts that carry display data between client and server.
 * Optional scalar fields are held in nullable or null-able backing fields, and each is paired with
 * a Specified property plus ShouldSerialize/Reset methods that protobuf-net calls to decide
 * whether to write the field and how to clear it. Repeated fields are exposed as get-only lists
 * created with their owner, so deserialization adds items into them. Every class also keeps an
 * extension store so that fields it does not declare can survive a read-then-write round trip.
 */
namespace FuBenDisplayInfo
{
  /// <summary>
  /// Its only declared member uses field number 4, so any other field number in an incoming message
  /// lands in the extension store, not in a property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardDes")]
  public class AwardDes : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null here means the field is absent. This null state, not the getter's value, is what
    /// decides whether the field is serialized.
    /// </summary>
    private string _strFreeAwardDes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strFreeAwardDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strFreeAwardDes
    {
      // Reading an absent field yields an empty string, so callers cannot tell "absent" from "sent
      // as empty" without checking strFreeAwardDesSpecified.
      get { return _strFreeAwardDes ?? ""; }
      set { _strFreeAwardDes = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strFreeAwardDesSpecified
    {
      get { return _strFreeAwardDes != null; }
      // The assignment runs only when the requested state differs from the current one. Setting
      // true on a null field stores the getter's empty string, making the field present but empty.
      // Setting false on a present field nulls it. Setting the current state again leaves the
      // stored text untouched.
      set { if (value == (_strFreeAwardDes == null))_strFreeAwardDes = value ? this.strFreeAwardDes : (string)null; }
    }
    /// <summary>
    /// protobuf-net looks up this ShouldSerialize method by naming convention and skips writing
    /// field 4 when it returns false.
    /// </summary>
    private bool ShouldSerializestrFreeAwardDes() { return strFreeAwardDesSpecified; }
    /// <summary>
    /// Found by the same naming convention. Clearing goes through the Specified setter, so it only
    /// nulls a field that is currently present.
    /// </summary>
    private void ResetstrFreeAwardDes() { strFreeAwardDesSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lazily creates the extension store when createIfMissing is true, which protobuf-net does
    /// when it meets unknown fields. Otherwise it may return null while nothing has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_Edit_Notice")]
  public class C2S_Edit_Notice : global::ProtoBuf.IExtensible
  {
    
    private string _strNotice;
    /// <summary>
    /// Marked required, and the getter has no empty-string fallback, so a new instance reports null
    /// until the property is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNotice
    {
      get { return _strNotice; }
      set { _strNotice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WinCampInfo")]
  public class WinCampInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nullable int lets an unsent field be told apart from an explicit zero.
    /// </summary>
    private int? _nTeamID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTeamID
    {
      // An absent field reads as 0, the same as a sent 0. Only nTeamIDSpecified distinguishes the
      // two.
      get { return _nTeamID.GetValueOrDefault(); }
      set { _nTeamID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTeamIDSpecified
    {
      get { return _nTeamID != null; }
      // Example: when _nTeamID is null, setting this to true stores GetValueOrDefault(), which is
      // 0, so the field becomes present with value 0. When it holds 7, setting true keeps 7 and
      // setting false clears it to null.
      set { if (value == (_nTeamID == null))_nTeamID = value ? this.nTeamID : (int?)null; }
    }
    private bool ShouldSerializenTeamID() { return nTeamIDSpecified; }

    private void ResetnTeamID() { nTeamIDSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowInfo")]
  public class ShowInfo : global::ProtoBuf.IExtensible
  {
    
    private int _nType;
    private string _sTitle;
    private string _sDesc;
    /// <summary>
    /// Readonly and created with the object, so the award property never returns null. protobuf-net
    /// appends decoded items into this instance, and deserializing into an object that already has
    /// items adds to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonSpace.AwardItemNode> _award = new global::System.Collections.Generic.List<CommonSpace.AwardItemNode>();
    private int? _param1;

    /// <summary>
    /// Required with a plain int backing field, so it is always written, including when the value
    /// is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sTitle
    {
      get { return _sTitle ?? ""; }
      set { _sTitle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sTitleSpecified
    {
      get { return _sTitle != null; }
      set { if (value == (_sTitle == null))_sTitle = value ? this.sTitle : (string)null; }
    }
    private bool ShouldSerializesTitle() { return sTitleSpecified; }
    private void ResetsTitle() { sTitleSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sDesc
    {
      get { return _sDesc ?? ""; }
      set { _sDesc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sDescSpecified
    {
      get { return _sDesc != null; }
      set { if (value == (_sDesc == null))_sDesc = value ? this.sDesc : (string)null; }
    }
    private bool ShouldSerializesDesc() { return sDescSpecified; }
    private void ResetsDesc() { sDescSpecified = false; }

    /// <summary>
    /// Has no setter, so code that fills this message must add to or clear the existing list rather
    /// than assign a new one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonSpace.AwardItemNode> award
    {
      get { return _award; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param1
    {
      // Absent reads as 0. Use param1Specified to detect whether a value was actually sent.
      get { return _param1.GetValueOrDefault(); }
      set { _param1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool param1Specified
    {
      get { return _param1 != null; }
      set { if (value == (_param1 == null))_param1 = value ? this.param1 : (int?)null; }
    }
    private bool ShouldSerializeparam1() { return param1Specified; }
    private void Resetparam1() { param1Specified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated field of ShowInfo entries. An empty list produces no field-1 entries on the
  /// wire, and decoding such a message leaves infoList empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_CopyLeftDisplayCommon")]
  public class S_C_CopyLeftDisplayCommon : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each element is a full ShowInfo message with its own optional fields and its own award list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShowInfo> _infoList = new global::System.Collections.Generic.List<ShowInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShowInfo> infoList
    {
      get { return _infoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillDevilEndPanelNode")]
  public class KillDevilEndPanelNode : global::ProtoBuf.IExtensible
  {
    
    private int _nRank;
    private string _sName;
    /// <summary>
    /// Held as a 64-bit long, while nRank and nDmgPer use int, so only this damage value can exceed
    /// the 32-bit range.
    /// </summary>
    private long _nDmg;
    private int _nDmgPer;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRank
    {
      get { return _nRank; }
      set { _nRank = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sName
    {
      get { return _sName; }
      set { _sName = value; }
    }

    /// <summary>
    /// TwosComplement uses plain varint encoding, so a negative value costs ten bytes on the wire.
    /// Non-negative values stay compact.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nDmg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nDmg
    {
      get { return _nDmg; }
      set { _nDmg = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nDmgPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDmgPer
    {
      get { return _nDmgPer; }
      set { _nDmgPer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its two int fields are required and always written. The list field is repeated and is omitted
  /// from the wire when it is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_KillDevilEndPanel")]
  public class S_C_KillDevilEndPanel : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<KillDevilEndPanelNode> _list = new global::System.Collections.Generic.List<KillDevilEndPanelNode>();
    /// <summary>
    /// Transported as an int, not a bool, so any integer the sender sets passes through unchanged.
    /// </summary>
    private int _bKillFlag;
    private int _nCanGetRankAwards;

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KillDevilEndPanelNode> list
    {
      get { return _list; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bKillFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bKillFlag
    {
      get { return _bKillFlag; }
      set { _bKillFlag = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCanGetRankAwards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCanGetRankAwards
    {
      get { return _nCanGetRankAwards; }
      set { _nCanGetRankAwards = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All four fields are required, so every field is written each time, with no Specified or
  /// ShouldSerialize members involved.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRobbersDisplayNode")]
  public class GuildRobbersDisplayNode : global::ProtoBuf.IExtensible
  {
    
    private string _sName;
    private int _nKillNum;
    /// <summary>
    /// Held as a long, so this experience value may exceed the 32-bit range of the neighbouring int
    /// fields.
    /// </summary>
    private long _nAddExp;
    private int _nAddGuildDonate;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sName
    {
      get { return _sName; }
      set { _sName = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKillNum
    {
      get { return _nKillNum; }
      set { _nKillNum = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nAddExp
    {
      get { return _nAddExp; }
      set { _nAddExp = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nAddGuildDonate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAddGuildDonate
    {
      get { return _nAddGuildDonate; }
      set { _nAddGuildDonate = value; }
    }

    /// <summary>
    /// Holds any unrecognised fields from the incoming message so they can be written back out,
    /// like the matching member on the other classes here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
