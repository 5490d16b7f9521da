/*
 * Protocol-buffer message contracts, mapped by protobuf-net attributes, for two top-level messages
 * that share two nested types: a list of strings and a pair of repeated lists. Bosswindow and
 * JiXian each hold optional references to a Killer and a BossIndex, so one serialize or
 * deserialize call walks those nested objects as embedded messages. Optional scalar fields keep a
 * nullable or null backing field so that "never set" differs from a default value. A Specified
 * property plus ShouldSerialize and Reset methods expose that state to serializers. Each class
 * keeps unknown wire fields in an extension object so they survive a read-and-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Bosswindow
{
  [Serializable, ProtoContract(Name=@"Bosswindow")]
  public class Bosswindow : IExtensible
  {
    /// <summary>
    /// Repeated field kept in a read-only list with no setter; the deserializer appends decoded
    /// items into this same instance, so callers add or clear items rather than replace the list.
    /// </summary>
    private readonly List<int> _windowparam = new List<int>();
    /// <summary>
    /// TwosComplement writes each value as a plain varint: small positives take one byte, but a
    /// negative number such as -1 takes ten bytes.
    /// </summary>
    [ProtoMember(1, Name=@"windowparam", DataFormat = DataFormat.TwosComplement)]
    public List<int> windowparam
    {
      get { return _windowparam; }
    }
    /// <summary>
    /// Null means the embedded message is absent and is not written; a non-null instance is written
    /// even when its list is empty.
    /// </summary>
    private Killer _name = null;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Killer name
    {
      get { return _name; }
      set { _name = value; }
    }
    private BossIndex _nBossId = null;
    [ProtoMember(3, IsRequired = false, Name=@"nBossId", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BossIndex nBossId
    {
      get { return _nBossId; }
      set { _nBossId = value; }
    }
    private string _nWearyValue = null;
    /// <summary>
    /// Marked required and given no Specified companion, unlike strCountDown below, so nothing here
    /// tracks whether it was set.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"nWearyValue", DataFormat = DataFormat.Default)]
    public string nWearyValue
    {
      get { return _nWearyValue; }
      set { _nWearyValue = value; }
    }
    private string _strCountDown = null;
    [ProtoMember(5, IsRequired = false, Name=@"strCountDown", DataFormat = DataFormat.Default)]
    public string strCountDown
    {
      // Reads of an unset value yield "" instead of null, so only strCountDownSpecified tells an
      // empty string apart from a missing one.
      get { return _strCountDown ?? ""; }
      set { _strCountDown = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool strCountDownSpecified
    {
      get { return _strCountDown != null; }
      // Acts only when the requested state differs from the current one: setting true on a null
      // field stores "" (the getter's fallback), setting false on a set field drops it to null,
      // and any other call leaves the value unchanged.
      set { if(value == (_strCountDown == null))_strCountDown = value ? this.strCountDown : null; }
    }
    /// <summary>
    /// Found by name by protobuf-net and component-model tools, so an unset field is left off the
    /// wire, and Reset clears it.
    /// </summary>
    private bool ShouldSerializestrCountDown() { return strCountDownSpecified; }
    private void ResetstrCountDown() { strCountDownSpecified = false; }
    /// <summary>
    /// Lazily created store for fields this contract does not know; it is filled during
    /// deserialization and written back out on serialization.
    /// </summary>
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BossIndex")]
  public class BossIndex : IExtensible
  {
    /// <summary>
    /// Repeated int field read into this fixed list instance, which has no setter.
    /// </summary>
    private readonly List<int> _bossId = new List<int>();
    [ProtoMember(1, Name=@"bossId", DataFormat = DataFormat.TwosComplement)]
    public List<int> bossId
    {
      get { return _bossId; }
    }
  
    private readonly List<bool> _bPass = new List<bool>();
    [ProtoMember(2, Name=@"bPass", DataFormat = DataFormat.Default)]
    public List<bool> bPass
    {
      get { return _bPass; }
    }
  
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Killer")]
  public class Killer : IExtensible
  {
    /// <summary>
    /// Uses wire tag 2 with no tag 1 in this contract; the tag, not the property order, identifies
    /// the field on the wire, so it must match the peer's schema.
    /// </summary>
    private readonly List<string> _strKiller = new List<string>();
    [ProtoMember(2, Name=@"strKiller", DataFormat = DataFormat.Default)]
    public List<string> strKiller
    {
      get { return _strKiller; }
    }
  
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"JiXian")]
  public class JiXian : IExtensible
  {
    /// <summary>
    /// Nullable backing store: null marks the field as never set, which the int-typed property
    /// alone cannot show.
    /// </summary>
    private int? _level;
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      // An unset field reads as 0. For example, a fresh instance returns level 0 while
      // levelSpecified is false; assigning level = 0 makes it true and puts the 0 on the wire.
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // Setting true on an unset field stores 0 through the getter's fallback, setting false
      // clears it to null, and a matching state is left alone.
      set { if(value == (_level == null))_level = value ? this.level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
  
    private int? _nRemainEnterNum;
    [ProtoMember(2, IsRequired = false, Name=@"nRemainEnterNum", DataFormat = DataFormat.TwosComplement)]
    public int nRemainEnterNum
    {
      get { return _nRemainEnterNum ?? default(int); }
      set { _nRemainEnterNum = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nRemainEnterNumSpecified
    {
      get { return _nRemainEnterNum != null; }
      // Same rule as levelSpecified, applied to this field.
      set { if(value == (_nRemainEnterNum == null))_nRemainEnterNum = value ? this.nRemainEnterNum : (int?)null; }
    }
    private bool ShouldSerializenRemainEnterNum() { return nRemainEnterNumSpecified; }
    private void ResetnRemainEnterNum() { nRemainEnterNumSpecified = false; }
  
    private int? _nRemainAssistNum;
    [ProtoMember(3, IsRequired = false, Name=@"nRemainAssistNum", DataFormat = DataFormat.TwosComplement)]
    public int nRemainAssistNum
    {
      get { return _nRemainAssistNum ?? default(int); }
      set { _nRemainAssistNum = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nRemainAssistNumSpecified
    {
      get { return _nRemainAssistNum != null; }
      set { if(value == (_nRemainAssistNum == null))_nRemainAssistNum = value ? this.nRemainAssistNum : (int?)null; }
    }
    private bool ShouldSerializenRemainAssistNum() { return nRemainAssistNumSpecified; }
    private void ResetnRemainAssistNum() { nRemainAssistNumSpecified = false; }
  
    /// <summary>
    /// Same optional embedded Killer as in Bosswindow but under tag 4 here, so the two messages'
    /// layouts are not interchangeable.
    /// </summary>
    private Killer _name = null;
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Killer name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Tag 5 here versus tag 3 in Bosswindow; each contract's own numbering decides where this
    /// embedded message sits on the wire.
    /// </summary>
    private BossIndex _nBossId = null;
    [ProtoMember(5, IsRequired = false, Name=@"nBossId", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BossIndex nBossId
    {
      get { return _nBossId; }
      set { _nBossId = value; }
    }
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
