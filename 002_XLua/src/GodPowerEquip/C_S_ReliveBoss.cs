/*
 * Protobuf-net contract with the same shape as C_S_ChanllengeGodBoss: one required boss id at tag
 * 1. The two are told apart only by their contract type.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_ReliveBoss")]
  public class C_S_ReliveBoss : global::ProtoBuf.IExtensible
  {
    public C_S_ReliveBoss() {}
    
    private int _nBossId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nBossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBossId
    {
      get { return _nBossId; }
      set { _nBossId = value; }
    }
    /// <summary>
    /// Unknown-field store, created on demand by the protobuf-net helper.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
