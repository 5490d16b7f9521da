/*
 * Wraps one required integer, nShopId, as field 1 of a protobuf-net message, and writes it even
 * when it is zero.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_GodPowerShopPanel")]
  public class C_S_GodPowerShopPanel : global::ProtoBuf.IExtensible
  {
    private int _nShopId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nShopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nShopId
    {
      get { return _nShopId; }
      set { _nShopId = value; }
    }
    /// <summary>
    /// This store is created lazily for field numbers the contract does not declare, so a
    /// read-then-write round trip keeps them.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
