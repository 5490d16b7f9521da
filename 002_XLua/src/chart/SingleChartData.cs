/*
 * A protobuf-net message type for one entry of a ranking chart. Required fields (name, paramRank,
 * nUIID) are plain backing fields. Each optional scalar sits in a nullable backing field, paired
 * with a Specified flag and private ShouldSerialize/Reset hooks that protobuf-net finds by name,
 * so a value that was never set is left off the wire instead of being sent as zero. Two repeated
 * fields are exposed as read-only lists, and any unrecognised tags are kept in an extension
 * object.
 */
namespace chart;

/// <summary>
/// 单个排行榜信息
/// </summary>
[global::System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SingleChartData")]
public class SingleChartData : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Both repeated fields are created here and are readonly, so they are never null. The
    /// deserializer adds decoded items to these same list instances instead of replacing them.
    /// </summary>
    public SingleChartData()
    {
        this._subParamRank = new();
        this._szParam = new();
    }

    /// <summary>
    /// No null fallback here, unlike the optional strings, so name reads back as null until it is
    /// assigned or decoded.
    /// </summary>
    private string _name;
    /// <summary>
    /// IsRequired marks tag 1 as a field that is always written, not one dropped when it has its
    /// default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
        get => _name;
        set => _name = value;
    }

    /// <summary>
    /// A null here means level is absent: it will not be serialized, and reading level then gives
    /// 0.
    /// </summary>
    private int? _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
        // GetValueOrDefault maps an absent value to 0, so a caller cannot tell an unset level from
        // an explicit 0 without checking levelSpecified.
        get => _level.GetValueOrDefault();
        // Any assignment, including 0, marks the field as present and causes it to be serialized.
        set => _level = value;
    }

    /// <summary>
    /// Hidden from property grids and skipped by XmlSerializer, so the flag only affects protobuf
    /// output.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool levelSpecified
    {
        // Present exactly when the backing nullable holds a value.
        get => _level != null;
        // Changes state only when the requested state differs from the current one. Example: on an
        // unset level, levelSpecified = true stores level (0) and makes it present; levelSpecified
        // = false on a level of 7 clears it to null; setting true on a level of 7 leaves 7
        // untouched.
        set { if (value == (_level == null)) _level = value ? level : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls this before writing tag 2, so only a present level is emitted.
    /// </summary>
    private bool ShouldSerializelevel() => levelSpecified;

    /// <summary>
    /// Clearing presence through the flag gives the same null state as a newly built object.
    /// </summary>
    private void Resetlevel() => levelSpecified = false;

    /// <summary>
    /// job, vip and the other nullable int fields below follow the same pattern as level: a null
    /// backing value means absent, the getter returns 0, and any assignment marks the field
    /// present.
    /// </summary>
    private int? _job;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job
    {
        get => _job.GetValueOrDefault();
        set => _job = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool jobSpecified
    {
        get => _job != null;
        set { if (value == (_job == null)) _job = value ? job : (int?)null; }
    }
    private bool ShouldSerializejob() => jobSpecified;

    private void Resetjob() => jobSpecified = false;

    private int? _vip;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
        get => _vip.GetValueOrDefault();
        set => _vip = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipSpecified
    {
        get => _vip != null;
        set { if (value == (_vip == null)) _vip = value ? vip : (int?)null; }
    }
    private bool ShouldSerializevip() => vipSpecified;

    private void Resetvip() => vipSpecified = false;

    /// <summary>
    /// A plain long with no presence tracking. It is written on every serialization, with the
    /// two's-complement varint encoding that its tag requests.
    /// </summary>
    private long _paramRank;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"paramRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long paramRank
    {
        get => _paramRank;
        set => _paramRank = value;
    }

    /// <summary>
    /// Tag 6 is a repeated field: each long in the list becomes its own entry on the wire, and
    /// decoding appends entries in the order they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _subParamRank;
    [global::ProtoBuf.ProtoMember(6, Name = @"subParamRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> subParamRank => _subParamRank;

    /// <summary>
    /// Each byte array is written as a separate length-delimited entry under tag 7.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _szParam;
    [global::ProtoBuf.ProtoMember(7, Name = @"szParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> szParam => _szParam;

    /// <summary>
    /// nHeadID uses the nullable-with-flag pattern, so it is sent only after it has been assigned
    /// or its flag set to true.
    /// </summary>
    private int? _nHeadID;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeadID
    {
        get => _nHeadID.GetValueOrDefault();
        set => _nHeadID = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadIDSpecified
    {
        get => _nHeadID != null;
        set { if (value == (_nHeadID == null)) _nHeadID = value ? nHeadID : (int?)null; }
    }
    private bool ShouldSerializenHeadID() => nHeadIDSpecified;

    private void ResetnHeadID() => nHeadIDSpecified = false;

    private int? _nHeadBgID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nHeadBgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeadBgID
    {
        get => _nHeadBgID.GetValueOrDefault();
        set => _nHeadBgID = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadBgIDSpecified
    {
        get => _nHeadBgID != null;
        set { if (value == (_nHeadBgID == null)) _nHeadBgID = value ? nHeadBgID : (int?)null; }
    }
    private bool ShouldSerializenHeadBgID() => nHeadBgIDSpecified;

    private void ResetnHeadBgID() => nHeadBgIDSpecified = false;

    /// <summary>
    /// Null means absent. The getter below hides this by returning an empty string.
    /// </summary>
    private string _guildName;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guildName
    {
        // Because of the ?? fallback, reading an absent guild name gives "", so presence has to be
        // tested with guildNameSpecified.
        get => _guildName ?? "";
        set => _guildName = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool guildNameSpecified
    {
        get => _guildName != null;
        // Setting the flag to true on an absent name stores "" (the getter's fallback), so an
        // empty string is then serialized. Setting it to false stores null.
        set { if (value == (_guildName == null)) _guildName = value ? guildName : null; }
    }
    private bool ShouldSerializeguildName() => guildNameSpecified;

    private void ResetguildName() => guildNameSpecified = false;

    private int? _nGender;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGender
    {
        get => _nGender.GetValueOrDefault();
        set => _nGender = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nGenderSpecified
    {
        get => _nGender != null;
        set { if (value == (_nGender == null)) _nGender = value ? nGender : (int?)null; }
    }
    private bool ShouldSerializenGender() => nGenderSpecified;

    private void ResetnGender() => nGenderSpecified = false;

    /// <summary>
    /// A required long like paramRank, always written under tag 12.
    /// </summary>
    private long _nUIID;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"nUIID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nUIID
    {
        get => _nUIID;
        set => _nUIID = value;
    }

    /// <summary>
    /// The spouse-related fields from here on repeat the optional pattern of their counterparts
    /// above, under their own tag numbers.
    /// </summary>
    private int? _nWifeHeadID;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"nWifeHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeHeadID
    {
        get => _nWifeHeadID.GetValueOrDefault();
        set => _nWifeHeadID = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWifeHeadIDSpecified
    {
        get => _nWifeHeadID != null;
        set { if (value == (_nWifeHeadID == null)) _nWifeHeadID = value ? nWifeHeadID : (int?)null; }
    }
    private bool ShouldSerializenWifeHeadID() => nWifeHeadIDSpecified;

    private void ResetnWifeHeadID() => nWifeHeadIDSpecified = false;

    private int? _nWifeHeadBgID;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"nWifeHeadBgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeHeadBgID
    {
        get => _nWifeHeadBgID.GetValueOrDefault();
        set => _nWifeHeadBgID = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nWifeHeadBgIDSpecified
    {
        get => _nWifeHeadBgID != null;
        set { if (value == (_nWifeHeadBgID == null)) _nWifeHeadBgID = value ? nWifeHeadBgID : (int?)null; }
    }
    private bool ShouldSerializenWifeHeadBgID() => nWifeHeadBgIDSpecified;

    private void ResetnWifeHeadBgID() => nWifeHeadBgIDSpecified = false;

    private int? _nWifeLevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"nWifeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeLevel
    {
        get => _nWifeLevel.GetValueOrDefault();
        set => _nWifeLevel = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWifeLevelSpecified
    {
        get => _nWifeLevel != null;
        set { if (value == (_nWifeLevel == null)) _nWifeLevel = value ? nWifeLevel : (int?)null; }
    }
    private bool ShouldSerializenWifeLevel() => nWifeLevelSpecified;

    private void ResetnWifeLevel() => nWifeLevelSpecified = false;

    private int? _nWifeJob;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"nWifeJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeJob
    {
        get => _nWifeJob.GetValueOrDefault();
        set => _nWifeJob = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nWifeJobSpecified
    {
        get => _nWifeJob != null;
        set { if (value == (_nWifeJob == null)) _nWifeJob = value ? nWifeJob : (int?)null; }
    }
    private bool ShouldSerializenWifeJob() => nWifeJobSpecified;

    private void ResetnWifeJob() => nWifeJobSpecified = false;

    private int? _nWifeVip;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"nWifeVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeVip
    {
        get => _nWifeVip.GetValueOrDefault();
        set => _nWifeVip = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWifeVipSpecified
    {
        get => _nWifeVip != null;
        set { if (value == (_nWifeVip == null)) _nWifeVip = value ? nWifeVip : (int?)null; }
    }
    private bool ShouldSerializenWifeVip() => nWifeVipSpecified;

    private void ResetnWifeVip() => nWifeVipSpecified = false;

    /// <summary>
    /// Same string handling as guildName: a null backing field means absent, the getter returns "",
    /// and the flag setter stores "" or null.
    /// </summary>
    private string _WifeGuildName;
    /// <summary>
    /// Tag 19 comes straight after tag 17. Field numbers only need to be unique; they do not have
    /// to be consecutive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"WifeGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string WifeGuildName
    {
        get => _WifeGuildName ?? "";
        set => _WifeGuildName = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool WifeGuildNameSpecified
    {
        get => _WifeGuildName != null;
        set { if (value == (_WifeGuildName == null)) _WifeGuildName = value ? WifeGuildName : null; }
    }
    private bool ShouldSerializeWifeGuildName() => WifeGuildNameSpecified;

    private void ResetWifeGuildName() => WifeGuildNameSpecified = false;

    private int? _nWifeGender;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"nWifeGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nWifeGender
    {
        get => _nWifeGender.GetValueOrDefault();
        set => _nWifeGender = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nWifeGenderSpecified
    {
        get => _nWifeGender != null;
        set { if (value == (_nWifeGender == null)) _nWifeGender = value ? nWifeGender : (int?)null; }
    }
    private bool ShouldSerializenWifeGender() => nWifeGenderSpecified;

    private void ResetnWifeGender() => nWifeGenderSpecified = false;

    /// <summary>
    /// country, nCmpLastRank and nCharm keep the nullable-with-flag pattern, so each one is left
    /// out of output until assigned.
    /// </summary>
    private int? _country;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int country
    {
        get => _country.GetValueOrDefault();
        set => _country = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool countrySpecified
    {
        get => _country != null;
        set { if (value == (_country == null)) _country = value ? country : (int?)null; }
    }
    private bool ShouldSerializecountry() => countrySpecified;

    private void Resetcountry() => countrySpecified = false;

    private int? _nCmpLastRank;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"nCmpLastRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCmpLastRank
    {
        get => _nCmpLastRank.GetValueOrDefault();
        set => _nCmpLastRank = value;
    }

    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nCmpLastRankSpecified
    {
        get => _nCmpLastRank != null;
        set { if (value == (_nCmpLastRank == null)) _nCmpLastRank = value ? nCmpLastRank : (int?)null; }
    }
    private bool ShouldSerializenCmpLastRank() => nCmpLastRankSpecified;

    private void ResetnCmpLastRank() => nCmpLastRankSpecified = false;

    private int? _nCharm;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"nCharm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCharm
    {
        get => _nCharm.GetValueOrDefault();
        set => _nCharm = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCharmSpecified
    {
        get => _nCharm != null;
        set { if (value == (_nCharm == null)) _nCharm = value ? nCharm : (int?)null; }
    }
    private bool ShouldSerializenCharm() => nCharmSpecified;

    private void ResetnCharm() => nCharmSpecified = false;

    /// <summary>
    /// Holds tags the decoder does not map to a member, so they can be written back out when the
    /// object is re-serialized. Stays null until protobuf-net first asks for it with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. The helper
    /// creates the extension store on demand when createIfMissing is true; otherwise it returns the
    /// current field value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
