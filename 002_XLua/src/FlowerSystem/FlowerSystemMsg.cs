/*
 * Declares protobuf-net message contracts for the flower feature; each class is a plain data
 * carrier that protobuf-net reads and writes by its numbered ProtoMember tags. Every constructor,
 * property accessor and helper method first checks a private static XLua delegate field of its own
 * class. When that field is non-null, the call goes to the delegate with the instance as the first
 * argument; otherwise the member uses its private backing field. S_C_ReceiveFlowerPanel carries a
 * list of RecodeInfo records, and S_C_InformReceIcon nests a CommonSpace.PlayerFacadeInfo message.
 */
namespace FlowerSystem
{
  using global::System;
  using global::System.Collections.Generic;
  
  /// <summary>
  /// Message with two required signed integers under tags 1 and 2; the contract Name fixes the
  /// message name protobuf-net reports, whatever the class is renamed to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_FlowerLanguagePanel")]
  public class S_C_FlowerLanguagePanel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The hook runs after field initializers, so it sees a fully built instance; with no hook the
    /// constructor does nothing beyond default field values.
    /// </summary>
    public S_C_FlowerLanguagePanel()
      { if (_c__Hotfix0_ctor!=null) _c__Hotfix0_ctor(this); }

    private int _nFloralValue;
    /// <summary>
    /// ZigZag writes the int as a protobuf sint32, so small negative values stay short: -1 is
    /// encoded as 1, 1 as 2, -2 as 3. IsRequired makes protobuf-net write the field even when it
    /// holds 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFloralValue", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nFloralValue
    {
      // When the getter hook is set, its return value replaces the backing field entirely, and the
      // field is not read.
      get { return __Hotfix0_get_nFloralValue==null?_nFloralValue:__Hotfix0_get_nFloralValue(this); }
      // When the setter hook is set, this code does not write _nFloralValue, so a later getter
      // without a hook still returns the old field value.
      set { if (__Hotfix0_set_nFloralValue!=null) __Hotfix0_set_nFloralValue(this,value);else _nFloralValue = value; }
    }
  
    private int _nAchieveId;
    /// <summary>
    /// Tag 2 must stay distinct from tag 1 and unchanged once data is exchanged, because the wire
    /// format identifies fields only by these numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAchieveId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nAchieveId
    {
      get { return __Hotfix0_get_nAchieveId==null?_nAchieveId:__Hotfix0_get_nAchieveId(this); }
      set { if (__Hotfix0_set_nAchieveId!=null) __Hotfix0_set_nAchieveId(this,value);else _nAchieveId = value; }
    }
  
    /// <summary>
    /// Storage for fields with unknown tags, created on demand by protobuf-net so that they survive
    /// a read and a re-write of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit IExtensible implementation; without a hook, Extensible.GetExtensionObject allocates
    /// the store into extensionObject only when createIfMissing is true, so it may return null for
    /// a message that had no unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject==null?global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing):__Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject(this,createIfMissing); }
    #region Hotfix

