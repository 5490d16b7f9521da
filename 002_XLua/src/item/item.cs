/*
 * Declares three protobuf-net message contracts. ExtraAttr has required long and uint fields, a
 * repeated AttrInfo list and two required int indexes. SingleItemData has three required ints
 * followed by seven optional message references, one of which is an ExtraAttr. s_c_item_list_res
 * has a repeated list of SingleItemData and a required bool. The response therefore nests
 * SingleItemData, then ExtraAttr, then AttrInfo entries, and protobuf-net walks that tree through
 * the properties. Every constructor, accessor and extension lookup first checks its own private
 * static xLua delegate and, if one is set, passes the instance, plus the value for setters, to it
 * instead of using the backing field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace item
{
  /// <summary>
  /// Fields 1, 2, 4 and 5 are required scalars, written even when zero, and field 3 is a repeated
  /// list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtraAttr")]
  public class ExtraAttr : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Constructor hook, static and so shared by every ExtraAttr. When it runs, _attrInfoList
    /// already holds an empty list.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    public ExtraAttr() {
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    /// <summary>
    /// Required field 1 is a signed 64-bit value. Under TwosComplement a negative value is written
    /// as a ten-byte varint.
    /// </summary>
    private long _ullZipConsignmentItemId;
    private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_ullZipConsignmentItemId;private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_ullZipConsignmentItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ullZipConsignmentItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ullZipConsignmentItemId
    {
      get {
        // The static hook is copied into a local before the null check. A hook cleared
        // concurrently after the check is still invoked from the local rather than dereferenced as
        // null.
        XLua.__XLua_Gen_Delegate380 __Hotfix0_ullZipConsignmentItemId_xluatemp = __Hotfix0_get_ullZipConsignmentItemId;
        if (__Hotfix0_ullZipConsignmentItemId_xluatemp != null) {
          return __Hotfix0_ullZipConsignmentItemId_xluatemp(this);
        } else {
          // Plain field read used when no getter hook is installed.
          return _ullZipConsignmentItemId;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate377 __Hotfix0_ullZipConsignmentItemId_xluatemp = __Hotfix0_set_ullZipConsignmentItemId;
        if (__Hotfix0_ullZipConsignmentItemId_xluatemp != null) {
          // When a setter hook exists it alone decides what happens to the value.
          // _ullZipConsignmentItemId is not written by this path.
          __Hotfix0_ullZipConsignmentItemId_xluatemp(this, value);
        } else {
          _ullZipConsignmentItemId = value;
        }
      }
    }
    
    /// <summary>
    /// Field 2 is unsigned 32-bit and is written as a plain varint, so even 4294967295 takes at
    /// most five bytes.
    /// </summary>
    private uint _srcId;
    /// <summary>
    /// These hook delegate types differ from those of the int fields, matching the uint value this
    /// property carries.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate349 __Hotfix0_get_srcId;private static XLua.__XLua_Gen_Delegate434 __Hotfix0_set_srcId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"srcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint srcId
    {
      get {
        XLua.__XLua_Gen_Delegate349 __Hotfix0_srcId_xluatemp = __Hotfix0_get_srcId;
        if (__Hotfix0_srcId_xluatemp != null) {
          return __Hotfix0_srcId_xluatemp(this);
        } else {
          return _srcId;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate434 __Hotfix0_srcId_xluatemp = __Hotfix0_set_srcId;
        if (__Hotfix0_srcId_xluatemp != null) {
          __Hotfix0_srcId_xluatemp(this, value);
        } else {
          _srcId = value;
        }
      }
    }
    
    /// <summary>
    /// The list is readonly and allocated with the instance, so without a hook the getter never
    /// returns null. protobuf-net appends decoded AttrInfo entries to it, because the property has
    /// no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AttrInfo> _attrInfoList = new global::System.Collections.Generic.List<AttrInfo>();
    private static XLua.__XLua_Gen_Delegate1840 __Hotfix0_get_attrInfoList;
    /// <summary>
    /// Not required, so an empty list contributes nothing for field 3. When field 3 is absent on
    /// read, the list stays as constructed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"attrInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AttrInfo> attrInfoList
    {
      get {
        XLua.__XLua_Gen_Delegate1840 __Hotfix0_attrInfoList_xluatemp = __Hotfix0_get_attrInfoList;
        if (__Hotfix0_attrInfoList_xluatemp != null) {
          // A getter hook may return a different list. Both callers and protobuf-net then use that
          // list instead of _attrInfoList.
          return __Hotfix0_attrInfoList_xluatemp(this);
        } else {
          return _attrInfoList;
        }
      }
    }
    
    /// <summary>
    /// Required field 4, paired with mailSubIndex at field 5. Neither setter checks its range, so
    /// negative values are stored and written as given.
    /// </summary>
    private int _mailIndex;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mailIndex;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mailIndex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mailIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailIndex
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_mailIndex_xluatemp = __Hotfix0_get_mailIndex;
        if (__Hotfix0_mailIndex_xluatemp != null) {
          return __Hotfix0_mailIndex_xluatemp(this);
        } else {
          // Fallback read when no hook is set.
          return _mailIndex;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_mailIndex_xluatemp = __Hotfix0_set_mailIndex;
        if (__Hotfix0_mailIndex_xluatemp != null) {
          __Hotfix0_mailIndex_xluatemp(this, value);
        } else {
          _mailIndex = value;
        }
      }
    }
    
    private int _mailSubIndex;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mailSubIndex;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mailSubIndex;
    /// <summary>
    /// Required, so 0 is still written explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"mailSubIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailSubIndex
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_mailSubIndex_xluatemp = __Hotfix0_get_mailSubIndex;
        if (__Hotfix0_mailSubIndex_xluatemp != null) {
          return __Hotfix0_mailSubIndex_xluatemp(this);
        } else {
          return _mailSubIndex;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_mailSubIndex_xluatemp = __Hotfix0_set_mailSubIndex;
        if (__Hotfix0_mailSubIndex_xluatemp != null) {
          __Hotfix0_mailSubIndex_xluatemp(this, value);
        } else {
          // Fallback store when no setter hook is installed.
          _mailSubIndex = value;
        }
      }
    }
    
    /// <summary>
    /// Per-instance storage for fields this contract does not declare. It stays null until it is
    /// requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          // Extensible.GetExtensionObject assigns new storage through the ref only when
          // createIfMissing is true. Otherwise it returns the current value, which may be null.
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
  
  /// <summary>
  /// Fields 1 to 3 are required ints that are always written. Fields 4 to 10 are optional nested
  /// messages, each independently null when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleItemData")]
  public class SingleItemData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Static constructor hook shared by all SingleItemData instances.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// Nothing here allocates the nested messages, so after construction baseData through extAttr
    /// are all null. Callers must assign them before reaching into their members.
    /// </summary>
    public SingleItemData() {
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    private int _bagType;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bagType;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bagType;
    /// <summary>
    /// Required field 1 is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bagType
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_bagType_xluatemp = __Hotfix0_get_bagType;
        if (__Hotfix0_bagType_xluatemp != null) {
          return __Hotfix0_bagType_xluatemp(this);
        } else {
          return _bagType;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_bagType_xluatemp = __Hotfix0_set_bagType;
        if (__Hotfix0_bagType_xluatemp != null) {
          __Hotfix0_bagType_xluatemp(this, value);
        } else {
          _bagType = value;
        }
      }
    }
    
    private int _typeId;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_typeId;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_typeId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int typeId
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_typeId_xluatemp = __Hotfix0_get_typeId;
        if (__Hotfix0_typeId_xluatemp != null) {
          return __Hotfix0_typeId_xluatemp(this);
        } else {
          return _typeId;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_typeId_xluatemp = __Hotfix0_set_typeId;
        if (__Hotfix0_typeId_xluatemp != null) {
          __Hotfix0_typeId_xluatemp(this, value);
        } else {
          _typeId = value;
        }
      }
    }
    
    private int _pos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_pos;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_pos;
    /// <summary>
    /// Required field 3. Like the others, it has no range check in the setter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_pos_xluatemp = __Hotfix0_get_pos;
        if (__Hotfix0_pos_xluatemp != null) {
          return __Hotfix0_pos_xluatemp(this);
        } else {
          return _pos;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_pos_xluatemp = __Hotfix0_set_pos;
        if (__Hotfix0_pos_xluatemp != null) {
          __Hotfix0_pos_xluatemp(this, value);
        } else {
          _pos = value;
        }
      }
    }
    
    /// <summary>
    /// For this reference-typed optional field, null is the unset state. A null reference produces
    /// no field 4 on the wire, and if field 4 is absent on read the property keeps null.
    /// </summary>
    private BaseData _baseData;
    private static XLua.__XLua_Gen_Delegate1841 __Hotfix0_get_baseData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_baseData;
    /// <summary>
    /// DefaultValue(null) records null as the default for this member, consistent with null meaning
    /// the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"baseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseData baseData
    {
      get {
        XLua.__XLua_Gen_Delegate1841 __Hotfix0_baseData_xluatemp = __Hotfix0_get_baseData;
        if (__Hotfix0_baseData_xluatemp != null) {
          // A getter hook can supply a value even when _baseData is null, and serialization then
          // sees that value.
          return __Hotfix0_baseData_xluatemp(this);
        } else {
          return _baseData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_baseData_xluatemp = __Hotfix0_set_baseData;
        if (__Hotfix0_baseData_xluatemp != null) {
          // With a setter hook installed, _baseData is not assigned by this path.
          __Hotfix0_baseData_xluatemp(this, value);
        } else {
          _baseData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 5, following the same null-means-absent rule as baseData.
    /// </summary>
    private StrongData _strongData;
    private static XLua.__XLua_Gen_Delegate1842 __Hotfix0_get_strongData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strongData;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strongData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StrongData strongData
    {
      get {
        XLua.__XLua_Gen_Delegate1842 __Hotfix0_strongData_xluatemp = __Hotfix0_get_strongData;
        if (__Hotfix0_strongData_xluatemp != null) {
          return __Hotfix0_strongData_xluatemp(this);
        } else {
          return _strongData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_strongData_xluatemp = __Hotfix0_set_strongData;
        if (__Hotfix0_strongData_xluatemp != null) {
          __Hotfix0_strongData_xluatemp(this, value);
        } else {
          _strongData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 6, omitted from output while null.
    /// </summary>
    private WashPrayData _wpData;
    private static XLua.__XLua_Gen_Delegate1843 __Hotfix0_get_wpData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_wpData;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wpData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WashPrayData wpData
    {
      get {
        XLua.__XLua_Gen_Delegate1843 __Hotfix0_wpData_xluatemp = __Hotfix0_get_wpData;
        if (__Hotfix0_wpData_xluatemp != null) {
          return __Hotfix0_wpData_xluatemp(this);
        } else {
          return _wpData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_wpData_xluatemp = __Hotfix0_set_wpData;
        if (__Hotfix0_wpData_xluatemp != null) {
          __Hotfix0_wpData_xluatemp(this, value);
        } else {
          _wpData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 7, omitted while null and left null when absent in the input.
    /// </summary>
    private RefineData _refineData;
    private static XLua.__XLua_Gen_Delegate1844 __Hotfix0_get_refineData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_refineData;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refineData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RefineData refineData
    {
      get {
        XLua.__XLua_Gen_Delegate1844 __Hotfix0_refineData_xluatemp = __Hotfix0_get_refineData;
        if (__Hotfix0_refineData_xluatemp != null) {
          return __Hotfix0_refineData_xluatemp(this);
        } else {
          return _refineData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_refineData_xluatemp = __Hotfix0_set_refineData;
        if (__Hotfix0_refineData_xluatemp != null) {
          __Hotfix0_refineData_xluatemp(this, value);
        } else {
          _refineData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 8, under the same null rule as the other nested messages.
    /// </summary>
    private PurifyData _purifyData;
    private static XLua.__XLua_Gen_Delegate1845 __Hotfix0_get_purifyData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_purifyData;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"purifyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PurifyData purifyData
    {
      get {
        XLua.__XLua_Gen_Delegate1845 __Hotfix0_purifyData_xluatemp = __Hotfix0_get_purifyData;
        if (__Hotfix0_purifyData_xluatemp != null) {
          return __Hotfix0_purifyData_xluatemp(this);
        } else {
          return _purifyData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_purifyData_xluatemp = __Hotfix0_set_purifyData;
        if (__Hotfix0_purifyData_xluatemp != null) {
          __Hotfix0_purifyData_xluatemp(this, value);
        } else {
          _purifyData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 9. The wire name extData differs from the type name ExtraData, and the
    /// ProtoMember Name governs the schema name.
    /// </summary>
    private ExtraData _extData;
    private static XLua.__XLua_Gen_Delegate1846 __Hotfix0_get_extData;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_extData;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"extData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ExtraData extData
    {
      get {
        XLua.__XLua_Gen_Delegate1846 __Hotfix0_extData_xluatemp = __Hotfix0_get_extData;
        if (__Hotfix0_extData_xluatemp != null) {
          return __Hotfix0_extData_xluatemp(this);
        } else {
          return _extData;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_extData_xluatemp = __Hotfix0_set_extData;
        if (__Hotfix0_extData_xluatemp != null) {
          __Hotfix0_extData_xluatemp(this, value);
        } else {
          _extData = value;
        }
      }
    }
    
    /// <summary>
    /// Optional field 10 holds an ExtraAttr from this file. Its required scalars and attrInfoList
    /// reach the wire only when this reference is non-null.
    /// </summary>
    private ExtraAttr _extAttr;
    private static XLua.__XLua_Gen_Delegate1847 __Hotfix0_get_extAttr;private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_extAttr;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"extAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ExtraAttr extAttr
    {
      get {
        XLua.__XLua_Gen_Delegate1847 __Hotfix0_extAttr_xluatemp = __Hotfix0_get_extAttr;
        if (__Hotfix0_extAttr_xluatemp != null) {
          return __Hotfix0_extAttr_xluatemp(this);
        } else {
          // Fallback read that returns the stored reference, possibly null.
          return _extAttr;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate5 __Hotfix0_extAttr_xluatemp = __Hotfix0_set_extAttr;
        if (__Hotfix0_extAttr_xluatemp != null) {
          __Hotfix0_extAttr_xluatemp(this, value);
        } else {
          _extAttr = value;
        }
      }
    }
    
    /// <summary>
    /// Extension storage belongs to this instance only. Nested messages such as extAttr keep their
    /// own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          // The storage is created lazily, only on a lookup with createIfMissing true.
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
  
  /// <summary>
  /// Wire name s_c_item_list_res, with field 1 a repeated list of SingleItemData and field 2 a
  /// required bool.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_item_list_res")]
  public class s_c_item_list_res : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Static constructor hook. The item list already exists when it runs.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    public s_c_item_list_res() {
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    /// <summary>
    /// The list is readonly and created with the instance, so without a hook itemList never returns
    /// null. protobuf-net appends decoded items to it, so merging a second payload into the same
    /// instance adds to the items already held.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SingleItemData> _itemList = new global::System.Collections.Generic.List<SingleItemData>();
    private static XLua.__XLua_Gen_Delegate1848 __Hotfix0_get_itemList;
    /// <summary>
    /// Not required, so a response with no items writes no field 1 at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SingleItemData> itemList
    {
      get {
        XLua.__XLua_Gen_Delegate1848 __Hotfix0_itemList_xluatemp = __Hotfix0_get_itemList;
        if (__Hotfix0_itemList_xluatemp != null) {
          // A getter hook may return another list. Callers and protobuf-net then both use that
          // list instead of _itemList.
          return __Hotfix0_itemList_xluatemp(this);
        } else {
          return _itemList;
        }
      }
    }
    
    /// <summary>
    /// Required field 2, so false is still written and a reader always receives an explicit value
    /// rather than a default.
    /// </summary>
    private bool _finish;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_finish;private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_finish;
    /// <summary>
    /// DataFormat.Default for a bool gives a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool finish
    {
      get {
        XLua.__XLua_Gen_Delegate1 __Hotfix0_finish_xluatemp = __Hotfix0_get_finish;
        if (__Hotfix0_finish_xluatemp != null) {
          return __Hotfix0_finish_xluatemp(this);
        } else {
          return _finish;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate24 __Hotfix0_finish_xluatemp = __Hotfix0_set_finish;
        if (__Hotfix0_finish_xluatemp != null) {
          __Hotfix0_finish_xluatemp(this, value);
        } else {
          // Fallback store when no setter hook is installed.
          _finish = value;
        }
      }
    }
    
    /// <summary>
    /// Per-instance storage for undeclared fields, null until it is requested with createIfMissing
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          // Extensible.GetExtensionObject allocates into extensionObject through the ref only on
          // request, otherwise returning the current value.
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
}
