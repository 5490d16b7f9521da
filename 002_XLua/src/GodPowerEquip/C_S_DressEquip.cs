/*
 * Carries three integers, nSystemId, nEquipId and nPos, as fields 1, 2 and 3 of a protobuf-net
 * message, each as a plain varint. Fields with numbers this contract does not declare are kept in
 * the extension object when the message is read, so they are written back out.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_DressEquip")]
  public class C_S_DressEquip : global::ProtoBuf.IExtensible
  {
    private int _nSystemId;
    /// <summary>
    /// IsRequired makes the serializer write this field even when it holds zero. TwosComplement
    /// means a negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSystemId
    {
      get { return _nSystemId; }
      set { _nSystemId = value; }
    }
    private int _nEquipId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nEquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEquipId
    {
      get { return _nEquipId; }
      set { _nEquipId = value; }
    }
    private int _nPos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
