/*
 * Protobuf-net contract for a one-field request that names a boss by id. The id is tag 1 and is
 * required.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_ChanllengeGodBoss")]
  public class C_S_ChanllengeGodBoss : global::ProtoBuf.IExtensible
  {
    public C_S_ChanllengeGodBoss() {}
    
    private int _nBossId;
    /// <summary>
    /// Plain varint, not zigzag, so keep ids non-negative for compact encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nBossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBossId
    {
      get { return _nBossId; }
      set { _nBossId = value; }
    }
    /// <summary>
    /// Stays null unless the extension helper is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
