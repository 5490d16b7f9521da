/*
 * Carries only a repeated field 1 of StrengthenNode elements in a protobuf-net message, with no
 * scalar fields beside it.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefreshStrengthenData")]
  public class S_C_RefreshStrengthenData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is read-only and created up front, so Strengthenlist is never null. With no
    /// elements the message serializes to zero bytes apart from any kept extension data, and
    /// deserializing appends to the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StrengthenNode> _Strengthenlist = new global::System.Collections.Generic.List<StrengthenNode>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Strengthenlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StrengthenNode> Strengthenlist
    {
      get { return _Strengthenlist; }
    }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
