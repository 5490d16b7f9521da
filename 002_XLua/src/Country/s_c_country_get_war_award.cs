/*
 * Response holding two integers, an award type and an award state, both required so protobuf-net
 * writes them even when they are zero.
 */
namespace Country
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_country_get_war_award")]
  public class s_c_country_get_war_award : global::ProtoBuf.IExtensible
  {
    public s_c_country_get_war_award() {}

    private int _warAwardType;
    /// <summary>
    /// Tags start at 2, so incoming data with any other tag, tag 1 included, ends up in the
    /// extension object below instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"warAwardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warAwardType
    {
      get { return _warAwardType; }
      set { _warAwardType = value; }
    }
    private int _warAwardState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"warAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warAwardState
    {
      get { return _warAwardState; }
      set { _warAwardState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
