/*
 * Pairs nSystemId and nPos as required varint fields 1 and 2 of a protobuf-net message. Both are
 * written even when zero. Fields with other numbers are kept in the extension object rather than
 * dropped.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Strengthen")]
  public class C_S_Strengthen : global::ProtoBuf.IExtensible
  {
    private int _nSystemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSystemId
    {
      get { return _nSystemId; }
      set { _nSystemId = value; }
    }
    private int _nPos;
    /// <summary>
    /// Field numbers, not property names, identify values on the wire, so renumbering breaks any
    /// peer that reads this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
