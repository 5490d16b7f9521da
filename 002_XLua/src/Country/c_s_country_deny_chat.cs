/*
 * Carries a single role id in a request message, written as field 1 by protobuf-net; IsRequired
 * means the id is sent even when it is zero.
 */
namespace Country
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_country_deny_chat")]
  public class c_s_country_deny_chat : global::ProtoBuf.IExtensible
  {
    public c_s_country_deny_chat() {}

    private ulong _targetRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong targetRoleId
    {
      get { return _targetRoleId; }
      set { _targetRoleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields in received data that match no property are kept here rather than discarded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
