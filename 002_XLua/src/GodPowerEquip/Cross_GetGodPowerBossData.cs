/*
 * Protobuf-net contract that wraps a repeated list of GodBossStu entries under tag 1, with nothing
 * else in it.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Cross_GetGodPowerBossData")]
  public class Cross_GetGodPowerBossData : global::ProtoBuf.IExtensible
  {
    public Cross_GetGodPowerBossData() {}
    
    /// <summary>
    /// Readonly with only a getter, so protobuf-net adds decoded entries into this existing list.
    /// An empty list writes no bytes, and reading such a message leaves it empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GodBossStu> _list = new global::System.Collections.Generic.List<GodBossStu>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GodBossStu> list
    {
      get { return _list; }
    }
      
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
