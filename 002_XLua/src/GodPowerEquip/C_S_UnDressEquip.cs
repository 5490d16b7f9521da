/*
 * Holds nSystemId and nPos as required varint fields 1 and 2 of a protobuf-net message. This is
 * the same wire layout as C_S_Strengthen, and as C_S_EquipUpGrage when its list is empty, so the
 * bytes alone cannot tell these messages apart.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_UnDressEquip")]
  public class C_S_UnDressEquip : global::ProtoBuf.IExtensible
  {
    private int _nSystemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSystemId
    {
      get { return _nSystemId; }
      set { _nSystemId = value; }
    }
    private int _nPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }
    /// <summary>
    /// GetExtensionObject creates the store only when createIfMissing is true; otherwise it returns
    /// whatever is already there, which may be null.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
