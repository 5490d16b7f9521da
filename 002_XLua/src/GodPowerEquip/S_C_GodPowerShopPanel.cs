/*
 * Pairs a required nShopId (field 1) with a repeated field 2 of ShopBuyRecordNode elements in a
 * protobuf-net message. nShopId uses the same field number as in C_S_GodPowerShopPanel.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GodPowerShopPanel")]
  public class S_C_GodPowerShopPanel : global::ProtoBuf.IExtensible
  {
    private int _nShopId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nShopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nShopId
    {
      get { return _nShopId; }
      set { _nShopId = value; }
    }
    /// <summary>
    /// The list has only a getter and is built with the object, so shopList is never null.
    /// Deserializing adds elements to it, each written with its own field-2 tag, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopBuyRecordNode> _shopList = new global::System.Collections.Generic.List<ShopBuyRecordNode>();
    [global::ProtoBuf.ProtoMember(2, Name=@"shopList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopBuyRecordNode> shopList
    {
      get { return _shopList; }
    }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
