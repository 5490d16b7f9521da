/*
 * Defines a ranking response: s_c_country_rank holds a list of countryRankInfo rows, each with a
 * country id, king name, power, win and loss totals, and winScale. All row fields are required, so
 * protobuf-net writes every one even when it is zero. Rows go on the wire in the order of
 * rankList, and nothing here sorts them.
 */
namespace Country
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"countryRankInfo")]
  public class countryRankInfo : global::ProtoBuf.IExtensible
  {
    public countryRankInfo() {}

    private int _countryId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"countryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countryId
    {
      get { return _countryId; }
      set { _countryId = value; }
    }
    private string _kingRoleName;
    /// <summary>
    /// The default format writes the string as length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kingRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kingRoleName
    {
      get { return _kingRoleName; }
      set { _kingRoleName = value; }
    }
    private int _power;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    private int _warWinSum;
    /// <summary>
    /// TwosComplement writes a varint, so a negative count would take ten bytes, while small
    /// non-negative totals take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"warWinSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warWinSum
    {
      get { return _warWinSum; }
      set { _warWinSum = value; }
    }
    private int _warFailSum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"warFailSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warFailSum
    {
      get { return _warFailSum; }
      set { _warFailSum = value; }
    }
    private int _winScale;
    /// <summary>
    /// winScale is a plain stored integer; nothing here derives it from warWinSum and warFailSum,
    /// so the sender's value is used as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"winScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winScale
    {
      get { return _winScale; }
      set { _winScale = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_rank")]
  public class s_c_country_rank : global::ProtoBuf.IExtensible
  {
    public s_c_country_rank() {
      // The list is created once and exposed read-only; deserialization adds rows to it, and an
      // empty list writes nothing for field 1.
      this._rankList = new global::System.Collections.Generic.List<countryRankInfo>();
    }

    private readonly global::System.Collections.Generic.List<countryRankInfo> _rankList;
    [global::ProtoBuf.ProtoMember(1, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<countryRankInfo> rankList
    {
      get { return _rankList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
