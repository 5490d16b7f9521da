/*
 * Bundles several announcements into one response: main and ally war announcements, a guild list,
 * main and ally escort announcements, main and ally camp war announcements (CampWarStu), and three
 * optional integer flags. Object fields are written only when non-null, and the guild list is
 * written once per element and left out when empty. Each integer flag uses a nullable backing
 * field, so "not sent" stays distinct from zero. The properties are independent of each other, and
 * no call order is needed.
 */
namespace Country
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_declareWar_list")]
  public class s_c_country_declareWar_list : global::ProtoBuf.IExtensible
  {
    public s_c_country_declareWar_list() {
      // The read-only list is built once, and protobuf-net adds decoded guild entries to it, so a
      // reused instance keeps its old entries unless they are cleared first.
      this._guildList = new global::System.Collections.Generic.List<GuildDomainWarAdvance>();
    }

    /// <summary>
    /// A null value means the field is left off the wire; DefaultValue(null) marks null as the
    /// unset state.
    /// </summary>
    private WarAnnounce _announce = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"announce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WarAnnounce announce
    {
      get { return _announce; }
      set { _announce = value; }
    }
    private WarAnnounce _allyAnnounce = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allyAnnounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WarAnnounce allyAnnounce
    {
      get { return _allyAnnounce; }
      set { _allyAnnounce = value; }
    }
    private readonly global::System.Collections.Generic.List<GuildDomainWarAdvance> _guildList;
    [global::ProtoBuf.ProtoMember(3, Name=@"guildList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildDomainWarAdvance> guildList
    {
      get { return _guildList; }
    }

    private EscortPrincessStu _escortAnnounce = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"escortAnnounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EscortPrincessStu escortAnnounce
    {
      get { return _escortAnnounce; }
      set { _escortAnnounce = value; }
    }
    private EscortPrincessStu _allyEscortAnnounce = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"allyEscortAnnounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EscortPrincessStu allyEscortAnnounce
    {
      get { return _allyEscortAnnounce; }
      set { _allyEscortAnnounce = value; }
    }
    /// <summary>
    /// Null stands for "absent", but the getter turns it into 0, so reading canReqEscort alone
    /// cannot tell an absent value from a sent zero; check canReqEscortSpecified for that.
    /// </summary>
    private int? _canReqEscort = default(int?);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"canReqEscort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int canReqEscort
    {
      get { return _canReqEscort ?? default(int); }
      // Any assignment, including 0, marks the field as present, so it will be serialized.
      set { _canReqEscort = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool canReqEscortSpecified
    {
      get { return _canReqEscort != null; }
      // Changes the backing field only when the flag disagrees with its current state. For
      // example, with the field null, setting true stores 0 (the getter's default); with the field
      // holding 5, setting true leaves 5; setting false clears it to null.
      set { if (value == (_canReqEscort == null)) _canReqEscort = value ? this.canReqEscort : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by naming convention, so these must
    /// keep the exact property name.
    /// </summary>
    private bool ShouldSerializecanReqEscort() { return canReqEscortSpecified; }
    private void ResetcanReqEscort() { canReqEscortSpecified = false; }

    private CampWarStu _campWarAnnounce = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"campWarAnnounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CampWarStu campWarAnnounce
    {
      get { return _campWarAnnounce; }
      set { _campWarAnnounce = value; }
    }
    private CampWarStu _allycampWarAnnounce = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"allycampWarAnnounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CampWarStu allycampWarAnnounce
    {
      get { return _allycampWarAnnounce; }
      set { _allycampWarAnnounce = value; }
    }
    /// <summary>
    /// Same absent-versus-zero pattern as canReqEscort, using tag 9.
    /// </summary>
    private int? _campWarCanReq = default(int?);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"campWarCanReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int campWarCanReq
    {
      get { return _campWarCanReq ?? default(int); }
      set { _campWarCanReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool campWarCanReqSpecified
    {
      get { return _campWarCanReq != null; }
      set { if (value == (_campWarCanReq == null)) _campWarCanReq = value ? this.campWarCanReq : (int?)null; }
    }
    private bool ShouldSerializecampWarCanReq() { return campWarCanReqSpecified; }
    private void ResetcampWarCanReq() { campWarCanReqSpecified = false; }

    /// <summary>
    /// Same pattern, using tag 10; the property name starts with a capital letter, and the
    /// ShouldSerialize and Reset method names below must match it exactly.
    /// </summary>
    private int? _GuildDomainWarCanReq = default(int?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"GuildDomainWarCanReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildDomainWarCanReq
    {
      get { return _GuildDomainWarCanReq ?? default(int); }
      set { _GuildDomainWarCanReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GuildDomainWarCanReqSpecified
    {
      get { return _GuildDomainWarCanReq != null; }
      set { if (value == (_GuildDomainWarCanReq == null)) _GuildDomainWarCanReq = value ? this.GuildDomainWarCanReq : (int?)null; }
    }
    private bool ShouldSerializeGuildDomainWarCanReq() { return GuildDomainWarCanReqSpecified; }
    private void ResetGuildDomainWarCanReq() { GuildDomainWarCanReqSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
