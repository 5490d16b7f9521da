/*
 * Defines one shop record, with a goods id and two purchase counts. All three are required varint
 * ints, so each is written even at zero. The record is only a data carrier with no checks between
 * fields.
 */
namespace GodPowerEquip
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopBuyRecordNode")]
  public class ShopBuyRecordNode : global::ProtoBuf.IExtensible
  {
    private int _nGoodsId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGoodsId
    {
      get { return _nGoodsId; }
      set { _nGoodsId = value; }
    }
  
    /// <summary>
    /// Neither setter checks this against nTotalBuyCount, so any pair of values is accepted as
    /// sent.
    /// </summary>
    private int _nRemainBuyCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRemainBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainBuyCount
    {
      get { return _nRemainBuyCount; }
      set { _nRemainBuyCount = value; }
    }
  
    /// <summary>
    /// Uses varint encoding, so a negative count would take ten bytes on the wire.
    /// </summary>
    private int _nTotalBuyCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nTotalBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTotalBuyCount
    {
      get { return _nTotalBuyCount; }
      set { _nTotalBuyCount = value; }
    }
    /// <summary>
    /// Starts null and holds unknown fields only once protobuf-net or a caller creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
