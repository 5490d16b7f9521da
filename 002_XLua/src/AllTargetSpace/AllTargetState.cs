/*
 * Carries a protobuf-net message of five optional int fields, numbered 1 to 5. Each field is kept
 * in a nullable backing field, so "never set" stays distinct from "set to 0". For every field, a
 * value property, a Specified flag, and the ShouldSerialize and Reset methods that protobuf-net
 * finds by name all read or write that one nullable. Every member and the constructor first test a
 * static XLua hotfix delegate and, when it is non-null, call it with this instance instead of the
 * built-in body.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace AllTargetSpace
{
  [Serializable, ProtoContract(Name=@"AllTargetState")]
  public class AllTargetState : IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was reset; the value getters then report 0 and the
    /// Specified flags report false.
    /// </summary>
    private int? _nGemLv;
    private int? _nPolishLv;
    private int? _nStrengLv;
    private int? _nUpStepLv;
    private int? _nGodSkillLv;
    /// <summary>
    /// Store for wire fields this contract does not declare; it is created lazily and only reached
    /// through GetExtensionObject.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Static slots, one per member, shared by every instance; a null slot means the member runs
    /// its own body, and assigning one changes behaviour for all objects of this type at once.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGemLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGemLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nGemLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nGemLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGemLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnGemLv;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPolishLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPolishLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPolishLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPolishLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPolishLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPolishLv;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStrengLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStrengLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nStrengLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nStrengLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenStrengLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnStrengLv;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nUpStepLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nUpStepLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nUpStepLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nUpStepLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenUpStepLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnUpStepLv;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGodSkillLv;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGodSkillLv;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nGodSkillLvSpecified;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nGodSkillLvSpecified;
    private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGodSkillLv;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnGodSkillLv;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix1_GetExtensionObject;

    /// <summary>
    /// Backing fields start null, so a fresh instance serializes none of the five optional fields
    /// unless the constructor hook sets some.
    /// </summary>
    public AllTargetState()
    {
      if (_c__Hotfix0_ctor != null)
        _c__Hotfix0_ctor(this);
    }
    
    /// <summary>
    /// Optional field 1 is written as a plain varint of the two's complement, so a negative value
    /// takes ten bytes; protobuf-net asks ShouldSerializenGemLv whether to write it.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"nGemLv", DataFormat = DataFormat.TwosComplement)]
    public int nGemLv
    {
      // An unset field reads as 0; use nGemLvSpecified to tell 0 apart from absent.
      get => __Hotfix0_get_nGemLv != null ? __Hotfix0_get_nGemLv(this) : (this._nGemLv ?? 0);
      // Any assignment, including 0, stores a non-null value and so marks the field as specified
      // and due for serialization.
      set
      {
        if (__Hotfix0_set_nGemLv != null)
          __Hotfix0_set_nGemLv(this, value);
        else
          this._nGemLv = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nGemLvSpecified
    {
      get => __Hotfix0_get_nGemLvSpecified != null ? __Hotfix0_get_nGemLvSpecified(this) : this._nGemLv.HasValue;
      // Acts only when the requested state differs from the current one. Turning the flag on while
      // unset stores the current getter result (0 without a hook). Turning it off drops the value
      // to null. Repeating the current state leaves a stored value untouched.
      set
      {
        if (__Hotfix0_set_nGemLvSpecified != null)
          __Hotfix0_set_nGemLvSpecified(this, value);
        else if (value == !this._nGemLv.HasValue)
          this._nGemLv = value ? new int?(this.nGemLv) : (int?) null;
      }
    }

    /// <summary>
    /// protobuf-net calls this by naming convention; returning the Specified flag means field 1 is
    /// written exactly when a value is stored.
    /// </summary>
    private bool ShouldSerializenGemLv() => __Hotfix0_ShouldSerializenGemLv != null ? __Hotfix0_ShouldSerializenGemLv(this) : this.nGemLvSpecified;

    /// <summary>
    /// Goes through the Specified setter, which nulls the backing field; afterwards nGemLv reads 0
    /// again and the field is omitted.
    /// </summary>
    private void ResetnGemLv()
    {
      if (__Hotfix0_ResetnGemLv != null)
        __Hotfix0_ResetnGemLv(this);
      else
        this.nGemLvSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name=@"nPolishLv", DataFormat = DataFormat.TwosComplement)]
    public int nPolishLv
    {
      get => __Hotfix0_get_nPolishLv != null ? __Hotfix0_get_nPolishLv(this) : (this._nPolishLv ?? 0);
      set
      {
        if (__Hotfix0_set_nPolishLv != null)
          __Hotfix0_set_nPolishLv(this, value);
        else
          this._nPolishLv = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nPolishLvSpecified
    {
      get => __Hotfix0_get_nPolishLvSpecified != null ? __Hotfix0_get_nPolishLvSpecified(this) : this._nPolishLv.HasValue;
      set
      {
        // Example: with _nPolishLv null, setting true stores 0; with it holding 7, setting true
        // keeps 7 and setting false nulls it.
        if (__Hotfix0_set_nPolishLvSpecified != null)
          __Hotfix0_set_nPolishLvSpecified(this, value);
        else if (value == !this._nPolishLv.HasValue)
          this._nPolishLv = value ? new int?(this.nPolishLv) : (int?) null;
      }
    }

    private bool ShouldSerializenPolishLv() => __Hotfix0_ShouldSerializenPolishLv != null ? __Hotfix0_ShouldSerializenPolishLv(this) : this.nPolishLvSpecified;

    private void ResetnPolishLv()
    {
      if (__Hotfix0_ResetnPolishLv != null)
        __Hotfix0_ResetnPolishLv(this);
      else
        this.nPolishLvSpecified = false;
    }

    [ProtoMember(3, IsRequired = false, Name=@"nStrengLv", DataFormat = DataFormat.TwosComplement)]
    public int nStrengLv
    {
      get => __Hotfix0_get_nStrengLv != null ? __Hotfix0_get_nStrengLv(this) : (this._nStrengLv ?? 0);
      set
      {
        if (__Hotfix0_set_nStrengLv != null)
          __Hotfix0_set_nStrengLv(this, value);
        else
          this._nStrengLv = value;
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nStrengLvSpecified
    {
      // True whenever a value is stored, even if that value is 0.
      get => __Hotfix0_get_nStrengLvSpecified != null ? __Hotfix0_get_nStrengLvSpecified(this) : this._nStrengLv.HasValue;
      set
      {
        if (__Hotfix0_set_nStrengLvSpecified != null)
          __Hotfix0_set_nStrengLvSpecified(this, value);
        else if (value == !this._nStrengLv.HasValue)
          this._nStrengLv = value ? new int?(this.nStrengLv) : (int?) null;
      }
    }

    /// <summary>
    /// The gate for writing field 3 follows presence, not whether the value is non-zero.
    /// </summary>
    private bool ShouldSerializenStrengLv() => __Hotfix0_ShouldSerializenStrengLv != null ? __Hotfix0_ShouldSerializenStrengLv(this) : this.nStrengLvSpecified;

    private void ResetnStrengLv()
    {
      if (__Hotfix0_ResetnStrengLv != null)
        __Hotfix0_ResetnStrengLv(this);
      else
        this.nStrengLvSpecified = false;
    }

    [ProtoMember(4, IsRequired = false, Name=@"nUpStepLv", DataFormat = DataFormat.TwosComplement)]
    public int nUpStepLv
    {
      get => __Hotfix0_get_nUpStepLv != null ? __Hotfix0_get_nUpStepLv(this) : (this._nUpStepLv ?? 0);
      set
      {
        if (__Hotfix0_set_nUpStepLv != null)
          __Hotfix0_set_nUpStepLv(this, value);
        else
          this._nUpStepLv = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nUpStepLvSpecified
    {
      get => __Hotfix0_get_nUpStepLvSpecified != null ? __Hotfix0_get_nUpStepLvSpecified(this) : this._nUpStepLv.HasValue;
      set
      {
        // Turning the flag on for an unset field stores 0, so field 4 is then written as 0 instead
        // of being omitted.
        if (__Hotfix0_set_nUpStepLvSpecified != null)
          __Hotfix0_set_nUpStepLvSpecified(this, value);
        else if (value == !this._nUpStepLv.HasValue)
          this._nUpStepLv = value ? new int?(this.nUpStepLv) : (int?) null;
      }
    }

    private bool ShouldSerializenUpStepLv() => __Hotfix0_ShouldSerializenUpStepLv != null ? __Hotfix0_ShouldSerializenUpStepLv(this) : this.nUpStepLvSpecified;

    private void ResetnUpStepLv()
    {
      if (__Hotfix0_ResetnUpStepLv != null)
        __Hotfix0_ResetnUpStepLv(this);
      else
        this.nUpStepLvSpecified = false;
    }

    [ProtoMember(5, IsRequired = false, Name=@"nGodSkillLv", DataFormat = DataFormat.TwosComplement)]
    public int nGodSkillLv
    {
      get => __Hotfix0_get_nGodSkillLv != null ? __Hotfix0_get_nGodSkillLv(this) : (this._nGodSkillLv ?? 0);
      set
      {
        if (__Hotfix0_set_nGodSkillLv != null)
          __Hotfix0_set_nGodSkillLv(this, value);
        else
          this._nGodSkillLv = value;
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nGodSkillLvSpecified
    {
      get => __Hotfix0_get_nGodSkillLvSpecified != null ? __Hotfix0_get_nGodSkillLvSpecified(this) : this._nGodSkillLv.HasValue;
      set
      {
        // Only a change of state touches _nGodSkillLv; setting the flag it already has does
        // nothing.
        if (__Hotfix0_set_nGodSkillLvSpecified != null)
          __Hotfix0_set_nGodSkillLvSpecified(this, value);
        else if (value == !this._nGodSkillLv.HasValue)
          this._nGodSkillLv = value ? new int?(this.nGodSkillLv) : (int?) null;
      }
    }

    private bool ShouldSerializenGodSkillLv() => __Hotfix0_ShouldSerializenGodSkillLv != null ? __Hotfix0_ShouldSerializenGodSkillLv(this) : this.nGodSkillLvSpecified;

    /// <summary>
    /// Returns field 5 to unset, so it is omitted on the next serialization.
    /// </summary>
    private void ResetnGodSkillLv()
    {
      if (__Hotfix0_ResetnGodSkillLv != null)
        __Hotfix0_ResetnGodSkillLv(this);
      else
        this.nGodSkillLvSpecified = false;
    }

    /// <summary>
    /// Without a hook, this creates the extension store on first request when createIfMissing is
    /// true, and otherwise returns whatever is held, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => __Hotfix1_GetExtensionObject != null ? __Hotfix1_GetExtensionObject(this, createIfMissing) : Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
