/*
 * Defines the protobuf-net wire contracts for one game mode. Each contract is a plain mutable
 * class whose tagged properties the serializer reads and writes, and which it rebuilds through the
 * class's parameterless constructor. Each type numbers its own field tags from 1, so the same tag
 * means different data in different messages, and the reader must know which type a payload holds
 * before it deserializes. Scalar fields are marked required, so they are written even when zero.
 * The two lists in Msg_S2C_EndInfo are repeated fields filled in place. Every type keeps an
 * extension slot, so fields it does not declare survive a read and rewrite.
 */
namespace PeakednessFight
{
	/// <summary>
	/// ProtoContract here is the same attribute as the ProtoContractAttribute used below, because
	/// C# lets the suffix be dropped. The contract Name labels the message in schemas, while the
	/// serialized bytes carry only field tags, never names.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_PeakednessFightStart")]
  public class Msg_S2C_PeakednessFightStart : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create the instance before it fills the
    /// fields. Removing it leaves the serializer with no way to build the type.
    /// </summary>
    public Msg_S2C_PeakednessFightStart() {}
    
    private int _nLeftTime;
    /// <summary>
    /// The tag 1 is what travels on the wire, so renaming the property is harmless, but renumbering
    /// it breaks compatibility with the peer. TwosComplement writes a plain varint: a value such as
    /// 30 needs one byte, but any negative int needs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLeftTime
    {
      get { return _nLeftTime; }
      set { _nLeftTime = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It stays null until
    /// protobuf-net first needs a store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands the backing field by ref to the Extensible helper, which creates the store lazily when
    /// createIfMissing is true. The serializer uses it to keep unknown fields and to write them
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_FieldInfo")]
  public class Msg_S2C_FieldInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// As with every contract here, the serializer needs this constructor to create an empty
    /// instance before decoding.
    /// </summary>
    public Msg_S2C_FieldInfo() {}
    
    private int _nMyTeamId;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0, so a team id of zero still
    /// appears on the wire rather than being omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nMyTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyTeamId
    {
      get { return _nMyTeamId; }
      set { _nMyTeamId = value; }
    }
    private int _nLeftTime;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLeftTime
    {
      get { return _nLeftTime; }
      set { _nLeftTime = value; }
    }
    private int _nCreditMax;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nCreditMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCreditMax
    {
      get { return _nCreditMax; }
      set { _nCreditMax = value; }
    }
    /// <summary>
    /// Tags 4 to 8 form a full snapshot. Msg_S2C_UpdateTeamInfo and Msg_S2C_UpdateMyInfo carry the
    /// same-named values under their own tags, so any copying between these types must match by
    /// property name, not by tag.
    /// </summary>
    private int _nRedCredit;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nRedCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRedCredit
    {
      get { return _nRedCredit; }
      set { _nRedCredit = value; }
    }
    private int _nBlueCredit;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"nBlueCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBlueCredit
    {
      get { return _nBlueCredit; }
      set { _nBlueCredit = value; }
    }
    private int _nMyCredit;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"nMyCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyCredit
    {
      get { return _nMyCredit; }
      set { _nMyCredit = value; }
    }
    /// <summary>
    /// Tag 7 here corresponds to tag 2 in Msg_S2C_UpdateMyInfo. The numbers differ even though the
    /// property name is the same.
    /// </summary>
    private int _nMyKillPlayerCount;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"nMyKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyKillPlayerCount
    {
      get { return _nMyKillPlayerCount; }
      set { _nMyKillPlayerCount = value; }
    }
    private int _nMyKillMonCount;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"nMyKillMonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyKillMonCount
    {
      get { return _nMyKillMonCount; }
      set { _nMyKillMonCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	/// <summary>
	/// Carries only the two credit values under tags 1 and 2. Because tag 1 means nMyTeamId in
	/// Msg_S2C_FieldInfo, bytes of one type cannot be decoded as the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_UpdateTeamInfo")]
  public class Msg_S2C_UpdateTeamInfo : global::ProtoBuf.IExtensible
  {
    public Msg_S2C_UpdateTeamInfo() {}
    
    private int _nRedCredit;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nRedCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRedCredit
    {
      get { return _nRedCredit; }
      set { _nRedCredit = value; }
    }
    private int _nBlueCredit;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nBlueCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBlueCredit
    {
      get { return _nBlueCredit; }
      set { _nBlueCredit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	/// <summary>
	/// Repeats the three personal values of Msg_S2C_FieldInfo, renumbered as tags 1 to 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_UpdateMyInfo")]
  public class Msg_S2C_UpdateMyInfo : global::ProtoBuf.IExtensible
  {
    public Msg_S2C_UpdateMyInfo() {}
    
    private int _nMyCredit;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nMyCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyCredit
    {
      get { return _nMyCredit; }
      set { _nMyCredit = value; }
    }
    private int _nMyKillPlayerCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nMyKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyKillPlayerCount
    {
      get { return _nMyKillPlayerCount; }
      set { _nMyKillPlayerCount = value; }
    }
    private int _nMyKillMonCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nMyKillMonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMyKillMonCount
    {
      get { return _nMyKillMonCount; }
      set { _nMyKillMonCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	/// <summary>
	/// Pairs an item id with a count. Msg_S2C_EndInfo's itemList is typed as CommonSpace.ItemNode
	/// rather than this class, so nothing in this namespace nests it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"sAdwardItem")]
  public class sAdwardItem : global::ProtoBuf.IExtensible
  {
    public sAdwardItem() {}
    
    private int _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemId
    {
      get { return _nItemId; }
      set { _nItemId = value; }
    }
    private int _nItemCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemCount
    {
      get { return _nItemCount; }
      set { _nItemCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RankRoleInfo")]
  public class RankRoleInfo : global::ProtoBuf.IExtensible
  {
    public RankRoleInfo() {}
    
    private string _playerName;
    /// <summary>
    /// DataFormat.Default writes the string as a length-prefixed UTF-8 byte run.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      get { return _playerName; }
      set { _playerName = value; }
    }
    private int _nCredit;
    /// <summary>
    /// Tags 2 to 5 are the per-player values for one row of the end-of-fight ranking. Each row is
    /// nested inside Msg_S2C_EndInfo as its own length-prefixed sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCredit
    {
      get { return _nCredit; }
      set { _nCredit = value; }
    }
    private int _nKillPlayerCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKillPlayerCount
    {
      get { return _nKillPlayerCount; }
      set { _nKillPlayerCount = value; }
    }
    private int _nBeKilledPlayerCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nBeKilledPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBeKilledPlayerCount
    {
      get { return _nBeKilledPlayerCount; }
      set { _nBeKilledPlayerCount = value; }
    }
    private int _nTeamId;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"nTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTeamId
    {
      get { return _nTeamId; }
      set { _nTeamId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_EndInfo")]
  public class Msg_S2C_EndInfo : global::ProtoBuf.IExtensible
  {
    public Msg_S2C_EndInfo() {}
    
    private bool _bWin;
    /// <summary>
    /// The bool is encoded as a varint of 0 or 1. IsRequired means false is still sent rather than
    /// left implicit.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"bWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bWin
    {
      get { return _bWin; }
      set { _bWin = value; }
    }
    /// <summary>
    /// The list is readonly and exposed only through a getter, so protobuf-net adds decoded rows to
    /// this existing list instead of replacing it. Merging a payload into an instance that already
    /// holds rows appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PeakednessFight.RankRoleInfo> _rankList = new global::System.Collections.Generic.List<global::PeakednessFight.RankRoleInfo>();
    /// <summary>
    /// A repeated field has no IsRequired. An empty list writes nothing, and a payload without tag
    /// 2 leaves the list empty, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PeakednessFight.RankRoleInfo> rankList
    {
      get { return _rankList; }
    }
    
    /// <summary>
    /// Entries use the ItemNode contract from the CommonSpace namespace. Each entry is written as a
    /// nested message under tag 3, and the list follows the same append rule as rankList.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList
    {
      get { return _itemList; }
    }
    
    private int _nLeftTime;
    /// <summary>
    /// Tag 4 follows the two repeated fields. Tag order on the wire is set by these numbers, not by
    /// where the property appears in the class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLeftTime
    {
      get { return _nLeftTime; }
      set { _nLeftTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_CloseTimer")]
  public class Msg_S2C_CloseTimer : global::ProtoBuf.IExtensible
  {
    public Msg_S2C_CloseTimer() {}
    
    private int _nData;
    /// <summary>
    /// A single required int under tag 1, so even a value of 0 is written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nData
    {
      get { return _nData; }
      set { _nData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	/// <summary>
	/// Declares no fields, so an instance serializes to zero bytes apart from any extension data.
	/// Anything that identifies this message to the receiver has to come from outside the payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_C2S_GetRewardAndLeave")]
  public class Msg_C2S_GetRewardAndLeave : global::ProtoBuf.IExtensible
  {
    public Msg_C2S_GetRewardAndLeave() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Msg_S2C_SiginUpPercent")]
  public class Msg_S2C_SiginUpPercent : global::ProtoBuf.IExtensible
  {
    public Msg_S2C_SiginUpPercent() {}
    
    private string _strInfo;
    /// <summary>
    /// A single required string under tag 1. Its text is passed through unchanged, and this class
    /// imposes no format on it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"strInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strInfo
    {
      get { return _strInfo; }
      set { _strInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
