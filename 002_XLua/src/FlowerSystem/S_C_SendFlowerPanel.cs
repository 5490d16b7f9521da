/*
 * Defines one protobuf-net message carrying a repeated RecodeInfo field under tag 1, and keeps
 * fields it does not declare in an extension object so they survive a re-send.
 */
namespace FlowerSystem
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendFlowerPanel")]
  public class S_C_SendFlowerPanel : global::ProtoBuf.IExtensible
  {
    public S_C_SendFlowerPanel() {}
    
    /// <summary>
    /// Readonly and getter-only, so deserializing appends into this one list; an empty list writes
    /// no bytes at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RecodeInfo> _listSendInfo = new global::System.Collections.Generic.List<RecodeInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listSendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RecodeInfo> listSendInfo
    {
      get { return _listSendInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
