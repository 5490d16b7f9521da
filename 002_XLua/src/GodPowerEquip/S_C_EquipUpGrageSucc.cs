/*
 * Holds three required varints, nSystemId, nPos and nFlag, as fields 1 to 3 of a protobuf-net
 * message. The first two use the same numbers as in C_S_EquipUpGrage, and fields that are not
 * recognized are kept in the extension object.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_EquipUpGrageSucc")]
  public class S_C_EquipUpGrageSucc : global::ProtoBuf.IExtensible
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
    private int _nFlag;
    /// <summary>
    /// No values of nFlag are checked here. The message carries whatever integer is set, and writes
    /// it even when it is zero because the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlag
    {
      get { return _nFlag; }
      set { _nFlag = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
