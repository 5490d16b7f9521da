/*
 * Defines protobuf-net message contracts for a shop exchange: a request naming a shop, a reply
 * with that shop's id and its goods, a purchase request with a goods id and a count, and a
 * purchase reply carrying one goods entry. The scalar fields are required with plain backing
 * fields, so zero values are still written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ElreFen
{
    [Serializable, ProtoContract(Name=@"C_S_GetShopPanel")]
    public class C_S_GetShopPanel : IExtensible
    {
      
      private int _nShopId;
      [ProtoMember(1, IsRequired = true, Name=@"nShopId", DataFormat = DataFormat.TwosComplement)]
      public int nShopId
      {
        get { return _nShopId; }
        set { _nShopId = value; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"S_C_GetShopPanel")]
    public class S_C_GetShopPanel : IExtensible
    {
      /// <summary>
      /// The goods list is made once here and has no setter, so goodsList is never null after
      /// construction and decoding fills this same list.
      /// </summary>
      public S_C_GetShopPanel()
      {
        this._goodsList = new List<ShopGoodsNode>();
      }
      
      private int _nShopId;
      [ProtoMember(1, IsRequired = true, Name=@"nShopId", DataFormat = DataFormat.TwosComplement)]
      public int nShopId
      {
        get { return _nShopId; }
        set { _nShopId = value; }
      }
      private readonly List<ShopGoodsNode> _goodsList;
      /// <summary>
      /// An empty shop decodes to an empty list rather than null.
      /// </summary>
      [ProtoMember(2, Name=@"goodsList", DataFormat = DataFormat.Default)]
      public List<ShopGoodsNode> goodsList
      {
        get { return _goodsList; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"C_S_BuyGoods")]
    public class C_S_BuyGoods : IExtensible
    {
      
      private int _nGoodsId;
      [ProtoMember(1, IsRequired = true, Name=@"nGoodsId", DataFormat = DataFormat.TwosComplement)]
      public int nGoodsId
      {
        get { return _nGoodsId; }
        set { _nGoodsId = value; }
      }
      private int _nBuyTimes;
      /// <summary>
      /// For example, buying goods 5 twice sends field 1 = 5 and field 2 = 2.
      /// </summary>
      [ProtoMember(2, IsRequired = true, Name=@"nBuyTimes", DataFormat = DataFormat.TwosComplement)]
      public int nBuyTimes
      {
        get { return _nBuyTimes; }
        set { _nBuyTimes = value; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"S_C_BuyGoodsSucc")]
    public class S_C_BuyGoodsSucc : IExtensible
    {
      
      private ShopGoodsNode _goodsData;
      /// <summary>
      /// The peer matches the field number 2 on the wire, not this member's position, so the number
      /// must agree with the other side's definition.
      /// </summary>
      [ProtoMember(2, IsRequired = true, Name=@"goodsData", DataFormat = DataFormat.Default)]
      public ShopGoodsNode goodsData
      {
        get { return _goodsData; }
        set { _goodsData = value; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
