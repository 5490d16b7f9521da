/*
 * Defines camp war message classes that protobuf-net reads and writes as Protocol Buffers, mapping
 * numbered fields onto int, string or nested-message properties. LeftPanelNode embeds BossData
 * twice, in two repeated lists and in one single field, so those two classes are serialized
 * together; the others stand alone. Every class keeps an extension object so that fields it does
 * not declare can be carried through a read and write. None of the classes holds logic or shared
 * state, so their members may be used in any order.
 */
namespace CampWar
{
  /// <summary>
  /// Each ProtoMember tag number fixes the field's identity on the wire, so a tag must match the
  /// peer's schema; renaming a property is harmless, but changing or reusing a tag breaks decoding
  /// of existing data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountryInfo")]
  public class CountryInfo : global::ProtoBuf.IExtensible
  {
    private int _nCountryId;
    private int _nState;
    private int _nAllyCountryId;
    private int _nRemainBeDeclareNum;
    /// <summary>
    /// Holds unknown fields met during deserialization; it stays null until protobuf-net asks for
    /// it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it holds the default 0, so the
    /// receiver always sees an explicit value. TwosComplement selects plain varint encoding: 300
    /// takes two bytes, but a negative value such as -1 is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountryId
    {
      get { return _nCountryId; }
      set { _nCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nAllyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAllyCountryId
    {
      get { return _nAllyCountryId; }
      set { _nAllyCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nRemainBeDeclareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainBeDeclareNum
    {
      get { return _nRemainBeDeclareNum; }
      set { _nRemainBeDeclareNum = value; }
    }
    /// <summary>
    /// Explicit interface implementation, so the extension store is reachable only through
    /// IExtensible; Extensible.GetExtensionObject creates the store on demand and stores it back
    /// through the ref field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Field tags restart at 1 in each class, so nAttackCountryId here and in CampWarHistory are
  /// separate fields that merely share a name and tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampWarAnnounce")]
  public class CampWarAnnounce : global::ProtoBuf.IExtensible
  {
    private int _nAttackCountryId;
    private int _nDefenseCountryId;
    private int _nWarTime;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAttackCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttackCountryId
    {
      get { return _nAttackCountryId; }
      set { _nAttackCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDefenseCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDefenseCountryId
    {
      get { return _nDefenseCountryId; }
      set { _nDefenseCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nWarTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWarTime
    {
      get { return _nWarTime; }
      set { _nWarTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Five required int fields; because IsRequired forces each one out, a serialized instance
  /// carries all five tags even when every value is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampWarHistory")]
  public class CampWarHistory : global::ProtoBuf.IExtensible
  {
    private int _nAttackCountryId;
    private int _nDefenseCountryId;
    private int _nWinCountryId;
    private int _nWarTime;
    private int _nCostTime;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAttackCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttackCountryId
    {
      get { return _nAttackCountryId; }
      set { _nAttackCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDefenseCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDefenseCountryId
    {
      get { return _nDefenseCountryId; }
      set { _nDefenseCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nWinCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWinCountryId
    {
      get { return _nWinCountryId; }
      set { _nWinCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nWarTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWarTime
    {
      get { return _nWarTime; }
      set { _nWarTime = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nCostTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCostTime
    {
      get { return _nCostTime; }
      set { _nCostTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Embedded in LeftPanelNode both as list elements and as finalBoss; it has only two required
  /// ints to keep in step with the peer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossData")]
  public class BossData : global::ProtoBuf.IExtensible
  {
    private int _nBossDefId;
    private int _nRemainHpPer;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same varint and required rules as the int fields of the other classes; a negative id would
    /// cost ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nBossDefId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBossDefId
    {
      get { return _nBossDefId; }
      set { _nBossDefId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRemainHpPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainHpPer
    {
      get { return _nRemainHpPer; }
      set { _nRemainHpPer = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes repeated and required members: the two boss lists are repeated fields that may be empty,
  /// while finalBoss and both country ids are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeftPanelNode")]
  public class LeftPanelNode : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created with the object, so ARouteBoss is never null and has no setter;
    /// protobuf-net appends decoded items to this existing list instead of replacing it. Merging
    /// into an instance that already holds items keeps the old ones and adds the new, and an empty
    /// list writes nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BossData> _ARouteBoss = new global::System.Collections.Generic.List<BossData>();
    /// <summary>
    /// Same rules as ARouteBoss under tag 2; each BossData element is written as its own
    /// length-delimited entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BossData> _BRouteBoss = new global::System.Collections.Generic.List<BossData>();
    private BossData _finalBoss;
    private int _nCountryId;
    private int _nAllyCountryId;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, Name=@"ARouteBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BossData> ARouteBoss
    {
      get { return _ARouteBoss; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"BRouteBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BossData> BRouteBoss
    {
      get { return _BRouteBoss; }
    }

    /// <summary>
    /// A nested message field with Default format, written as a length-delimited BossData; unlike
    /// the lists it has a setter and starts out null until assigned or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"finalBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BossData finalBoss
    {
      get { return _finalBoss; }
      set { _finalBoss = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountryId
    {
      get { return _nCountryId; }
      set { _nCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nAllyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAllyCountryId
    {
      get { return _nAllyCountryId; }
      set { _nAllyCountryId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankPlayerNode")]
  public class RankPlayerNode : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// String fields with Default format are written as length-prefixed UTF-8; like finalBoss they
    /// start out null.
    /// </summary>
    private string _sRoleID;
    private int _nRank;
    private string _sName;
    private int _nCountryId;
    private int _nKillNum;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sRoleID
    {
      get { return _sRoleID; }
      set { _sRoleID = value; }
    }
    /// <summary>
    /// Tags here run 1 to 5 with strings and ints interleaved, so the order of tags, not of
    /// property types, defines the layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRank
    {
      get { return _nRank; }
      set { _nRank = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sName
    {
      get { return _sName; }
      set { _sName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountryId
    {
      get { return _nCountryId; }
      set { _nCountryId = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKillNum
    {
      get { return _nKillNum; }
      set { _nKillNum = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
