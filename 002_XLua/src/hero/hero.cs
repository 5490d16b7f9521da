/*
 * Declares three protobuf-net message contracts: an int key with a long value, a hero record with
 * a repeated list of those pairs, and an int id with an int value. Each one is also marked
 * Serializable and IExtensible. Every constructor, property accessor and extension lookup first
 * copies its own private static xLua delegate into a local. If that delegate is set, the call goes
 * to it with the instance, plus the value for setters, and the plain body is skipped. Otherwise
 * the backing field is used. HeroDataNode's two optional fields keep a nullable backing field, and
 * their Specified, ShouldSerialize and Reset members all work through it, so protobuf-net writes
 * them only once they are assigned.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
  /// <summary>
  /// Wire name AttrNode, with field 1 an int and field 2 a long. Both are required, so protobuf-net
  /// writes them even when they hold zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttrNode")]
  public class AttrNode : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Constructor hook. It is static, so assigning it affects every AttrNode created afterwards.
    /// It stays null unless a hotfix sets it.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// Field initializers have already run when the hook is invoked. With no hook, the constructor
    /// does nothing further and every field keeps its default.
    /// </summary>
    public AttrNode() {
      // The null-conditional Invoke skips the call when no hook is installed, instead of throwing.
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    private int _nAttrKey;
    /// <summary>
    /// The getter and setter hooks are separate fields, so either can be patched alone. Because
    /// ProtoMember sits on the property, a getter hook also decides the value protobuf-net reads
    /// when it serializes this field.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrKey;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrKey;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative key such as -1 takes ten
    /// bytes on the wire rather than the one byte used for small positive keys.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAttrKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrKey
    {
      get {
        // The static is copied into a local before the null check. If another thread clears the
        // hook between the check and the call, the local still holds the delegate and no null
        // dereference occurs.
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nAttrKey_xluatemp = __Hotfix0_get_nAttrKey;
        if (__Hotfix0_nAttrKey_xluatemp != null) {
          return __Hotfix0_nAttrKey_xluatemp(this);
        } else {
          // Fallback path used when no getter hook is installed.
          return _nAttrKey;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nAttrKey_xluatemp = __Hotfix0_set_nAttrKey;
        if (__Hotfix0_nAttrKey_xluatemp != null) {
          // A setter hook replaces the store entirely. _nAttrKey is left untouched unless the hook
          // writes it some other way.
          __Hotfix0_nAttrKey_xluatemp(this, value);
        } else {
          _nAttrKey = value;
        }
      }
    }
    
    /// <summary>
    /// Required field 2 is 64-bit, so values beyond the int range used for the key fit here.
    /// </summary>
    private long _nAttrVal;
    private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nAttrVal;private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nAttrVal;
    /// <summary>
    /// Same varint encoding as field 1, in 64-bit form, so negative values also cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAttrVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nAttrVal
    {
      get {
        XLua.__XLua_Gen_Delegate380 __Hotfix0_nAttrVal_xluatemp = __Hotfix0_get_nAttrVal;
        if (__Hotfix0_nAttrVal_xluatemp != null) {
          return __Hotfix0_nAttrVal_xluatemp(this);
        } else {
          return _nAttrVal;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate377 __Hotfix0_nAttrVal_xluatemp = __Hotfix0_set_nAttrVal;
        if (__Hotfix0_nAttrVal_xluatemp != null) {
          __Hotfix0_nAttrVal_xluatemp(this, value);
        } else {
          _nAttrVal = value;
        }
      }
    }
    
    /// <summary>
    /// Per-instance storage protobuf-net uses for fields this contract does not declare. It stays
    /// null until it is created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference, which is
    /// how protobuf-net reaches it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          // Extensible.GetExtensionObject fills extensionObject through the ref only when
          // createIfMissing is true. A lookup with false on a fresh instance therefore returns
          // null and allocates nothing.
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
  
  /// <summary>
  /// Fields 1 to 3 are required ints and fields 4 and 5 are optional scalars tracked as set or
  /// unset. Field 6 is a repeated list of AttrNode.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroDataNode")]
  public class HeroDataNode : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Static constructor hook shared by all HeroDataNode instances. By the time it runs, _heroAttr
    /// already holds an empty list.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    public HeroDataNode() {
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    private int _nHeroId;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHeroId;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHeroId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeroId
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nHeroId_xluatemp = __Hotfix0_get_nHeroId;
        if (__Hotfix0_nHeroId_xluatemp != null) {
          return __Hotfix0_nHeroId_xluatemp(this);
        } else {
          return _nHeroId;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nHeroId_xluatemp = __Hotfix0_set_nHeroId;
        if (__Hotfix0_nHeroId_xluatemp != null) {
          __Hotfix0_nHeroId_xluatemp(this, value);
        } else {
          _nHeroId = value;
        }
      }
    }
    
    private int _nStar;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStar;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStar;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStar
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nStar_xluatemp = __Hotfix0_get_nStar;
        if (__Hotfix0_nStar_xluatemp != null) {
          return __Hotfix0_nStar_xluatemp(this);
        } else {
          return _nStar;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nStar_xluatemp = __Hotfix0_set_nStar;
        if (__Hotfix0_nStar_xluatemp != null) {
          __Hotfix0_nStar_xluatemp(this, value);
        } else {
          _nStar = value;
        }
      }
    }
    
    private int _nLevel;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevel
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nLevel_xluatemp = __Hotfix0_get_nLevel;
        if (__Hotfix0_nLevel_xluatemp != null) {
          return __Hotfix0_nLevel_xluatemp(this);
        } else {
          return _nLevel;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nLevel_xluatemp = __Hotfix0_set_nLevel;
        if (__Hotfix0_nLevel_xluatemp != null) {
          __Hotfix0_nLevel_xluatemp(this, value);
        } else {
          _nLevel = value;
        }
      }
    }
    
    /// <summary>
    /// Nullable, so an unassigned value (null) is told apart from an explicit zero. Only null
    /// leaves field 4 out of the output.
    /// </summary>
    private int? _nLevelExp;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevelExp;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevelExp;
    /// <summary>
    /// IsRequired is false, so whether the field is written depends on ShouldSerializenLevelExp
    /// rather than always.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nLevelExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevelExp
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nLevelExp_xluatemp = __Hotfix0_get_nLevelExp;
        if (__Hotfix0_nLevelExp_xluatemp != null) {
          return __Hotfix0_nLevelExp_xluatemp(this);
        } else {
          // An unset field reads as 0, so the getter alone cannot tell unset from zero;
          // nLevelExpSpecified makes that distinction.
          return _nLevelExp ?? default(int);
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nLevelExp_xluatemp = __Hotfix0_set_nLevelExp;
        if (__Hotfix0_nLevelExp_xluatemp != null) {
          __Hotfix0_nLevelExp_xluatemp(this, value);
        } else {
          // Any assignment, including 0, makes the field specified and therefore serialized.
          _nLevelExp = value;
        }
      }
    }
    
    /// <summary>
    /// The Specified flag has no storage of its own. Its state is whether _nLevelExp is null.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLevelExpSpecified;private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLevelExpSpecified;
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelExpSpecified
    {
      get {
        XLua.__XLua_Gen_Delegate1 __Hotfix0_nLevelExpSpecified_xluatemp = __Hotfix0_get_nLevelExpSpecified;
        if (__Hotfix0_nLevelExpSpecified_xluatemp != null) {
          return __Hotfix0_nLevelExpSpecified_xluatemp(this);
        } else {
          return this._nLevelExp != null;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate24 __Hotfix0_nLevelExpSpecified_xluatemp = __Hotfix0_set_nLevelExpSpecified;
        if (__Hotfix0_nLevelExpSpecified_xluatemp != null) {
          __Hotfix0_nLevelExpSpecified_xluatemp(this, value);
        } else if (value == (this._nLevelExp == null)) {
          this._nLevelExp = value ? (int?)nLevelExp : (int?)null;
        }
      }
    }
    
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLevelExp;
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize name and omits field 4 when it returns
    /// false. The method reads the property, so a hook on the Specified getter also controls
    /// serialization.
    /// </summary>
    private bool ShouldSerializenLevelExp()  { 
      XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLevelExp_xluatemp = __Hotfix0_ShouldSerializenLevelExp;
      if (__Hotfix0_ShouldSerializenLevelExp_xluatemp != null) {
        return __Hotfix0_ShouldSerializenLevelExp_xluatemp(this);
      } else {
        return nLevelExpSpecified;
      }
    }
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLevelExp;
    /// <summary>
    /// The reset goes through the nLevelExpSpecified setter, which nulls _nLevelExp only if it is
    /// set, so a hook on that setter also intercepts resets.
    /// </summary>
    private void ResetnLevelExp() { 
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLevelExp_xluatemp = __Hotfix0_ResetnLevelExp;
      if (__Hotfix0_ResetnLevelExp_xluatemp != null) {
        __Hotfix0_ResetnLevelExp_xluatemp(this);
      } else {
        nLevelExpSpecified = false;
      }
    }
    /// <summary>
    /// Field 5 uses the same optional pattern as nLevelExp, with a 64-bit value whose unset state
    /// is null.
    /// </summary>
    private long? _nHeroCE;
    private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nHeroCE;private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nHeroCE;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nHeroCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nHeroCE
    {
      get {
        XLua.__XLua_Gen_Delegate380 __Hotfix0_nHeroCE_xluatemp = __Hotfix0_get_nHeroCE;
        if (__Hotfix0_nHeroCE_xluatemp != null) {
          return __Hotfix0_nHeroCE_xluatemp(this);
        } else {
          // An unset value reads as 0L, just as nLevelExp reads as 0.
          return _nHeroCE ?? default(long);
        }
      }
      set {
        XLua.__XLua_Gen_Delegate377 __Hotfix0_nHeroCE_xluatemp = __Hotfix0_set_nHeroCE;
        if (__Hotfix0_nHeroCE_xluatemp != null) {
          __Hotfix0_nHeroCE_xluatemp(this, value);
        } else {
          _nHeroCE = value;
        }
      }
    }
    
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nHeroCESpecified;private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nHeroCESpecified;
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nHeroCESpecified
    {
      get {
        XLua.__XLua_Gen_Delegate1 __Hotfix0_nHeroCESpecified_xluatemp = __Hotfix0_get_nHeroCESpecified;
        if (__Hotfix0_nHeroCESpecified_xluatemp != null) {
          return __Hotfix0_nHeroCESpecified_xluatemp(this);
        } else {
          return this._nHeroCE != null;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate24 __Hotfix0_nHeroCESpecified_xluatemp = __Hotfix0_set_nHeroCESpecified;
        if (__Hotfix0_nHeroCESpecified_xluatemp != null) {
          __Hotfix0_nHeroCESpecified_xluatemp(this, value);
        } else if (value == (this._nHeroCE == null)) {
          this._nHeroCE = value ? (long?)nHeroCE : (long?)null;
        }
      }
    }
    
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHeroCE;
    private bool ShouldSerializenHeroCE()  { 
      XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHeroCE_xluatemp = __Hotfix0_ShouldSerializenHeroCE;
      if (__Hotfix0_ShouldSerializenHeroCE_xluatemp != null) {
        return __Hotfix0_ShouldSerializenHeroCE_xluatemp(this);
      } else {
        // A false result omits field 5 from the output.
        return nHeroCESpecified;
      }
    }
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHeroCE;
    private void ResetnHeroCE() { 
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHeroCE_xluatemp = __Hotfix0_ResetnHeroCE;
      if (__Hotfix0_ResetnHeroCE_xluatemp != null) {
        __Hotfix0_ResetnHeroCE_xluatemp(this);
      } else {
        // Resetting clears _nHeroCE through the Specified setter, so a set hook on that setter can
        // veto it.
        nHeroCESpecified = false;
      }
    }
    /// <summary>
    /// The list is readonly and created with the instance, so without a hook the getter never
    /// returns null. With no setter, protobuf-net adds decoded AttrNode entries to this existing
    /// list. Merging into an instance that already holds entries therefore keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AttrNode> _heroAttr = new global::System.Collections.Generic.List<AttrNode>();
    private static XLua.__XLua_Gen_Delegate1849 __Hotfix0_get_heroAttr;
    /// <summary>
    /// Not marked required, so an empty list writes nothing for field 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"heroAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AttrNode> heroAttr
    {
      get {
        XLua.__XLua_Gen_Delegate1849 __Hotfix0_heroAttr_xluatemp = __Hotfix0_get_heroAttr;
        if (__Hotfix0_heroAttr_xluatemp != null) {
          // A getter hook may return a different list. Reads and deserialization then both use
          // that list instead of _heroAttr.
          return __Hotfix0_heroAttr_xluatemp(this);
        } else {
          return _heroAttr;
        }
      }
    }
    
    /// <summary>
    /// Extension storage for unknown fields, separate from the storage in AttrNode instances held
    /// in heroAttr.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          // The storage is created lazily, as in AttrNode.
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
  
  /// <summary>
  /// Same shape as AttrNode, except that both required fields are ints: field 1 and field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InfluenceDataNode")]
  public class InfluenceDataNode : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Static constructor hook, which is null unless a hotfix assigns it.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    public InfluenceDataNode() {
      XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor_xluatemp = _c__Hotfix0_ctor;
      __Hotfix0_ctor_xluatemp?.Invoke(this);
    }

    private int _nInfluenceId;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nInfluenceId;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nInfluenceId;
    /// <summary>
    /// A negative id such as -1 is written as a ten-byte varint under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nInfluenceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nInfluenceId
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nInfluenceId_xluatemp = __Hotfix0_get_nInfluenceId;
        if (__Hotfix0_nInfluenceId_xluatemp != null) {
          return __Hotfix0_nInfluenceId_xluatemp(this);
        } else {
          return _nInfluenceId;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nInfluenceId_xluatemp = __Hotfix0_set_nInfluenceId;
        if (__Hotfix0_nInfluenceId_xluatemp != null) {
          __Hotfix0_nInfluenceId_xluatemp(this, value);
        } else {
          _nInfluenceId = value;
        }
      }
    }
    
    private int _nInfluenceVal;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nInfluenceVal;private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nInfluenceVal;
    /// <summary>
    /// Required, so a value of 0 is still written explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nInfluenceVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nInfluenceVal
    {
      get {
        XLua.__XLua_Gen_Delegate55 __Hotfix0_nInfluenceVal_xluatemp = __Hotfix0_get_nInfluenceVal;
        if (__Hotfix0_nInfluenceVal_xluatemp != null) {
          return __Hotfix0_nInfluenceVal_xluatemp(this);
        } else {
          return _nInfluenceVal;
        }
      }
      set {
        XLua.__XLua_Gen_Delegate4 __Hotfix0_nInfluenceVal_xluatemp = __Hotfix0_set_nInfluenceVal;
        if (__Hotfix0_nInfluenceVal_xluatemp != null) {
          __Hotfix0_nInfluenceVal_xluatemp(this, value);
        } else {
          _nInfluenceVal = value;
        }
      }
    }
    
    /// <summary>
    /// Per-instance extension storage for undeclared fields, created only on a lookup with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { 
        XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_xluatemp = __Hotfix0_GetExtensionObject;
        if (__Hotfix0_GetExtensionObject_xluatemp != null) {
          return __Hotfix0_GetExtensionObject_xluatemp(this, createIfMissing);
        } else {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
  }
  
}
