/*
 * Carries a protobuf-net message of four optional int fields (1 to 4) and one optional string
 * (field 5). Each field keeps its presence in a nullable or reference backing field. For every
 * field, a value property, a Specified flag, and the ShouldSerialize and Reset methods that
 * protobuf-net looks up by name share that one backing field. Every member and the constructor
 * first test a static XLua hotfix delegate and, when it is non-null, call it with this instance
 * instead of running the built-in body.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllTargetSpace
{
  [Serializable, ProtoContract(Name=@"TargetInfo")]
  public class TargetInfo : IExtensible
  {
    /// <summary>
    /// Null means unset: the int getters then report 0, sActState reports "", and the Specified
    /// flags report false.
    /// </summary>
    private int? _nType;
    private int? _nLv;
    private int? _nID;
    private int? _nActLv;
    private string _sActState;
    private IExtension extensionObject;
    /// <summary>
    /// Static slots, one per member, shared by every instance; a null slot lets the member run its
    /// own body, and assigning one changes behaviour for all TargetInfo objects.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nTypeSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nTypeSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenType;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnType;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLv;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nID;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nID;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nIDSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nIDSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenID;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnID;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nActLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nActLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nActLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nActLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenActLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnActLv;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sActState;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sActState;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_sActStateSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_sActStateSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializesActState;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetsActState;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix1_GetExtensionObject;

    /// <summary>
    /// All backing fields start null, so a fresh instance writes no fields unless the constructor
    /// hook sets some.
    /// </summary>
    public TargetInfo()
    {
      if (_c__Hotfix0_ctor != null)
        _c__Hotfix0_ctor(this);
    }
    
    /// <summary>
    /// Optional field 1 is a plain two's-complement varint, so a negative value takes ten bytes; it
    /// is written only while _nType holds a value.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
    public int nType
    {
      // An unset field reads as 0; use nTypeSpecified to tell 0 apart from absent.
      get => __Hotfix0_get_nType != null ? __Hotfix0_get_nType(this) : (this._nType ?? 0);
      set
      {
        if (__Hotfix0_set_nType != null)
          __Hotfix0_set_nType(this, value);
        else
          this._nType = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nTypeSpecified
    {
      get => __Hotfix0_get_nTypeSpecified != null ? __Hotfix0_get_nTypeSpecified(this) : this._nType.HasValue;
      // Acts only on a change of state. Turning the flag on while unset stores the getter result
      // (0 without a hook). Turning it off nulls the field. Repeating the current state keeps any
      // stored value.
      set
      {
        if (__Hotfix0_set_nTypeSpecified != null)
          __Hotfix0_set_nTypeSpecified(this, value);
        else if (value == !this._nType.HasValue)
          this._nType = value ? new int?(this.nType) : (int?) null;
      }
    }

    /// <summary>
    /// protobuf-net finds this by name; returning the Specified flag means field 1 is written
    /// exactly when a value is stored.
    /// </summary>
    private bool ShouldSerializenType() => __Hotfix0_ShouldSerializenType != null ? __Hotfix0_ShouldSerializenType(this) : this.nTypeSpecified;

    /// <summary>
    /// Goes through the Specified setter to null _nType, after which nType reads 0 again.
    /// </summary>
    private void ResetnType()
    {
      if (__Hotfix0_ResetnType != null)
        __Hotfix0_ResetnType(this);
      else
        this.nTypeSpecified = false;
    }

    /// <summary>
    /// Optional field 2; any assignment, including 0, marks it as specified.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"nLv", DataFormat = DataFormat.TwosComplement)]
    public int nLv
    {
      get => __Hotfix0_get_nLv != null ? __Hotfix0_get_nLv(this) : (this._nLv ?? 0);
      set
      {
        if (__Hotfix0_set_nLv != null)
          __Hotfix0_set_nLv(this, value);
        else
          this._nLv = value;
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nLvSpecified
    {
      // True for a stored 0 as well as any other stored value.
      get => __Hotfix0_get_nLvSpecified != null ? __Hotfix0_get_nLvSpecified(this) : this._nLv.HasValue;
      set
      {
        if (__Hotfix0_set_nLvSpecified != null)
          __Hotfix0_set_nLvSpecified(this, value);
        else if (value == !this._nLv.HasValue)
          this._nLv = value ? new int?(this.nLv) : (int?) null;
      }
    }

    private bool ShouldSerializenLv() => __Hotfix0_ShouldSerializenLv != null ? __Hotfix0_ShouldSerializenLv(this) : this.nLvSpecified;

    private void ResetnLv()
    {
      if (__Hotfix0_ResetnLv != null)
        __Hotfix0_ResetnLv(this);
      else
        this.nLvSpecified = false;
    }

    /// <summary>
    /// Optional field 3; through nID alone, 0 and unset look the same.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
    public int nID
    {
      get => __Hotfix0_get_nID != null ? __Hotfix0_get_nID(this) : (this._nID ?? 0);
      set
      {
        if (__Hotfix0_set_nID != null)
          __Hotfix0_set_nID(this, value);
        else
          this._nID = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nIDSpecified
    {
      get => __Hotfix0_get_nIDSpecified != null ? __Hotfix0_get_nIDSpecified(this) : this._nID.HasValue;
      set
      {
        // Example: with _nID holding 12, setting true keeps 12 and setting false nulls it; with
        // _nID null, setting true stores 0.
        if (__Hotfix0_set_nIDSpecified != null)
          __Hotfix0_set_nIDSpecified(this, value);
        else if (value == !this._nID.HasValue)
          this._nID = value ? new int?(this.nID) : (int?) null;
      }
    }

    private bool ShouldSerializenID() => __Hotfix0_ShouldSerializenID != null ? __Hotfix0_ShouldSerializenID(this) : this.nIDSpecified;

    private void ResetnID()
    {
      if (__Hotfix0_ResetnID != null)
        __Hotfix0_ResetnID(this);
      else
        this.nIDSpecified = false;
    }

    /// <summary>
    /// Optional field 4, with the same nullable rules as fields 1 to 3.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"nActLv", DataFormat = DataFormat.TwosComplement)]
    public int nActLv
    {
      get => __Hotfix0_get_nActLv != null ? __Hotfix0_get_nActLv(this) : (this._nActLv ?? 0);
      set
      {
        if (__Hotfix0_set_nActLv != null)
          __Hotfix0_set_nActLv(this, value);
        else
          this._nActLv = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nActLvSpecified
    {
      get => __Hotfix0_get_nActLvSpecified != null ? __Hotfix0_get_nActLvSpecified(this) : this._nActLv.HasValue;
      set
      {
        if (__Hotfix0_set_nActLvSpecified != null)
          __Hotfix0_set_nActLvSpecified(this, value);
        else if (value == !this._nActLv.HasValue)
          this._nActLv = value ? new int?(this.nActLv) : (int?) null;
      }
    }

    /// <summary>
    /// The gate for writing field 4 follows presence, not whether the value is non-zero.
    /// </summary>
    private bool ShouldSerializenActLv() => __Hotfix0_ShouldSerializenActLv != null ? __Hotfix0_ShouldSerializenActLv(this) : this.nActLvSpecified;

    private void ResetnActLv()
    {
      if (__Hotfix0_ResetnActLv != null)
        __Hotfix0_ResetnActLv(this);
      else
        this.nActLvSpecified = false;
    }

    /// <summary>
    /// Optional field 5 is a length-delimited string; a null backing string means unset.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"sActState", DataFormat = DataFormat.Default)]
    public string sActState
    {
      // Without a hook this never returns null: unset reads as "", so "" and absent look the same
      // here.
      get => __Hotfix0_get_sActState != null ? __Hotfix0_get_sActState(this) : this._sActState ?? "";
      // Assigning null clears the field and makes it unspecified; assigning "" stores it, and it
      // will be written as an empty string.
      set
      {
        if (__Hotfix0_set_sActState != null)
          __Hotfix0_set_sActState(this, value);
        else
          this._sActState = value;
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool sActStateSpecified
    {
      // Presence is a null test, not an emptiness test.
      get => __Hotfix0_get_sActStateSpecified != null ? __Hotfix0_get_sActStateSpecified(this) : this._sActState != null;
      set
      {
        // Only a change of state acts: turning the flag on for an unset field stores the getter
        // result ("" without a hook), and turning it off sets the backing string to null.
        if (__Hotfix0_set_sActStateSpecified != null)
          __Hotfix0_set_sActStateSpecified(this, value);
        else if (value == (this._sActState == null))
          this._sActState = value ? this.sActState : (string) null;
      }
    }

    /// <summary>
    /// Field 5 is written exactly when a non-null string is stored, even an empty one.
    /// </summary>
    private bool ShouldSerializesActState() => __Hotfix0_ShouldSerializesActState != null ? __Hotfix0_ShouldSerializesActState(this) : this.sActStateSpecified;

    /// <summary>
    /// After this, sActStateSpecified is false and sActState reads "".
    /// </summary>
    private void ResetsActState()
    {
      if (__Hotfix0_ResetsActState != null)
        __Hotfix0_ResetsActState(this);
      else
        this.sActStateSpecified = false;
    }

    /// <summary>
    /// Without a hook, this creates the extension store on first request when createIfMissing is
    /// true, and otherwise returns whatever is held, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => __Hotfix1_GetExtensionObject != null ? __Hotfix1_GetExtensionObject(this, createIfMissing) : Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
