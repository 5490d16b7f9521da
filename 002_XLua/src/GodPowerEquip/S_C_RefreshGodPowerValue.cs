/*
 * Holds nGodPowerValue and nGodPowerLevel as required varint fields 1 and 2 of a protobuf-net
 * message, and writes both even when zero. Field numbers from the wire that this contract does not
 * know are kept by the extension object.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefreshGodPowerValue")]
  public class S_C_RefreshGodPowerValue : global::ProtoBuf.IExtensible
  {
    private int _nGodPowerValue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nGodPowerValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGodPowerValue
    {
      get { return _nGodPowerValue; }
      set { _nGodPowerValue = value; }
    }
    private int _nGodPowerLevel;
    /// <summary>
    /// The field is matched by number 2 on the wire; Name only labels it, so renaming the property
    /// leaves the binary encoding unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGodPowerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGodPowerLevel
    {
      get { return _nGodPowerLevel; }
      set { _nGodPowerLevel = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
