/*
 * Bundles three required integers, nEnergy, nRemainBuyEnergyCnt and nBuyEnergyPrice, as fields 1
 * to 3 of a protobuf-net message. All three are written even at zero, so every serialized copy
 * carries each of them instead of leaving the reader to use a default.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefreshEnergyData")]
  public class S_C_RefreshEnergyData : global::ProtoBuf.IExtensible
  {
    private int _nEnergy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEnergy
    {
      get { return _nEnergy; }
      set { _nEnergy = value; }
    }
    private int _nRemainBuyEnergyCnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRemainBuyEnergyCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainBuyEnergyCnt
    {
      get { return _nRemainBuyEnergyCnt; }
      set { _nRemainBuyEnergyCnt = value; }
    }
    private int _nBuyEnergyPrice;
    /// <summary>
    /// With plain varint encoding, a value of 300 takes two bytes after its tag, while any negative
    /// value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nBuyEnergyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBuyEnergyPrice
    {
      get { return _nBuyEnergyPrice; }
      set { _nBuyEnergyPrice = value; }
    }
    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
