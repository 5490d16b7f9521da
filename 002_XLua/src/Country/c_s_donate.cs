/*
 * Defines protobuf-net message contracts, built from plain int, string and list fields, that
 * serialize to the protobuf wire format. TechSkillInfo appears as a list item in
 * s_c_country_tech_base_data and as the single nested newInfo in s_c_country_learn_techSkill.
 * PlayerLikeInfo appears only as the repeated likeInfo items inside WarAnnounce. Every class holds
 * its own extensionObject, which protobuf-net fills with fields it does not recognise, so they are
 * written back out when the same instance is re-serialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Country
{

  /// <summary>
  /// Carries a single integer, tp, under field number 1; the reply type s_c_country_donate uses the
  /// same number for its tp.
  /// </summary>
  [Serializable, ProtoContract(Name = @"c_s_country_donate")]
  public class c_s_country_donate : ProtoBuf.IExtensible
  {
    private int _tp;

    /// <summary>
    /// IsRequired makes the value go on the wire even when it is 0, so tp = 0 encodes as the tag
    /// byte 0x08, which is (1 &lt;&lt; 3) | varint, followed by 0x00. TwosComplement is the plain
    /// varint, so a negative value takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"tp", DataFormat = DataFormat.TwosComplement)]
    public int tp
    {
      get { return _tp; }
      set { _tp = value; }
    }

    /// <summary>
    /// Starts as null and is only created when protobuf-net asks for it with createIfMissing true,
    /// so a message with no unknown fields allocates nothing here.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so it is reachable only through the IExtensible interface, which is
    /// how protobuf-net calls it during reads and writes.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Four required integers under field numbers 1 to 4, each written even when zero.
  /// </summary>
  [Serializable, ProtoContract(Name = @"s_c_country_donate")]
  public class s_c_country_donate : ProtoBuf.IExtensible
  {
    private int _tp;
    private int _remainDonate;
    private int _funds;
    private int _dailyCourage;

    [ProtoMember(1, IsRequired = true, Name = @"tp", DataFormat = DataFormat.TwosComplement)]
    public int tp
    {
      get { return _tp; }
      set { _tp = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"remainDonate", DataFormat = DataFormat.TwosComplement)]
    public int remainDonate
    {
      get { return _remainDonate; }
      set { _remainDonate = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"funds", DataFormat = DataFormat.TwosComplement)]
    public int funds
    {
      get { return _funds; }
      set { _funds = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"dailyCourage", DataFormat = DataFormat.TwosComplement)]
    public int dailyCourage
    {
      get { return _dailyCourage; }
      set { _dailyCourage = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Three required integers that are nested inside other messages rather than sent on their own.
  /// </summary>
  [Serializable, ProtoContract(Name = @"TechSkillInfo")]
  public class TechSkillInfo : ProtoBuf.IExtensible
  {
    private int _id;
    private int _levelMax;
    private int _curLevel;

    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"levelMax", DataFormat = DataFormat.TwosComplement)]
    public int levelMax
    {
      get { return _levelMax; }
      set { _levelMax = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"curLevel", DataFormat = DataFormat.TwosComplement)]
    public int curLevel
    {
      get { return _curLevel; }
      set { _curLevel = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Three required scalars followed by a repeated list of TechSkillInfo under field 4.
  /// </summary>
  [Serializable, ProtoContract(Name = @"s_c_country_tech_base_data")]
  public class s_c_country_tech_base_data : ProtoBuf.IExtensible
  {
    private int _techLevel;
    private int _techLevelExp;
    private int _funds;
    /// <summary>
    /// Has no setter, so deserialization adds items to this existing list. Reusing an instance for
    /// a second read therefore appends to the items already there unless the caller clears them
    /// first.
    /// </summary>
    private readonly List<TechSkillInfo> _list = new List<TechSkillInfo>();

    [ProtoMember(1, IsRequired = true, Name = @"techLevel", DataFormat = DataFormat.TwosComplement)]
    public int techLevel
    {
      get { return _techLevel; }
      set { _techLevel = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"techLevelExp", DataFormat = DataFormat.TwosComplement)]
    public int techLevelExp
    {
      get { return _techLevelExp; }
      set { _techLevelExp = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"funds", DataFormat = DataFormat.TwosComplement)]
    public int funds
    {
      get { return _funds; }
      set { _funds = value; }
    }

    /// <summary>
    /// Not required, so an empty list writes nothing. Each item is written as its own
    /// length-delimited field 4 entry, with tag byte 0x22 = (4 &lt;&lt; 3) | 2, and items are read
    /// back in wire order.
    /// </summary>
    [ProtoMember(4, Name = @"list", DataFormat = DataFormat.Default)]
    public List<TechSkillInfo> list
    {
      get { return _list; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Has the same layout as c_s_country_learn_techSkill, so an instance of either gives identical
  /// bytes. Only the contract name tells them apart, and the receiving code must know which one to
  /// expect.
  /// </summary>
  [Serializable, ProtoContract(Name = @"c_s_country_research_techSkill")]
  public class c_s_country_research_techSkill : ProtoBuf.IExtensible
  {
    private int _id;

    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Sends only a required id under field 1.
  /// </summary>
  [Serializable, ProtoContract(Name = @"c_s_country_learn_techSkill")]
  public class c_s_country_learn_techSkill : ProtoBuf.IExtensible
  {
    private int _id;

    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  [Serializable, ProtoContract(Name = @"s_c_country_learn_techSkill")]
  public class s_c_country_learn_techSkill : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a reference to one TechSkillInfo. It is null until it is set or filled in by
    /// deserialization.
    /// </summary>
    private TechSkillInfo _newInfo;

    /// <summary>
    /// Default format for a nested contract means the TechSkillInfo is written as a
    /// length-delimited sub-message inside field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"newInfo", DataFormat = DataFormat.Default)]
    public TechSkillInfo newInfo
    {
      get { return _newInfo; }
      set { _newInfo = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Four required fields. Three are integers, and state holds a CountryState value sent as a
  /// varint under field 2.
  /// </summary>
  [Serializable, ProtoContract(Name = @"CountryInfo")]
  public class CountryInfo : ProtoBuf.IExtensible
  {
    private int _countryId;
    private CountryState _state;
    private int _allyCountryId;
    private int _remainBeDeclareNum;

    [ProtoMember(1, IsRequired = true, Name = @"countryId", DataFormat = DataFormat.TwosComplement)]
    public int countryId
    {
      get { return _countryId; }
      set { _countryId = value; }
    }

    /// <summary>
    /// TwosComplement sends the underlying numeric value of CountryState. The name of that value is
    /// not written.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
    public CountryState state
    {
      get { return _state; }
      set { _state = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"allyCountryId", DataFormat = DataFormat.TwosComplement)]
    public int allyCountryId
    {
      get { return _allyCountryId; }
      set { _allyCountryId = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"remainBeDeclareNum", DataFormat = DataFormat.TwosComplement)]
    public int remainBeDeclareNum
    {
      get { return _remainBeDeclareNum; }
      set { _remainBeDeclareNum = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// A string key and two integer flags, used as the repeated item type inside WarAnnounce.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PlayerLikeInfo")]
  public class PlayerLikeInfo : ProtoBuf.IExtensible
  {
    private string _sId;
    private int _nSilverFlag;
    private int _nGlodFlag;

    /// <summary>
    /// Default format for a string means UTF-8 bytes, length-delimited under field 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"sId", DataFormat = DataFormat.Default)]
    public string sId
    {
      get { return _sId; }
      set { _sId = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"nSilverFlag", DataFormat = DataFormat.TwosComplement)]
    public int nSilverFlag
    {
      get { return _nSilverFlag; }
      set { _nSilverFlag = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"nGlodFlag", DataFormat = DataFormat.TwosComplement)]
    public int nGlodFlag
    {
      get { return _nGlodFlag; }
      set { _nGlodFlag = value; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Three required integers plus an optional repeated list of PlayerLikeInfo.
  /// </summary>
  [Serializable, ProtoContract(Name = @"WarAnnounce")]
  public class WarAnnounce : ProtoBuf.IExtensible
  {
    private int _attackCountryId;
    private int _defenseCountryId;
    private int _warTime;
    /// <summary>
    /// As with the list in s_c_country_tech_base_data, this list has no setter, so protobuf-net
    /// appends to it when reading.
    /// </summary>
    private readonly List<PlayerLikeInfo> _likeInfo = new List<PlayerLikeInfo>();

    [ProtoMember(1, IsRequired = true, Name = @"attackCountryId", DataFormat = DataFormat.TwosComplement)]
    public int attackCountryId
    {
      get { return _attackCountryId; }
      set { _attackCountryId = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"defenseCountryId", DataFormat = DataFormat.TwosComplement)]
    public int defenseCountryId
    {
      get { return _defenseCountryId; }
      set { _defenseCountryId = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"warTime", DataFormat = DataFormat.TwosComplement)]
    public int warTime
    {
      get { return _warTime; }
      set { _warTime = value; }
    }

    /// <summary>
    /// Omitted from the wire when the list is empty. Each PlayerLikeInfo is written as a separate
    /// field 4 sub-message.
    /// </summary>
    [ProtoMember(4, Name = @"likeInfo", DataFormat = DataFormat.Default)]
    public List<PlayerLikeInfo> likeInfo
    {
      get { return _likeInfo; }
    }

    private ProtoBuf.IExtension extensionObject;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

}
