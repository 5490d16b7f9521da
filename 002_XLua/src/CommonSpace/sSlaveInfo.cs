/*
 * Defines a protobuf-net message contract: a flat record of one string, one bool and many integer
 * values plus a repeated list of sSlaveSkillInfo entries. Tags 1 and 2 are plain required ints.
 * Tags 3 to 41 are optional, and each sits in a nullable backing field where null means absent.
 * Each optional value comes with a Specified property and ShouldSerialize/Reset methods, which let
 * the serializer and callers tell an unset value from a stored 0, false or empty string. Field
 * numbers not declared here are kept in an extension object, so they are not lost when the message
 * is read and written again.
 */
namespace CommonSpace
{
  /// <summary>
  /// Serializable lets formatters that work on fields copy the private backing fields directly.
  /// ProtoContract fixes the message name to "sSlaveInfo" and leaves member identity to the numeric
  /// tags in each ProtoMember, so renaming a property leaves the wire format as it is while
  /// renumbering a tag breaks it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sSlaveInfo")]
  public class sSlaveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Public parameterless constructor that protobuf-net and XmlSerializer can call to create an
    /// empty instance before they fill it from a stream. Every optional field starts null (absent),
    /// and skillList starts as an empty list.
    /// </summary>
    public sSlaveInfo() {}

    /// <summary>
    /// Required values use a plain int, not int?, so there is no absent state: a new instance holds
    /// 0 and reads back as 0.
    /// </summary>
    private int _nIndex;
    /// <summary>
    /// IsRequired = true makes protobuf-net write tag 1 even when the value is 0, so a receiver
    /// always sees nIndex on the wire. TwosComplement is the plain varint encoding, in which a
    /// negative int costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIndex
    {
      get { return _nIndex; }
      set { _nIndex = value; }
    }

    /// <summary>
    /// Same required pattern as tag 1. nLockState has no Specified or ShouldSerialize companion, so
    /// it is written on every serialization whatever its value.
    /// </summary>
    private int _nLockState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLockState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLockState
    {
      get { return _nLockState; }
      set { _nLockState = value; }
    }

