/*
 * Carries one key/value pair as a protobuf-net message, an int key and a long value, plus a holder
 * for fields the contract does not list.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttrStruct")]
  public partial class AttrStruct : global::ProtoBuf.IExtensible
  {
    public AttrStruct() {}
    
    private int _nKey;
    /// <summary>
    /// IsRequired makes protobuf-net write the key even when it is 0, and TwosComplement is a plain
    /// varint, so a negative key takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKey
    {
      get { return _nKey; }
      set { _nKey = value; }
    }
    private long _nValue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nValue
    {
      get { return _nValue; }
      set { _nValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
