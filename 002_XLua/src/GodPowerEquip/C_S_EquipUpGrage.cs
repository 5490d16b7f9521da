/*
 * Carries nSystemId and nPos as required varint fields 1 and 2, plus a repeated integer field 3,
 * nConsumePos, in a protobuf-net message. Fields that are not recognized when it is read are held
 * by the extension object.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_EquipUpGrage")]
  public class C_S_EquipUpGrage : global::ProtoBuf.IExtensible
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
    /// The list is created with the object and has no setter, so it is never null. Deserializing
    /// appends into it, and an empty list writes nothing for field 3. Elements are not packed, so
    /// each one carries its own tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _nConsumePos = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"nConsumePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nConsumePos
    {
      get { return _nConsumePos; }
    }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
