/*
 * Defines the protobuf-net message contracts for arena data: per-battle history records, award
 * items grouped into award tiers, and two server-to-client replies that carry lists of
 * sArenaPlayerInfo. The serializer reads and writes each public property by its ProtoMember field
 * number, and nested types are embedded as sub-messages. sArenaAwardInfo holds sArenaAwardItemInfo
 * entries, and both replies reuse the same player-info type. Every class implements IExtensible,
 * keeping wire fields it does not declare in a private extensionObject so they survive a
 * read-then-write round trip. Only nBind is optional; it tracks "unset" separately from zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using IExtensible = global::ProtoBuf.IExtensible;

namespace Arena
{
  /// <summary>
  /// One record per arena battle. IsRequired on all fourteen members makes the serializer write
  /// each of them even when it holds 0 or the default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sArenaHisInfo")]
  public class sArenaHisInfo : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// TwosComplement writes a plain varint of the two's-complement value, so small non-negative
    /// numbers take one or two bytes, while a negative such as -1 always takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nWinerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWinerRank { get; set; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nLoserRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLoserRank { get; set; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nIsExchangeRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIsExchangeRank { get; set; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nBattleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBattleTime { get; set; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"strWinerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strWinerName { get; set; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"strLoserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strLoserName { get; set; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"strAttackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strAttackName { get; set; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"strOpponentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strOpponentName { get; set; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"nOpponentCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentCountry { get; set; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"nOpponentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentLevel { get; set; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"nOpponentHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentHeadID { get; set; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"nOpponentHeadBgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentHeadBgID { get; set; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"nOpponentJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentJob { get; set; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"nOpponentGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOpponentGender { get; set; }
    /// <summary>
    /// The field is passed by ref so the shared helper can allocate the extension store lazily when
    /// createIfMissing is true and leave it null otherwise.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// A single award entry that pairs an item id with a count, plus an optional nBind that is
  /// written only when it has been set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sArenaAwardItemInfo")]
  public class sArenaAwardItemInfo : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemID { get; set; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCount { get; set; }

    /// <summary>
    /// The value lives in the nullable _nBind, so "never set" and "set to 0" stay distinct on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBind
    {
      // An unset value reads as 0, which is indistinguishable from an explicit 0 unless
      // nBindSpecified is checked.
      get { return _nBind ?? default(int); }
      // Any assignment, including 0, marks the field as specified, so it will be serialized.
      set { _nBind = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBindSpecified
    {
      get { return _nBind != null; }
      set
      {
        // Only acts when the request differs from the current state. Setting true while null
        // stores this.nBind, which is 0, so the field becomes present with value 0. Setting false
        // while it holds 5 clears it to null. Setting true while it holds 5 changes nothing.
        if (value == (_nBind == null)) _nBind = value ? this.nBind : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net discovers these by their ShouldSerialize/Reset name pattern. Returning false
    /// here drops field 3 from the output.
    /// </summary>
    private bool ShouldSerializenBind() { return nBindSpecified; }
    private void ResetnBind() { nBindSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
    private int? _nBind;
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sArenaAwardInfo")]
  public class sArenaAwardInfo : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The rank is carried as text rather than a number, so a tier can be labelled with any string
    /// the sender chooses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRank { get; set; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bSelf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bSelf { get; set; }

    /// <summary>
    /// The list has no setter, so it is never null; the deserializer appends each repeated field-3
    /// sub-message to this existing instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Arena.sArenaAwardItemInfo> itemList { get; } = new List<Arena.sArenaAwardItemInfo>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Main arena reply carrying counters, the current rank and a repeated list of player entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S_C_Arena_Answer_Main")]
  public class Msg_S_C_Arena_Answer_Main : global::ProtoBuf.IExtensible
  {

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurCount { get; set; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxCount { get; set; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCurRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurRank { get; set; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBuyCount { get; set; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nRemainBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainBuyCount { get; set; }

    /// <summary>
    /// Although named like a flag, this is an int encoded as a varint, so callers compare it
    /// numerically rather than as a bool.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"bCanGetAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bCanGetAward { get; set; }

    /// <summary>
    /// Get-only and pre-created like itemList, so decoding adds entries in wire order and an empty
    /// reply leaves it at zero elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name = @"playerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Arena.sArenaPlayerInfo> playerList { get; } = new List<Arena.sArenaPlayerInfo>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Carries only the replacement player list. An empty list writes nothing, so a reply with no
  /// players and no extension data serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S_C_Arena_Answer_Change_Target")]
  public class Msg_S_C_Arena_Answer_Change_Target : global::ProtoBuf.IExtensible
  {

    [global::ProtoBuf.ProtoMember(1, Name = @"playerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Arena.sArenaPlayerInfo> playerList { get; } = new List<Arena.sArenaPlayerInfo>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
