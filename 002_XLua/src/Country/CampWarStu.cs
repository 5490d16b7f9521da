/*
 * Describes a protobuf message that pairs an attacking country id and a defending country id with
 * a start time and a list of PlayerLikeInfo entries. protobuf-net reads and writes it through the
 * attributes on each property, and tags 1 to 4 identify the fields on the wire.
 */
namespace Country
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampWarStu")]
  public class CampWarStu : global::ProtoBuf.IExtensible
  {
    public CampWarStu() {
      // The list is created here and exposed without a setter, so deserializing adds the decoded
      // entries to this same instance instead of replacing it.
      this._likeInfo = new global::System.Collections.Generic.List<PlayerLikeInfo>();
    }

    private int _attackCountryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attackCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackCountryId
    {
      get { return _attackCountryId; }
      set { _attackCountryId = value; }
    }
    private int _defenseCountryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defenseCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defenseCountryId
    {
      get { return _defenseCountryId; }
      set { _defenseCountryId = value; }
    }
    private int _startTime;
    /// <summary>
    /// IsRequired makes protobuf-net write the value even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private readonly global::System.Collections.Generic.List<PlayerLikeInfo> _likeInfo;
    [global::ProtoBuf.ProtoMember(4, Name=@"likeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerLikeInfo> likeInfo
    {
      get { return _likeInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds any fields the reader did not map to a property, and creates that store on first need
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
