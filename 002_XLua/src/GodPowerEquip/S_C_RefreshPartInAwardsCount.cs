/*
 * Wraps a single required integer, nPartInAwardsCnt, as field 1 of a protobuf-net message. A zero
 * count is still written, so whether the field appears on the wire does not depend on its value.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefreshPartInAwardsCount")]
  public class S_C_RefreshPartInAwardsCount : global::ProtoBuf.IExtensible
  {
    private int _nPartInAwardsCnt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPartInAwardsCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPartInAwardsCnt
    {
      get { return _nPartInAwardsCnt; }
      set { _nPartInAwardsCnt = value; }
    }
    /// <summary>
    /// Holds fields outside this contract so that they survive reserialization.
    /// </summary>
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
