/*
 * Protobuf-net contract for a two-field request: a goods id and a purchase count. Both are
 * required ints written as plain varints in twos-complement form, so a negative value is
 * sign-extended and takes ten bytes on the wire.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_BuyShopGoods")]
  public class C_S_BuyShopGoods : global::ProtoBuf.IExtensible
  {
    public C_S_BuyShopGoods() {}
    
    private int _nGoodsId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGoodsId
    {
      get { return _nGoodsId; }
      set { _nGoodsId = value; }
    }
    private int _nBuyNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBuyNum
    {
      get { return _nBuyNum; }
      set { _nBuyNum = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract has no member for. The library helper
    /// fills it only when asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
