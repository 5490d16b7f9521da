/*
 * Protobuf-net contract that bundles one record: an id, a value and a level as required ints, plus
 * three repeated fields. The repeated fields are StrengthenNode entries, plain ints, and nested
 * S_C_GodPowerPanelData messages. Tags run 1 to 6 in declaration order. The repeated members are
 * readonly getter-only lists that are filled in place while decoding.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGodPowerData")]
  public class ResGodPowerData : global::ProtoBuf.IExtensible
  {
    public ResGodPowerData() {}
    
    private int _nId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nId
    {
      get { return _nId; }
      set { _nId = value; }
    }
    private int _nGodPowerValue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGodPowerValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGodPowerValue
    {
      get { return _nGodPowerValue; }
      set { _nGodPowerValue = value; }
    }
    /// <summary>
    /// Tag 3. Each StrengthenNode is written as its own length-delimited entry, and an empty list
    /// emits nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StrengthenNode> _Strengthenlist = new global::System.Collections.Generic.List<StrengthenNode>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Strengthenlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StrengthenNode> Strengthenlist
    {
      get { return _Strengthenlist; }
    }
      
    /// <summary>
    /// Tag 4, not marked packed, so every int gets its own tag and varint. A list of three ints is
    /// three tag-4 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _nOpenSystem = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"nOpenSystem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nOpenSystem
    {
      get { return _nOpenSystem; }
    }
      
    /// <summary>
    /// Required even though it comes after two repeated tags. Field order on the wire follows the
    /// tag numbers, not this declaration order.
    /// </summary>
    private int _nGodPowerLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nGodPowerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGodPowerLevel
    {
      get { return _nGodPowerLevel; }
      set { _nGodPowerLevel = value; }
    }
    /// <summary>
    /// Tag 6 holds nested panel-data messages. Their layout comes from S_C_GodPowerPanelData's own
    /// contract.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S_C_GodPowerPanelData> _GodPowerEquipList = new global::System.Collections.Generic.List<S_C_GodPowerPanelData>();
    [global::ProtoBuf.ProtoMember(6, Name=@"GodPowerEquipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<S_C_GodPowerPanelData> GodPowerEquipList
    {
      get { return _GodPowerEquipList; }
    }
      
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
