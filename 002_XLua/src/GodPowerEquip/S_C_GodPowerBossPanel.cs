/*
 * Protobuf-net contract pairing a repeated GodBossStu list (tag 1) with a required int nGap (tag
 * 2). The list carries the same boss entries as Cross_GetGodPowerBossData, plus the extra int.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GodPowerBossPanel")]
  public class S_C_GodPowerBossPanel : global::ProtoBuf.IExtensible
  {
    public S_C_GodPowerBossPanel() {}
    
    /// <summary>
    /// Getter-only list, appended to during decoding, so it is empty rather than null when no
    /// entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GodBossStu> _list = new global::System.Collections.Generic.List<GodBossStu>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GodBossStu> list
    {
      get { return _list; }
    }
      
    /// <summary>
    /// Required, so it is always written, even when 0.
    /// </summary>
    private int _nGap;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGap
    {
      get { return _nGap; }
      set { _nGap = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
