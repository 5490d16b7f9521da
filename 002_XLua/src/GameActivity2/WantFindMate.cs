/*
 * Defines protobuf-net message contracts for a partner-search panel and a list of team tasks with
 * rewards, grouped by contract-name prefixes C_S/c_s and S_C/s_c. Some messages nest others:
 * S_C_WantFindMatePanel carries WantFindMatePlayerInfo entries, and s_c_teamMan_base_data carries
 * TeamManNode entries alongside CommonSpace.ItemNode lists. Each class keeps plain backing fields
 * behind properties tagged with wire field numbers. Each also keeps a private extension object, so
 * fields it does not declare survive a read-and-rewrite. No type holds logic beyond get and set.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace GameActivity2
{
  /// <summary>
  /// Describes one player entry inside S_C_WantFindMatePanel.plyList. protobuf-net matches fields
  /// by the numbers in ProtoMember, so the Name strings and C# property names can change without
  /// breaking the wire format, while the numbers cannot.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"WantFindMatePlayerInfo")]
  [Serializable]
  public class WantFindMatePlayerInfo : global::ProtoBuf.IExtensible
  {
    private string _nRoleId;
    private string _sName;
    private int _nCareer;
    private int _nGender;
    private int _nLevel;
    private int _nHeadBackground;
    private int _nIntimacyValue;
    /// <summary>
    /// Both longs use TwosComplement, which is a plain varint: small non-negative values take one
    /// or two bytes, but any negative value takes the full ten bytes.
    /// </summary>
    private long _nIsFriend;
    private long _nCE;
    private string _sManifesto;
    private int _nCountry;
    /// <summary>
    /// Holds fields read from the wire whose numbers match no ProtoMember here; it stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;


    /// <summary>
    /// DataFormat.Default on a string means a length-delimited field holding the UTF-8 bytes of the
    /// text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nRoleId
    {
      get { return _nRoleId; }
      set { _nRoleId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sName
    {
      get { return _sName; }
      set { _sName = value; }
    }

    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it equals the int default of
    /// 0, so every encoded entry carries it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCareer
    {
      get { return _nCareer; }
      set { _nCareer = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGender
    {
      get { return _nGender; }
      set { _nGender = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevel
    {
      get { return _nLevel; }
      set { _nLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nHeadBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeadBackground
    {
      get { return _nHeadBackground; }
      set { _nHeadBackground = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nIntimacyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIntimacyValue
    {
      get { return _nIntimacyValue; }
      set { _nIntimacyValue = value; }
    }

    /// <summary>
    /// Field number 9 is declared before number 8. protobuf-net writes by field number, not by
    /// declaration order, so moving these properties changes nothing on the wire, while swapping
    /// their numbers would cross nIsFriend and nCE with any peer that reads them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"nIsFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nIsFriend
    {
      get { return _nIsFriend; }
      set { _nIsFriend = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nCE
    {
      get { return _nCE; }
      set { _nCE = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"sManifesto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sManifesto
    {
      get { return _sManifesto; }
      set { _sManifesto = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountry
    {
      get { return _nCountry; }
      set { _nCountry = value; }
    }

    /// <summary>
    /// protobuf-net calls this explicit IExtensible implementation. Extensible.GetExtensionObject
    /// fills extensionObject through the ref only when createIfMissing is true, so a message with
    /// no unknown fields allocates nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name = @"C_S_WantFindMatePanel")]
  [Serializable]
  public class C_S_WantFindMatePanel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sent as a varint int rather than a protobuf bool, so any integer value passes through; the
    /// code here only stores it.
    /// </summary>
    private int _bGetOppositeSex;
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bGetOppositeSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bGetOppositeSex
    {
      get { return _bGetOppositeSex; }
      set { _bGetOppositeSex = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name = @"S_C_WantFindMatePanel")]
  [Serializable]
  public class S_C_WantFindMatePanel : global::ProtoBuf.IExtensible
  {
    private int _remainTime;
    private string _sDesc;
    /// <summary>
    /// Readonly and exposed with a getter only: protobuf-net fills the list by adding each decoded
    /// entry to this existing instance, so callers add or clear items instead of assigning a new
    /// list. An empty list writes no field 3 data at all.
    /// </summary>
    private readonly List<WantFindMatePlayerInfo> _plyList = new List<WantFindMatePlayerInfo>();
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainTime
    {
      get { return _remainTime; }
      set { _remainTime = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sDesc
    {
      get { return _sDesc; }
      set { _sDesc = value; }
    }

    /// <summary>
    /// Not marked IsRequired, as suits a repeated field; each WantFindMatePlayerInfo is written as
    /// its own length-delimited field 3 record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"plyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<WantFindMatePlayerInfo> plyList
    {
      get { return _plyList; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single-field message; a new instance reads nFlag as 0 until it is set or decoded.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"S_C_WantFindMatePlayerSmallIcon")]
  [Serializable]
  public class S_C_WantFindMatePlayerSmallIcon : global::ProtoBuf.IExtensible
  {
    private int _nFlag;
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlag
    {
      get { return _nFlag; }
      set { _nFlag = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single sManifesto string at field 1, whereas WantFindMatePlayerInfo keeps a property
  /// of the same name at field 10, so the two messages cannot be read as each other.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"C_S_WantFindMateSetManifesto")]
  [Serializable]
  public class C_S_WantFindMateSetManifesto : global::ProtoBuf.IExtensible
  {
    private string _sManifesto;
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sManifesto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sManifesto
    {
      get { return _sManifesto; }
      set { _sManifesto = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry in s_c_teamMan_base_data.taskList; finishNum and totalNum are stored as sent, with
  /// no check here that one stays within the other.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"TeamManNode")]
  [Serializable]
  public class TeamManNode : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _finishNum;
    private int _totalNum;
    /// <summary>
    /// Same getter-only pattern as plyList: decoded CommonSpace.ItemNode records are appended to
    /// this instance, which is created once per TeamManNode and never replaced.
    /// </summary>
    private readonly List<CommonSpace.ItemNode> _awards = new List<CommonSpace.ItemNode>();
    private int _state;
    private string _desc;
    private int _link;
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"finishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int finishNum
    {
      get { return _finishNum; }
      set { _finishNum = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"totalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalNum
    {
      get { return _totalNum; }
      set { _totalNum = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name = @"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CommonSpace.ItemNode> awards
    {
      get { return _awards; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"link", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int link
    {
      get { return _link; }
      set { _link = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Bundles a remainTime with two repeated lists. disAwards and taskList start empty on
  /// construction, so readers see empty lists rather than null when a decoded message contains no
  /// entries.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"s_c_teamMan_base_data")]
  [Serializable]
  public class s_c_teamMan_base_data : global::ProtoBuf.IExtensible
  {
    private int _remainTime;
    private readonly List<CommonSpace.ItemNode> _disAwards = new List<CommonSpace.ItemNode>();
    private readonly List<TeamManNode> _taskList = new List<TeamManNode>();
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainTime
    {
      get { return _remainTime; }
      set { _remainTime = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = @"disAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CommonSpace.ItemNode> disAwards
    {
      get { return _disAwards; }
    }

    [global::ProtoBuf.ProtoMember(3, Name = @"taskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TeamManNode> taskList
    {
      get { return _taskList; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only an id at field 1, of the same int type as TeamManNode.id; the code here does not
  /// link the two, so matching an id to a taskList entry is left to callers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"c_s_teamMan_get_award")]
  [Serializable]
  public class c_s_teamMan_get_award : global::ProtoBuf.IExtensible
  {
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;


    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
