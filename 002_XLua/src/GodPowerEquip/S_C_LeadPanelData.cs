/*
 * Protobuf-net contract that adds a required string to the same boss-list-plus-nGap payload used
 * by S_C_GodPowerBossPanel. Tags are shifted by one: string at 1, list at 2, nGap at 3. Because
 * the tags differ, the two messages are not wire-compatible.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_LeadPanelData")]
  public class S_C_LeadPanelData : global::ProtoBuf.IExtensible
  {
    public S_C_LeadPanelData() {}
    
    /// <summary>
    /// Length-delimited UTF-8 string at tag 1. The field starts as null until it is set or decoded.
    /// </summary>
    private string _sEnergyData;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sEnergyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sEnergyData
    {
      get { return _sEnergyData; }
      set { _sEnergyData = value; }
    }
    /// <summary>
    /// Same GodBossStu entries as the other panels, decoded into this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GodBossStu> _list = new global::System.Collections.Generic.List<GodBossStu>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GodBossStu> list
    {
      get { return _list; }
    }
      
    /// <summary>
    /// Tag 3 here, tag 2 in S_C_GodPowerBossPanel.
    /// </summary>
    private int _nGap;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nGap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