    /// <summary>
    /// Static, so one assigned delegate applies to every instance of this class; each field is read
    /// on every call, and a newly assigned delegate takes effect on the next access.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFloralValue;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFloralValue;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAchieveId;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAchieveId;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject;
    #endregion
  }
  /// <summary>
  /// Message with a single repeated field of RecodeInfo entries; an empty list puts nothing on the
  /// wire for tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ReceiveFlowerPanel")]
  public class S_C_ReceiveFlowerPanel : global::ProtoBuf.IExtensible
  {
    public S_C_ReceiveFlowerPanel()
      { if (_c__Hotfix0_ctor!=null) _c__Hotfix0_ctor(this); }

    /// <summary>
    /// Readonly and created with the instance, so without a getter hook the list is never null, and
    /// protobuf-net fills it by adding items during deserialization rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RecodeInfo> _listReceInfo = new global::System.Collections.Generic.List<RecodeInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listReceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RecodeInfo> listReceInfo
    {
      // No setter exists, so callers change the contents through the returned list; a getter hook
      // may hand back a different list, and protobuf-net then reads and fills that one instead.
      get { return __Hotfix0_get_listReceInfo==null?_listReceInfo:__Hotfix0_get_listReceInfo(this); }
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject==null?global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing):__Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject(this,createIfMissing); }
    #region Hotfix

    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__XLua_Gen_Delegate2176 __Hotfix0_get_listReceInfo;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject;
    #endregion
  }
  /// <summary>
  /// Record with three required strings, one required int and five optional ints; each optional int
  /// uses the nullable-field pattern first shown for nLevel.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecodeInfo")]
  public class RecodeInfo : global::ProtoBuf.IExtensible
  {
    public RecodeInfo()
      { if (_c__Hotfix0_ctor!=null) _c__Hotfix0_ctor(this); }

    private string _strFlowerName;
    /// <summary>
    /// Required string fields use DataFormat.Default, which writes them as length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strFlowerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strFlowerName
    {
      get { return __Hotfix0_get_strFlowerName==null?_strFlowerName:__Hotfix0_get_strFlowerName(this); }
      set { if (__Hotfix0_set_strFlowerName!=null) __Hotfix0_set_strFlowerName(this,value);else _strFlowerName = value; }
    }
  
    private string _strRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRoleId
    {
      get { return __Hotfix0_get_strRoleId==null?_strRoleId:__Hotfix0_get_strRoleId(this); }
      set { if (__Hotfix0_set_strRoleId!=null) __Hotfix0_set_strRoleId(this,value);else _strRoleId = value; }
    }
  
    private string _strPlayerName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strPlayerName
    {
      get { return __Hotfix0_get_strPlayerName==null?_strPlayerName:__Hotfix0_get_strPlayerName(this); }
      set { if (__Hotfix0_set_strPlayerName!=null) __Hotfix0_set_strPlayerName(this,value);else _strPlayerName = value; }
    }
  
    private int _nTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nTime
    {
      // Same pattern as the required ints of the first class: the backing int starts at 0 and is
      // written even when it is 0.
      get { return __Hotfix0_get_nTime==null?_nTime:__Hotfix0_get_nTime(this); }
      set { if (__Hotfix0_set_nTime!=null) __Hotfix0_set_nTime(this,value);else _nTime = value; }
    }
  
    /// <summary>
    /// Nullable backing field: null means the optional field was never set or was not present on
    /// the wire, which lets it be told apart from an explicit 0.
    /// </summary>
    private int? _nLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nLevel
    {
      // Without a hook, an absent value reads as 0, so only nLevelSpecified shows whether 0 was
      // really sent.
      get { return __Hotfix0_get_nLevel==null?(int)(_nLevel ?? default(int)):__Hotfix0_get_nLevel(this); }
      set { if (__Hotfix0_set_nLevel!=null) __Hotfix0_set_nLevel(this,value);else _nLevel = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XmlSerializer output and
    /// property grids; it exists for protobuf-net's presence checks.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return __Hotfix0_get_nLevelSpecified==null?_nLevel != null:__Hotfix0_get_nLevelSpecified(this); }
      // Without a hook, the setter only acts when the request changes presence. Trace: _nLevel
      // null and value true gives true == true, so _nLevel becomes this.nLevel, which is 0 or the
      // getter hook's result. _nLevel 5 and value false gives false == false, so _nLevel becomes
      // null. Any other case leaves _nLevel unchanged.
      set { if (__Hotfix0_set_nLevelSpecified!=null) __Hotfix0_set_nLevelSpecified(this,value);else { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; } }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset members by name even when private; this one
    /// makes tag 5 be written only while a value is present.
    /// </summary>
    private bool ShouldSerializenLevel()
      { return __Hotfix0_ShouldSerializenLevel==null?nLevelSpecified:__Hotfix0_ShouldSerializenLevel(this); }
    /// <summary>
    /// Clears presence through nLevelSpecified, so _nLevel becomes null and the getter then returns
    /// 0; if the Specified setter has a hook, that hook decides the outcome.
    /// </summary>
    private void ResetnLevel()
      { if (__Hotfix0_ResetnLevel!=null) __Hotfix0_ResetnLevel(this);else nLevelSpecified = false; }
  
    private int? _nHeadId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nHeadId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nHeadId
    {
      // Same presence pattern as nLevel, under tag 6.
      get { return __Hotfix0_get_nHeadId==null?(int)(_nHeadId ?? default(int)):__Hotfix0_get_nHeadId(this); }
      set { if (__Hotfix0_set_nHeadId!=null) __Hotfix0_set_nHeadId(this,value);else _nHeadId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadIdSpecified
    {
      get { return __Hotfix0_get_nHeadIdSpecified==null?_nHeadId != null:__Hotfix0_get_nHeadIdSpecified(this); }
      set { if (__Hotfix0_set_nHeadIdSpecified!=null) __Hotfix0_set_nHeadIdSpecified(this,value);else { if (value == (_nHeadId == null)) _nHeadId = value ? this.nHeadId : (int?)null; } }
    }
    private bool ShouldSerializenHeadId()
      { return __Hotfix0_ShouldSerializenHeadId==null?nHeadIdSpecified:__Hotfix0_ShouldSerializenHeadId(this); }
    private void ResetnHeadId()
      { if (__Hotfix0_ResetnHeadId!=null) __Hotfix0_ResetnHeadId(this);else nHeadIdSpecified = false; }
  
    private int? _nHeadBgId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nHeadBgId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nHeadBgId
    {
      // Same presence pattern as nLevel, under tag 7.
      get { return __Hotfix0_get_nHeadBgId==null?(int)(_nHeadBgId ?? default(int)):__Hotfix0_get_nHeadBgId(this); }
      set { if (__Hotfix0_set_nHeadBgId!=null) __Hotfix0_set_nHeadBgId(this,value);else _nHeadBgId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadBgIdSpecified
    {
      get { return __Hotfix0_get_nHeadBgIdSpecified==null?_nHeadBgId != null:__Hotfix0_get_nHeadBgIdSpecified(this); }
      set { if (__Hotfix0_set_nHeadBgIdSpecified!=null) __Hotfix0_set_nHeadBgIdSpecified(this,value);else { if (value == (_nHeadBgId == null)) _nHeadBgId = value ? this.nHeadBgId : (int?)null; } }
    }
    private bool ShouldSerializenHeadBgId()
      { return __Hotfix0_ShouldSerializenHeadBgId==null?nHeadBgIdSpecified:__Hotfix0_ShouldSerializenHeadBgId(this); }
    private void ResetnHeadBgId()
      { if (__Hotfix0_ResetnHeadBgId!=null) __Hotfix0_ResetnHeadBgId(this);else nHeadBgIdSpecified = false; }
  
    private int? _nSex;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nSex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nSex
    {
      // Same presence pattern as nLevel, under tag 8; its values are whatever integers the sender
      // uses.
      get { return __Hotfix0_get_nSex==null?(int)(_nSex ?? default(int)):__Hotfix0_get_nSex(this); }
      set { if (__Hotfix0_set_nSex!=null) __Hotfix0_set_nSex(this,value);else _nSex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSexSpecified
    {
      get { return __Hotfix0_get_nSexSpecified==null?_nSex != null:__Hotfix0_get_nSexSpecified(this); }
      set { if (__Hotfix0_set_nSexSpecified!=null) __Hotfix0_set_nSexSpecified(this,value);else { if (value == (_nSex == null)) _nSex = value ? this.nSex : (int?)null; } }
    }
    private bool ShouldSerializenSex()
      { return __Hotfix0_ShouldSerializenSex==null?nSexSpecified:__Hotfix0_ShouldSerializenSex(this); }
    private void ResetnSex()
      { if (__Hotfix0_ResetnSex!=null) __Hotfix0_ResetnSex(this);else nSexSpecified = false; }
  
    private int? _nJob;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nJob", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nJob
    {
      // Same presence pattern as nLevel, under tag 9, the last field of this record.
      get { return __Hotfix0_get_nJob==null?(int)(_nJob ?? default(int)):__Hotfix0_get_nJob(this); }
      set { if (__Hotfix0_set_nJob!=null) __Hotfix0_set_nJob(this,value);else _nJob = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nJobSpecified
    {
      get { return __Hotfix0_get_nJobSpecified==null?_nJob != null:__Hotfix0_get_nJobSpecified(this); }
      set { if (__Hotfix0_set_nJobSpecified!=null) __Hotfix0_set_nJobSpecified(this,value);else { if (value == (_nJob == null)) _nJob = value ? this.nJob : (int?)null; } }
    }
    private bool ShouldSerializenJob()
      { return __Hotfix0_ShouldSerializenJob==null?nJobSpecified:__Hotfix0_ShouldSerializenJob(this); }
    private void ResetnJob()
      { if (__Hotfix0_ResetnJob!=null) __Hotfix0_ResetnJob(this);else nJobSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject==null?global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing):__Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject(this,createIfMissing); }
    #region Hotfix

    /// <summary>
    /// Hook fields follow the accessor names; each delegate type here is shared by members of the
    /// same shape, such as Delegate55 for every int getter and Delegate4 for every int setter in
    /// this document.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strFlowerName;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strFlowerName;

    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleId;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleId;

    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strPlayerName;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strPlayerName;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTime;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTime;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;

    /// <summary>
    /// Delegate1 serves both the Specified getters and the ShouldSerialize methods, since both take
    /// the instance and return a bool.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLevelSpecified;

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLevelSpecified;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLevel;

    /// <summary>
    /// Delegate0 is also the constructor hook's type; it fits any member that takes only the
    /// instance and returns nothing.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLevel;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHeadId;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHeadId;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nHeadIdSpecified;

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nHeadIdSpecified;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHeadId;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHeadId;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHeadBgId;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHeadBgId;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nHeadBgIdSpecified;

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nHeadBgIdSpecified;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHeadBgId;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHeadBgId;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSex;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSex;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nSexSpecified;

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nSexSpecified;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSex;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnSex;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nJob;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nJob;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nJobSpecified;

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nJobSpecified;

    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenJob;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnJob;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject;
    #endregion
  }
  /// <summary>
  /// Message with a nested player message under tag 1 followed by three required ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_InformReceIcon")]
  public class S_C_InformReceIcon : global::ProtoBuf.IExtensible
  {
    public S_C_InformReceIcon()
      { if (_c__Hotfix0_ctor!=null) _c__Hotfix0_ctor(this); }

    /// <summary>
    /// Holds a reference to a separate message type that protobuf-net writes as a nested
    /// length-delimited message; it starts as null until set or read.
    /// </summary>
    private CommonSpace.PlayerFacadeInfo _PlayerInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CommonSpace.PlayerFacadeInfo PlayerInfo
    {
      // The returned instance is the stored one, not a copy, so changes made through it change
      // this message.
      get { return __Hotfix0_get_PlayerInfo==null?_PlayerInfo:__Hotfix0_get_PlayerInfo(this); }
      set { if (__Hotfix0_set_PlayerInfo!=null) __Hotfix0_set_PlayerInfo(this,value);else _PlayerInfo = value; }
    }
  
    private int _nItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nItemId
    {
      get { return __Hotfix0_get_nItemId==null?_nItemId:__Hotfix0_get_nItemId(this); }
      set { if (__Hotfix0_set_nItemId!=null) __Hotfix0_set_nItemId(this,value);else _nItemId = value; }
    }
  
    private int _dailyGetCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dailyGetCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int dailyGetCount
    {
      get { return __Hotfix0_get_dailyGetCount==null?_dailyGetCount:__Hotfix0_get_dailyGetCount(this); }
      set { if (__Hotfix0_set_dailyGetCount!=null) __Hotfix0_set_dailyGetCount(this,value);else _dailyGetCount = value; }
    }
  
    private int _nCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nCount
    {
      get { return __Hotfix0_get_nCount==null?_nCount:__Hotfix0_get_nCount(this); }
      set { if (__Hotfix0_set_nCount!=null) __Hotfix0_set_nCount(this,value);else _nCount = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject==null?global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing):__Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject(this,createIfMissing); }
    #region Hotfix

    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__XLua_Gen_Delegate1857 __Hotfix0_get_PlayerInfo;

    /// <summary>
    /// The PlayerInfo setter hook shares Delegate5 with the string setters of RecodeInfo, while its
    /// getter hook has a type of its own.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_PlayerInfo;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_dailyGetCount;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_dailyGetCount;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject;
    #endregion
  }

  /// <summary>
  /// Message with an int, a string and an int, all required, under tags 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickGiveButton")]
  public class C_S_ClickGiveButton : global::ProtoBuf.IExtensible
  {
    public C_S_ClickGiveButton()
      { if (_c__Hotfix0_ctor!=null) _c__Hotfix0_ctor(this); }

    private int _nFlowerType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFlowerType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nFlowerType
    {
      get { return __Hotfix0_get_nFlowerType==null?_nFlowerType:__Hotfix0_get_nFlowerType(this); }
      set { if (__Hotfix0_set_nFlowerType!=null) __Hotfix0_set_nFlowerType(this,value);else _nFlowerType = value; }
    }
  
    private string _strTargetRoleId;
    /// <summary>
    /// The string starts as null when no value has been assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strTargetRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strTargetRoleId
    {
      get { return __Hotfix0_get_strTargetRoleId==null?_strTargetRoleId:__Hotfix0_get_strTargetRoleId(this); }
      set { if (__Hotfix0_set_strTargetRoleId!=null) __Hotfix0_set_strTargetRoleId(this,value);else _strTargetRoleId = value; }
    }
  
    private int _nNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nNum
    {
      get { return __Hotfix0_get_nNum==null?_nNum:__Hotfix0_get_nNum(this); }
      set { if (__Hotfix0_set_nNum!=null) __Hotfix0_set_nNum(this,value);else _nNum = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject==null?global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing):__Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject(this,createIfMissing); }
    #region Hotfix

    /// <summary>
    /// Same hook layout as the other classes: one constructor hook, a getter and setter hook per
    /// property, and one for GetExtensionObject.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlowerType;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlowerType;

    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strTargetRoleId;

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strTargetRoleId;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;

    /// <summary>
    /// Delegate1815 is the shared type for the GetExtensionObject hook in all five classes, taking
    /// the instance and the createIfMissing flag.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject;
    #endregion
  }
}
