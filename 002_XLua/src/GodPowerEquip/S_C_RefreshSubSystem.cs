/*
 * Carries a repeated integer field 1, nOpenSystem, in a protobuf-net message, and nothing else.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefreshSubSystem")]
  public class S_C_RefreshSubSystem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is never null and has no setter. Deserializing adds each value read, duplicates
    /// included. Elements are written unpacked, one tag per integer, so three values take at least
    /// six bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _nOpenSystem = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"nOpenSystem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nOpenSystem
    {
      get { return _nOpenSystem; }
    }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
