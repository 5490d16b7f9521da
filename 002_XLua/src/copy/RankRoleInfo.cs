/*
 * Protobuf-net data contract for one ranked role: a required string identifier plus six optional
 * fields. Each optional field keeps a nullable backing value whose null state means "not present".
 * A public getter turns that absent value into a default (empty string or 0). A paired Specified
 * flag and private ShouldSerialize/Reset methods let the serializer write only fields that were
 * actually set.
 */
namespace copy {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankRoleInfo")]
  public class RankRoleInfo : global::ProtoBuf.IExtensible
  {
    public RankRoleInfo() {}
    
    /// <summary>
    /// Tag 1 is required and has no Specified companion, so whatever is stored here is written
    /// as-is.
    /// </summary>
    private string _nRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nRoleID
    {
      get { return _nRoleID; }
      set { _nRoleID = value; }
    }
    private string _sRoleName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sRoleName
    {
      // A role name that was never received reads as "" instead of null, so callers can tell an
      // absent name from an empty one only through sRoleNameSpecified.
      get { return _sRoleName ?? ""; }
      set { _sRoleName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sRoleNameSpecified
    {
      get { return _sRoleName != null; }
      set
      {
        // The assignment runs only when the flag would really change. Setting true on a null name
        // stores the getter's "" so the field becomes present. Setting false on a present name
        // clears it back to null. Repeated sets of the same flag leave the value untouched.
        if (value == (_sRoleName == null))
          _sRoleName = value ? this.sRoleName : null;
      }
    }
    private bool ShouldSerializesRoleName() { return sRoleNameSpecified; }
    private void ResetsRoleName() { sRoleNameSpecified = false; }
    /// <summary>
    /// The int? backing distinguishes "never set" from an explicit 0: both read as 0 through
    /// nHeadBackgroundID, but only the latter reports Specified true and is written to the wire.
    /// </summary>
    private int? _nHeadBackgroundID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nHeadBackgroundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeadBackgroundID
    {
      get { return _nHeadBackgroundID ?? default(int); }
      set { _nHeadBackgroundID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadBackgroundIDSpecified
    {
      get { return _nHeadBackgroundID != null; }
      set
      {
        // Example: with nothing set, setting nHeadBackgroundIDSpecified = true compares true ==
        // true, stores 0, and field 3 is then serialized as 0.
        if (value == (_nHeadBackgroundID == null))
          _nHeadBackgroundID = value ? this.nHeadBackgroundID : (int?)null;
      }
    }
    private bool ShouldSerializenHeadBackgroundID() { return nHeadBackgroundIDSpecified; }
    private void ResetnHeadBackgroundID() { nHeadBackgroundIDSpecified = false; }
    private int? _nHeadID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHeadID
    {
      get { return _nHeadID ?? default(int); }
      // Assigning any value, including 0, makes the field present; only the Specified setter or
      // the Reset method returns it to absent.
      set { _nHeadID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHeadIDSpecified
    {
      get { return _nHeadID != null; }
      set
      {
        if (value == (_nHeadID == null))
          _nHeadID = value ? this.nHeadID : (int?)null;
      }
    }
    private bool ShouldSerializenHeadID() { return nHeadIDSpecified; }
    private void ResetnHeadID() { nHeadIDSpecified = false; }
    private int? _nSex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSex
    {
      get { return _nSex ?? default(int); }
      set { _nSex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSexSpecified
    {
      get { return _nSex != null; }
      set
      {
        if (value == (_nSex == null))
          _nSex = value ? this.nSex : (int?)null;
      }
    }
    private bool ShouldSerializenSex() { return nSexSpecified; }
    private void ResetnSex() { nSexSpecified = false; }
    private int? _nCareer;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCareer
    {
      get { return _nCareer ?? default(int); }
      set { _nCareer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCareerSpecified
    {
      get { return _nCareer != null; }
      set
      {
        if (value == (_nCareer == null))
          _nCareer = value ? this.nCareer : (int?)null;
      }
    }
    private bool ShouldSerializenCareer() { return nCareerSpecified; }
    private void ResetnCareer() { nCareerSpecified = false; }
    private int? _nLayer;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLayer
    {
      get { return _nLayer ?? default(int); }
      set { _nLayer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLayerSpecified
    {
      get { return _nLayer != null; }
      set
      {
        if (value == (_nLayer == null))
          _nLayer = value ? this.nLayer : (int?)null;
      }
    }
    private bool ShouldSerializenLayer() { return nLayerSpecified; }
    private void ResetnLayer() { nLayerSpecified = false; }
    /// <summary>
    /// Holds fields with unknown tags that appear in incoming data, so they survive a
    /// read-and-write round trip. The object is created lazily by Extensible.GetExtensionObject
    /// only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
