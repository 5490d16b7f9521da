/*
 * Record of an equipment position, an nStrongLevel and a long nCE, sent as three required varint
 * fields, and S_C_StrongData carries a list of these.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrongStruct")]
  public partial class StrongStruct : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before it assigns
    /// fields from the stream.
    /// </summary>
    public StrongStruct() {}
    
    private int _nEquipPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nEquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEquipPos
    {
      get { return _nEquipPos; }
      set { _nEquipPos = value; }
    }
    private int _nStrongLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStrongLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStrongLevel
    {
      get { return _nStrongLevel; }
      set { _nStrongLevel = value; }
    }
    /// <summary>
    /// nCE is a long, so values beyond int range survive the round trip, and its varint takes one
    /// byte per seven bits, so 300 takes two bytes.
    /// </summary>
    private long _nCE;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nCE
    {
      get { return _nCE; }
      set { _nCE = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