    /// <summary>
    /// null in this field is the only marker for "strName not present". Both strNameSpecified and
    /// ShouldSerializestrName test it.
    /// </summary>
    private string _strName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strName
    {
      // Callers never get null back: an absent name reads as "". Because of this, reading strName
      // cannot tell absent from an explicitly empty name; only strNameSpecified can.
      get { return _strName ?? ""; }
      set { _strName = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this helper flag out of XML output, and Browsable(false) hides it from
    /// property grids. Only the real value property shows up in either.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNameSpecified
    {
      get { return _strName != null; }
      // Acts only when the flag would change. Setting true while _strName is null stores the
      // getter's "" and marks the field present. Setting false while it holds "abc" sets null, so
      // "abc" is dropped. Setting true while it already holds "abc" does nothing and keeps "abc".
      set { if (value == (_strName == null)) _strName = value ? this.strName : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize+name pattern and skips tag 3
    /// when it returns false. An absent name is therefore left off the wire rather than written as
    /// "".
    /// </summary>
    private bool ShouldSerializestrName() { return strNameSpecified; }
    /// <summary>
    /// Reset+name is the component-model pattern for restoring a default. Here it clears the field
    /// back to absent through the Specified setter.
    /// </summary>
    private void ResetstrName() { strNameSpecified = false; }

    /// <summary>
    /// From tag 4 onward each optional scalar uses a nullable backing field, so "never set" (null)
    /// and "set to 0" stay distinct inside the object even though the getter shows both as 0.
    /// </summary>
    private int? _nType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      // An absent nType reads as default(int), which is 0. Code that needs to know whether 0 was
      // actually received has to check nTypeSpecified first.
      get { return _nType ?? default(int); }
      // Any assignment, including nType = 0, stores a non-null value. That turns nTypeSpecified
      // true, and ShouldSerializenType then causes tag 4 to be written.
      set { _nType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified
    {
      get { return _nType != null; }
      // Trace: with _nType null, nTypeSpecified = true stores this.nType, which is 0. With _nType
      // 7, nTypeSpecified = true leaves 7 alone because the condition true == false fails.
      // nTypeSpecified = false then turns 7 into null.
      set { if (value == (_nType == null)) _nType = value ? this.nType : (int?)null; }
    }
    /// <summary>
    /// If this returns false, tag 4 is omitted. A receiver using this class then reads nType as 0
    /// with nTypeSpecified false.
    /// </summary>
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }

    private int? _nScore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nScore
    {
      get { return _nScore ?? default(int); }
      set { _nScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nScoreSpecified
    {
      get { return _nScore != null; }
      // Clearing works the same way for every optional field. With _nScore 250, nScoreSpecified =
      // false makes it null, and nScore then reads 0, the same as a message that never carried tag
      // 5.
      set { if (value == (_nScore == null)) _nScore = value ? this.nScore : (int?)null; }
    }
    private bool ShouldSerializenScore() { return nScoreSpecified; }
    private void ResetnScore() { nScoreSpecified = false; }

    private int? _nResID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nResID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResID
    {
      // An absent nResID reads 0. Callers that use it as a lookup key get 0 unless they test
      // nResIDSpecified.
      get { return _nResID ?? default(int); }
      set { _nResID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nResIDSpecified
    {
      get { return _nResID != null; }
      set { if (value == (_nResID == null)) _nResID = value ? this.nResID : (int?)null; }
    }
    private bool ShouldSerializenResID() { return nResIDSpecified; }
    private void ResetnResID() { nResIDSpecified = false; }

    private int? _nLevel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevel
    {
      // Like the other optional ints, nLevel has no range check: any int, negative or zero, is
      // accepted and sent.
      get { return _nLevel ?? default(int); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }

    private int? _nFSCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nFSCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFSCount
    {
      // Tag 8 follows the same absent-or-present pattern. Its serialization depends only on
      // whether _nFSCount is null, not on its value.
      get { return _nFSCount ?? default(int); }
      set { _nFSCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nFSCountSpecified
    {
      get { return _nFSCount != null; }
      set { if (value == (_nFSCount == null)) _nFSCount = value ? this.nFSCount : (int?)null; }
    }
    private bool ShouldSerializenFSCount() { return nFSCountSpecified; }
    private void ResetnFSCount() { nFSCountSpecified = false; }

    private bool? _bIsBattle;
    /// <summary>
    /// The one optional bool. DataFormat.Default encodes it as a varint 0 or 1 under tag 9.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bIsBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bIsBattle
    {
      // An absent bIsBattle reads false, so false is ambiguous until bIsBattleSpecified is
      // checked.
      get { return _bIsBattle ?? default(bool); }
      set { _bIsBattle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bIsBattleSpecified
    {
      get { return _bIsBattle != null; }
      // Trace: with _bIsBattle null, bIsBattleSpecified = true stores this.bIsBattle, which is
      // false. An explicit false is therefore present and is written, unlike a never-set one.
      set { if (value == (_bIsBattle == null)) _bIsBattle = value ? this.bIsBattle : (bool?)null; }
    }
    private bool ShouldSerializebIsBattle() { return bIsBattleSpecified; }
    private void ResetbIsBattle() { bIsBattleSpecified = false; }

    private int? _nAtkType;
    /// <summary>
    /// TwosComplement writes negative values as ten-byte varints. A field like nAtkType that holds
    /// negatives costs more on the wire than ZigZag would, and changing the DataFormat changes the
    /// bytes a receiver must decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nAtkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAtkType
    {
      get { return _nAtkType ?? default(int); }
      set { _nAtkType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAtkTypeSpecified
    {
      get { return _nAtkType != null; }
      set { if (value == (_nAtkType == null)) _nAtkType = value ? this.nAtkType : (int?)null; }
    }
    private bool ShouldSerializenAtkType() { return nAtkTypeSpecified; }
    private void ResetnAtkType() { nAtkTypeSpecified = false; }

    private int? _nExp;
    /// <summary>
    /// nExp and nMaxExp are independent fields. Nothing here keeps nExp at or below nMaxExp, and
    /// either can be present while the other is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nExp
    {
      get { return _nExp ?? default(int); }
      set { _nExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExpSpecified
    {
      get { return _nExp != null; }
      set { if (value == (_nExp == null)) _nExp = value ? this.nExp : (int?)null; }
    }
    private bool ShouldSerializenExp() { return nExpSpecified; }
    private void ResetnExp() { nExpSpecified = false; }

    private int? _nMaxExp;
    /// <summary>
    /// Tag 12 is stored and sent alone. Setting nMaxExp does not touch nExp or any derived value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nMaxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxExp
    {
      get { return _nMaxExp ?? default(int); }
      set { _nMaxExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxExpSpecified
    {
      get { return _nMaxExp != null; }
      set { if (value == (_nMaxExp == null)) _nMaxExp = value ? this.nMaxExp : (int?)null; }
    }
    private bool ShouldSerializenMaxExp() { return nMaxExpSpecified; }
    private void ResetnMaxExp() { nMaxExpSpecified = false; }

    private int? _nGrowth;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGrowth
    {
      // nGrowth and nMaxGrowth follow the same independent pairing as the exp fields, with no
      // cross-check between them.
      get { return _nGrowth ?? default(int); }
      set { _nGrowth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGrowthSpecified
    {
      get { return _nGrowth != null; }
      set { if (value == (_nGrowth == null)) _nGrowth = value ? this.nGrowth : (int?)null; }
    }
    private bool ShouldSerializenGrowth() { return nGrowthSpecified; }
    private void ResetnGrowth() { nGrowthSpecified = false; }

    private int? _nMaxGrowth;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nMaxGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxGrowth
    {
      get { return _nMaxGrowth ?? default(int); }
      set { _nMaxGrowth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxGrowthSpecified
    {
      get { return _nMaxGrowth != null; }
      set { if (value == (_nMaxGrowth == null)) _nMaxGrowth = value ? this.nMaxGrowth : (int?)null; }
    }
    private bool ShouldSerializenMaxGrowth() { return nMaxGrowthSpecified; }
    private void ResetnMaxGrowth() { nMaxGrowthSpecified = false; }

    private int? _nHp;
    /// <summary>
    /// Tag 15 is the last field number whose key fits in one byte on the wire. Tags 16 and above
    /// take a two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHp
    {
      get { return _nHp ?? default(int); }
      set { _nHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHpSpecified
    {
      get { return _nHp != null; }
      set { if (value == (_nHp == null)) _nHp = value ? this.nHp : (int?)null; }
    }
    private bool ShouldSerializenHp() { return nHpSpecified; }
    private void ResetnHp() { nHpSpecified = false; }

    private int? _nMaxHp;
    /// <summary>
    /// From tag 16 on, each present field costs an extra byte for its key. Moving these values to
    /// smaller tags would shrink messages but would break compatibility with existing readers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nMaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxHp
    {
      get { return _nMaxHp ?? default(int); }
      set { _nMaxHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxHpSpecified
    {
      get { return _nMaxHp != null; }
      set { if (value == (_nMaxHp == null)) _nMaxHp = value ? this.nMaxHp : (int?)null; }
    }
    private bool ShouldSerializenMaxHp() { return nMaxHpSpecified; }
    private void ResetnMaxHp() { nMaxHpSpecified = false; }

    private int? _nAttackSpd;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"nAttackSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttackSpd
    {
      // An absent nAttackSpd reads 0, the same as a real speed of 0. Code dividing by or scaling
      // with it should check nAttackSpdSpecified or guard against 0.
      get { return _nAttackSpd ?? default(int); }
      set { _nAttackSpd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttackSpdSpecified
    {
      get { return _nAttackSpd != null; }
      set { if (value == (_nAttackSpd == null)) _nAttackSpd = value ? this.nAttackSpd : (int?)null; }
    }
    private bool ShouldSerializenAttackSpd() { return nAttackSpdSpecified; }
    private void ResetnAttackSpd() { nAttackSpdSpecified = false; }

    private int? _nMaxAttackSpd;
    /// <summary>
    /// Tag 18 pairs by name with tag 17. As with the other pairs, each Specified flag is separate,
    /// so one can be sent without the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nMaxAttackSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxAttackSpd
    {
      get { return _nMaxAttackSpd ?? default(int); }
      set { _nMaxAttackSpd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxAttackSpdSpecified
    {
      get { return _nMaxAttackSpd != null; }
      set { if (value == (_nMaxAttackSpd == null)) _nMaxAttackSpd = value ? this.nMaxAttackSpd : (int?)null; }
    }
    private bool ShouldSerializenMaxAttackSpd() { return nMaxAttackSpdSpecified; }
    private void ResetnMaxAttackSpd() { nMaxAttackSpdSpecified = false; }

    private int? _nAttack;
    /// <summary>
    /// Assigning nAttack also marks it present. Copying every property from another instance,
    /// absent ones included, therefore turns absent values into explicit zeros that get serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttack
    {
      get { return _nAttack ?? default(int); }
      set { _nAttack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttackSpecified
    {
      get { return _nAttack != null; }
      set { if (value == (_nAttack == null)) _nAttack = value ? this.nAttack : (int?)null; }
    }
    private bool ShouldSerializenAttack() { return nAttackSpecified; }
    private void ResetnAttack() { nAttackSpecified = false; }

    private int? _nMaxAttack;
    /// <summary>
    /// Tag 20 follows the same optional pattern. Reset via ResetnMaxAttack, or nMaxAttackSpecified
    /// = false, is the only way back to absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nMaxAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxAttack
    {
      get { return _nMaxAttack ?? default(int); }
      set { _nMaxAttack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxAttackSpecified
    {
      get { return _nMaxAttack != null; }
      set { if (value == (_nMaxAttack == null)) _nMaxAttack = value ? this.nMaxAttack : (int?)null; }
    }
    private bool ShouldSerializenMaxAttack() { return nMaxAttackSpecified; }
    private void ResetnMaxAttack() { nMaxAttackSpecified = false; }

    private int? _nDefence;
    /// <summary>
    /// The getter hides absence as 0. Summing nDefence with other values after a partial message
    /// treats missing tags as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"nDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDefence
    {
      get { return _nDefence ?? default(int); }
      set { _nDefence = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDefenceSpecified
    {
      get { return _nDefence != null; }
      set { if (value == (_nDefence == null)) _nDefence = value ? this.nDefence : (int?)null; }
    }
    private bool ShouldSerializenDefence() { return nDefenceSpecified; }
    private void ResetnDefence() { nDefenceSpecified = false; }

    private int? _nMaxDefence;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nMaxDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxDefence
    {
      get { return _nMaxDefence ?? default(int); }
      set { _nMaxDefence = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxDefenceSpecified
    {
      get { return _nMaxDefence != null; }
      set { if (value == (_nMaxDefence == null)) _nMaxDefence = value ? this.nMaxDefence : (int?)null; }
    }
    private bool ShouldSerializenMaxDefence() { return nMaxDefenceSpecified; }
    private void ResetnMaxDefence() { nMaxDefenceSpecified = false; }

    private int? _nAccuracy;
    /// <summary>
    /// Tags 23 to 30 repeat the paired pattern for accuracy, dodge, crit and anti-crit: one
    /// current-style and one max-style field each, with no rule linking them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nAccuracy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAccuracy
    {
      get { return _nAccuracy ?? default(int); }
      set { _nAccuracy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAccuracySpecified
    {
      get { return _nAccuracy != null; }
      set { if (value == (_nAccuracy == null)) _nAccuracy = value ? this.nAccuracy : (int?)null; }
    }
    private bool ShouldSerializenAccuracy() { return nAccuracySpecified; }
    private void ResetnAccuracy() { nAccuracySpecified = false; }

    private int? _nMaxAccuracy;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"nMaxAccuracy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxAccuracy
    {
      get { return _nMaxAccuracy ?? default(int); }
      set { _nMaxAccuracy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxAccuracySpecified
    {
      get { return _nMaxAccuracy != null; }
      set { if (value == (_nMaxAccuracy == null)) _nMaxAccuracy = value ? this.nMaxAccuracy : (int?)null; }
    }
    private bool ShouldSerializenMaxAccuracy() { return nMaxAccuracySpecified; }
    private void ResetnMaxAccuracy() { nMaxAccuracySpecified = false; }

    private int? _nDodge;
    /// <summary>
    /// Deserializing goes through this setter, so a tag 25 read from the stream leaves
    /// nDodgeSpecified true even when its value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"nDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDodge
    {
      get { return _nDodge ?? default(int); }
      set { _nDodge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDodgeSpecified
    {
      get { return _nDodge != null; }
      set { if (value == (_nDodge == null)) _nDodge = value ? this.nDodge : (int?)null; }
    }
    private bool ShouldSerializenDodge() { return nDodgeSpecified; }
    private void ResetnDodge() { nDodgeSpecified = false; }

    private int? _nMaxDodge;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"nMaxDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxDodge
    {
      get { return _nMaxDodge ?? default(int); }
      set { _nMaxDodge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxDodgeSpecified
    {
      get { return _nMaxDodge != null; }
      set { if (value == (_nMaxDodge == null)) _nMaxDodge = value ? this.nMaxDodge : (int?)null; }
    }
    private bool ShouldSerializenMaxDodge() { return nMaxDodgeSpecified; }
    private void ResetnMaxDodge() { nMaxDodgeSpecified = false; }

    private int? _nCrit;
    /// <summary>
    /// An unset nCrit and a stored 0 give the same getter value but different output: only the
    /// stored 0 is written, as tag 27.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"nCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCrit
    {
      get { return _nCrit ?? default(int); }
      set { _nCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCritSpecified
    {
      get { return _nCrit != null; }
      set { if (value == (_nCrit == null)) _nCrit = value ? this.nCrit : (int?)null; }
    }
    private bool ShouldSerializenCrit() { return nCritSpecified; }
    private void ResetnCrit() { nCritSpecified = false; }

    private int? _nMaxCrit;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"nMaxCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxCrit
    {
      get { return _nMaxCrit ?? default(int); }
      set { _nMaxCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxCritSpecified
    {
      get { return _nMaxCrit != null; }
      set { if (value == (_nMaxCrit == null)) _nMaxCrit = value ? this.nMaxCrit : (int?)null; }
    }
    private bool ShouldSerializenMaxCrit() { return nMaxCritSpecified; }
    private void ResetnMaxCrit() { nMaxCritSpecified = false; }

    private int? _nAntiCrit;
    /// <summary>
    /// Tag 29 is set and cleared independently of nMaxAntiCrit at tag 30.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"nAntiCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAntiCrit
    {
      get { return _nAntiCrit ?? default(int); }
      set { _nAntiCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAntiCritSpecified
    {
      get { return _nAntiCrit != null; }
      set { if (value == (_nAntiCrit == null)) _nAntiCrit = value ? this.nAntiCrit : (int?)null; }
    }
    private bool ShouldSerializenAntiCrit() { return nAntiCritSpecified; }
    private void ResetnAntiCrit() { nAntiCritSpecified = false; }

    private int? _nMaxAntiCrit;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"nMaxAntiCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxAntiCrit
    {
      get { return _nMaxAntiCrit ?? default(int); }
      set { _nMaxAntiCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxAntiCritSpecified
    {
      get { return _nMaxAntiCrit != null; }
      set { if (value == (_nMaxAntiCrit == null)) _nMaxAntiCrit = value ? this.nMaxAntiCrit : (int?)null; }
    }
    private bool ShouldSerializenMaxAntiCrit() { return nMaxAntiCritSpecified; }
    private void ResetnMaxAntiCrit() { nMaxAntiCritSpecified = false; }

    private int? _nIconID;
    /// <summary>
    /// nIconID is absent until assigned. Reading it before then gives 0, not an error.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"nIconID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIconID
    {
      get { return _nIconID ?? default(int); }
      set { _nIconID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIconIDSpecified
    {
      get { return _nIconID != null; }
      set { if (value == (_nIconID == null)) _nIconID = value ? this.nIconID : (int?)null; }
    }
    private bool ShouldSerializenIconID() { return nIconIDSpecified; }
    private void ResetnIconID() { nIconIDSpecified = false; }

    private int? _nKey;
    /// <summary>
    /// The getter returns 0 for a missing nKey, so 0 cannot be told apart from an absent key
    /// without nKeySpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKey
    {
      get { return _nKey ?? default(int); }
      set { _nKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKeySpecified
    {
      get { return _nKey != null; }
      set { if (value == (_nKey == null)) _nKey = value ? this.nKey : (int?)null; }
    }
    private bool ShouldSerializenKey() { return nKeySpecified; }
    private void ResetnKey() { nKeySpecified = false; }

    private int? _nAttrHp;
    /// <summary>
    /// Tags 33 to 40 form a separate group of Attr-prefixed values, stored apart from the
    /// like-named fields above. Setting one never updates the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"nAttrHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrHp
    {
      get { return _nAttrHp ?? default(int); }
      set { _nAttrHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrHpSpecified
    {
      get { return _nAttrHp != null; }
      set { if (value == (_nAttrHp == null)) _nAttrHp = value ? this.nAttrHp : (int?)null; }
    }
    private bool ShouldSerializenAttrHp() { return nAttrHpSpecified; }
    private void ResetnAttrHp() { nAttrHpSpecified = false; }

    private int? _nAttrAttackSpd;
    /// <summary>
    /// Same optional int pattern under tag 34. Its presence depends only on whether _nAttrAttackSpd
    /// has been assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"nAttrAttackSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrAttackSpd
    {
      get { return _nAttrAttackSpd ?? default(int); }
      set { _nAttrAttackSpd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrAttackSpdSpecified
    {
      get { return _nAttrAttackSpd != null; }
      set { if (value == (_nAttrAttackSpd == null)) _nAttrAttackSpd = value ? this.nAttrAttackSpd : (int?)null; }
    }
    private bool ShouldSerializenAttrAttackSpd() { return nAttrAttackSpdSpecified; }
    private void ResetnAttrAttackSpd() { nAttrAttackSpdSpecified = false; }

    private int? _nAttrAttack;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"nAttrAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrAttack
    {
      get { return _nAttrAttack ?? default(int); }
      set { _nAttrAttack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrAttackSpecified
    {
      get { return _nAttrAttack != null; }
      set { if (value == (_nAttrAttack == null)) _nAttrAttack = value ? this.nAttrAttack : (int?)null; }
    }
    private bool ShouldSerializenAttrAttack() { return nAttrAttackSpecified; }
    private void ResetnAttrAttack() { nAttrAttackSpecified = false; }

    private int? _nAttrDefence;
    /// <summary>
    /// nAttrDefence is optional under tag 36. An instance built in code omits it unless a value,
    /// even 0, is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"nAttrDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrDefence
    {
      get { return _nAttrDefence ?? default(int); }
      set { _nAttrDefence = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrDefenceSpecified
    {
      get { return _nAttrDefence != null; }
      set { if (value == (_nAttrDefence == null)) _nAttrDefence = value ? this.nAttrDefence : (int?)null; }
    }
    private bool ShouldSerializenAttrDefence() { return nAttrDefenceSpecified; }
    private void ResetnAttrDefence() { nAttrDefenceSpecified = false; }

    private int? _nAttrAccuracy;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"nAttrAccuracy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrAccuracy
    {
      get { return _nAttrAccuracy ?? default(int); }
      set { _nAttrAccuracy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrAccuracySpecified
    {
      get { return _nAttrAccuracy != null; }
      set { if (value == (_nAttrAccuracy == null)) _nAttrAccuracy = value ? this.nAttrAccuracy : (int?)null; }
    }
    private bool ShouldSerializenAttrAccuracy() { return nAttrAccuracySpecified; }
    private void ResetnAttrAccuracy() { nAttrAccuracySpecified = false; }

    private int? _nAttrDodge;
    /// <summary>
    /// Tag 38 behaves like every other optional int here: get gives 0 when absent, set marks it
    /// present, and Specified = false clears it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"nAttrDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrDodge
    {
      get { return _nAttrDodge ?? default(int); }
      set { _nAttrDodge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrDodgeSpecified
    {
      get { return _nAttrDodge != null; }
      set { if (value == (_nAttrDodge == null)) _nAttrDodge = value ? this.nAttrDodge : (int?)null; }
    }
    private bool ShouldSerializenAttrDodge() { return nAttrDodgeSpecified; }
    private void ResetnAttrDodge() { nAttrDodgeSpecified = false; }

    private int? _nAttrCrit;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"nAttrCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrCrit
    {
      get { return _nAttrCrit ?? default(int); }
      set { _nAttrCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrCritSpecified
    {
      get { return _nAttrCrit != null; }
      set { if (value == (_nAttrCrit == null)) _nAttrCrit = value ? this.nAttrCrit : (int?)null; }
    }
    private bool ShouldSerializenAttrCrit() { return nAttrCritSpecified; }
    private void ResetnAttrCrit() { nAttrCritSpecified = false; }

    private int? _nAttrAntiCrit;
    /// <summary>
    /// Tag 40 is the last of the Attr-prefixed group.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"nAttrAntiCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAttrAntiCrit
    {
      get { return _nAttrAntiCrit ?? default(int); }
      set { _nAttrAntiCrit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttrAntiCritSpecified
    {
      get { return _nAttrAntiCrit != null; }
      set { if (value == (_nAttrAntiCrit == null)) _nAttrAntiCrit = value ? this.nAttrAntiCrit : (int?)null; }
    }
    private bool ShouldSerializenAttrAntiCrit() { return nAttrAntiCritSpecified; }
    private void ResetnAttrAntiCrit() { nAttrAntiCritSpecified = false; }

    private int? _nIgnoreDefenceRate;
    /// <summary>
    /// Tag 41 is the highest scalar tag. Adding new fields needs numbers that are not already used,
    /// 43 or above, so older readers treat them as unknown instead of misreading them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"nIgnoreDefenceRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIgnoreDefenceRate
    {
      get { return _nIgnoreDefenceRate ?? default(int); }
      set { _nIgnoreDefenceRate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIgnoreDefenceRateSpecified
    {
      get { return _nIgnoreDefenceRate != null; }
      set { if (value == (_nIgnoreDefenceRate == null)) _nIgnoreDefenceRate = value ? this.nIgnoreDefenceRate : (int?)null; }
    }
    private bool ShouldSerializenIgnoreDefenceRate() { return nIgnoreDefenceRateSpecified; }
    private void ResetnIgnoreDefenceRate() { nIgnoreDefenceRateSpecified = false; }

    /// <summary>
    /// The list is created once and is readonly. Deserialization and callers add to this same
    /// instance rather than replace it, so merging a second message into an existing object appends
    /// to the existing entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sSlaveSkillInfo> _skillList = new global::System.Collections.Generic.List<sSlaveSkillInfo>();
    /// <summary>
    /// Tag 42 is a repeated field with no IsRequired and no Specified flag. An empty list writes
    /// nothing, and reading a message without tag 42 leaves the list empty, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(42, Name=@"skillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sSlaveSkillInfo> skillList
    {
      // No setter exists. Callers change contents through Add, Clear and similar calls on the
      // returned list, which changes what the next serialization writes.
      get { return _skillList; }
    }

    /// <summary>
    /// Holds field data whose tag numbers this contract does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this through IExtensible. The shared helper creates the extension on
    /// demand and stores it back through the ref parameter, so unknown fields survive a read and
    /// are written again on the next serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
