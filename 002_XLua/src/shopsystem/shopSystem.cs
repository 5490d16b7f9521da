/*
 * Defines four protobuf-net shop messages, each naming a shop by an integer type in field 1. The
 * first is a full shop state with item nodes, cost item ids, a refresh cost and a next refresh
 * time. The second is a buy request naming a shop and an item index, with a fixed message id
 * constant. The third is a buy reply carrying one item node, and the fourth is a refresh request
 * carrying only the shop type. Each class keeps unknown fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shopsystem
{
  #region Messages
  [Serializable, ProtoContract(Name=@"s_c_pShop_base_data")]
  public class s_c_pShop_base_data : IExtensible
  {
    public s_c_pShop_base_data() {}
    #region Fields
    private int _shopType;
    [ProtoMember(1, IsRequired = true, Name=@"shopType", DataFormat = DataFormat.TwosComplement)]
    public int shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }

    /// <summary>
    /// Initialised at declaration, so the list exists even when the empty constructor is used. Each
    /// element is written as a nested sub-message under field 2, and deserialization appends to the
    /// list.
    /// </summary>
    private readonly List<pShopItemNode> _itemList = new List<pShopItemNode>();
    [ProtoMember(2, Name=@"itemList", DataFormat = DataFormat.Default)]
    public List<pShopItemNode> itemList
    {
      get { return _itemList; }
    }

    /// <summary>
    /// These ints are repeated without packing, so each id goes out with its own field-3 tag: three
    /// ids cost three tags.
    /// </summary>
    private readonly List<int> _costItemIdList = new List<int>();
    [ProtoMember(3, Name=@"costItemIdList", DataFormat = DataFormat.TwosComplement)]
    public List<int> costItemIdList
    {
      get { return _costItemIdList; }
    }

    private int _refreshCostNum;
    [ProtoMember(4, IsRequired = true, Name=@"refreshCostNum", DataFormat = DataFormat.TwosComplement)]
    public int refreshCostNum
    {
      get { return _refreshCostNum; }
      set { _refreshCostNum = value; }
    }

    /// <summary>
    /// Sent as a required varint with no conversion in this class, so the receiver decides how the
    /// number is read.
    /// </summary>
    private int _nextRefreshTm;
    [ProtoMember(5, IsRequired = true, Name=@"nextRefreshTm", DataFormat = DataFormat.TwosComplement)]
    public int nextRefreshTm
    {
      get { return _nextRefreshTm; }
      set { _nextRefreshTm = value; }
    }
    #endregion

    /// <summary>
    /// Starts null. Extensible.GetExtensionObject creates it only when protobuf-net passes
    /// createIfMissing as true, such as when it reads a field number this class does not declare.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"c_s_pShop_buy")]
  public class c_s_pShop_buy : IExtensible
  {
    public c_s_pShop_buy() {}
    /// <summary>
    /// Message id of this request to the shop script system: 202, as the card shop sends it.
    /// </summary>
    public const int ID = 202;
    #region Fields
    private int _shopType;
    [ProtoMember(1, IsRequired = true, Name=@"shopType", DataFormat = DataFormat.TwosComplement)]
    public int shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }

    /// <summary>
    /// Required, so index 0 is still written. Nothing here checks the index against the length of
    /// any item list.
    /// </summary>
    private int _itemIndex;
    [ProtoMember(2, IsRequired = true, Name=@"itemIndex", DataFormat = DataFormat.TwosComplement)]
    public int itemIndex
    {
      get { return _itemIndex; }
      set { _itemIndex = value; }
    }
    #endregion

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"s_c_pShop_buy")]
  public class s_c_pShop_buy : IExtensible
  {
    public s_c_pShop_buy() {}
    #region Fields
    private int _shopType;
    [ProtoMember(1, IsRequired = true, Name=@"shopType", DataFormat = DataFormat.TwosComplement)]
    public int shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }

    /// <summary>
    /// Field 2 holds a single nested message rather than a list, so the reply describes only one
    /// item node.
    /// </summary>
    private pShopItemNode _item;
    [ProtoMember(2, IsRequired = true, Name=@"item", DataFormat = DataFormat.Default)]
    public pShopItemNode item
    {
      get { return _item; }
      set { _item = value; }
    }
    #endregion

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"c_s_pShop_refresh")]
  public class c_s_pShop_refresh : IExtensible
  {
    public c_s_pShop_refresh() {}
    #region Fields
    /// <summary>
    /// This is the message's only field, so the refresh request identifies the shop by type alone
    /// and carries no item index.
    /// </summary>
    private int _shopType;
    [ProtoMember(1, IsRequired = true, Name=@"shopType", DataFormat = DataFormat.TwosComplement)]
    public int shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }
    #endregion

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}
