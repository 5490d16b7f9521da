/*
 * Pairs a position with an item id as one protobuf-net message, and lists of it are nested in
 * InscriptionStruct.posList.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InscriptionPosStruce")]
  public partial class InscriptionPosStruce : global::ProtoBuf.IExtensible
  {
    public InscriptionPosStruce() {}
    
    private int _nPos;
    /// <summary>
    /// Field numbers 1 and 2, not the property names, identify these values on the wire, so
    /// renaming a property keeps compatibility but changing a number breaks it with existing peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }
    private int _nItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemId
    {
      get { return _nItemId; }
      set { _nItemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
