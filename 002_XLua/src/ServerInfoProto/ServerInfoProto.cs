/*
 * Defines protobuf-net message contracts: a sender fills an instance's properties and serializes
 * it, and a receiver deserializes bytes into a new instance. SC_ServerInfos and SC_OfficerWnd
 * carry repeated SC_ServerInfoNodeSimple and SC_OfficerInfo entries, so the outer messages decode
 * only if those element types do. Each class keeps its own private extension object, which
 * protobuf-net reaches through IExtensible to hold fields that have no member here. Only the
 * ProtoMember numbers reach the wire, so renumbering a member breaks decoding of data written with
 * the old number.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace ServerInfoProto
{
  [Serializable, ProtoContract(Name=@"CS_GuardLevelUp")]
  public class CS_GuardLevelUp : IExtensible
  {
    private int _iIndex;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it holds 0, so a zero index still
    /// appears in the bytes. TwosComplement is a plain varint: 300 takes two bytes, but any
    /// negative value takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
    public int iIndex
    {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
  
    /// <summary>
    /// Starts out null and is created only when protobuf-net meets a field number this class does
    /// not declare, so those unknown fields are written back out if the same instance is serialized
    /// again.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this hook off the public members; the helper
    /// allocates the extension only when createIfMissing is true and otherwise returns the field
    /// unchanged, possibly null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_GuardLevelChange")]
  public class SC_GuardLevelChange : IExtensible
  {
    private int _iGuardIndex;
    [ProtoMember(1, IsRequired = true, Name=@"iGuardIndex", DataFormat = DataFormat.TwosComplement)]
    public int iGuardIndex
    {
      get { return _iGuardIndex; }
      set { _iGuardIndex = value; }
    }
  
    private int _iGuardLevel;
    /// <summary>
    /// Tags 1 to 3 identify the fields on the wire, so the order of the properties in this class
    /// does not affect encoding.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"iGuardLevel", DataFormat = DataFormat.TwosComplement)]
    public int iGuardLevel
    {
      get { return _iGuardLevel; }
      set { _iGuardLevel = value; }
    }
  
    private int _iGuardExp;
    [ProtoMember(3, IsRequired = true, Name=@"iGuardExp", DataFormat = DataFormat.TwosComplement)]
    public int iGuardExp
    {
      get { return _iGuardExp; }
      set { _iGuardExp = value; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_ServerInfoNodeSimple")]
  public class SC_ServerInfoNodeSimple : IExtensible
  {
    private int _iMasterServerID;
    /// <summary>
    /// Every member of this node is required, so an instance whose fields are all 0 still encodes
    /// all seven tags.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iMasterServerID", DataFormat = DataFormat.TwosComplement)]
    public int iMasterServerID
    {
      get { return _iMasterServerID; }
      set { _iMasterServerID = value; }
    }
  
    private int _iServerID;
    [ProtoMember(2, IsRequired = true, Name=@"iServerID", DataFormat = DataFormat.TwosComplement)]
    public int iServerID
    {
      get { return _iServerID; }
      set { _iServerID = value; }
    }
  
    private string _strServerName;
    /// <summary>
    /// DataFormat.Default on a string writes it as a length-prefixed UTF-8 field.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"strServerName", DataFormat = DataFormat.Default)]
    public string strServerName
    {
      get { return _strServerName; }
      set { _strServerName = value; }
    }
  
    private int _iInFlag;
    [ProtoMember(4, IsRequired = true, Name=@"iInFlag", DataFormat = DataFormat.TwosComplement)]
    public int iInFlag
    {
      get { return _iInFlag; }
      set { _iInFlag = value; }
    }
  
    private int _iBelongFlag;
    [ProtoMember(5, IsRequired = true, Name=@"iBelongFlag", DataFormat = DataFormat.TwosComplement)]
    public int iBelongFlag
    {
      get { return _iBelongFlag; }
      set { _iBelongFlag = value; }
    }
  
    private int _iIndex;
    [ProtoMember(6, IsRequired = true, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
    public int iIndex
    {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
  
    private int _iStartDay;
    [ProtoMember(7, IsRequired = true, Name=@"iStartDay", DataFormat = DataFormat.TwosComplement)]
    public int iStartDay
    {
      get { return _iStartDay; }
      set { _iStartDay = value; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_ServerInfos")]
  public class SC_ServerInfos : IExtensible
  {
    /// <summary>
    /// The list is readonly with no setter, so protobuf-net adds decoded nodes to this existing
    /// list rather than replacing it. Deserializing into a reused instance therefore appends to any
    /// nodes already present.
    /// </summary>
    private readonly List<SC_ServerInfoNodeSimple> _SimpleNodes = new List<SC_ServerInfoNodeSimple>();
    /// <summary>
    /// Not required: an empty list writes nothing. Each node becomes its own tag-1 length-prefixed
    /// entry, in list order, so two nodes produce two tag-1 entries.
    /// </summary>
    [ProtoMember(1, Name=@"SimpleNodes", DataFormat = DataFormat.Default)]
    public List<SC_ServerInfoNodeSimple> SimpleNodes
    {
      get { return _SimpleNodes; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_FortressPrestigeChage")]
  public class SC_FortressPrestigeChage : IExtensible
  {
    private int _iPrestige;
    /// <summary>
    /// Required, so a prestige of 0 is still written. A negative value costs ten bytes under
    /// TwosComplement.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iPrestige", DataFormat = DataFormat.TwosComplement)]
    public int iPrestige
    {
      get { return _iPrestige; }
      set { _iPrestige = value; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_OfficerInfo")]
  public class SC_OfficerInfo : IExtensible
  {
    private string _strRoleID;
    /// <summary>
    /// Required strings are written even when empty; an empty role ID still encodes its tag and a
    /// zero length.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"strRoleID", DataFormat = DataFormat.Default)]
    public string strRoleID
    {
      get { return _strRoleID; }
      set { _strRoleID = value; }
    }
  
    private string _strName;
    [ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = DataFormat.Default)]
    public string strName
    {
      get { return _strName; }
      set { _strName = value; }
    }
  
    private int _iJob;
    [ProtoMember(3, IsRequired = true, Name=@"iJob", DataFormat = DataFormat.TwosComplement)]
    public int iJob
    {
      get { return _iJob; }
      set { _iJob = value; }
    }
  
    private long _iCombatE;
    /// <summary>
    /// A long under TwosComplement is a varint of up to ten bytes, so values beyond the int range
    /// are carried without truncation.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"iCombatE", DataFormat = DataFormat.TwosComplement)]
    public long iCombatE
    {
      get { return _iCombatE; }
      set { _iCombatE = value; }
    }
  
    private int _iWeapon;
    [ProtoMember(5, IsRequired = true, Name=@"iWeapon", DataFormat = DataFormat.TwosComplement)]
    public int iWeapon
    {
      get { return _iWeapon; }
      set { _iWeapon = value; }
    }
  
    private int _iCloth;
    [ProtoMember(6, IsRequired = true, Name=@"iCloth", DataFormat = DataFormat.TwosComplement)]
    public int iCloth
    {
      get { return _iCloth; }
      set { _iCloth = value; }
    }
  
    private int _iWing;
    [ProtoMember(7, IsRequired = true, Name=@"iWing", DataFormat = DataFormat.TwosComplement)]
    public int iWing
    {
      get { return _iWing; }
      set { _iWing = value; }
    }
  
    private int _iRank;
    [ProtoMember(8, IsRequired = true, Name=@"iRank", DataFormat = DataFormat.TwosComplement)]
    public int iRank
    {
      get { return _iRank; }
      set { _iRank = value; }
    }
  
    private int _iGender;
    [ProtoMember(9, IsRequired = true, Name=@"iGender", DataFormat = DataFormat.TwosComplement)]
    public int iGender
    {
      get { return _iGender; }
      set { _iGender = value; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SC_OfficerWnd")]
  public class SC_OfficerWnd : IExtensible
  {
    private int _iPrestige;
    /// <summary>
    /// Tags 1 to 3 are the window's scalar values; the officer entries follow under tag 4.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iPrestige", DataFormat = DataFormat.TwosComplement)]
    public int iPrestige
    {
      get { return _iPrestige; }
      set { _iPrestige = value; }
    }
  
    private int _iMyPrestige;
    [ProtoMember(2, IsRequired = true, Name=@"iMyPrestige", DataFormat = DataFormat.TwosComplement)]
    public int iMyPrestige
    {
      get { return _iMyPrestige; }
      set { _iMyPrestige = value; }
    }
  
    private int _iMyRank;
    [ProtoMember(3, IsRequired = true, Name=@"iMyRank", DataFormat = DataFormat.TwosComplement)]
    public int iMyRank
    {
      get { return _iMyRank; }
      set { _iMyRank = value; }
    }
  
    /// <summary>
    /// Like SimpleNodes, this getter-only list is filled in place during deserialization, so
    /// reusing an SC_OfficerWnd instance accumulates entries from earlier messages.
    /// </summary>
    private readonly List<SC_OfficerInfo> _aInfo = new List<SC_OfficerInfo>();
    /// <summary>
    /// Each SC_OfficerInfo is written as a separate tag-4 entry carrying its own nine required
    /// fields, so every officer costs at least nine tags on the wire.
    /// </summary>
    [ProtoMember(4, Name=@"aInfo", DataFormat = DataFormat.Default)]
    public List<SC_OfficerInfo> aInfo
    {
      get { return _aInfo; }
    }
  
    private IExtension extensionObject;
    /// <summary>
    /// Same lazy extension hook as the other messages; it is held per instance, so it is not shared
    /// with the nested SC_OfficerInfo entries.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
